using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    /// <summary>
    /// Checks a stored record. Returns 1 if the recomputed checksum differs from the stored one, 2
    /// if it matches but the state word at 0x714 is not 6, and 0 if both match.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071BD0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        ulong t48;
        ulong t8c;
        // @80071BD0: addiu $sp, $sp, -0x20
        var t3c = c.SP;
        // The 32-byte frame holds saved S0, S1 and RA.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29,29,-32, c.SP, t3c);

        // @80071BD4: lui $v0, 0x8028 [0x80280000]
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);

        // @80071BD8: li $a1, 0x58c [0x58c]
        c.A1 = 1420u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);

        // @80071BDC: sw $s1, 0x14($sp)
        var t6c = c.S1;
        mem.WriteU32(c.SP + 20u, (uint)(t6c));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        // @80071BE0: lw $s1, 0x908($v0)
        c.S1 = mem.ReadU32(c.V0 + 2312u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17,c.V0 + 2312u, c.S1);

        // @80071BE4: move $a3, $zero
        c.A3 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(7,0,c.A3);

        // @80071BE8: sw $ra, 0x18($sp)
        t8c = c.RA;
        mem.WriteU32(c.SP + 24u, (uint)(t8c));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);

        // @80071BEC: sw $s0, 0x10($sp)
        t48 = c.S0;
        mem.WriteU32(c.SP + 16u, (uint)(t48));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        // @80071BF0: addiu $s0, $s1, 0x714
        var t10c = c.S1;
        c.S0 = c.S1 + 1780u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16,17,1780, c.S0, t10c);

        // @80071BF4: lw $a2, 0x278($s0)
        c.A2 = mem.ReadU32(c.S0 + 632u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(6,c.S0 + 632u, c.A2);

        // @80071BF8: move $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4,16,c.A0);

        // @80071BFC: jal 0x80071c54
        c.RA = 2147949568u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // @80071BFC: jal func_80071C54
        func_80071C54(c, m);
        // @80071C00: move $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4,16,c.A0);

        // @80071C04: lw $s0, 0x24($a0)
        c.S0 = mem.ReadU32(c.A0 + 36u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16,c.A0 + 36u, c.S0);

        // @80071C08: li $a1, 0x58c [0x58c]
        c.A1 = 1420u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);

        // @80071C0C: sw $zero, 0x24($a0)
        mem.WriteU32(c.A0 + 36u, (uint)(0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.A0 + 36u, 0u);

        // @80071C10: jal 0x80071c5c
        c.RA = 2147949588u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // @80071C10: jal func_80071C5C
        func_80071C5C(c, m);
        // @80071C14: nop

        var runFollowUp = true;
        // @80071C18: beq $s0, $v0, 0x80071c34
        if (c.S0 != c.V0)
        {
            // @80071C1C: li $s0, 0x1 [0x1]
            c.S0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);

        } else
        {
            // @80071C20: li $s0, 0x1 [0x1]
            c.S0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);

            // @80071C24: lw $v1, 0x714($s1)
            c.V1 = mem.ReadU32(c.S1 + 1780u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3,c.S1 + 1780u, c.V1);

            // @80071C28: li $v0, 0x6 [0x6]
            c.V0 = 6u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);

            // @80071C2C: nop

            // @80071C30: beq $v1, $v0
            if (c.V1 != c.V0)
            {
                // @80071C34: li $s0, 0x2 [0x2]
                c.S0 = 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);

            } else
            {
                // @80071C38: li $s0, 0x2 [0x2]
                c.S0 = 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);

                // @80071C3C: beq $zero, $zero
                // @80071C40: move $v0, $zero
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2,0,c.V0);

                // A valid record returns 0 at once and skips func_80071A64.
                runFollowUp = false;
            }
        }

        // Both failure paths run func_80071A64 and then return the code kept in S0, since that
        // call may change V0.
        if (runFollowUp)
        {
            // @80071C48: jal 0x80071a64
            c.RA = 2147949628u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            // @80071C48: jal func_80071A64
            func_80071A64(c, m);
            // @80071C4C: move $v0, $s0
            c.V0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2,16,c.V0);
        }

        // @80071C50: lw $ra, 0x18($sp)
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31,c.SP + 24u, c.RA);

        // @80071C54: lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17,c.SP + 20u, c.S1);

        // @80071C58: lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16,c.SP + 16u, c.S0);

        // @80071C5C: jr $ra
        // @80071C60: addiu $sp, $sp, 0x20
        var tb0 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29,29,32, c.SP, tb0);

        return;
    }
}
