/*
 * Builds or reuses a pair of words in an 8-byte table at V1+320, then loads one word into A0 from
 * one of two tables chosen by bit 27 of T0. Bits 16–23 of T0 pick the table entry; when bit 26 of
 * T0 is set the stored pair is read back into T9/T8, otherwise the pair is computed from two byte
 * vectors (A0 and A1) and written. When GP is non-zero those vectors come from a bit-packed path:
 * a control word read at GP gives three 3-bit widths plus delta values, and two left-aligned bit
 * buffers (T3 refilled from S4, SP refilled from S5) are drained in step, updating the bytes at
 * V1+272..278. When GP is zero they come from unaligned 3-byte loads at S4 and S5. T4, T3, SP, S4,
 * S5 and GP carry stream state from one call to the next, so callers must keep them intact between
 * successive calls.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Every register is read and written through the shared CpuContext, so the caller sets T0, V1,
    /// S4, S5, S6, GP, T1 and T2 beforehand and reads A0 (and T9/T8) afterwards. Each step mirrors
    /// its result into PgxpCpu when Pgxp.CpuTracking is on; byte loads and stores only invalidate
    /// tracking.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E0FC(CpuContext c, IMemory m)
    {
        // The byte-granular and unaligned reads used below are PSMemory members, so the interface
        // is cast once up front.
        PSMemory mem = (PSMemory)m;
        // Bits 16–23 of T0 become a table offset scaled by 8, since 2040 is 0xFF<<3; e.g. T0 =
        // 0x00050000 gives V0 = 40.
        uint t0_top = c.T0; c.V0 = (c.T0 >> 13); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 13, c.V0, t0_top);
        uint v0_mid = c.V0; c.V0 = c.V0 & 2040u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2040, c.V0, v0_mid);
        // Shifting left by 5 moves bit 26 of T0 into the sign bit, which the next branch tests.
        uint t8_top = c.T0; c.T8 = (c.T0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 5, c.T8, t8_top);
        // V0 now addresses an 8-byte entry; its two words sit at V0+320 and V0+324.
        uint v0_alu_top = c.V0; uint v1_alu_top = c.V1; c.V0 = (v0_alu_top + v1_alu_top); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_alu_top, v1_alu_top);

        // With bit 26 set the entry is taken as already built: its two words are loaded into T9
        // and T8 and nothing is written.
        if ((int)c.T8 < 0)
        {
            c.T9 = mem.ReadU32(c.V0 + 320u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V0 + 320u, c.T9);
            c.T8 = mem.ReadU32(c.V0 + 324u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 324u, c.T8);
        }
        else
        {
            // Bit 1 of the unshifted S4 is sampled here, before the GP check, because the zero-GP
            // path needs it after S4 has already been advanced by 3.
            uint s4_and = c.S4; c.T9 = c.S4 & 2u; if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 20, (ushort)2, c.T9, s4_and);

            // GP doubles as a flag: non-zero selects the bit-packed path and is then used as the
            // address of the next control word.
            if (c.GP != 0u)
            {
                // The control word packs three 3-bit widths (bits 6–8, 3–5, 0–2) and the delta
                // fields used in the three components below; GP moves forward one word per call.
                c.At = mem.ReadU32(c.GP); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.GP, c.At);
                uint gp_top = c.GP; c.GP = c.GP + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, 4, c.GP, gp_top);
                uint at_srl1 = c.At; c.T8 = (c.At >> 6); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 1, 6, c.T8, at_srl1);

                // first component: offsets 0x110 / 0x114
                uint t8_and1 = c.T8; c.T8 = c.T8 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)7, c.T8, t8_and1);
                // For a width field n in 0..7, n^31 equals 31-n, the arithmetic shift that keeps
                // the top n+1 bits of a 32-bit buffer as a signed value. Example: n = 5 gives a
                // shift of 26 and a 6-bit result.
                uint t8_xor1 = c.T8; c.T9 = c.T8 ^ 31u; if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, (ushort)31, c.T9, t8_xor1);
                uint t8_inc1 = c.T8; c.T8 = c.T8 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, t8_inc1);
                // A3 is zero only when n = 7, meaning a full 8 bits are read; that case skips the
                // delta step and stores the extracted bits directly.
                uint t8_a3_1 = c.T8; c.A3 = c.T8 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, -8, c.A3, t8_a3_1);
                // T4 holds minus the number of unread bits in the current buffer words, so a
                // positive sum means this read runs past them.
                uint t4_add1 = c.T4; uint t8_add1 = c.T8; c.T4 = (t4_add1 + t8_add1); if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, t4_add1, t8_add1);
                // The same count is taken from both buffers, so the A0 and A1 streams always stay
                // in step.
                uint t9_sh1 = c.T9; uint t3_sh1 = c.T3; c.A0 = (uint)((int)t3_sh1 >> ((int)t9_sh1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)t9_sh1 & 31, c.A0, t3_sh1);
                uint t9_sh2 = c.T9; uint sp_sh1 = c.SP; c.A1 = (uint)((int)sp_sh1 >> ((int)t9_sh2 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)t9_sh2 & 31, c.A1, sp_sh1);
                // Refill: with T4 = -3 and 6 bits wanted, T4 becomes 3. The 3 bits still in T3 are
                // kept, the next word is loaded, and the new word is shifted right by 6-3 = 3 and
                // ORed beneath them before the signed extract.
                if ((int)c.T4 > 0)
                {
                    c.A0 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                    c.A1 = c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 29, c.A1);
                    // S4 and S5 each advance by one word per refill, so the two source arrays are
                    // consumed at the same rate.
                    c.T3 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                    c.SP = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.S5, c.SP);
                    uint s4_top1 = c.S4; c.S4 = c.S4 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, s4_top1);
                    uint s5_top1 = c.S5; c.S5 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, s5_top1);
                    uint t8_sub1 = c.T8; uint t4_sub1 = c.T4; c.T8 = (t8_sub1 - t4_sub1); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, t8_sub1, t4_sub1);
                    // These shifts are logical, so the new bits fill in below the old top bits
                    // without sign smearing.
                    uint t8_sh1 = c.T8; uint t3_sh2 = c.T3; c.A2 = t3_sh2 >> ((int)t8_sh1 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 11, (int)t8_sh1 & 31, c.A2, t3_sh2);
                    uint t8_sh2 = c.T8; uint sp_sh2 = c.SP; c.T8 = sp_sh2 >> ((int)t8_sh2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 29, (int)t8_sh2 & 31, c.T8, sp_sh2);
                    uint a0_or1 = c.A0; uint a2_or1 = c.A2; c.A0 = (a0_or1 | a2_or1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, a0_or1, a2_or1);
                    uint a1_or1 = c.A1; uint t8_or1 = c.T8; c.A1 = (a1_or1 | t8_or1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 24, c.A1, a1_or1, t8_or1);
                    uint t9_sh3 = c.T9; uint a0_sh1 = c.A0; c.A0 = (uint)((int)a0_sh1 >> ((int)t9_sh3 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)t9_sh3 & 31, c.A0, a0_sh1);
                    uint t9_sh4 = c.T9; uint a1_sh1 = c.A1; c.A1 = (uint)((int)a1_sh1 >> ((int)t9_sh4 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)t9_sh4 & 31, c.A1, a1_sh1);
                    // After a refill, the new word is shifted left only by the overflow bits taken
                    // from it, and T4 restarts at overflow minus 32 (the example leaves 29 bits,
                    // T4 = -29).
                    c.T8 = c.T4; if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                    uint t4_top1 = c.T4; c.T4 = c.T4 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -32, c.T4, t4_top1);
                }
                // Consumed bits are shifted out of the top so the next field starts at bit 31;
                // without a refill T8 is still n+1.
                uint t8_sh3 = c.T8; uint t3_sh3 = c.T3; c.T3 = t3_sh3 << ((int)t8_sh3 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)t8_sh3 & 31, c.T3, t3_sh3);
                uint t8_sh4 = c.T8; uint sp_sh3 = c.SP; c.SP = sp_sh3 << ((int)t8_sh4 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)t8_sh4 & 31, c.SP, sp_sh3);
                // Short fields are deltas: the value is added to a per-component bias and to the
                // previous byte at V1+272/V1+276, read sign-extended.
                if (c.A3 != 0u)
                {
                    // The top 7 bits of the control word, sign-extended and doubled, form this
                    // component's bias.
                    uint t9_at1 = c.At; c.T9 = (uint)((int)c.At >> 25); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 1, 25, c.T9, t9_at1);
                    uint t9_top1 = c.T9; c.T9 = (c.T9 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, t9_top1);
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 272u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    uint a0_add1 = c.A0; uint t9_add1 = c.T9; c.A0 = (a0_add1 + t9_add1); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, a0_add1, t9_add1);
                    uint a0_add2 = c.A0; uint t8_add2 = c.T8; c.A0 = (a0_add2 + t8_add2); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, a0_add2, t8_add2);
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 276u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    uint a1_add1 = c.A1; uint t9_add2 = c.T9; c.A1 = (a1_add1 + t9_add2); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, a1_add1, t9_add2);
                    uint a1_add2 = c.A1; uint t8_add3 = c.T8; c.A1 = (a1_add2 + t8_add3); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, a1_add2, t8_add3);
                }
                // Only the low byte of each sum is stored, so results wrap modulo 256 and become
                // the previous value for the next call.
                mem.WriteU8(c.V1 + 272u, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 272u, c.A0);
                mem.WriteU8(c.V1 + 276u, (byte)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 276u, c.A1);
                // Bits 3–5 of the control word are the width for the second component.
                uint at_srl2 = c.At; c.T8 = (c.At >> 3); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 1, 3, c.T8, at_srl2);

                // second component: offsets 0x112 / 0x116
                uint t8_and2 = c.T8; c.T8 = c.T8 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)7, c.T8, t8_and2);
                uint t8_xor2 = c.T8; c.T9 = c.T8 ^ 31u; if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, (ushort)31, c.T9, t8_xor2);
                uint t8_inc2 = c.T8; c.T8 = c.T8 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, t8_inc2);
                uint t8_a3_2 = c.T8; c.A3 = c.T8 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, -8, c.A3, t8_a3_2);
                uint t4_add2 = c.T4; uint t8_add4 = c.T8; c.T4 = (t4_add2 + t8_add4); if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, t4_add2, t8_add4);
                uint t9_sh5 = c.T9; uint t3_sh4 = c.T3; c.A0 = (uint)((int)t3_sh4 >> ((int)t9_sh5 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)t9_sh5 & 31, c.A0, t3_sh4);
                uint t9_sh6 = c.T9; uint sp_sh4 = c.SP; c.A1 = (uint)((int)sp_sh4 >> ((int)t9_sh6 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)t9_sh6 & 31, c.A1, sp_sh4);
                if ((int)c.T4 > 0)
                {
                    c.A0 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                    c.A1 = c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 29, c.A1);
                    c.T3 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                    c.SP = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.S5, c.SP);
                    uint s4_top2 = c.S4; c.S4 = c.S4 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, s4_top2);
                    uint s5_top2 = c.S5; c.S5 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, s5_top2);
                    uint t8_sub2 = c.T8; uint t4_sub2 = c.T4; c.T8 = (t8_sub2 - t4_sub2); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, t8_sub2, t4_sub2);
                    uint t8_sh5 = c.T8; uint t3_sh5 = c.T3; c.A2 = t3_sh5 >> ((int)t8_sh5 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 11, (int)t8_sh5 & 31, c.A2, t3_sh5);
                    uint t8_sh6 = c.T8; uint sp_sh5 = c.SP; c.T8 = sp_sh5 >> ((int)t8_sh6 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 29, (int)t8_sh6 & 31, c.T8, sp_sh5);
                    uint a0_or2 = c.A0; uint a2_or2 = c.A2; c.A0 = (a0_or2 | a2_or2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, a0_or2, a2_or2);
                    uint a1_or2 = c.A1; uint t8_or2 = c.T8; c.A1 = (a1_or2 | t8_or2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 24, c.A1, a1_or2, t8_or2);
                    uint t9_sh7 = c.T9; uint a0_sh2 = c.A0; c.A0 = (uint)((int)a0_sh2 >> ((int)t9_sh7 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)t9_sh7 & 31, c.A0, a0_sh2);
                    uint t9_sh8 = c.T9; uint a1_sh2 = c.A1; c.A1 = (uint)((int)a1_sh2 >> ((int)t9_sh8 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)t9_sh8 & 31, c.A1, a1_sh2);
                    c.T8 = c.T4; if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                    uint t4_top2 = c.T4; c.T4 = c.T4 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -32, c.T4, t4_top2);
                }
                uint t8_sh7 = c.T8; uint t3_sh6 = c.T3; c.T3 = t3_sh6 << ((int)t8_sh7 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)t8_sh7 & 31, c.T3, t3_sh6);
                uint t8_sh8 = c.T8; uint sp_sh6 = c.SP; c.SP = sp_sh6 << ((int)t8_sh8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)t8_sh8 & 31, c.SP, sp_sh6);
                if (c.A3 != 0u)
                {
                    // Bits 17–24 of the control word are moved to the top and shifted back down
                    // with sign, giving a signed 8-bit bias for this component.
                    uint t9_at2 = c.At; c.T9 = (c.At << 7); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 1, 7, c.T9, t9_at2);
                    uint t9_top2 = c.T9; c.T9 = (uint)((int)c.T9 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 24, c.T9, t9_top2);
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 274u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    uint a0_add3 = c.A0; uint t9_add3 = c.T9; c.A0 = (a0_add3 + t9_add3); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, a0_add3, t9_add3);
                    uint a0_add4 = c.A0; uint t8_add5 = c.T8; c.A0 = (a0_add4 + t8_add5); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, a0_add4, t8_add5);
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 278u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    uint a1_add3 = c.A1; uint t9_add4 = c.T9; c.A1 = (a1_add3 + t9_add4); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, a1_add3, t9_add4);
                    uint a1_add4 = c.A1; uint t8_add6 = c.T8; c.A1 = (a1_add4 + t8_add6); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, a1_add4, t8_add6);
                }
                // The second component lands at offset 274/278, leaving 273/277 for the third.
                mem.WriteU8(c.V1 + 274u, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 274u, c.A0);
                mem.WriteU8(c.V1 + 278u, (byte)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 278u, c.A1);
                // The last width comes from bits 0–2, so no shift is needed before masking.
                uint at_and = c.At; c.T8 = c.At & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 1, (ushort)7, c.T8, at_and);

                // third component: offsets 0x111 / 0x115
                uint t8_xor3 = c.T8; c.T9 = c.T8 ^ 31u; if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, (ushort)31, c.T9, t8_xor3);
                uint t8_inc3 = c.T8; c.T8 = c.T8 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, t8_inc3);
                uint t8_a3_3 = c.T8; c.A3 = c.T8 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, -8, c.A3, t8_a3_3);
                uint t4_add3 = c.T4; uint t8_add7 = c.T8; c.T4 = (t4_add3 + t8_add7); if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, t4_add3, t8_add7);
                uint t9_sh9 = c.T9; uint t3_sh7 = c.T3; c.A0 = (uint)((int)t3_sh7 >> ((int)t9_sh9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)t9_sh9 & 31, c.A0, t3_sh7);
                uint t9_sh10 = c.T9; uint sp_sh7 = c.SP; c.A1 = (uint)((int)sp_sh7 >> ((int)t9_sh10 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)t9_sh10 & 31, c.A1, sp_sh7);
                if ((int)c.T4 > 0)
                {
                    c.A0 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                    c.A1 = c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 29, c.A1);
                    c.T3 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                    c.SP = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.S5, c.SP);
                    uint s4_top3 = c.S4; c.S4 = c.S4 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, s4_top3);
                    uint s5_top3 = c.S5; c.S5 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, s5_top3);
                    uint t8_sub3 = c.T8; uint t4_sub3 = c.T4; c.T8 = (t8_sub3 - t4_sub3); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, t8_sub3, t4_sub3);
                    uint t8_sh9 = c.T8; uint t3_sh8 = c.T3; c.A2 = t3_sh8 >> ((int)t8_sh9 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 11, (int)t8_sh9 & 31, c.A2, t3_sh8);
                    uint t8_sh10 = c.T8; uint sp_sh8 = c.SP; c.T8 = sp_sh8 >> ((int)t8_sh10 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 29, (int)t8_sh10 & 31, c.T8, sp_sh8);
                    uint a0_or3 = c.A0; uint a2_or3 = c.A2; c.A0 = (a0_or3 | a2_or3); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, a0_or3, a2_or3);
                    uint a1_or3 = c.A1; uint t8_or3 = c.T8; c.A1 = (a1_or3 | t8_or3); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 24, c.A1, a1_or3, t8_or3);
                    uint t9_sh11 = c.T9; uint a0_sh3 = c.A0; c.A0 = (uint)((int)a0_sh3 >> ((int)t9_sh11 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)t9_sh11 & 31, c.A0, a0_sh3);
                    uint t9_sh12 = c.T9; uint a1_sh3 = c.A1; c.A1 = (uint)((int)a1_sh3 >> ((int)t9_sh12 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)t9_sh12 & 31, c.A1, a1_sh3);
                    c.T8 = c.T4; if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                    uint t4_top3 = c.T4; c.T4 = c.T4 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -32, c.T4, t4_top3);
                }
                uint t8_sh11 = c.T8; uint t3_sh9 = c.T3; c.T3 = t3_sh9 << ((int)t8_sh11 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)t8_sh11 & 31, c.T3, t3_sh9);
                uint t8_sh12 = c.T8; uint sp_sh9 = c.SP; c.SP = sp_sh9 << ((int)t8_sh12 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)t8_sh12 & 31, c.SP, sp_sh9);
                if (c.A3 != 0u)
                {
                    // Bits 9–16 of the control word form the third signed 8-bit bias in the same
                    // way.
                    uint t9_at3 = c.At; c.T9 = (c.At << 15); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 1, 15, c.T9, t9_at3);
                    uint t9_top3 = c.T9; c.T9 = (uint)((int)c.T9 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 24, c.T9, t9_top3);
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 273u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    uint a0_add5 = c.A0; uint t9_add5 = c.T9; c.A0 = (a0_add5 + t9_add5); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, a0_add5, t9_add5);
                    uint a0_add6 = c.A0; uint t8_add8 = c.T8; c.A0 = (a0_add6 + t8_add8); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, a0_add6, t8_add8);
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 277u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    uint a1_add5 = c.A1; uint t9_add6 = c.T9; c.A1 = (a1_add5 + t9_add6); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, a1_add5, t9_add6);
                    uint a1_add6 = c.A1; uint t8_add9 = c.T8; c.A1 = (a1_add6 + t8_add9); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, a1_add6, t8_add9);
                }
                mem.WriteU8(c.V1 + 273u, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 273u, c.A0);
                mem.WriteU8(c.V1 + 277u, (byte)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 277u, c.A1);
                // The updated byte groups are reread as whole words so both paths hand A0 and A1
                // to the shared packing step below in the same form.
                c.A0 = mem.ReadU32(c.V1 + 272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 272u, c.A0);
                c.A1 = mem.ReadU32(c.V1 + 276u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 276u, c.A1);
            }
            else
            {
                // Each stream moves forward 3 bytes per call on this path, with no bit buffer
                // involved.
                uint s4_top = c.S4; c.S4 = c.S4 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 3, c.S4, s4_top);
                uint s5_top = c.S5; c.S5 = c.S5 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 3, c.S5, s5_top);
                // The right-part load at the old address fetches the bytes from there to the end
                // of its aligned word into the low end of A0/A1.
                c.A0 = mem.ReadWordRight(c.A0, c.S4 - 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = mem.ReadWordRight(c.A1, c.S5 - 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                // If the old address had bit 1 set, the right-part load covered only one or two
                // bytes, so the left-part load at address+3 completes the three bytes. Otherwise
                // three or four bytes were already in place.
                if (c.T9 != 0u)
                {
                    c.A0 = mem.ReadWordLeft(c.A0, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.A1 = mem.ReadWordLeft(c.A1, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                }
            }

            // Both words at V1+280 and V1+284 act as bases added to the sums built from A0 and A1.
            c.At = mem.ReadU32(c.V1 + 280u); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 280u, c.At);
            // The bits selected by mask T1 from both vectors are summed and scaled by 16 before
            // the base is added.
            uint a0_and1 = c.A0; uint t1_and1 = c.T1; c.T9 = (a0_and1 & t1_and1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 4, 9, c.T9, a0_and1, t1_and1);
            uint a1_and1 = c.A1; uint t1_and2 = c.T1; c.T8 = (a1_and1 & t1_and2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 5, 9, c.T8, a1_and1, t1_and2);
            uint t9_sum = c.T9; uint t8_sum = c.T8; c.T9 = (t9_sum + t8_sum); if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, t9_sum, t8_sum);
            uint t9_shl = c.T9; c.T9 = (c.T9 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 4, c.T9, t9_shl);
            uint t9_base = c.T9; uint at_base = c.At; c.T9 = (t9_base + at_base); if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 1, c.T9, t9_base, at_base);
            c.At = mem.ReadU32(c.V1 + 284u); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 284u, c.At);
            // The T2 mask is applied after the base is added, so it also clips the base; the
            // second word is not masked.
            uint t9_mask = c.T9; uint t2_mask = c.T2; c.T9 = (t9_mask & t2_mask); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 10, c.T9, t9_mask, t2_mask);
            // Bits 8–15 of each vector are summed and scaled down by 16 for the second word.
            uint a0_top = c.A0; c.A0 = c.A0 & 65280u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65280, c.A0, a0_top);
            uint a1_top = c.A1; c.A1 = c.A1 & 65280u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)65280, c.A1, a1_top);
            uint a0_sum = c.A0; uint a1_sum = c.A1; c.T8 = (a0_sum + a1_sum); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 4, 5, c.T8, a0_sum, a1_sum);
            uint t8_shr = c.T8; c.T8 = (c.T8 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 4, c.T8, t8_shr);
            uint t8_base = c.T8; uint at_base2 = c.At; c.T8 = (t8_base + at_base2); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 1, c.T8, t8_base, at_base2);
            // Writing the pair fills the entry that a later call with bit 26 of T0 set reads back
            // instead of recomputing.
            mem.WriteU32(c.V0 + 320u, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V0 + 320u, c.T9);
            mem.WriteU32(c.V0 + 324u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V0 + 324u, c.T8);
        }

        // Bits 9–15 of T0 become a word offset, since 508 is 127<<2; e.g. T0 = 0x00000600 gives
        // 12.
        uint t0_shr = c.T0; c.A0 = (c.T0 >> 7); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 7, c.A0, t0_shr);
        // Shifting left by 4 moves bit 27 of T0 into the sign bit, which selects the table read
        // below.
        uint t0_shl = c.T0; c.A1 = (c.T0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 4, c.A1, t0_shl);
        uint a0_idx = c.A0; c.A0 = c.A0 & 508u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)508, c.A0, a0_idx);
        // With bit 27 clear the word is read from the array at S6, and the function returns early.
        if ((int)c.A1 >= 0)
        {
            uint a0_s6 = c.A0; uint s6_add = c.S6; c.A0 = (a0_s6 + s6_add); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 22, c.A0, a0_s6, s6_add);
            c.A0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            return;
        }
        // With bit 27 set the same offset indexes the region at V1+320, which is the base of the
        // pair table written above.
        uint a0_v1 = c.A0; uint v1_add = c.V1; c.A0 = (a0_v1 + v1_add); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0_v1, v1_add);
        c.A0 = mem.ReadU32(c.A0 + 320u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 320u, c.A0);
    }
}
