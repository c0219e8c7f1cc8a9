/*
 * Clears bit 23 of the word in T9, stores the result at GP+168, then copies the word at V1+244
 * over the one at V1+240. The mask 0xFF7FFFFF keeps every other bit, so 0x00800001 becomes
 * 0x00000001. On return, T9 holds the copied word rather than the masked value, and A0 holds the
 * mask.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F754 - 0x8003F770 (28 bytes)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F754(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = 0xFF7F0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)CpuGpr.A0, c.A0); }
        var a0_0004 = c.A0;
        c.A0 = unchecked(c.A0 | 0xFFFF);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori((int)CpuGpr.A0, (int)CpuGpr.A0, 0xFFFF, c.A0, a0_0004); }
        var t9_0015 = c.T9;
        var a0_0016 = c.A0;
        c.T9 = unchecked(t9_0015 & a0_0016);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise((int)CpuGpr.T9, (int)CpuGpr.T9, (int)CpuGpr.A0, c.T9, t9_0015, a0_0016); }
        ram.WriteU32(c.GP + 168, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)CpuGpr.T9, c.GP + 168, c.T9); }
        // The GP+168 store has to come first, because T9 is reused for the copy.
        c.T9 = ram.ReadU32(c.V1 + 244);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T9, c.V1 + 244, c.T9); }
        ram.WriteU32(c.V1 + 240, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)CpuGpr.T9, c.V1 + 240, c.T9); }
    }
}
