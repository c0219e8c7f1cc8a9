/*
 * Returns in V0 the low 32 bits of (A0² + A1²) / 2. Each input is first made non-negative. Each
 * square is taken as a signed 64-bit product split into LO and HI. The two products are then added
 * as low/high word pairs with a carry worked out by hand. A0 and A1 keep the absolute values,
 * while A2, A3, T0, T1 and V1 keep intermediates.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AE90(CpuContext c, IMemory m) {
        uint lhs;
        uint rhs;
        ulong product;
        // Negating 0x80000000 gives 0x80000000 again, but its signed square is still 2^62, so the
        // sum below stays exact.
        if (unchecked((int)c.A0) < 0) {
            lhs = 0x00000000;
            rhs = c.A0;
            c.A0 = lhs - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
        }
        if (unchecked((int)c.A1) < 0) {
            lhs = 0x00000000;
            rhs = c.A1;
            c.A1 = lhs - c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
        }
        lhs = c.A0;
        rhs = c.A0;
        product = (ulong)(long)(int)lhs * (ulong)(long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 4, c.HI, c.LO, lhs, rhs, true);
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        lhs = c.A1;
        rhs = c.A1;
        product = (ulong)(long)(int)lhs * (ulong)(long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 5, c.HI, c.LO, lhs, rhs, true);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        lhs = c.A2;
        rhs = c.T0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 8, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.A2;
        // If the unsigned low-word sum is smaller than one addend, it wrapped, so V1 becomes the
        // carry into the high word.
        c.V1 = (uint)(lhs < rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 2, 6, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.A3;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.T1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, lhs, rhs);
        lhs = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, lhs);
        lhs = c.V1;
        // This completes the 64-bit shift right by one: only bit 0 of the high word survives,
        // landing in bit 31. For example, A0 = 3 and A1 = -4 give 9 + 16 = 25, so V0 = 12; A0 =
        // 0x10000 and A1 = 0 give 2^32, so V0 = 0x80000000.
        c.V1 = (uint)((uint)c.V1 << 0x0000001F);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 31, c.V1, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        return;
    }
}
