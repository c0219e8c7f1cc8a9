/*
 * Checks whether the 54-byte record picked by the first argument holds the second, third and
 * fourth arguments. If all three match, it takes a signed offset (the fifth argument minus 64) and
 * scales it by a byte from an entry table. It splits the result into a whole-step value, added to
 * the record's base field, and a remainder value. These go to note2pitch2, whose result is stored
 * in per-index tables; V0 is then 1, otherwise 0. Registers live in CpuContext and data in
 * PSMemory, and Pgxp.CpuTracking mirrors each step to PgxpCpu under the same register numbers.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs follow the MIPS argument registers. A0 is the record index, A1, A2 and A3 are the
    /// values to match, and the fifth argument is the word at the caller's SP+16. The result is
    /// returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800597D4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation; every
        // load and store below goes through ps.
        var ps = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;
        long product;
        bool same;

        // Opens a 24-byte frame, and all stack offsets below are relative to the new SP. SP+40
        // therefore reaches the caller's SP+16, where the fifth argument sits, and SP+16 and SP+20
        // are this frame's save slots.
        prev = c.SP;
        c.SP = (uint)(c.SP - 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prev);
        // T1 keeps the first argument untouched. A0 is narrowed next, and T1 is needed later to
        // rebuild the index in S0 and to store its low halfword.
        c.T1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(9, 4, c.T1);
        // Shifting left 16 and then arithmetic-right 16 sign-extends the low halfword, e.g.
        // 0x0001FFFF becomes 0xFFFFFFFF (-1). The same pattern narrows A1, A2, A3, T0 and T1
        // below.
        prev = c.A0;
        c.A0 = (uint)(c.A0 << 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 16, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(4, 4, 16, c.A0, prev);
        {
            // lw r2,40(r29)
            c.V0 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 40u, c.V0);
        }
        // Only the left shift of A1 happens here; the matching arithmetic right shift comes after
        // the first record load.
        prev = c.A1;
        c.A1 = (uint)(c.A1 << 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(5, 5, 16, c.A1, prev);
        {
            // sw r31,20(r29)
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        {
            // sw r16,16(r29)
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        prev = c.V0;
        // T0 is the fifth argument minus 64, sign-extended later to 16 bits as a signed offset;
        // e.g. 54 gives -10 and 64 gives 0.
        c.T0 = (uint)(c.V0 - 64u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(8, 2, (short)(-64), c.T0, prev);
        prev = c.A0;
        // Computes A0 = index*54 without a multiply: 8a-a=7a, times 4 is 28a, minus a is 27a,
        // times 2 is 54a. For example, index 3 gives 162, so records sit 54 bytes apart.
        c.V0 = (uint)(c.A0 << 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 4, 3, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = (uint)(lhs - rhs);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = (uint)(c.V0 << 2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = (uint)(lhs - rhs);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
        prev = c.V0;
        c.A0 = (uint)(c.V0 << 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 2, 1, c.A0, prev);
        // At = 0x80070000 + 54*index. Each negative offset on a load from At selects a field of
        // that one record: -8050 is its first halfword, -8048 is +2, -8044 is +6, -8042 is +8 and
        // -8040 is +10.
        c.At = 2147942400u; // lui r1,32775
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        lhs = c.At;
        rhs = c.A0;
        c.At = (uint)(lhs + rhs);
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
        {
            // lh r2,-8048(r1)
            c.V0 = (uint)(short)ps.ReadU16(c.At - 8048u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.At - 8048u, c.V0);
        }
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(5, 5, 16, c.A1, prev);

        // The comparison is captured before V0 is cleared, because V0 holds the loaded field and 0
        // is the return value kept when any check fails.
        same = c.V0 == c.A1;
        c.V0 = (uint)(0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 0, c.V0);
        // The fields at +2, +10 and +6 must equal the sign-extended A1, A2 and A3 in that order.
        // Any mismatch falls through to the epilogue with V0 still 0.
        if (same)
        {
            c.At = 2147942400u; // lui r1,32775
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            lhs = c.At;
            rhs = c.A0;
            c.At = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
            {
                // lh r3,-8040(r1)
                c.V1 = (uint)(short)ps.ReadU16(c.At - 8040u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.At - 8040u, c.V1);
            }
            // A2 is sign-extended into V0 so that the halfword field, loaded signed, compares
            // equal for negative values too.
            prev = c.A2;
            c.V0 = (uint)(c.A2 << 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 6, 16, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 16, c.V0, prev);

            same = c.V1 == c.V0;
            c.V0 = (uint)(0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, c.V0);
            if (same)
            {
                c.At = 2147942400u; // lui r1,32775
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                lhs = c.At;
                rhs = c.A0;
                c.At = (uint)(lhs + rhs);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                {
                    // lh r3,-8044(r1)
                    c.V1 = (uint)(short)ps.ReadU16(c.At - 8044u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.At - 8044u, c.V1);
                }
                // The third argument check uses the same sign extension on A3.
                prev = c.A3;
                c.V0 = (uint)(c.A3 << 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 7, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 16, c.V0, prev);

                same = c.V1 == c.V0;
                c.V0 = (uint)(0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
                // Everything below runs only when all three fields matched.
                if (same)
                {
                    {
                        // lui r2,32775
                        c.V0 = (uint)(2147942400u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    {
                        // lbu r2,-6017(r2)
                        c.V0 = ps.ReadU8(c.V0 - 6017u);
                        // Byte loads invalidate the tracked shadow value of the destination
                        // register instead of recording it the way the Lh and Lw calls do.
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                    }
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.A0;
                    c.At = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                    {
                        // lh r3,-8042(r1)
                        c.V1 = ps.ReadU16(c.At - 8042u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.At - 8042u, c.V1);
                    }
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.A0;
                    c.At = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                    {
                        // lh r6,-8050(r1)
                        c.A2 = ps.ReadU16(c.At - 8050u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(6, c.At - 8050u, c.A2);
                    }
                    // V1 becomes field +8 plus 16 times the byte read from 0x80070000-6017; e.g.
                    // field 5 and byte 2 give 37. Its low 16 bits later pick a 32-byte entry from
                    // the table whose address is the word at 0x80070000-6032.
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 << 4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    // A1 = the sign-extended offset from T0. Its sign chooses one of the three
                    // cases below.
                    prev = c.T0;
                    c.V0 = (uint)(c.T0 << 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 8, 16, c.V0, prev);
                    prev = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(5, 2, 16, c.A1, prev);

                    // A negative offset scales by entry byte 12 and divides by 64. A zero offset
                    // leaves A2 as the base and sets A1 to 0. A positive offset scales by entry
                    // byte 13 and divides by 63.
                    if ((int)c.A1 <= 0)
                    {
                        prev = c.V1;
                        c.V0 = (uint)(c.V1 & 65535u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, prev);
                        if ((int)c.A1 < 0)
                        {
                            prev = c.V1;
                            c.V0 = (uint)(c.V1 & 65535u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, prev);
                            c.V1 = (uint)(2147942400u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            {
                                // lw r3,-6032(r3)
                                c.V1 = ps.ReadU32(c.V1 - 6032u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.V1 - 6032u, c.V1);
                            }
                            // Entry address = index*32 + table pointer, e.g. index 37 is 1184
                            // bytes past the pointer.
                            prev = c.V0;
                            c.V0 = (uint)(c.V0 << 5);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            {
                                // lbu r2,12(r2)
                                c.V0 = ps.ReadU8(c.V0 + 12u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(2);
                            }
                            // n = offset * entry byte 12. This is a signed 64-bit product of which
                            // only LO, the low 32 bits, is used.
                            lhs = c.A1;
                            rhs = c.V0;
                            product = (long)(int)lhs * (long)(int)rhs;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
                            {
                                // mflo r4
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Mflo(4, c.A0, c.LO);
                            }
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 4, c.V0);
                            // Adding 63 before the arithmetic shift makes the division by 64
                            // truncate toward zero instead of flooring. For n = -200 this gives
                            // (-137)>>6 = -3, the same as trunc(-200/64).
                            if ((int)c.A0 < 0)
                            {
                                prev = c.A0;
                                c.V0 = (uint)(c.A0 + 63u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(2, 4, (short)63, c.V0, prev);
                            }
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 6);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(2, 2, 6, c.V0, prev);
                            lhs = c.A2;
                            rhs = c.V0;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 6, 2, c.V1, lhs, rhs);
                            // A2 = base + q - 1. Below, A1 = 127 + 2*(n - 64q); the remainder lies
                            // in -63..0, so A1 stays in 1..127. For example, n = -200 gives q =
                            // -3, remainder -8, A2 = base-4 and A1 = 111.
                            prev = c.V1;
                            c.A2 = (uint)(c.V1 - 1u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(6, 3, (short)(-1), c.A2, prev);
                            prev = c.V0;
                            c.V0 = (uint)(c.V0 << 6);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(2, 2, 6, c.V0, prev);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = (uint)(lhs - rhs);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = (uint)(c.V0 << 1);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                            prev = c.V0;
                            c.A1 = (uint)(c.V0 + 127u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(5, 2, (short)127, c.A1, prev);
                        }
                        else
                        {
                            // With a zero offset no entry is read and the remainder value is
                            // simply 0.
                            c.A1 = (uint)(0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(5, 0, c.A1);
                        }
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = (uint)(c.V1 & 65535u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, prev);
                        c.V1 = (uint)(2147942400u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        {
                            // lw r3,-6032(r3)
                            c.V1 = ps.ReadU32(c.V1 - 6032u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(3, c.V1 - 6032u, c.V1);
                        }
                        // As in the negative case, the low 16 bits of the summed value select a
                        // 32-byte entry, but here byte 13 is read.
                        prev = c.V0;
                        c.V0 = (uint)(c.V0 << 5);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = (uint)(lhs + rhs);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        {
                            // lbu r4,13(r2)
                            c.A0 = ps.ReadU8(c.V0 + 13u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Invalidate(4);
                        }
                        // n = offset * entry byte 13, again using only the low 32 bits from LO.
                        lhs = c.A1;
                        rhs = c.A0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Mult(5, 4, c.HI, c.LO, lhs, rhs, true);
                        {
                            // mflo r4
                            c.A0 = c.LO;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Mflo(4, c.A0, c.LO);
                        }
                        // The constant is 0x82082083. Taking the high word of n times it, adding
                        // n, shifting right 5 and subtracting n's sign bit gives n/63 truncated
                        // toward zero. For n = 200: HI = -99, (-99+200)>>5 = 3, minus 0 gives q =
                        // 3.
                        c.V0 = (uint)(2181562368u); // lui r2,33288
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = (uint)(c.V0 | 8323u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 2, (ushort)8323, c.V0, prev);
                        lhs = c.A0;
                        rhs = c.V0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
                        prev = c.A0;
                        c.V1 = (uint)((int)c.A0 >> 31);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 4, 31, c.V1, prev);
                        {
                            // mfhi r10
                            c.T2 = c.HI;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Mfhi(10, c.T2, c.HI);
                        }
                        lhs = c.T2;
                        rhs = c.A0;
                        c.V0 = (uint)(lhs + rhs);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 10, 4, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 5);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 5, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = (uint)(lhs - rhs);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        // A2 = base + q. The lines below form 63q as 64q - q and set A1 = 2*(n -
                        // 63q). For n = 200 the remainder is 11 and A1 is 22, so A1 falls in
                        // 0..124 for positive n.
                        lhs = c.A2;
                        rhs = c.V0;
                        c.A2 = (uint)(lhs + rhs);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
                        prev = c.V0;
                        c.V1 = (uint)(c.V0 << 6);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 6, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = (uint)(lhs - rhs);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        lhs = c.A0;
                        rhs = c.V1;
                        c.A0 = (uint)(lhs - rhs);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                        prev = c.A0;
                        c.A1 = (uint)(c.A0 << 1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(5, 4, 1, c.A1, prev);
                    }

                    // S0 is callee-saved, so the index rebuilt here from T1 survives the
                    // note2pitch2 call. V0 = 54*index repeats the record addressing from the
                    // start.
                    prev = c.T1;
                    c.S0 = (uint)(c.T1 << 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(16, 9, 16, c.S0, prev);
                    prev = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(16, 16, 16, c.S0, prev);
                    prev = c.S0;
                    c.V0 = (uint)(c.S0 << 3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 16, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = (uint)(lhs - rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 << 2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = (uint)(lhs - rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 << 1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                    // note2pitch2 receives the low 16 bits of the whole-step value in A0 and of
                    // the remainder value in A1, which is masked just before the call.
                    prev = c.A2;
                    c.A0 = (uint)(c.A2 & 65535u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(4, 6, (ushort)65535, c.A0, prev);
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V0;
                    c.At = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    {
                        // lh r2,-8042(r1)
                        c.V0 = ps.ReadU16(c.At - 8042u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.At - 8042u, c.V0);
                    }
                    // The raw first argument's low halfword is written to 0x80070000-5998, and the
                    // low byte of record field +8 is written to 0x80070000-6012.
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    {
                        // sh r9,-5998(r1)
                        ps.WriteU16(c.At - 5998u, (ushort)c.T1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(9, c.At - 5998u, c.T1);
                    }
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    {
                        // sb r2,-6012(r1)
                        ps.WriteU8(c.At - 6012u, (byte)c.V0);
                        // A byte store drops tracking for that memory location rather than
                        // recording a value.
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.At - 6012u, c.V0);
                    }
                    prev = c.A1;
                    c.A1 = (uint)(c.A1 & 65535u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, prev);
                    // RA is set to the address the callee returns to, as a real jump-and-link
                    // would do. note2pitch2 leaves its result in V0.
                    c.RA = (uint)(2147850636u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    note2pitch2(c, m);
                    // The result is stored as a halfword in a table of 16-byte entries at
                    // 0x80070000 + 16*index - 6732; e.g. index 3 writes 48 bytes past index 0.
                    prev = c.S0;
                    c.V1 = (uint)(c.S0 << 4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 16, 4, c.V1, prev);
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V1;
                    c.At = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                    {
                        // sh r2,-6732(r1)
                        ps.WriteU16(c.At - 6732u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.At - 6732u, c.V0);
                    }
                    // This read-modify-write sets bit 2 (value 4) in the per-index byte at
                    // 0x80070000 + index - 6768 and keeps its other bits.
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.S0;
                    c.At = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 16, c.At, lhs, rhs);
                    {
                        // lbu r3,-6768(r1)
                        c.V1 = ps.ReadU8(c.At - 6768u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                    }
                    prev = c.V1;
                    c.V1 = (uint)(c.V1 | 4u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(3, 3, (ushort)4, c.V1, prev);
                    c.At = 2147942400u; // lui r1,32775
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.S0;
                    c.At = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 16, c.At, lhs, rhs);
                    {
                        // sb r3,-6768(r1)
                        ps.WriteU8(c.At - 6768u, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.At - 6768u, c.V1);
                    }
                    // Returning 1 tells the caller that all three fields matched and the tables
                    // were updated.
                    c.V0 = (uint)(1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
            }
        }

        {
            // lw r31,20(r29)
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }
        {
            // lw r16,16(r29)
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        // RA and S0 were reloaded above from the slots written on entry, so the caller sees them
        // unchanged. Adding 24 undoes the opening subtraction, which restores SP on both the
        // matched and unmatched paths.
        prev = c.SP;
        c.SP = (uint)(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
        return;
    }
}
