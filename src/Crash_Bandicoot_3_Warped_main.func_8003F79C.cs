/*
 * Takes the word at V1+292, subtracts 16 times the incoming A0, shifts the difference right
 * arithmetically by 12 and adds 362. The result is left in T9 and the shifted difference in A0.
 * With 65536 stored and A0 = 256, the difference is 65536 - 4096 = 61440, which shifts to 15, so
 * T9 = 377.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F79C - 0x8003F7B4 (24 bytes)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F79C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.T9 = ram.ReadU32(c.V1 + 292);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T9, c.V1 + 292, c.T9); }
        var a0_0007 = c.A0;
        c.A0 = unchecked(c.A0 << 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll((int)CpuGpr.A0, (int)CpuGpr.A0, 4, c.A0, a0_0007); }
        var t9_0010 = c.T9;
        var a0_0011 = c.A0;
        c.A0 = unchecked(t9_0010 - a0_0011);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub((int)CpuGpr.A0, (int)CpuGpr.T9, (int)CpuGpr.A0, c.A0, t9_0010, a0_0011); }
        var a0_0013 = c.A0;
        // The arithmetic shift floors negative differences, so -1 through -4096 all give -1.
        c.A0 = unchecked((uint)((int)c.A0 >> 12));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.A0, (int)CpuGpr.A0, 12, c.A0, a0_0013); }
        var a0_0016 = c.A0;
        c.T9 = unchecked(c.A0 + 362);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)CpuGpr.T9, (int)CpuGpr.A0, 362, c.T9, a0_0016); }
    }
}
