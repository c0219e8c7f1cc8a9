using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Copies a 16-byte record built by func_800284E8 into the destination passed in A1, returning
    /// 1 in V0 on success and 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028484(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Reserves a 120-byte frame: the record sits at SP+16..SP+31, S0 is saved at SP+112 and RA
        // at SP+116, so both saves stay inside the frame.
        var pc_sp_0 = c.SP; c.SP -= 120; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, pc_sp_0);
    // ADDIU $sp, $sp, -0x78
    // (FFFFFF88)
        var pc_v0_1 = c.V0; c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
    // OR $v0, $a0, $zero
        var pc_tmp_2 = c.SP + 112u; mem.WriteU32(pc_tmp_2, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, pc_tmp_2, c.S0);
    // SW $s0, 0x0070($sp)
        var pc_s0_3 = c.S0; c.S0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
    // OR $s0, $a1, $zero
        var pc_a0_4 = c.A0; { var pc_sp_5 = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, pc_sp_5); }
    // ADDIU $a0, $sp, 0x0010
        var pc_a1_6 = c.A1; c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
    // OR $a1, $v0, $zero
        var pc_tmp_7 = c.SP + 116u; mem.WriteU32(pc_tmp_7, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, pc_tmp_7, c.RA);
    // SW $ra, 0x0074($sp)
        var pc_a2_8 = c.A2; c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    // OR $a2, $zero, $zero
        var pc_ra_9 = c.RA; c.RA = 2147648680; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // JAL 0x800284E8
    // (2147648680)
        func_800284E8(c, m);

        // Nonzero V0 from func_800284E8 means it filled the 16-byte record at SP+16; only then are
        // the four words copied to the destination held in S0.
        if (c.V0 != 0) {
            // V0 is overwritten with 1, so the caller always sees exactly 1 on success whatever
            // nonzero value the helper returned.
            var pc_v0_10 = c.V0; c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // ADDIU $v0, $zero, 0x0001
            { var pc_v1_13 = c.V1; c.V1 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
    // LW $v1, 0x0010($sp)
            }
            { var pc_a3_14 = c.A3; c.A3 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 20u, c.A3);
    // LW $a3, 0x0014($sp)
            }
            { var pc_t0_15 = c.T0; c.T0 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24u, c.T0);
    // LW $t0, 0x0018($sp)
            }
            { var pc_t1_16 = c.T1; c.T1 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 28u, c.T1);
    // LW $t1, 0x001C($sp)
            }
            { var pc_tmp_17 = c.S0; mem.WriteU32(pc_tmp_17, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, pc_tmp_17, c.V1);
    // SW $v1, 0x0000($s0)
            }
            { var pc_tmp_18 = c.S0 + 4u; mem.WriteU32(pc_tmp_18, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, pc_tmp_18, c.A3);
    // SW $a3, 0x0004($s0)
            }
            { var pc_tmp_19 = c.S0 + 8u; mem.WriteU32(pc_tmp_19, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, pc_tmp_19, c.T0);
    // SW $t0, 0x0008($s0)
            }
            { var pc_tmp_20 = c.S0 + 12u; mem.WriteU32(pc_tmp_20, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, pc_tmp_20, c.T1);
    // SW $t1, 0x000C($s0)
            }
        } else {
            // The branch-delay write of 1 is replaced at once by 0, so this path always returns 0
            // and leaves the destination untouched.
            var pc_v0_11 = c.V0; c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // ADDIU $v0, $zero, 0x0001
            var pc_v0_12 = c.V0; c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    // ADDU $v0, $zero, $zero
        }
        { var pc_ra_21 = c.RA; c.RA = mem.ReadU32(c.SP + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116u, c.RA);
    // LW $ra, 0x0074($sp)
        }
        { var pc_s0_22 = c.S0; c.S0 = mem.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
    // LW $s0, 0x0070($sp)
        }
        // S0 and RA must be reloaded before the frame is released; afterwards their stack slots
        // lie below SP and may be overwritten.
        var pc_sp_23 = c.SP; c.SP += 120; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, pc_sp_23);
    // ADDIU $sp, $sp, 0x0078
    // (00000078)
    }
}
