/*
 * Transposes a 3x3 matrix of 16-bit entries packed into five 32-bit words, reading it at A1 and
 * writing the result at A0. The nine halves are taken in row-major order, low half first, and the
 * last entry sits alone in the low half of the fifth word. Three rounds of mask, xor and or
 * exchange halves between register pairs: the upper halves of words 0 and 1, then the lower halves
 * of words 1 and 3, then the upper halves of words 2 and 3. All five loads finish before any
 * store, so A0 may equal A1 for an in-place transpose.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800165CC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint lhs;
        uint rhs;
        uint src;

        c.A2 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1, c.A2);
        c.A3 = mem.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 4u, c.A3);
        c.T0 = mem.ReadU32(c.A1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 8u, c.T0);
        c.T1 = mem.ReadU32(c.A1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 12u, c.T1);
        c.T2 = mem.ReadU32(c.A1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 16u, c.T2);

        // 0xFFFF0000 selects the upper halves, and `x ^ (x & mask)` then leaves only the lower
        // half, so a second mask constant is never needed.
        c.V1 = 4294901760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // Exchanges the upper halves of words 0 and 1. For w0 = 0x00020001 and w1 = 0x00040003, A2
        // becomes 0x00040001 and A3 becomes 0x00020003, which puts entry (1,0) beside entry (0,0).
        lhs = c.A2; rhs = c.V1;
        c.At = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 6, 3, c.At, lhs, rhs);
        lhs = c.A3; rhs = c.V1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 3, c.V0, lhs, rhs);
        lhs = c.A2; rhs = c.At;
        c.A2 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 1, c.A2, lhs, rhs);
        lhs = c.A3; rhs = c.V0;
        c.A3 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, lhs, rhs);
        lhs = c.A2; rhs = c.V0;
        c.A2 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 2, c.A2, lhs, rhs);
        lhs = c.A3; rhs = c.At;
        c.A3 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 1, c.A3, lhs, rhs);

        // Exchanges the lower halves of the current word 1 and word 3. Word 1 then holds (2,0) low
        // and (0,1) high, and word 3 holds (0,2) low for the next round.
        src = c.A3;
        c.At = src & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 7, (ushort)65535, c.At, src);
        src = c.T1;
        c.V0 = src & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, (ushort)65535, c.V0, src);
        lhs = c.A3; rhs = c.At;
        c.A3 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 1, c.A3, lhs, rhs);
        lhs = c.T1; rhs = c.V0;
        c.T1 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 2, c.T1, lhs, rhs);
        lhs = c.A3; rhs = c.V0;
        c.A3 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, lhs, rhs);
        lhs = c.T1; rhs = c.At;
        c.T1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 1, c.T1, lhs, rhs);

        // Exchanges the upper halves of words 2 and 3. Word 2 ends with (1,1) and (2,1), and word
        // 3 ends with (0,2) and (1,2).
        lhs = c.T0; rhs = c.V1;
        c.At = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 8, 3, c.At, lhs, rhs);
        lhs = c.T1; rhs = c.V1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 3, c.V0, lhs, rhs);
        lhs = c.T0; rhs = c.At;
        c.T0 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 1, c.T0, lhs, rhs);
        lhs = c.T1; rhs = c.V0;
        c.T1 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 2, c.T1, lhs, rhs);
        lhs = c.T0; rhs = c.V0;
        c.T0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 2, c.T0, lhs, rhs);
        lhs = c.T1; rhs = c.At;
        c.T1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 1, c.T1, lhs, rhs);

        // The fifth word holds entry (2,2), which lies on the diagonal, so it is stored unchanged.
        mem.WriteU32(c.A0, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
        mem.WriteU32(c.A0 + 4u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 4u, c.A3);
        mem.WriteU32(c.A0 + 8u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 8u, c.T0);
        mem.WriteU32(c.A0 + 12u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 12u, c.T1);
        mem.WriteU32(c.A0 + 16u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 16u, c.T2);
    }
}
