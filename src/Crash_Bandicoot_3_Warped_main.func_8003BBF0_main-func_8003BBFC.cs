/*
 * Sets one bit in a two-word row of a table based at 0x1F800180 and, only when that bit was clear,
 * ORs a shifted copy of a 32-word source array at 0x1F800380 into a 32-word destination at
 * 0x1F800100. func_8003BBF0_main moves A0 into V1, the signed bit shift, and A1 into A3, the row
 * offset, then runs func_8003BBFC, which works from those two registers. The sign of V1 picks the
 * word within the row and whether the copy shifts right or left. The sign of A3 picks which end of
 * the arrays is clipped. Each CPU step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using
 * MIPS register numbers (1=At, 2=V0, 3=V1, 7=A3, 8=T0, 9=T1, 10=T2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Only moves its arguments into the registers func_8003BBFC reads. The order of the two moves
    /// does not matter because neither A0 nor A1 is written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BBF0_main(CpuContext c, IMemory m)
    {
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        func_8003BBFC(c, m);
    }

    /// <summary>
    /// A caller entering here directly must already have V1 and A3 set. The method changes V1
    /// (negated on the negative path), A3 (clamped to zero when negative), T0, T1, T2, At and V0,
    /// so callers see those registers modified.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BBFC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint lhs, rhs;
        // A nonnegative V1 selects the row's second word (offset +4) and bit V1. A negative V1
        // selects the first word and bit V1+32. Example: A3=0 and V1=5 give address
        // 0x1F800180+(32<<3)+4 = 0x1F800284 with mask 0x20, while V1=-3 gives 0x1F800280 with mask
        // 1<<29.
        if ((int)c.V1 >= 0)
        {
            lhs = c.A3;
            c.At = c.A3 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 7, (short)32, c.At, lhs);
            lhs = c.At;
            c.At = c.At << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 3, c.At, lhs);
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            c.V0 = c.V0 | 384u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)384, c.V0, lhs);
            lhs = c.At;
            c.At = c.At + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)4, c.At, lhs);
            lhs = c.At;
            rhs = c.V0;
            c.T0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 1, 2, c.T0, lhs, rhs);
            c.At = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            c.T1 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
            lhs = c.V1;
            rhs = c.At;
            // Only the low five bits of the shift count are used, as with the MIPS variable shift.
            c.V0 = rhs << ((int)lhs & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 1, (int)lhs & 31, c.V0, rhs);
        }
        else
        {
            lhs = c.A3;
            c.At = c.A3 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 7, (short)32, c.At, lhs);
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            c.V0 = c.V0 | 384u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)384, c.V0, lhs);
            lhs = c.At;
            c.At = c.At << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 3, c.At, lhs);
            lhs = c.At;
            rhs = c.V0;
            c.T0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 1, 2, c.T0, lhs, rhs);
            lhs = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, lhs);
            c.At = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            c.T1 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
            lhs = c.V0;
            rhs = c.At;
            c.V0 = rhs << ((int)lhs & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 1, (int)lhs & 31, c.V0, rhs);
        }
        lhs = c.V0;
        rhs = c.T1;
        c.At = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 2, 9, c.At, lhs, rhs);
        // If the bit is already set, nothing is stored and the copy is skipped, though At still
        // ends up holding the OR.
        if (c.At != 0u)
        {
            lhs = c.V0;
            rhs = c.T1;
            c.At = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 2, 9, c.At, lhs, rhs);
            return;
        }
        lhs = c.V0;
        rhs = c.T1;
        c.At = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 2, 9, c.At, lhs, rhs);
        mem.WriteU32(c.T0, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T0, c.At);
        // T1 is the first source index and T2 the exclusive end of the copy. A3=5 gives 0..27,
        // which is 27 words, and A3=-3 gives 3..32, which is 29 words. An offset of 32 or more in
        // either direction gives no iterations.
        if ((int)c.A3 >= 0)
        {
            c.T1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.At = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            lhs = c.At;
            rhs = c.A3;
            c.T2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 1, 7, c.T2, lhs, rhs);
        }
        else
        {
            c.T1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            lhs = 0u;
            rhs = c.A3;
            c.T1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 7, c.T1, lhs, rhs);
            c.T2 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        }
        // A negative offset has already been moved into the source start, so in that case the
        // destination begins at index 0.
        if ((int)c.A3 < 0)
        {
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        }
        // T0 is formed below, in whichever branch runs, as 0x1F800100 + 4*A3.
        c.V0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        lhs = c.V0;
        c.V0 = c.V0 | 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)256, c.V0, lhs);
        lhs = c.A3;
        c.At = c.A3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 7, 2, c.At, lhs);
        // With a nonnegative V1, each source word is shifted right by V1 before it is ORed in.
        if ((int)c.V1 >= 0)
        {
            lhs = c.At;
            rhs = c.V0;
            c.T0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 1, 2, c.T0, lhs, rhs);
            while (true)
            {
                lhs = c.T1;
                rhs = c.T2;
                // This loop tests at the top. At is set to T1*4 before the exit test, so on return
                // At holds the final index times four.
                c.At = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 9, 10, c.At, lhs, rhs);
                bool more = c.At != 0u;
                lhs = c.T1;
                c.At = c.T1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 9, 2, c.At, lhs);
                if (!more) return;
                // Polls interrupts once per copied word, so a long copy can service them.
                Interrupts.Poll(c, m);
                c.V0 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 | 896u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)896, c.V0, lhs);
                lhs = c.T1;
                c.T1 = c.T1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, lhs);
                lhs = c.At;
                rhs = c.V0;
                c.At = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                // Reads source word T1, using its value before the increment, at 0x1F800380 +
                // 4*T1.
                c.At = mem.ReadU32(c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
                c.V0 = mem.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                lhs = c.V1;
                rhs = c.At;
                c.At = rhs >> ((int)lhs & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, (int)lhs & 31, c.At, rhs);
                lhs = c.At;
                rhs = c.V0;
                c.At = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, lhs, rhs);
                // The destination is read, ORed and written back, so bits it already had are kept.
                mem.WriteU32(c.T0, c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T0, c.At);
                lhs = c.T0;
                c.T0 = c.T0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)4, c.T0, lhs);
            }
        }
        lhs = c.At;
        rhs = c.V0;
        c.T0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 1, 2, c.T0, lhs, rhs);
        lhs = c.T1;
        rhs = c.T2;
        c.At = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 9, 10, c.At, lhs, rhs);
        // When there is nothing to copy, V1 is still negated before returning, so both
        // negative-shift exits leave V1 as the positive shift count.
        if (c.At == 0u)
        {
            lhs = 0u;
            rhs = c.V1;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
            return;
        }
        lhs = 0u;
        rhs = c.V1;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
        // This loop tests at the bottom. The first pass can copy without a check because the bound
        // was tested just above.
        while (true)
        {
            Interrupts.Poll(c, m);
            lhs = c.T1;
            c.At = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 9, 2, c.At, lhs);
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            c.V0 = c.V0 | 896u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)896, c.V0, lhs);
            lhs = c.T1;
            c.T1 = c.T1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, lhs);
            lhs = c.At;
            rhs = c.V0;
            c.At = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
            c.At = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
            c.V0 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            lhs = c.V1;
            rhs = c.At;
            // Shifts left by the negated V1. For example, V1=-3 shifts each source word left by 3.
            c.At = rhs << ((int)lhs & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, (int)lhs & 31, c.At, rhs);
            lhs = c.At;
            rhs = c.V0;
            c.At = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, lhs, rhs);
            mem.WriteU32(c.T0, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T0, c.At);
            lhs = c.T1;
            rhs = c.T2;
            c.At = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 9, 10, c.At, lhs, rhs);
            // The exit comes after the store but before T0 is stepped, so that step is done after
            // the loop.
            if (c.At == 0u) break;
            lhs = c.T0;
            c.T0 = c.T0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)4, c.T0, lhs);
        }
        // Leaves T0 one word past the last written destination, matching where the nonnegative
        // path leaves it.
        lhs = c.T0;
        c.T0 = c.T0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)4, c.T0, lhs);
    }

}
