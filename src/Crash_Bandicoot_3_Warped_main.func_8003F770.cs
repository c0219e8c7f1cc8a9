/*
 * Sets bit 23 of the word in T9 and stores the result at GP+168, the same word the bit-clearing
 * routine writes. For example, 0x00000001 becomes 0x00800001, and a value with the bit already set
 * is stored unchanged. T9 keeps the new value and A0 keeps 0x00800000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F770 - 0x8003F780 (16 bytes)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F770(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = 0x00800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)CpuGpr.A0, c.A0); }
        var t9_0005 = c.T9;
        var a0_0006 = c.A0;
        c.T9 = unchecked(t9_0005 | a0_0006);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise((int)CpuGpr.T9, (int)CpuGpr.T9, (int)CpuGpr.A0, c.T9, t9_0005, a0_0006); }
        ram.WriteU32(c.GP + 168, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)CpuGpr.T9, c.GP + 168, c.T9); }
    }
}
