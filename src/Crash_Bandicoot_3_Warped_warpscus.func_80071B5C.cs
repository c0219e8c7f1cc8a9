using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    /// <summary>
    /// Stamps a new record: stores 6 at offset 0x714 of the block whose pointer is read from
    /// 0x80060908, then keeps the value func_80032160 returns at block+0x278+0x714, and stores a
    /// checksum of 0x58C bytes from block+0x714 at block+0x714+0x24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071B5C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        ulong t40;
        ulong t6c;
        ulong t8c;
        // @80071B5C: addiu $sp, $sp, -0x20
        var t3c = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29,29,-32, c.SP, t3c);

        // @80071B60: lui $a0, 0xf [0xf0000]
        c.A0 = 983040u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);

        // @80071B64: ori $a0, $a0, 0x423f [0xf423f]
        var t48 = c.A0;
        c.A0 = c.A0 | 16959u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4,4,16959, c.A0, t48);

        // @80071B68: lui $v0, 0x8028 [0x80280000]
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);

        // @80071B6C: sw $s0, 0x10($sp)
        t40 = c.S0;
        // S0, RA and S1 are saved in the 32-byte frame and restored before return, since the
        // caller expects them preserved.
        mem.WriteU32(c.SP + 16u, (uint)(t40));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        // @80071B70: lw $s0, 0x908($v0)
        c.S0 = mem.ReadU32(c.V0 + 2312u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16,c.V0 + 2312u, c.S0);

        // @80071B74: li $v0, 0x6 [0x6]
        c.V0 = 6u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);

        // @80071B78: sw $ra, 0x18($sp)
        t8c = c.RA;
        mem.WriteU32(c.SP + 24u, (uint)(t8c));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);

        // @80071B7C: sw $s1, 0x14($sp)
        t6c = c.S1;
        mem.WriteU32(c.SP + 20u, (uint)(t6c));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        // @80071B80: sw $v0, 0x714($s0)
        mem.WriteU32(c.S0 + 1780u, (uint)(c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S0 + 1780u, c.V0);

        // @80071B84: addiu $s0, $s0, 0x714
        var t10c = c.S0;
        c.S0 = c.S0 + 1780u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16,16,1780, c.S0, t10c);

        // @80071B88: jal 0x80032160
        c.RA = 2147949452u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // @80071B88: jal func_80032160
        Crash_Bandicoot_3_Warped_main.func_80032160(c, m);
        // @80071B8C: move $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4,16,c.A0);

        // @80071B90: li $a1, 0x58c [0x58c]
        c.A1 = 1420u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);

        // @80071B94: move $s1, $v0
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17,2,c.S1);

        // @80071B98: sw $s1, 0x278($s0)
        mem.WriteU32(c.S0 + 632u, (uint)(c.S1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.S0 + 632u, c.S1);

        // @80071B9C: sw $zero, 0x24($s0)
        mem.WriteU32(c.S0 + 36u, (uint)(0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.S0 + 36u, 0u);

        // @80071BA0: jal 0x80071c5c
        c.RA = 2147949476u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // @80071BA0: jal func_80071C5C
        func_80071C5C(c, m);
        // @80071BA4: move $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4,16,c.A0);

        // @80071BA8: li $a1, 0x58c [0x58c]
        c.A1 = 1420u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);

        // @80071BAC: move $a2, $s1
        c.A2 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6,17,c.A2);

        // @80071BB0: li $a3, 0x1 [0x1]
        c.A3 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(7, c.A3);

        // @80071BB4: sw $v0, 0x24($a0)
        mem.WriteU32(c.A0 + 36u, (uint)(c.V0));
        // A0 still holds the block start here because func_80071C5C advances only its own copy of
        // A0 during the sum.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0 + 36u, c.V0);

        // @80071BB8: jal 0x80071c54
        c.RA = 2147949500u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // @80071BB8: jal func_80071C54
        func_80071C54(c, m);
        // @80071BBC: lw $ra, 0x18($sp)
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31,c.SP + 24u, c.RA);

        // @80071BC0: lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17,c.SP + 20u, c.S1);

        // @80071BC4: lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16,c.SP + 16u, c.S0);

        // @80071BC8: jr $ra
        // @80071BCC: addiu $sp, $sp, 0x20
        var tb0 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29,29,32, c.SP, tb0);

        // Returns with V0 holding whatever func_80071C54 leaves.
        return;
    }
}
