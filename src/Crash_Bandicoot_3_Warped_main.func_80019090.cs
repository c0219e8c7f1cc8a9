/*
 * Looks up a 32-bit value through a word table for the record passed in A0, first setting the
 * record up once if needed, using the guest calling convention on the shared CpuContext. The table
 * index is the top six bits of the record's halfword at offset 6, and bit 9 (0x200) of that
 * halfword marks the record as already set up. When that bit is clear, the code calls
 * func_8001440C on the table slot. If that returns nonzero, it passes the result to func_800142B4,
 * copies bits of its return into the record's fields and sets bit 9. Either way it then reads the
 * table slot, reads again through that word, and returns the result in V0. Register and memory
 * steps are mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019090(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var ram = (PSMemory)m;
        uint r29_18 = c.SP;
        // Opens a 32-byte stack frame; S0, S1, S2 and RA are saved at offsets 16 to 28 and
        // restored from the same slots before the frame is released at the end.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, r29_18);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ram.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // ReadU16 zero-extends, so the shift below gives an index from 0 to 63; for example, a
        // halfword of 0x0C00 gives index 3.
        c.V0 = ram.ReadU16(c.S0 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
        uint r17_5 = c.V0;
        c.S1 = c.V0 >> 10;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 2, 10, c.S1, r17_5);
        uint r2_1 = c.V0;
        c.V0 = c.V0 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, r2_1);
        // Bit 9 clear means the record has not been set up; the else branch only keeps the table
        // base in S2 and goes straight to the lookup.
        if (c.V0 == 0u)
        {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            uint r17_1 = c.S1;
            // Scales the index to a byte offset into the word table at A1: index 3 becomes 12, so
            // A0 points at table base + 12.
            c.A0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, r17_1);
            uint r18_1 = c.S2;
            uint r4_1 = c.A0;
            c.A0 = r18_1 + r4_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, r18_1, r4_1);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147586256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001440C(c, m);
            // A zero result skips all field updates and leaves bit 9 clear, so a later call on the
            // same record tries this setup again.
            if (c.V0 == 0u)
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            else
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2147586276u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800142B4(c, m);
                uint r2_15 = c.V0;
                // Three pieces are cut from func_800142B4's result: bits 2–4 for the halfword at
                // +6, bits 8, 9, 17 and 18 shifted down to bits 4, 5, 13 and 14 for the halfword
                // at +2, and bit 7 for the four bytes updated below.
                c.A0 = c.V0 & 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 28, c.A0, r2_15);
                uint r2_17 = c.V0;
                c.A1 = c.V0 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 2, 4, c.A1, r2_17);
                uint r2_18 = c.V0;
                c.V0 = c.V0 & 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, r2_18);
                c.V1 = ram.ReadU16(c.S0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6u, c.V1);
                uint r5_1 = c.A1;
                c.A1 = c.A1 & 24624u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 24624, c.A1, r5_1);
                uint r3_1 = c.V1;
                // 0xFFE3 clears bits 2–4 so that the OR below replaces them with the result's bits
                // instead of merging with the old ones.
                c.V1 = c.V1 & 65507u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65507, c.V1, r3_1);
                uint r3_3 = c.V1;
                uint r4_3 = c.A0;
                c.V1 = r3_3 | r4_3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, r3_3, r4_3);
                c.A0 = ram.ReadU16(c.S0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 2u, c.A0);
                uint r3_4 = c.V1;
                // Setting bit 9 marks the record as set up, so the test at the top skips this
                // branch on later calls.
                c.V1 = c.V1 | 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 512, c.V1, r3_4);
                ram.WriteU16(c.S0 + 6u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 6u, c.V1);
                c.V1 = ram.ReadU8(c.S0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint r4_5 = c.A0;
                // 0x9FCF clears exactly bits 4, 5, 13 and 14, the bits the shifted value can
                // carry, so those four are replaced and the rest of the halfword is kept.
                c.A0 = c.A0 & 40911u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 40911, c.A0, r4_5);
                uint r4_7 = c.A0;
                uint r5_3 = c.A1;
                c.A0 = r4_7 | r5_3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, r4_7, r5_3);
                uint r3_7 = c.V1;
                // Each of the bytes at +1, +5, +9 and +11 keeps its low seven bits and takes bit 7
                // from the result's 0x80 bit; for example, 0xC5 with that bit clear becomes 0x45.
                c.V1 = c.V1 & 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 127, c.V1, r3_7);
                ram.WriteU16(c.S0 + 2u, (ushort)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 2u, c.A0);
                c.A0 = ram.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = ram.ReadU8(c.S0 + 9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                uint r3_9 = c.V1;
                uint r2_19 = c.V0;
                c.V1 = r3_9 | r2_19;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, r3_9, r2_19);
                ram.WriteU8(c.S0 + 1u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1);
                c.V1 = ram.ReadU8(c.S0 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint r4_14 = c.A0;
                c.A0 = c.A0 & 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 127, c.A0, r4_14);
                uint r4_16 = c.A0;
                uint r2_21 = c.V0;
                c.A0 = r4_16 | r2_21;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, r4_16, r2_21);
                uint r5_7 = c.A1;
                c.A1 = c.A1 & 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 127, c.A1, r5_7);
                uint r5_9 = c.A1;
                uint r2_22 = c.V0;
                c.A1 = r5_9 | r2_22;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, r5_9, r2_22);
                uint r3_11 = c.V1;
                c.V1 = c.V1 & 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 127, c.V1, r3_11);
                uint r3_13 = c.V1;
                uint r2_23 = c.V0;
                c.V1 = r3_13 | r2_23;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, r3_13, r2_23);
                ram.WriteU8(c.S0 + 5u, (byte)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.A0);
                ram.WriteU8(c.S0 + 9u, (byte)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9u, c.A1);
                ram.WriteU8(c.S0 + 11u, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, c.V1);
            }
        }
        else
        {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        }
        uint r17_3 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, r17_3);
        uint r2_13 = c.V0;
        uint r18_2 = c.S2;
        c.V0 = r2_13 + r18_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, r2_13, r18_2);
        // Loads the word stored in the table slot; it serves as an address for the second load
        // below.
        c.V0 = ram.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.RA = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // V0 is not among the restored registers, so it still holds the slot's word here; the
        // value read through it is the function's return value.
        c.V0 = ram.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        uint r29_80 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32u)), c.SP, r29_80);
    }
}
