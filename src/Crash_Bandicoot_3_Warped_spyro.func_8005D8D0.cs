using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Function contents from SPYRO.ELF
    // Address: 0x8005D8D0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D8D0(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        // The 8-byte frame is reserved and released but never written.
        uint oldSp = c.SP;
        /* addiu $sp, $sp, -0x8     */ c.SP = unchecked(c.SP - 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -8, c.SP, oldSp);
        /* addiu $a2, $a1, -0x1     */ c.A2 = unchecked(c.A1 - 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, -1, c.A2, c.A1);
        /* lui $v1, 0x8006          */ c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* lw $v1, -0x169c($v1)     */ c.V1 = p.ReadU32(c.V1 - 5788);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5788, c.V1);
        /* lui $v0, 0x400           */ c.V0 = 0x04000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* sw $v0, 0x0($v1)         */ p.WriteU32(c.V1 + 0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        // A count of zero skips the loop, so nothing is streamed and v0 stays 0.
        if (c.A1 == 0)
        {
            /* move $v0, $zero          */ c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            /* move $v0, $zero          */ c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            /* addiu $a1, $zero, -0x1   */ c.A1 = unchecked((uint)((int)0 + -1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            while (true)
            {
                // Lets pending interrupts run on each pass, because a large count would otherwise
                // starve them.
                Interrupts.Poll(c, m);
                /* lw $v1, 0x0($a0)         */ c.V1 = p.ReadU32(c.A0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                uint oldA0 = c.A0;
                /* addiu $a0, $a0, 0x4      */ c.A0 = unchecked(c.A0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, oldA0);
                /* lui $v0, 0x8006          */ c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* lw $v0, -0x16a0($v0)     */ c.V0 = p.ReadU32(c.V0 - 5792);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5792, c.V0);
                uint oldA2 = c.A2;
                /* addiu $a2, $a2, -0x1     */ c.A2 = unchecked(c.A2 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, oldA2);
                /* sw $v1, 0x0($v0)         */ p.WriteU32(c.V0 + 0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                if (c.A2 == c.A1)
                {
                    break;
                }
                /* move $v0, $zero          */ c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            /* move $v0, $zero          */ c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        uint restoredSp = c.SP;
        /* addiu $sp, $sp, 0x8      */ c.SP = unchecked(c.SP + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, restoredSp);
    }
}
