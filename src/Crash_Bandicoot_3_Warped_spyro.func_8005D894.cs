using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Function contents from SPYRO.ELF
    // Address: 0x8005D894
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D894(CpuContext c, IMemory m)
    {
        // The memory is cast to PSMemory without a check, so any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory p = (PSMemory)m;

        /* 8005D894: lui $v0, 0x8006          */ c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* 8005D898: lw $v0, -0x169c($v0)     */ c.V0 = p.ReadU32(c.V0 - 5788);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5788, c.V0);
        /* 8005D89C: nop                      */
        /* 8005D8A0: sw $a0, 0x0($v0)         */ p.WriteU32(c.V0 + 0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        /* 8005D8A4: srl $v0, $a0, 24         */ c.V0 = c.A0 >> 24;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 24, c.V0, c.A0);
        /* 8005D8A8: lui $at, 0x8006          */ c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint oldAt = c.At;
        /* 8005D8AC: addu $at, $at, $v0       */ c.At = unchecked(c.At + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, oldAt, c.V0);
        /* 8005D8B0: jr $ra                   */
        /* 8005D8B4: sb $a0, -0x63c($at)      */ p.WriteU8(c.At - 1596, unchecked((byte)(sbyte)c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 1596, c.A0);
    }
}
