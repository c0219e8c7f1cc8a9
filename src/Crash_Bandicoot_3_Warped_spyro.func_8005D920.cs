using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Function contents from SPYRO.ELF
    // Address: 0x8005D920
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D920(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        /* lui $v1, 0x400           */ c.V1 = 0x04000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* lui $v0, 0x8006          */ c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* lw $v0, -0x169c($v0)     */ c.V0 = p.ReadU32(c.V0 - 5788);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5788, c.V0);
        uint oldV1 = c.V1;
        /* ori $v1, $v1, 0x2        */ c.V1 = unchecked(c.V1 | 2);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 2, c.V1, oldV1);
        /* sw $v1, 0x0($v0)         */ p.WriteU32(c.V0 + 0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
        /* lui $v0, 0x8006          */ c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* lw $v0, -0x1698($v0)     */ c.V0 = p.ReadU32(c.V0 - 5784);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5784, c.V0);
        /* sw $a0, 0x0($v0)         */ p.WriteU32(c.V0 + 0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        /* lui $v0, 0x8006          */ c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* lw $v0, -0x1694($v0)     */ c.V0 = p.ReadU32(c.V0 - 5780);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5780, c.V0);
        /* lui $v1, 0x100           */ c.V1 = 0x01000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* sw $zero, 0x0($v0)       */ p.WriteU32(c.V0 + 0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
        /* lui $v0, 0x8006          */ c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* lw $v0, -0x1690($v0)     */ c.V0 = p.ReadU32(c.V0 - 5776);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5776, c.V0);
        uint baseV1 = c.V1;
        /* ori $v1, $v1, 0x401      */ c.V1 = unchecked(c.V1 | 1025);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1025, c.V1, baseV1);
        /* sw $v1, 0x0($v0)         */ p.WriteU32(c.V0 + 0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
    }
}
