using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Restores the caller's registers from the frame at $sp and pops 64 bytes; control returns to
    /// the caller because $ra is reloaded from the block at $v1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800441C8(CpuContext c, IMemory m)
    {
        // 0x800441C8: lw $ra, 0x384($v1)
        PSMemory ps = ((PSMemory)m);
        c.RA = ps.ReadU32(c.V1 + 900);
        // Tracking is told the register index so precision data follows the value.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.V1 + 900, c.RA); } // lw $ra, 0x384($v1)
        // 0x800441CC: lw $sp, 0x0($v1)
        c.SP = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(29, c.V1, c.SP); } // lw $sp, 0x0($v1)
        // 0x800441D0: sw $s7, 0x8($fp)
        ps.WriteU32(c.FP + 8, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.FP + 8, c.S7); } // sw $s7, 0x8($fp)
        // 0x800441D4: lw $fp, 0x3C($sp)
        c.FP = ps.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 60, c.FP); } // lw $fp, 0x3C($sp)
        // 0x800441D8: lw $gp, 0x38($sp)
        c.GP = ps.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(28, c.SP + 56, c.GP); } // lw $gp, 0x38($sp)
        // 0x800441DC: lw $t9, 0x34($sp)
        c.T9 = ps.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.SP + 52, c.T9); } // lw $t9, 0x34($sp)
        // 0x800441E0: lw $t8, 0x30($sp)
        c.T8 = ps.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 48, c.T8); } // lw $t8, 0x30($sp)
        // 0x800441E4: lw $s7, 0x2C($sp)
        c.S7 = ps.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44, c.S7); } // lw $s7, 0x2C($sp)
        // 0x800441E8: lw $s6, 0x28($sp)
        c.S6 = ps.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40, c.S6); } // lw $s6, 0x28($sp)
        // 0x800441EC: lw $s5, 0x24($sp)
        c.S5 = ps.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); } // lw $s5, 0x24($sp)
        // 0x800441F0: lw $s4, 0x20($sp)
        c.S4 = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); } // lw $s4, 0x20($sp)
        // 0x800441F4: lw $s3, 0x1C($sp)
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); } // lw $s3, 0x1C($sp)
        // 0x800441F8: lw $s2, 0x18($sp)
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); } // lw $s2, 0x18($sp)
        // 0x800441FC: lw $s1, 0x14($sp)
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); } // lw $s1, 0x14($sp)
        // 0x80044200: lw $s0, 0x10($sp)
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); } // lw $s0, 0x10($sp)
        // 0x80044204: jr $ra
        // 0x80044208: addiu $sp, $sp, 0x40
        { uint __tmp = c.SP; c.SP = (c.SP + 64); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(64), c.SP, __tmp); } } // addiu $sp, $sp, 0x40
    }
}
