using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Function contents from SPYRO.ELF
    // Address: 0x8005D96C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D96C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        /* lui $v0, 0x1000          */ c.V0 = 0x10000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* lui $v1, 0x8006          */ c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* lw $v1, -0x169c($v1)     */ c.V1 = p.ReadU32(c.V1 - 5788);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5788, c.V1);
        uint oldA0 = c.A0;
        /* or $a0, $a0, $v0         */ c.A0 = unchecked(c.A0 | c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, oldA0, c.V0);
        /* sw $a0, 0x0($v1)         */ p.WriteU32(c.V1 + 0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
        /* lui $v0, 0x8006          */ c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* lw $v0, -0x16a0($v0)     */ c.V0 = p.ReadU32(c.V0 - 5792);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5792, c.V0);
        /* lui $v1, 0xff            */ c.V1 = 0x00FF0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* lw $v0, 0x0($v0)         */ c.V0 = p.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        uint oldV1 = c.V1;
        /* ori $v1, $v1, 0xffff     */ c.V1 = unchecked(c.V1 | 65535);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, oldV1);
        uint oldV0 = c.V0;
        /* and $v0, $v0, $v1        */ c.V0 = unchecked(c.V0 & c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, oldV0, c.V1);
    }
}
