/*
 * Loads the fixed masks T1 = 0x00FF00FF and T2 = 0xFFFEFFFF without touching memory; it is the
 * same pair the record-averaging routine sets before its indirect call, so either path leaves T1
 * and T2 in the same state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F740 - 0x8003F754 (20 bytes)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F740(CpuContext c, IMemory m)
    {
        // The upper-half load followed by the OR gives 0x00FF00FF.
        c.T1 = 0x00FF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)CpuGpr.T1, c.T1); }
        var t1_0004 = c.T1;
        c.T1 = unchecked(c.T1 | 0x000000FF);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori((int)CpuGpr.T1, (int)CpuGpr.T1, 0x000000FF, c.T1, t1_0004); }
        c.T2 = 0xFFFE0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)CpuGpr.T2, c.T2); }
        var t2_0015 = c.T2;
        c.T2 = unchecked(c.T2 | 0xFFFF);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori((int)CpuGpr.T2, (int)CpuGpr.T2, 0xFFFF, c.T2, t2_0015); }
    }
}
