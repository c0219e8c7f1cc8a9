using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Pauses one sequence record. a0 selects a pointer-table slot, a1 selects a 0xB0-byte record
    /// inside the block that slot points to, and the status word at 0x98 of that record is updated.
    /// Only the low 16 bits of a0 and a1 count, and both are sign-extended.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSndSetPauseMode(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // The stack pointer before the frame is kept so the tracking call can see the old $sp as
        // its source value.
        var originalSp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) Addi(29, 29, -32, c.SP, originalSp);
        // 80054e74 addiu     $sp, $sp, -0x20
        psm.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 0x14u, c.S1);
        // 80054e78 sw        $s1, 0x14($sp)
        var t0 = c.A0;
        // Shifting left 16 and then arithmetic right 14 sign-extends the low half of a0 and
        // multiplies it by 4, which gives a byte offset into a table of 32-bit entries.
        c.S1 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(17, 4, 16, c.S1, t0);
        // 80054e7c sll       $s1, $a0, 16
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        // 80054e80 lui       $v0, (0x80070000 >> 16)
        var t1 = c.V0;
        // lui then addiu with a negative immediate gives 0x80070000 - 0x2810 = 0x8006D7F0.
        c.V0 = c.V0 - 0x2810u;
        if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(-10256)), c.V0, t1);
        // 80054e84 addiu     $v0, $v0, -0x2810
        var t2 = c.S1;
        c.S1 = (uint)((int)c.S1 >> 14);
        if (Pgxp.CpuTracking) Sra(17, 17, 14, c.S1, t2);
        // 80054e88 sra       $s1, $s1, 14
        var t3 = c.S1;
        var t4 = c.V0;
        // s1 is now the address of the table slot. For a0 = 3 it is 0x8006D7F0 + 12 = 0x8006D7FC.
        c.S1 = t3 + t4;
        if (Pgxp.CpuTracking) Add(17, 17, 2, c.S1, t3, t4);
        // 80054e8c addu      $s1, $s1, $v0
        var t5 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking) Sll(2, 5, 16, c.V0, t5);
        // 80054e90 sll       $v0, $a1, 16
        var t6 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, t6);
        // 80054e94 sra       $v0, $v0, 16
        psm.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 0x10u, c.S0);
        // 80054e98 sw        $s0, 0x10($sp)
        var t7 = c.V0;
        // The next four steps compute ((2v + v) * 4 - v) * 16 = 176v, using shifts and adds only.
        // For a1 = 2 the offset is 352 (0x160), so each record is 0xB0 bytes.
        c.S0 = c.V0 << 1;
        if (Pgxp.CpuTracking) Sll(16, 2, 1, c.S0, t7);
        // 80054e9c sll       $s0, $v0, 1
        var t8 = c.S0;
        var t9 = c.V0;
        c.S0 = t8 + t9;
        if (Pgxp.CpuTracking) Add(16, 16, 2, c.S0, t8, t9);
        // 80054ea0 addu      $s0, $s0, $v0
        var t10 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) Sll(16, 16, 2, c.S0, t10);
        // 80054ea4 sll       $s0, $s0, 2
        var t11 = c.S0;
        var t12 = c.V0;
        c.S0 = t11 - t12;
        if (Pgxp.CpuTracking) Sub(16, 16, 2, c.S0, t11, t12);
        // 80054ea8 subu      $s0, $s0, $v0
        var t13 = c.S0;
        c.S0 = c.S0 << 4;
        if (Pgxp.CpuTracking) Sll(16, 16, 4, c.S0, t13);
        // 80054eac sll       $s0, $s0, 4
        var t14 = c.A1;
        // a1 is shifted before it is ORed into a0. The packed argument has a0 in the low byte and
        // a1 in the high byte, for example 0x0201 for a0 = 1 and a1 = 2. After the shift pair,
        // only those 16 bits remain, sign-extended.
        c.A1 = c.A1 << 8;
        if (Pgxp.CpuTracking) Sll(5, 5, 8, c.A1, t14);
        // 80054eb0 sll       $a1, $a1, 8
        var t15 = c.A0;
        var t16 = c.A1;
        c.A0 = t15 | t16;
        if (Pgxp.CpuTracking) Bitwise(4, 4, 5, c.A0, t15, t16);
        // 80054eb4 or        $a0, $a0, $a1
        var t17 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, t17);
        // 80054eb8 sll       $a0, $a0, 16
        psm.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x18u, c.RA);
        // 80054ebc sw        $ra, 0x18($sp)
        c.A2 = psm.ReadU32(c.S1);
        if (Pgxp.CpuTracking) Lw(6, c.S1, c.A2);
        // 80054ec0 lw        $a2, 0($s1)
        var t18 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, t18);
        // 80054ec4 sra       $a0, $a0, 16
        var t19 = c.A2;
        var t20 = c.S0;
        c.A2 = t19 + t20;
        if (Pgxp.CpuTracking) Add(6, 6, 16, c.A2, t19, t20);
        // 80054ec8 addu      $a2, $a2, $s0
        var t21 = c.A2;
        // a1 and a2 are passed as the addresses of the halfword fields at 0x5C and 0x5E of the
        // selected record.
        c.A1 = c.A2 + 0x5Cu;
        if (Pgxp.CpuTracking) Addi(5, 6, unchecked((short)(92)), c.A1, t21);
        // 80054ecc addiu     $a1, $a2, 0x5C
        var t22 = c.A2;
        c.A2 = c.A2 + 0x5Eu;
        if (Pgxp.CpuTracking) Addi(6, 6, unchecked((short)(94)), c.A2, t22);
        // 80054ed0 addiu     $a2, $a2, 0x5E
        c.RA = 0x80054EDCu;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // 80054ed4 jal       _SsVmGetSeqVol
        _SsVmGetSeqVol(c, m);
        // After the call, the slot is loaded again and the record address is rebuilt from s0. Only
        // s0 and s1 can be counted on to survive the call, so v1 cannot be reused.
        c.V1 = psm.ReadU32(c.S1);
        if (Pgxp.CpuTracking) Lw(3, c.S1, c.V1);
        // 80054edc lw        $v1, 0($s1)
        var t23 = c.S0;
        var t24 = c.V1;
        c.V1 = t23 + t24;
        if (Pgxp.CpuTracking) Add(3, 16, 3, c.V1, t23, t24);
        // 80054ee0 addu      $v1, $s0, $v1
        c.V0 = psm.ReadU32(c.V1 + 0x98u);
        if (Pgxp.CpuTracking) Lw(2, c.V1 + 0x98u, c.V0);
        // 80054ee4 lw        $v0, 0x98($v1)
        c.A0 = 0xFFFFFFFEu;
        if (Pgxp.CpuTracking) Const(4, c.A0);
        // 80054ee8 li        $a0, -0x2
        var t25 = c.V0;
        var t26 = c.A0;
        c.V0 = t25 & t26;
        if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, t25, t26);
        // 80054eec and       $v0, $v0, $a0
        psm.WriteU32(c.V1 + 0x98u, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.V1 + 0x98u, c.V0);
        // 80054ef0 sw        $v0, 0x98($v1)
        c.V1 = psm.ReadU32(c.S1);
        if (Pgxp.CpuTracking) Lw(3, c.S1, c.V1);
        // 80054ef4 lw        $v1, 0($s1)
        var t27 = c.S0;
        var t28 = c.V1;
        c.V1 = t27 + t28;
        if (Pgxp.CpuTracking) Add(3, 16, 3, c.V1, t27, t28);
        // 80054ef8 addu      $v1, $s0, $v1
        c.V0 = psm.ReadU32(c.V1 + 0x98u);
        if (Pgxp.CpuTracking) Lw(2, c.V1 + 0x98u, c.V0);
        // 80054efc lw        $v0, 0x98($v1)
        c.A0 = 0xFFFFFFF7u;
        if (Pgxp.CpuTracking) Const(4, c.A0);
        // 80054f00 li        $a0, -0x9
        var t29 = c.V0;
        var t30 = c.A0;
        c.V0 = t29 & t30;
        if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, t29, t30);
        // 80054f04 and       $v0, $v0, $a0
        psm.WriteU32(c.V1 + 0x98u, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.V1 + 0x98u, c.V0);
        // 80054f08 sw        $v0, 0x98($v1)
        c.V0 = psm.ReadU32(c.S1);
        if (Pgxp.CpuTracking) Lw(2, c.S1, c.V0);
        // 80054f0c lw        $v0, 0($s1)
        var t31 = c.S0;
        var t32 = c.V0;
        c.S0 = t31 + t32;
        if (Pgxp.CpuTracking) Add(16, 16, 2, c.S0, t31, t32);
        // 80054f10 addu      $s0, $s0, $v0
        c.V0 = psm.ReadU32(c.S0 + 0x98u);
        if (Pgxp.CpuTracking) Lw(2, c.S0 + 0x98u, c.V0);
        // 80054f14 lw        $v0, 0x98($s0)
        var t33 = c.V0;
        // Bit 1 is set last. After return, bits 0 and 3 are clear and bit 1 is set, whatever their
        // values were before.
        c.V0 = c.V0 | 0x2u;
        if (Pgxp.CpuTracking) Ori(2, 2, 2, c.V0, t33);
        // 80054f18 ori       $v0, $v0, 0x2
        psm.WriteU32(c.S0 + 0x98u, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x98u, c.V0);
        // 80054f1c sw        $v0, 0x98($s0)
        c.RA = psm.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x18u, c.RA);
        // 80054f20 lw        $ra, 0x18($sp)
        c.S1 = psm.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 0x14u, c.S1);
        // 80054f24 lw        $s1, 0x14($sp)
        c.S0 = psm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 0x10u, c.S0);
        // 80054f28 lw        $s0, 0x10($sp)
        var t34 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(32)), c.SP, t34);
        // 80054f2c jr        $ra
        // 80054f30 addiu     $sp, $sp, 0x20
        return;
    }

    /// <summary>
    /// Pauses a whole sequence. It forwards the sign-extended low 16 bits of a0 and forces the
    /// second index to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSeqPause(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        var originalSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, originalSp);
        // 80054f44 addiu     $sp, $sp, -0x18
        psm.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10u, c.RA);
        // 80054f48 sw        $ra, 0x10($sp)
        var t0 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, t0);
        // 80054f4c sll       $a0, $a0, 16
        var t1 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, t1);
        // 80054f50 sra       $a0, $a0, 16
        c.A1 = 0;
        if (Pgxp.CpuTracking) Move(5, 0, c.A1);
        // 80054f54 li        $a1, 0
        c.RA = 0x80054F60u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // 80054f58 jal       _SsSndSetPauseMode
        _SsSndSetPauseMode(c, m);
        // Only $ra was saved in this frame. Every other register holds whatever _SsSndSetPauseMode
        // left in it.
        c.RA = psm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10u, c.RA);
        // 80054f60 lw        $ra, 0x10($sp)
        var t2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(24)), c.SP, t2);
        // 80054f64 jr        $ra
        // 80054f68 addiu     $sp, $sp, 0x18
        return;
    }

    /// <summary>
    /// Pauses a sub-sequence. a0 and a1 are passed on as sign-extended 16-bit indices.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSepPause(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        var originalSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, originalSp);
        // 80054f6c addiu     $sp, $sp, -0x18
        psm.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10u, c.RA);
        // 80054f70 sw        $ra, 0x10($sp)
        var t0 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, t0);
        // 80054f74 sll       $a0, $a0, 16
        var t1 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) Sll(5, 5, 16, c.A1, t1);
        // 80054f78 sll       $a1, $a1, 16
        var t2 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, t2);
        // 80054f7c sra       $a0, $a0, 16
        var t3 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) Sra(5, 5, 16, c.A1, t3);
        // 80054f80 sra       $a1, $a1, 16
        c.RA = 0x80054F8Cu;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // 80054f84 jal       _SsSndSetPauseMode
        _SsSndSetPauseMode(c, m);
        c.RA = psm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10u, c.RA);
        // 80054f8c lw        $ra, 0x10($sp)
        var t4 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(24)), c.SP, t4);
        // 80054f90 jr        $ra
        // 80054f94 addiu     $sp, $sp, 0x18
        return;
    }

    /// <summary>
    /// Starts a sequence through the shared play routine. The arguments are moved up by one
    /// position: a0 stays, a1 becomes 0, the low byte of a1 goes to a2, and the sign-extended a2
    /// goes to a3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSeqPlay(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        var originalSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, originalSp);
        // 80054f98 addiu     $sp, $sp, -0x18
        psm.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10u, c.RA);
        // 80054f9c sw        $ra, 0x10($sp)
        var t0 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, t0);
        // 80054fa0 sll       $a0, $a0, 16
        var t1 = c.A1;
        // The low byte of a1 is taken into v0 before a1 is set to 0. Doing it the other way round
        // would lose the value.
        c.V0 = c.A1 & 0xFFu;
        if (Pgxp.CpuTracking) Andi(2, 5, 255, c.V0, t1);
        // 80054fa4 andi      $v0, $a1, 0xFF
        var t2 = c.A2;
        // a2 is copied into a3 before a2 is overwritten with the byte value.
        c.A3 = c.A2 << 16;
        if (Pgxp.CpuTracking) Sll(7, 6, 16, c.A3, t2);
        // 80054fa8 sll       $a3, $a2, 16
        var t3 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, t3);
        // 80054fac sra       $a0, $a0, 16
        c.A1 = 0;
        if (Pgxp.CpuTracking) Move(5, 0, c.A1);
        // 80054fb0 li        $a1, 0
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) Move(6, 2, c.A2);
        // 80054fb4 move      $a2, $v0
        var t4 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) Sra(7, 7, 16, c.A3, t4);
        // 80054fb8 sra       $a3, $a3, 16
        c.RA = 0x80054FC4u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // 80054fbc jal       0x800550FC
        func_800550FC(c, m);
        c.RA = psm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10u, c.RA);
        // 80054fc4 lw        $ra, 0x10($sp)
        var t5 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(24)), c.SP, t5);
        // 80054fc8 jr        $ra
        // 80054fcc addiu     $sp, $sp, 0x18
        return;
    }

    /// <summary>
    /// Sub-sequence form of the play call. Arguments keep their positions: a0, a1 and a3 are
    /// sign-extended from 16 bits, and a2 is cut to its low byte, so 0x1FF becomes 0xFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsSepPlay(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        var originalSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, originalSp);
        // 80054fd0 addiu     $sp, $sp, -0x18
        psm.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10u, c.RA);
        // 80054fd4 sw        $ra, 0x10($sp)
        var t0 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, t0);
        // 80054fd8 sll       $a0, $a0, 16
        var t1 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) Sll(5, 5, 16, c.A1, t1);
        // 80054fdc sll       $a1, $a1, 16
        var t2 = c.A3;
        c.A3 = c.A3 << 16;
        if (Pgxp.CpuTracking) Sll(7, 7, 16, c.A3, t2);
        // 80054fe0 sll       $a3, $a3, 16
        var t3 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, t3);
        // 80054fe4 sra       $a0, $a0, 16
        var t4 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) Sra(5, 5, 16, c.A1, t4);
        // 80054fe8 sra       $a1, $a1, 16
        var t5 = c.A2;
        c.A2 = c.A2 & 0xFFu;
        if (Pgxp.CpuTracking) Andi(6, 6, 255, c.A2, t5);
        // 80054fec andi      $a2, $a2, 0xFF
        var t6 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) Sra(7, 7, 16, c.A3, t6);
        // 80054ff0 sra       $a3, $a3, 16
        c.RA = 0x80054FFCu;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // 80054ff4 jal       0x800550FC
        func_800550FC(c, m);
        c.RA = psm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10u, c.RA);
        // 80054ffc lw        $ra, 0x10($sp)
        var t7 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(24)), c.SP, t7);
        // 80055000 jr        $ra
        // 80055004 addiu     $sp, $sp, 0x18
        return;
    }
}
