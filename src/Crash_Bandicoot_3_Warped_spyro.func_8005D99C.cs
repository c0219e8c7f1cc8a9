using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Function contents from SPYRO.ELF
    // Address: 0x8005D99C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D99C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        uint oldSp = c.SP;
        /* addiu $sp, $sp, -0x18    */ c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        /* sw $ra, 0x10($sp)        */ p.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        /* move $a3, $a2            */ c.A3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        /* move $a2, $zero          */ c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // Sets the address of the next instruction as ra, matching the call site, for code that
        // reads or tracks ra.
        c.RA = 0x8005D9B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005D9C0(c, m);
        /* lw $ra, 0x10($sp)        */ c.RA = p.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint restoredSp = c.SP;
        /* addiu $sp, $sp, 0x18     */ c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, restoredSp);
    }
}
