/*
 * Runs a teardown guarded by the word at GP+400. When the flag is nonzero, func_8003529C is called
 * with the signed halfword at GP+678 and 1, then SsEnd runs and the flag is cleared. When the flag
 * is 0, the function only builds and releases its 24-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800351EC(CpuContext c, IMemory m) {
        var rdram = (PSMemory)m;
        c.V0 = rdram.ReadU32(c.GP + 400U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 400U, c.V0);
        uint oldSp = c.SP;
        c.SP -= 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, oldSp);
        if (c.V0 != (uint)0) {
            goto L_80035238;
        }
        rdram.WriteU32(c.SP + 16U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
        goto L_8003525C;
    L_80035238:
        rdram.WriteU32(c.SP + 16U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
        c.A0 = (uint)(short)rdram.ReadU16(c.GP + 678U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.GP + 678U, c.A0);
        c.A1 = (uint)1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147701256U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003529C(c, m);
        c.RA = 2147701264U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SsEnd(c, m);
        // Clearing the flag after SsEnd makes later calls do nothing until something sets it
        // again, so the sound system is not ended twice.
        rdram.WriteU32(c.GP + 400U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 400U, 0U);
    L_8003525C:
        c.RA = rdram.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
        uint oldSp2 = c.SP;
        c.SP = c.SP + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, oldSp2);
        return;
    }
}
