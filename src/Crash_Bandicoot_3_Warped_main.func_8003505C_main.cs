/*
 * Sets the word at GP+672 to 1 only when it holds 0. Either way the function returns 1 in V0, so
 * the caller cannot tell whether the state changed.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003505C_main(CpuContext c, IMemory m) {
        var rdram = (PSMemory)m;
        c.V0 = rdram.ReadU32(c.GP + 672U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 672U, c.V0);
        // A nonzero state, such as 4 during a countdown, is left as it is.
        if (c.V0 != (uint)0) {
            goto L_80035094;
        }
        c.V0 = (uint)1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        rdram.WriteU32(c.GP + 672U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 672U, c.V0);
        return;
    L_80035094:
        c.V0 = (uint)1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
}
