/*
 * Runs one handshake step for the record whose address arrives in A0, using a shared pointer
 * stored at 0x8006F020. It busy-waits for bit 1 of a status halfword, calls func_800659B0 with
 * 400, then reads a byte through that pointer and writes a 16-bit value 14 bytes past it. Next it
 * waits, with a limit, for bit 7 of the word addressed by the pointer at 0x8006F01C. Unless that
 * wait runs out, it writes the low byte of A1 through the shared pointer, bumps the record's
 * counters at offsets 69 and 68, and stores the read byte in the record's buffer. V0 returns that
 * byte, or 0xFFFFFFFE when the wait runs out.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes its arguments in A0 (record address) and A1 (byte to send), and returns its result in
    /// V0. Each operation is mirrored to PgxpCpu only when Pgxp.CpuTracking is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80063C50(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint tSP = c.SP;
        // Reserves a 40-byte frame. S0 to S3 and RA are saved at offsets 16 to 32, and the
        // epilogue restores them, so callers see those registers unchanged.
        c.SP = unchecked(c.SP - 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, tSP);
        mem.WriteU32(unchecked(c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
        // S0 keeps the record address and S3 keeps the outgoing byte, because later calls may
        // overwrite A0 and A1.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(unchecked(c.SP + 28u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 28u), c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        mem.WriteU32(unchecked(c.SP + 32u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 32u), c.RA);
        mem.WriteU32(unchecked(c.SP + 24u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 24u), c.S2);
        mem.WriteU32(unchecked(c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 20u), c.S1);
        // Loads the record's buffer pointer from offset 60 and takes the high nibble of its first
        // byte, which picks the halfword value S1 to write later.
        c.V0 = mem.ReadU32(unchecked(c.S0 + 60u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 60u), c.V0);
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x00000008u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        { uint t = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 4)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t); }
        uint t1;
        // S1 defaults to 0x88. It becomes 0x22 only when the nibble is 8 and the byte at offset 68
        // is 9 or more. For example, a nibble of 8 with an index of 12 gives 0x22, and the same
        // nibble with an index of 3 gives 0x88.
        if (c.V0 != c.V1)
        {
            c.S1 = 0x00000088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
        else
        {
            c.S1 = 0x00000088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.V0 = mem.ReadU8(unchecked(c.S0 + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            t1 = c.V0;
            c.V0 = unchecked(c.V0 < 0x00000009u ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0009, c.V0, t1);
            if (c.V0 == 0u)
            {
                c.S1 = 0x00000022u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
        }
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V1 holds the shared pointer from 0x8006F020, and the loop below polls the halfword 4
        // bytes past it.
        c.V1 = mem.ReadU32(unchecked(c.V1 - 0x00000FE0u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 0x00000FE0u), c.V1);
        uint t2;
        do
        {
            // Lets pending interrupts run on each pass, since nothing inside this loop writes the
            // halfword it is waiting on.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(unchecked(c.V1 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V1 + 4u), c.V0);
            t2 = c.V0;
            c.V0 = c.V0 & 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0002, c.V0, t2);
        } while (c.V0 == 0u);
        // Calls func_800659B0 with 400 once bit 1 of the polled halfword is set. RA holds the
        // return address value seen by the callee.
        c.A0 = 0x00000190u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80063CCCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800659B0(c, m);
        // Reloads the shared pointer after the call, because the call may change A0.
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 0x00000FE0u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 0x00000FE0u), c.A0);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(unchecked(c.S0 + 68u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint t3, t4, t5;
        bool storeV0 = false;
        // S2 becomes the byte just read. If the index at offset 68 is zero and that byte's high
        // nibble is 8, 0x22 is written instead of S1. Every other case writes S1.
        if (c.V1 != 0u)
        {
            t3 = c.V0;
            c.S2 = c.V0 & 0x000000FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 0x00FF, c.S2, t3);
        }
        else
        {
            t4 = c.V0;
            c.S2 = c.V0 & 0x000000FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 0x00FF, c.S2, t4);
            t5 = c.S2;
            c.V1 = unchecked((uint)((int)c.S2 >> 4));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 18, 4, c.V1, t5);
            c.V0 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x00000022u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                storeV0 = true;
            }
            else
            {
                c.V0 = 0x00000022u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        if (storeV0)
        {
            mem.WriteU16(unchecked(c.A0 + 14u), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.A0 + 14u), c.V0);
        }
        else
        {
            mem.WriteU16(unchecked(c.A0 + 14u), unchecked((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, unchecked(c.A0 + 14u), c.S1);
        }
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Reads the word addressed by the pointer at 0x8006F01C. If bit 7 is already set, the
        // timed wait is skipped and the step goes straight to the write-back section.
        c.V1 = mem.ReadU32(unchecked(c.V1 - 0x00000FE4u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 0x00000FE4u), c.V1);
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        { uint t = c.V0; c.V0 = c.V0 & 0x00000080u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0080, c.V0, t); }
        uint t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19, t20, t21, t22, t23, t24, t25, t26, t27, t28;
        bool timedOut = false;
        if (c.V0 == 0u)
        {
            // Sets up three halfword addresses from the 0x1F800000 base (offsets 0x1120, 0x1124
            // and 0x1128), 0x10000 as the wrap step, the start value from 0x80072E20 in A0, and
            // the limit from 0x80075104 in A1.
            c.T1 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            t6 = c.T1;
            c.T1 = c.T1 | 0x00001120u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 0x1120, c.T1, t6);
            c.A2 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            t7 = c.A2;
            c.A2 = c.A2 | 0x00001128u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0x1128, c.A2, t7);
            c.T2 = 0x00010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.T0 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            t8 = c.T0;
            c.T0 = c.T0 | 0x00001124u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 0x1124, c.T0, t8);
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(unchecked(c.A0 + 0x00002E20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 + 0x00002E20u), c.A0);
            c.A1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(unchecked(c.A1 + 0x00005104u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.A1 + 0x00005104u), c.A1);
            do
            {
                Interrupts.Poll(c, m);
                // A counter reading below the start value counts as a wrap. One wrap adds the
                // nonzero halfword at A2, or 0x10000 when that halfword is zero. For example, a
                // start of 0xFFF0, a reading of 0x0010 and A2 equal to 0 give V1 = 0x10010.
                c.V0 = mem.ReadU16(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
                t9 = c.V0;
                c.V1 = c.V0 & 0x0000FFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xFFFF, c.V1, t9);
                t10 = c.V1;
                t11 = c.A0;
                c.V0 = unchecked((uint)(t10 < t11 ? 1u : 0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 4, c.V0, t10, t11);
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU16(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                        t12 = c.V0;
                        t13 = c.V1;
                        c.V1 = t12 + t13;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, t12, t13);
                    }
                    else
                    {
                        t14 = c.V1;
                        t15 = c.T2;
                        c.V1 = t14 + t15;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, t14, t15);
                    }
                }
                c.V0 = mem.ReadU16(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
                t16 = c.V0;
                c.V0 = c.V0 & 0x00000200u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0200, c.V0, t16);
                // When bit 0x200 of the halfword at T0 is set, the unscaled elapsed count (V1
                // minus start) must stay below the limit. When the bit is clear, the subtraction
                // result is not used.
                if (c.V0 == 0u)
                {
                    t17 = c.V1;
                    t18 = c.A0;
                    c.V0 = t17 - t18;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, t17, t18);
                }
                else
                {
                    t19 = c.V1;
                    t20 = c.A0;
                    c.V0 = t19 - t20;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, t19, t20);
                    t21 = c.V0;
                    t22 = c.A1;
                    c.V0 = unchecked((uint)(t21 < t22 ? 1u : 0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, t21, t22);
                    if (c.V0 == 0u)
                    {
                        // Leaving the loop here or below with V0 = 0xFFFFFFFE skips all later
                        // stores and returns that value.
                        c.V0 = 0xFFFFFFFEu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        timedOut = true;
                        break;
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFFEu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                t23 = c.V1;
                t24 = c.A0;
                // The elapsed count shifted right by 3 is always checked against the limit.
                // Continuing the example, elapsed 0x20 gives 4, which passes a limit of 5. If bit
                // 0x200 is set, the unscaled 0x20 against the same limit ends the wait.
                c.V0 = t23 - t24;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, t23, t24);
                t25 = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t25);
                t26 = c.V0;
                t27 = c.A1;
                c.V0 = unchecked((uint)(t26 < t27 ? 1u : 0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, t26, t27);
                if (c.V0 == 0u)
                {
                    c.V0 = 0xFFFFFFFEu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    timedOut = true;
                    break;
                }
                else
                {
                    c.V0 = 0xFFFFFFFEu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // The loop ends normally once bit 7 of the watched word becomes set.
                c.V0 = mem.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                t28 = c.V0;
                c.V0 = c.V0 & 0x00000080u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0080, c.V0, t28);
            } while (c.V0 == 0u);
        }
        if (!timedOut)
        {
            // A byte of 8 at record offset 232 skips the extra wait. Otherwise, if the word at
            // 0x8006F000 equals 2, func_800659B0 is called with 60 and func_800659D0 is then
            // called until it returns a nonzero V0.
            c.V1 = mem.ReadU8(unchecked(c.S0 + 232u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(unchecked(c.V1 - 0x1000u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 0x1000u), c.V1);
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x0000003Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x80063E08u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800659B0(c, m);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.RA = 0x80063E10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800659D0(c, m);
                    } while (c.V0 == 0u);
                }
            }
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 - 0x00000FE0u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x00000FE0u), c.V0);
            // Sends the low byte of the caller's A1 through the shared pointer.
            mem.WriteU8(c.V0, unchecked((byte)c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S3);
            // Increments the byte counter at offset 69. It wraps from 255 to 0 because only the
            // low byte is stored.
            c.V0 = mem.ReadU8(unchecked(c.S0 + 69u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU8(unchecked(c.S0 + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint t29 = c.V0;
            c.V0 = unchecked(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, t29);
            mem.WriteU8(unchecked(c.S0 + 69u), unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0 + 69u), c.V0);
            c.V0 = 0x000000FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint t30, t31;
            // An index of 0xFF stores nothing into the buffer. Any other index stores S2 at buffer
            // plus index, so an index of 3 writes the fourth byte.
            if (c.V1 != c.V0)
            {
                c.V1 = mem.ReadU8(unchecked(c.S0 + 68u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = mem.ReadU32(unchecked(c.S0 + 60u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 60u), c.V0);
                t30 = c.V0;
                t31 = c.V1;
                c.V0 = t30 + t31;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t30, t31);
                mem.WriteU8(c.V0, unchecked((byte)c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S2);
            }
            c.V1 = mem.ReadU8(unchecked(c.S0 + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // V0 is set to the received byte as the return value, and the index at offset 68 is
            // advanced. An index of 0xFF wraps to 0.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            uint t32 = c.V1;
            c.V1 = unchecked(c.V1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, t32);
            mem.WriteU8(unchecked(c.S0 + 68u), unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0 + 68u), c.V1);
        }
        // Restores the saved registers and releases the 40-byte frame on every path, including the
        // timeout path.
        c.RA = mem.ReadU32(unchecked(c.SP + 32u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 32u), c.RA);
        c.S3 = mem.ReadU32(unchecked(c.SP + 28u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 28u), c.S3);
        c.S2 = mem.ReadU32(unchecked(c.SP + 24u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 24u), c.S2);
        c.S1 = mem.ReadU32(unchecked(c.SP + 20u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 20u), c.S1);
        c.S0 = mem.ReadU32(unchecked(c.SP + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16u), c.S0);
        uint t33 = c.SP;
        c.SP = unchecked(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, t33);
    }
}
