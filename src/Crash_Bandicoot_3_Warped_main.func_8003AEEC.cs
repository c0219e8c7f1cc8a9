/*
 * Returns in V0 the low 32 bits of (A0² + A1² + A2²) >> 20. The three inputs are first made
 * non-negative. Each square is a signed 64-bit product kept as LO/HI words. The squares are summed
 * pairwise with a manual carry after each low-word addition. As in the other routines here, every
 * step is mirrored to PgxpCpu with its register numbers when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AEEC(CpuContext c, IMemory m) {
        uint lhs;
        uint rhs;
        ulong product;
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
        if (unchecked((int)c.A2) < 0) {
            lhs = 0x00000000;
            rhs = c.A2;
            c.A2 = lhs - c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, lhs, rhs);
        }
        lhs = c.A0;
        rhs = c.A0;
        product = (ulong)(long)(int)lhs * (ulong)(long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 4, c.HI, c.LO, lhs, rhs, true);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        lhs = c.A1;
        rhs = c.A1;
        product = (ulong)(long)(int)lhs * (ulong)(long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 5, c.HI, c.LO, lhs, rhs, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        c.T2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
        lhs = c.A2;
        rhs = c.A2;
        product = (ulong)(long)(int)lhs * (ulong)(long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 6, c.HI, c.LO, lhs, rhs, true);
        // A0 and A1 are reused for the third square's LO and HI. This is possible because their
        // absolute values were already squared above.
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        c.A1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
        lhs = c.A3;
        rhs = c.T1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 9, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.A3;
        // Carry out of the first low-word addition; it is added to the high words T0 and T2 to
        // form the high half in V1.
        c.V1 = (uint)(lhs < rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 2, 7, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.T0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.T2;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, lhs, rhs);
        lhs = c.V0;
        rhs = c.A0;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 4, c.A2, lhs, rhs);
        lhs = c.A2;
        rhs = c.V0;
        // A second carry, from adding the third square's low word, is folded into the high half in
        // A3 along with A1.
        c.A3 = (uint)(lhs < rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 6, 2, c.A3, lhs, rhs);
        lhs = c.A3;
        rhs = c.V1;
        c.A3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, lhs, rhs);
        lhs = c.A3;
        rhs = c.A1;
        c.A3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 5, c.A3, lhs, rhs);
        lhs = c.A2;
        // The 64-bit total is shifted right by 20. The high word's low 20 bits fill bits 12–31,
        // and the low word's top 12 bits fill bits 0–11, so any bits of the total above bit 51 are
        // lost. For example, A0 = A1 = A2 = 0x1000 gives squares of 0x1000000 each, a total of
        // 0x3000000, and V0 = 0x30.
        c.A2 = c.A2 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 20, c.A2, lhs);
        lhs = c.A3;
        c.A3 = (uint)((uint)c.A3 << 0x0000000C);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 12, c.A3, lhs);
        lhs = c.A3;
        rhs = c.A2;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 6, c.V0, lhs, rhs);
        return;
    }
}
