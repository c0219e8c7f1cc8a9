using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    /// <summary>
    /// Resets slot A0 of the record from the default table at 0x802FC2D8 and refreshes dependent
    /// data, returning 0. If the record pointer at 0x80280908 is null, nothing is written and 1 is
    /// returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071C8C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint tc;
        uint t24;
        uint tcc;
        uint tec;
        uint t28;
        uint t138;
        uint t3c;
        uint t148;
        uint t158;
        uint t160;
        uint t44;
        uint t168;
        uint t78;
        uint t54;
        // @80071C8C: lui $v0, 0x8028 [0x80280000]
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);

        // @80071C90: lw $a1, 0x908($v0)
        c.A1 = mem.ReadU32(c.V0 + 2312u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(5,c.V0 + 2312u, c.A1);

        // @80071C94: addiu $sp, $sp, -0x18
        tc = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29,29,-24, c.SP, tc);

        // @80071C98: sw $ra, 0x10($sp)
        t24 = c.RA;
        mem.WriteU32(c.SP + 16u, (uint)(t24));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);

        // @80071C9C: bne $a1, $zero
        if (c.A1 == 0u)
        {
            // @80071CA0: li $v0, 0x1 [0x1]
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);

        } else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);

            // @80071CBC: sll $v0, $a0, 3 [0x3]
            tcc = c.A0;
            // Computes slot offset A0*0x2DC: ((A0*9*8)-A0)*5*4 = A0*732. Example: slot 2 gives
            // 1464 (0x5B8), then 0x714 is added to reach the slot inside the record.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2,4,3, c.V0, tcc);

            // @80071CC0: addu $v0, $v0, $a0
            tec = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2,2,4, c.V0, tec, c.A0);

            // @80071CC4: sll $v0, $v0, 3 [0x3]
            t138 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2,2,3, c.V0, t138);

            // @80071CC8: subu $v0, $v0, $a0
            t3c = c.V0;
            c.V0 = c.V0 - c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2,2,4, c.V0, t3c, c.A0);

            // @80071CCC: sll $v1, $v0, 2 [0x2]
            t148 = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3,2,2, c.V1, t148);

            // @80071CD0: add $v0, $v0, $v1
            t158 = c.V0;
            t160 = c.V1;
            c.V0 = t158 + t160;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2,2,3, c.V0, t158, t160);

            // @80071CD4: sll $v0, $v0, 2 [0x2]
            t44 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2,2,2, c.V0, t44);

            // @80071CD8: addiu $v0, $v0, 0x714
            t168 = c.V0;
            c.V0 = c.V0 + 1780u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2,2,1780, c.V0, t168);

            // @80071CDC: addu $v0, $a1, $v0
            t78 = c.V0;
            c.V0 = c.A1 + c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2,5,2, c.V0, c.A1, t78);

            // @80071CE0: sw $zero, 0x4($v0)
            mem.WriteU32(c.V0 + 4u, (uint)(0u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.V0 + 4u, 0u);

            // @80071CE4: addiu $a1, $v0, 0x78 [0x78]
            t54 = c.V0;
            // Entries are written starting 0x78 bytes into the slot.
            c.A1 = c.V0 + 120u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5,2,120, c.A1, t54);

            // @80071CE8: li $a2, 0x0 [0x0]
            c.A2 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6,0,c.A2);

            // @80071CEC: lui $v0, 0x8030 [0x80300000]
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);

            // @80071CF0: addiu $a3, $v0, -0x3d28 [0x802fc2d8]
            var t15c = c.V0;
            c.A3 = c.V0 - 15656u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7,2,-15656, c.A3, t15c);

            // @80071CF4: move $a0, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4,0,c.A0);

            // Copies 64 rows of 2 words each, 128 words in all. Row i reads table words i*2 and
            // i*2+1 and writes them consecutively, so the table and the destination have the same
            // layout.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // @80071CF8: sll $v1, $a2, 3 [0x3]
                c.V1 = c.A2 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3,6,3, c.V1, c.A2);

                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // @80071CFC: addu $v0, $v1, $a3
                    t28 = c.V1;
                    c.V0 = c.V1 + c.A3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2,3,7, c.V0, t28, c.A3);

                    // @80071D00: addiu $v1, $v1, 0x4 [0x4]
                    var t30 = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3,3,4, c.V1, t30);

                    // @80071D04: lw $v0, 0x0($v0)
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2,c.V0,c.V0);

                    // @80071D08: addiu $a0, $a0, 0x1 [0x1]
                    var t38 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4,4,1, c.A0, t38);

                    // @80071D0C: sw $v0, 0x0($a1)
                    mem.WriteU32(c.A1, (uint)(c.V0));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.A1, c.V0);

                    // @80071D10: slti $v0, $a0, 0x2 [0x2]
                    t44 = c.A0;
                    // Signed comparison, as slti; the counters stay small and non-negative here.
                    c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2,4,2, c.V0, t44);

                    // @80071D14: beq $v0, $zero
                    if (c.V0 == 0u)
                        break;

                    // @80071D20: addiu $a1, $a1, 0x4 [0x4]
                    t54 = c.A1;
                    c.A1 = c.A1 + 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5,5,4, c.A1, t54);
                }
                // @80071D24: addiu $a1, $a1, 0x4 [0x4]
                var t60 = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5,5,4, c.A1, t60);

                // @80071D28: addiu $a2, $a2, 0x1 [0x1]
                var t68 = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6,6,1, c.A2, t68);

                // @80071D2C: slti $v0, $a2, 0x40 [0x40]
                t78 = c.A2;
                c.V0 = (uint)((int)c.A2 < 64 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2,6,64, c.V0, t78);

                // @80071D30: bne $v0, $zero, 0x80071cf8
                if (c.V0 == 0u)
                    break;

                // @80071D34: move $a0, $zero
                c.A0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4,0,c.A0);
            }
            // @80071D38: move $a0, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4,0,c.A0);

            // @80071D3C: jal 0x80071e14
            c.RA = 2147949852u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            // @80071D3C: jal func_80071E14
            func_80071E14(c, m);
            // @80071D40: nop

            // @80071D44: jal 0x800719d8
            c.RA = 2147949860u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            // @80071D44: jal func_800719D8
            func_800719D8(c, m);
            // @80071D48: nop

            // @80071D4C: move $v0, $zero
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2,0,c.V0);

        }
        // @80071D50: lw $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31,c.SP + 16u, c.RA);

        // @80071D54: jr $ra
        // @80071D58: addiu $sp, $sp, 0x18
        var t128 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29,29,24, c.SP, t128);

        return;
    }
}
