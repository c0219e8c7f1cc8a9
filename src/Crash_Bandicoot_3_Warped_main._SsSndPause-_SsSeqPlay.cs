using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Clears the byte at offset 0x14 and bit 1 of the word at 0x98 in one 176-byte record. The
    /// record is found by reading a pointer from the word table at 0x8006D7F0, indexed by the first
    /// argument, and stepping in by the second argument times 176. Both arguments are taken as
    /// signed 16-bit values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _SsSndPause(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // 0x80055E90: addiu       $sp, $sp, -0x20
        uint _pgxp_p0 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _pgxp_p0);
        // 0x80055E94: sw          $s2, 0x18($sp)
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // 0x80055E98: sll         $s2, $a0, 16
        uint _pgxp_p1 = c.A0;
        // Together with line 35, this keeps the low 16 bits of A0, sign-extended and scaled by 4
        // as a table offset: A0 = 3 gives 12, and A0 = 0xFFFF gives -4.
        c.S2 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 4, 16, c.S2, _pgxp_p1);
        // 0x80055E9C: lui         $v0, 0x8008
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80055EA0: addiu       $v0, $v0, -0x2810
        uint _pgxp_p2 = c.V0;
        // 0x80070000 minus 0x2810 is 0x8006D7F0, the table base; _SsSeqPlay reads its record
        // pointer from the same base.
        c.V0 = c.V0 - 10256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -10256, c.V0, _pgxp_p2);
        // 0x80055EA4: sra         $s2, $s2, 14
        uint _pgxp_p3 = c.S2;
        c.S2 = (uint)((int)c.S2 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 14, c.S2, _pgxp_p3);
        // 0x80055EA8: addu        $s2, $s2, $v0
        uint _pgxp_p4 = c.S2;
        uint _pgxp_p5 = c.V0;
        // Operands are captured before the write because the destination can also be a source, as
        // in S2 = S2 + V0; the tracking call then receives the old inputs and the new result.
        c.S2 = _pgxp_p4 + _pgxp_p5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, _pgxp_p4, _pgxp_p5);
        // 0x80055EAC: sll         $v0, $a1, 16
        uint _pgxp_p6 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, _pgxp_p6);
        // 0x80055EB0: sra         $v0, $v0, 16
        uint _pgxp_p7 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _pgxp_p7);
        // 0x80055EB4: sw          $s0, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // 0x80055EB8: sll         $s0, $v0, 1
        uint _pgxp_p8 = c.V0;
        // Lines 55 to 73 multiply A1 by 176 using shifts and adds: first 3×A1, then 12×A1, 11×A1
        // and finally 176×A1. For A1 = 2 this gives 352, the offset of the third record.
        c.S0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, _pgxp_p8);
        // 0x80055EBC: addu        $s0, $s0, $v0
        uint _pgxp_p9 = c.S0;
        uint _pgxp_p10 = c.V0;
        c.S0 = _pgxp_p9 + _pgxp_p10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _pgxp_p9, _pgxp_p10);
        // 0x80055EC0: sll         $s0, $s0, 2
        uint _pgxp_p11 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, _pgxp_p11);
        // 0x80055EC4: subu        $s0, $s0, $v0
        uint _pgxp_p12 = c.S0;
        uint _pgxp_p13 = c.V0;
        c.S0 = _pgxp_p12 - _pgxp_p13;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _pgxp_p12, _pgxp_p13);
        // 0x80055EC8: sll         $s0, $s0, 4
        uint _pgxp_p14 = c.S0;
        c.S0 = c.S0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, _pgxp_p14);
        // 0x80055ECC: sll         $a1, $a1, 8
        uint _pgxp_p15 = c.A1;
        // The argument for func_8005A284 packs A1's low byte above A0's low byte and keeps 16
        // signed bits; A0 = 3 and A1 = 5 give 0x0503. Any A0 bits above bit 7 overlap A1 and are
        // ORed with it.
        c.A1 = c.A1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _pgxp_p15);
        // 0x80055ED0: or          $a0, $a0, $a1
        uint _pgxp_p16 = c.A0;
        uint _pgxp_p17 = c.A1;
        c.A0 = _pgxp_p16 | _pgxp_p17;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, _pgxp_p16, _pgxp_p17);
        // 0x80055ED4: sll         $a0, $a0, 16
        uint _pgxp_p18 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _pgxp_p18);
        // 0x80055ED8: sw          $ra, 0x1C($sp)
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        // 0x80055EDC: sw          $s1, 0x14($sp)
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // 0x80055EE0: lw          $s1, 0x0($s2)
        c.S1 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S2, c.S1);
        // 0x80055EE4: sra         $a0, $a0, 16
        uint _pgxp_p19 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _pgxp_p19);
        // 0x80055EEC: addu        $s1, $s1, $s0
        uint _pgxp_p20 = c.S1;
        // This instruction sits in the delay slot of the jal, so it runs before func_8005A284. S1
        // therefore holds the record address computed from the table word read before the call.
        uint _pgxp_p21 = c.S0;
        c.S1 = _pgxp_p20 + _pgxp_p21;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, _pgxp_p20, _pgxp_p21);
        // 0x80055EE8: jal         0x8005A284
        c.RA = 2147835632;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005A284(c, m);
        // 0x80055EF0: sb          $zero, 0x14($s1)
        mem.WriteU8(c.S1 + 20, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 20, 0);
        // 0x80055EF4: lw          $v0, 0x0($s2)
        c.V0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        // 0x80055EF8: addu        $s0, $s0, $v0
        uint _pgxp_p22 = c.S0;
        uint _pgxp_p23 = c.V0;
        c.S0 = _pgxp_p22 + _pgxp_p23;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _pgxp_p22, _pgxp_p23);
        // 0x80055EFC: lw          $v0, 0x98($s0)
        c.V0 = mem.ReadU32(c.S0 + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 152, c.V0);
        // 0x80055F00: addiu       $v1, $zero, -0x3
        c.V1 = 4294967293;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // 0x80055F04: and         $v0, $v0, $v1
        uint _pgxp_p24 = c.V0;
        uint _pgxp_p25 = c.V1;
        c.V0 = _pgxp_p24 & _pgxp_p25;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _pgxp_p24, _pgxp_p25);
        // 0x80055F08: sw          $v0, 0x98($s0)
        mem.WriteU32(c.S0 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
        // 0x80055F0C: lw          $ra, 0x1C($sp)
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        // 0x80055F10: lw          $s2, 0x18($sp)
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        // 0x80055F14: lw          $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // 0x80055F18: lw          $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // 0x80055F20: addiu       $sp, $sp, 0x20
        uint _pgxp_p26 = c.SP;
        // This runs in the delay slot of the jr, so the frame is released before the return takes
        // effect; all saved registers were already read back while it was still valid.
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pgxp_p26);
        // 0x80055F1C: jr          $ra
        return; // JR_RA
    }

    /// <summary>
    /// Sign-extends the low 16 bits of both arguments, then passes them to _SsSeqPlay; the frame
    /// only holds RA across that call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80055F2C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // 0x80055F2C: addiu       $sp, $sp, -0x18
        uint _pgxp_p0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _pgxp_p0);
        // 0x80055F30: sw          $ra, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // 0x80055F34: sll         $a0, $a0, 16
        uint _pgxp_p1 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _pgxp_p1);
        // 0x80055F38: sll         $a1, $a1, 16
        uint _pgxp_p2 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _pgxp_p2);
        // 0x80055F3C: sra         $a0, $a0, 16
        uint _pgxp_p3 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _pgxp_p3);
        // 0x80055F44: sra         $a1, $a1, 16
        uint _pgxp_p4 = c.A1;
        // This sits in the delay slot of the jal at 0x80055F40, so A1 is normalised before
        // _SsSeqPlay reads it.
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _pgxp_p4);
        // 0x80055F40: jal         _SsSeqPlay
        c.RA = 2147835720;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SsSeqPlay(c, m);
        // 0x80055F48: lw          $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // 0x80055F50: addiu       $sp, $sp, 0x18
        uint _pgxp_p5 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _pgxp_p5);
        // 0x80055F4C: jr          $ra
        return; // JR_RA
    }

    /// <summary>
    /// Steps timing for the record chosen as in _SsSndPause: the table word indexed by the first
    /// argument, plus 176 times the second. When the word at 0x90 exceeds the signed halfword at
    /// 0x54, only a countdown runs. Otherwise func_800562A4 is called until the accumulated time
    /// reaches 0x54.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _SsSeqPlay(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // addiu       $sp, $sp, -0x38
        uint _pgxp_p0 = c.SP;
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, _pgxp_p0);
        // sll         $a3, $a0, 16
        uint _pgxp_p1 = c.A0;
        // A3 keeps the first argument shifted up by 16; it is later copied to S3 so the signed
        // first argument can be rebuilt before each call.
        c.A3 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 4, 16, c.A3, _pgxp_p1);
        // sra         $a0, $a3, 14
        uint _pgxp_p2 = c.A3;
        c.A0 = (uint)((int)c.A3 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 14, c.A0, _pgxp_p2);
        // sll         $a1, $a1, 16
        uint _pgxp_p3 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _pgxp_p3);
        // sra         $v1, $a1, 16
        uint _pgxp_p4 = c.A1;
        c.V1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 16, c.V1, _pgxp_p4);
        // sll         $v0, $v1, 1
        uint _pgxp_p5 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _pgxp_p5);
        // addu        $v0, $v0, $v1
        uint _pgxp_p6 = c.V0;
        uint _pgxp_p7 = c.V1;
        c.V0 = _pgxp_p6 + _pgxp_p7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_p6, _pgxp_p7);
        // sll         $v0, $v0, 2
        uint _pgxp_p8 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pgxp_p8);
        // subu        $v0, $v0, $v1
        uint _pgxp_p9 = c.V0;
        uint _pgxp_p10 = c.V1;
        c.V0 = _pgxp_p9 - _pgxp_p10;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _pgxp_p9, _pgxp_p10);
        // sw          $ra, 0x30($sp)
        mem.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        // sw          $s3, 0x2C($sp)
        mem.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        // sw          $s2, 0x28($sp)
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // sw          $s1, 0x24($sp)
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // sw          $s0, 0x20($sp)
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // lui         $at, 0x8008
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // addu        $at, $at, $a0
        uint _pgxp_p11 = c.At;
        uint _pgxp_p12 = c.A0;
        c.At = _pgxp_p11 + _pgxp_p12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, _pgxp_p11, _pgxp_p12);
        // lw          $v1, -0x2810($at)
        c.V1 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 10256, c.V1);
        // sll         $v0, $v0, 4
        uint _pgxp_p13 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pgxp_p13);
        // addu        $s1, $v1, $v0
        uint _pgxp_p14 = c.V1;
        uint _pgxp_p15 = c.V0;
        c.S1 = _pgxp_p14 + _pgxp_p15;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, _pgxp_p14, _pgxp_p15);
        // lh          $v0, 0x54($s1)
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
        // lw          $v1, 0x90($s1)
        c.V1 = mem.ReadU32(c.S1 + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 144, c.V1);
        // subu        $a0, $v1, $v0
        uint _pgxp_p16 = c.V1;
        uint _pgxp_p17 = c.V0;
        // A0 is the word at 0x90 minus the halfword at 0x54, and its sign picks the branch. With
        // 0x54 = 10, a 0x90 of 15 gives 5 and takes the countdown path; a 0x90 of 4 gives -6 and
        // takes the loop path.
        c.A0 = _pgxp_p16 - _pgxp_p17;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, _pgxp_p16, _pgxp_p17);
        // blez        $a0
        if ((int)c.A0 <= 0) {
            // addu        $a2, $v0, $zero
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // slt         $v0, $v0, $v1
            uint _pgxp_p18 = c.V0;
            uint _pgxp_p19 = c.V1;
            c.V0 = (uint)((int)_pgxp_p18 < (int)_pgxp_p19 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _pgxp_p18, _pgxp_p19);
            // bne         $v0, $zero
            if (c.V0 != 0) {
                // addu        $s0, $v1, $zero
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
            } else {
                // addu        $s0, $v1, $zero
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                // addu        $s3, $a3, $zero
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
                // addu        $s2, $a1, $zero
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                // sra         $a0, $s3, 16
                uint _pgxp_p20 = c.S3;
                c.A0 = (uint)((int)c.S3 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 19, 16, c.A0, _pgxp_p20);
                // Each pass calls func_800562A4, then adds the word left at 0x90 to S0, which
                // starts as the old 0x90 value. A zero there adds nothing and the call repeats.
                // The loop ends only when the sum reaches the halfword at 0x54, which is re-read
                // on every pass. Interrupts are polled on each pass so they can run while it
                // repeats. Example: 0x54 = 10 and a start of 4; passes leaving 3 and then 5 give
                // sums of 7 and then 12, exiting with 12.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // sra         $a1, $s2, 16
                    uint _pgxp_p21 = c.S2;
                    c.A1 = (uint)((int)c.S2 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 18, 16, c.A1, _pgxp_p21);
                    // jal         0x800562A4
                    c.RA = 2147835928;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800562A4(c, m);
                    // lw          $v0, 0x90($s1)
                    c.V0 = mem.ReadU32(c.S1 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 144, c.V0);
                    // beq         $v0, $zero
                    if (c.V0 == 0) {
                        // sra         $a0, $s3, 16
                        uint _pgxp_p22 = c.S3;
                        c.A0 = (uint)((int)c.S3 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 19, 16, c.A0, _pgxp_p22);
                    } else {
                        // sra         $a0, $s3, 16
                        uint _pgxp_p23 = c.S3;
                        c.A0 = (uint)((int)c.S3 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 19, 16, c.A0, _pgxp_p23);
                        // lh          $v1, 0x54($s1)
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 84, c.V1);
                        // addu        $s0, $s0, $v0
                        uint _pgxp_p24 = c.S0;
                        uint _pgxp_p25 = c.V0;
                        c.S0 = _pgxp_p24 + _pgxp_p25;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _pgxp_p24, _pgxp_p25);
                        // slt         $v0, $s0, $v1
                        uint _pgxp_p26 = c.S0;
                        uint _pgxp_p27 = c.V1;
                        c.V0 = (uint)((int)_pgxp_p26 < (int)_pgxp_p27 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, _pgxp_p26, _pgxp_p27);
                        // beq         $v0, $zero
                        if (c.V0 == 0) {
                            break;
                        }
                        // subu        $v0, $s0, $v1
                        uint _pgxp_p28 = c.S0;
                        uint _pgxp_p29 = c.V1;
                        c.V0 = _pgxp_p28 - _pgxp_p29;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 3, c.V0, _pgxp_p28, _pgxp_p29);
                    }
                }
                // subu        $v0, $s0, $v1
                uint _pgxp_p30 = c.S0;
                // The amount past 0x54 is carried into 0x90; in the example above, 12 - 10 stores
                // 2.
                uint _pgxp_p31 = c.V1;
                c.V0 = _pgxp_p30 - _pgxp_p31;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 3, c.V0, _pgxp_p30, _pgxp_p31);
                // sw          $v0, 0x90($s1)
                mem.WriteU32(c.S1 + 144, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144, c.V0);
            }
        } else {
            // addu        $a2, $v0, $zero
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // lh          $v1, 0x52($s1)
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 82);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 82, c.V1);
            // bgtz        $v1
            if ((int)c.V1 <= 0) {
                // addu        $v0, $v1, $zero
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                // beq         $v1, $zero
                if (c.V1 == 0) {
                    // lw          $v0, 0x90($s1)
                    c.V0 = mem.ReadU32(c.S1 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 144, c.V0);
                    // sh          $a2, 0x52($s1)
                    mem.WriteU16(c.S1 + 82, (ushort)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S1 + 82, c.A2);
                    // addiu       $v0, $v0, -0x1
                    uint _pgxp_p32 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pgxp_p32);
                    // sw          $v0, 0x90($s1)
                    mem.WriteU32(c.S1 + 144, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144, c.V0);
                } else {
                    // sw          $a0, 0x90($s1)
                    mem.WriteU32(c.S1 + 144, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 144, c.A0);
                }
            } else {
                // addu        $v0, $v1, $zero
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                // addiu       $v0, $v0, -0x1
                uint _pgxp_p33 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pgxp_p33);
                // sh          $v0, 0x52($s1)
                mem.WriteU16(c.S1 + 82, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 82, c.V0);
            }
        }
        // lw          $ra, 0x30($sp)
        c.RA = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        // lw          $s3, 0x2C($sp)
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        // lw          $s2, 0x28($sp)
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        // lw          $s1, 0x24($sp)
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        // lw          $s0, 0x20($sp)
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        // addiu       $sp, $sp, 0x38
        uint _pgxp_p34 = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, _pgxp_p34);
        // jr          $ra
        return; // JR_RA
    }
}
