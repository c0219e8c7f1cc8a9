using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Function contents from SPYRO.ELF
    // Address: 0x8005D8BC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D8BC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        PSMemory p = (PSMemory)m;

        /* 8005D8BC: lui $at, 0x8006          */ c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint oldAt = c.At;
        /* 8005D8C0: addu $at, $at, $a0       */ c.At = unchecked(c.At + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, oldAt, c.A0);
        /* 8005D8C4: jr $ra                   */
        /* 8005D8C8: lbu $v0, -0x63c($at)     */ c.V0 = p.ReadU8(c.At - 1596);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }
}
