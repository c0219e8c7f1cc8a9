using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Each routine keeps guest registers and stack in CpuContext and guest memory, so the MIPS calling
/// rules hold: arguments in A0-A3, a fifth one at caller SP+0x10, the result in V0, and S0-S4 and
/// RA restored on exit.
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_spyro
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036380(CpuContext c, IMemory m) {
        PSMemory @as = (PSMemory)m;

        c.V1 = 0x80070000u; //lui       $v1, (0x80070000 >> 16)
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // This mode word picks the speed scale below: 3 gives 1.5x, 4 gives 2x, and any other
        // value leaves the speed unchanged.
        c.V1 = @as.ReadU32(c.V1 + 0xFFFFF6D4); //lw        $v1, -0x92C($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x92C, c.V1);
        {
            uint v = c.SP;
            // The 0x40-byte frame holds saved S0-S4 and RA at 0x28-0x3C, a three-word position at
            // 0x18-0x20, and outgoing stack arguments at 0x10-0x14.
            c.SP = c.SP - 0x40u; //addiu       $sp, $sp, -0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, v);
        }
        @as.WriteU32(c.SP + 0x2C, c.S1); //sw          $s1, 0x2C($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
        c.S1 = c.A0; //or          $s1, $a0, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        @as.WriteU32(c.SP + 0x30, c.S2); //sw          $s2, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x30, c.S2);
        c.S2 = c.A3; //or          $s2, $a3, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        @as.WriteU32(c.SP + 0x34, c.S3); //sw          $s3, 0x34($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x34, c.S3);
        // Read after SP moves down, so 0x50 here is the caller's SP+0x10, which is the fifth
        // argument. It becomes the flag set tested through the rest of the routine.
        c.S3 = @as.ReadU32(c.SP + 0x50); //lw          $s3, 0x50($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x50, c.S3);
        c.V0 = 3u; //addiu       $v0, $zero, 0x3
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        @as.WriteU32(c.SP + 0x3C, c.RA); //sw          $ra, 0x3C($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x3C, c.RA);
        @as.WriteU32(c.SP + 0x38, c.S4); //sw          $s4, 0x38($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x38, c.S4);
        //beq         $v1, $v0
        if (c.V1 != c.V0) {
            // S0 is saved on both paths because the 0x20 retry path overwrites it. The epilogue
            // always reloads it from 0x28.
            @as.WriteU32(c.SP + 0x28, c.S0); //sw          $s0, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
            c.V0 = 4u; //addiu       $v0, $zero, 0x4
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            //bne         $v1, $v0
            if (c.V1 == c.V0) {
                {
                    uint _opl593 = c.A1;
                    // Mode 4 doubles the speed, for example 100 becomes 200.
                    c.A1 = c.A1 << 1; //sll         $a1, $a1, 1
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, _opl593);
                }
            }
        }
        else {
            @as.WriteU32(c.SP + 0x28, c.S0); //sw          $s0, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
            {
                uint _opr592 = c.A1;
                // Mode 3 adds half of the speed. The arithmetic shift rounds toward minus
                // infinity, so 100 becomes 150, 101 becomes 151 and -3 becomes -5.
                c.V0 = (uint)(((int)c.A1) >> 1); //sra         $v0, $a1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 1, c.V0, _opr592);
                uint _opl592 = c.A1; uint _opr593 = c.V0;
                c.A1 = _opl592 + _opr593; //addu        $a1, $a1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _opl592, _opr593);
            }
        }
        // The byte at +0x46 indexes two tables of signed halfwords, scaled by 2 for the halfword
        // stride. The index runs 0-255, so each table must hold 256 entries.
        c.V0 = @as.ReadU8(c.S1 + 0x46); //lbu         $v0, 0x46($s1)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            uint _opl594 = c.V0;
            c.V0 = c.V0 << 1; //sll         $v0, $v0, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _opl594);
        }
        c.At = 0x80060000u; //lui         $at, (0x80060000 >> 16)
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint _opl595 = c.At; uint _opr594 = c.V0;
            c.At = _opl595 + _opr594; //addu        $at, $at, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _opl595, _opr594);
        }
        c.V0 = (uint)(short)@as.ReadU16(c.At + 0x6B08); //lh          $v0, 0x6B08($at)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 0x6B08, c.V0);
        {
            uint _opl596 = c.V0; uint _opr595 = c.A1;
            { long _r = ((long)(int)_opl596)*((long)(int)_opr595); c.LO = (uint)_r; c.HI = (uint)(_r>>32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, _opl596, _opr595, true);
        }
        c.V0 = @as.ReadU32(c.S1 + 0xC); //lw          $v0, 0xC($s1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12, c.V0);
        c.T0 = c.LO; //mflo        $t0
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _opl597 = c.T0;
            // The table value is fixed point with 4096 meaning 1.0. For example, entry 2048 with
            // speed 200 gives 409600 >> 12 = 100.
            c.V1 = (uint)(((int)c.T0) >> 12); //sra         $v1, $t0, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, _opl597);
        }
        {
            uint _opl598 = c.V0; uint _opr596 = c.V1;
            c.V0 = _opl598 + _opr596; //addu        $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _opl598, _opr596);
        }
        // The candidate X goes to the stack copy only. The object is not touched until every check
        // has passed.
        @as.WriteU32(c.SP + 0x18, c.V0); //sw          $v0, 0x18($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
        c.V0 = @as.ReadU8(c.S1 + 0x46); //lbu         $v0, 0x46($s1)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            uint _opl599 = c.V0;
            c.V0 = c.V0 << 1; //sll         $v0, $v0, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _opl599);
        }
        c.At = 0x80060000u; //lui         $at, (0x80060000 >> 16)
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint _opl600 = c.At; uint _opr597 = c.V0;
            c.At = _opl600 + _opr597; //addu        $at, $at, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _opl600, _opr597);
        }
        c.V0 = (uint)(short)@as.ReadU16(c.At + 0x6A88); //lh          $v0, 0x6A88($at)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 0x6A88, c.V0);
        {
            uint _opl601 = c.V0; uint _opr598 = c.A1;
            { long _r = ((long)(int)_opl601)*((long)(int)_opr598); c.LO = (uint)_r; c.HI = (uint)(_r>>32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, _opl601, _opr598, true);
        }
        c.V0 = @as.ReadU32(c.S1 + 0x10); //lw          $v0, 0x10($s1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
        c.T0 = c.LO; //mflo        $t0
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _opl602 = c.T0;
            c.V1 = (uint)(((int)c.T0) >> 12); //sra         $v1, $t0, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, _opl602);
        }
        {
            uint _opl603 = c.V0; uint _opr599 = c.V1;
            c.V0 = _opl603 + _opr599; //addu        $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _opl603, _opr599);
        }
        // The candidate Z is the current +0x10 plus the second table term, built the same way as
        // X.
        @as.WriteU32(c.SP + 0x1C, c.V0); //sw          $v0, 0x1C($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
        c.V0 = @as.ReadU32(c.S1 + 0x14); //lw          $v0, 0x14($s1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);
        // This single-pass loop lets every refusal break out to the shared epilogue, which
        // restores registers and the frame.
        do {
            //bne         $a2, $zero
            if (c.A2 == 0u) {
                // The third position word is the current +0x14, copied unchanged. The flag
                // branches below may move it temporarily.
                @as.WriteU32(c.SP + 0x20, c.V0); //sw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
            }
            else {
                @as.WriteU32(c.SP + 0x20, c.V0); //sw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
                {
                    uint _opl604 = c.S3;
                    // Flag 0x2 makes func_8004B5D4 take 3 as its sixth argument and ignores its
                    // result. Without the flag it takes 0, and a nonzero result refuses the move.
                    c.V0 = c.S3 & 0x2u; //andi        $v0, $s3, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)2, c.V0, _opl604);
                }
                //beq         $v0, $zero
                if (c.V0 != 0u) {
                    {
                        uint _opr600 = c.SP;
                        c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr600);
                    }
                    c.A1 = c.A2; //or          $a1, $a2, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                    c.A2 = 0u; //or          $a2, $zero, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A3 = 0u; //or          $a3, $zero, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.V0 = 3u; //addiu       $v0, $zero, 0x3
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // SP+0x10 and SP+0x14 are the fifth and sixth outgoing arguments: the object
                    // and the mode value.
                    @as.WriteU32(c.SP + 0x10, c.S1); //sw          $s1, 0x10($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10, c.S1);
                    @as.WriteU32(c.SP + 0x14, c.V0); //sw          $v0, 0x14($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                    // RA is set to the guest return address before each call so that a callee that
                    // saves or compares RA sees the same value as on the console.
                    c.RA = 0x80036498u; //lui         $ra, (0x80036498 >> 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004B5D4(c,m);
                }
                else {
                    {
                        uint _opr601 = c.SP;
                        c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr601);
                    }
                    c.A1 = c.A2; //or          $a1, $a2, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                    c.A2 = 0u; //or          $a2, $zero, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A3 = 0u; //or          $a3, $zero, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    @as.WriteU32(c.SP + 0x10, c.S1); //sw          $s1, 0x10($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10, c.S1);
                    @as.WriteU32(c.SP + 0x14, 0u); //sw          $zero, 0x14($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
                    c.RA = 0x8003646Cu; //lui         $ra, (0x8003646C >> 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004B5D4(c,m);
                    //beq         $v0, $zero
                    bool blocked = c.V0 != 0u;
                    c.V0 = 1u; //addiu       $v0, $zero, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (blocked) {
                        break;
                    }
                }
            }
            {
                uint _opl605 = c.S3;
                // With flag 0x1, the probe position is raised by 300 plus the height offset before
                // the geometry tests. The same amount is taken off after them.
                c.V0 = c.S3 & 0x1u; //andi        $v0, $s3, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)1, c.V0, _opl605);
            }
            //beq         $v0, $zero
            if (c.V0 != 0u) {
                c.V0 = @as.ReadU32(c.SP + 0x20); //lw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x20, c.V0);
                {
                    uint _opl606 = c.V0;
                    c.V0 = c.V0 + 0x12Cu; //addiu       $v0, $v0, 0x12C
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)300, c.V0, _opl606);
                }
                {
                    uint _opl607 = c.V0; uint _opr602 = c.S2;
                    c.V0 = _opl607 + _opr602; //addu        $v0, $v0, $s2
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _opl607, _opr602);
                }
                @as.WriteU32(c.SP + 0x20, c.V0); //sw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
            }
            //beq         $s2, $zero
            if (c.S2 == 0u) {
                {
                    uint _opr603 = c.SP;
                    c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr603);
                }
            }
            else {
                {
                    uint _opr604 = c.SP;
                    c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr604);
                }
                c.A1 = c.S2; //or          $a1, $s2, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = c.S2; //or          $a2, $s2, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.RA = 0x800364CCu; //lui         $ra, (0x800364CC >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The offset is passed twice as both size arguments. A nonzero result means the
                // probe hit something.
                func_80049044(c,m);
                //beq         $v0, $zero
                if (c.V0 == 0u) {
                    {
                        uint _opl608 = c.S3;
                        c.V0 = c.S3 & 0x20u; //andi        $v0, $s3, 0x20
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)32, c.V0, _opl608);
                    }
                }
                else {
                    {
                        uint _opl609 = c.S3;
                        c.V0 = c.S3 & 0x20u; //andi        $v0, $s3, 0x20
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)32, c.V0, _opl609);
                    }
                    //beq         $v0, $zero
                    if (c.V0 == 0u) {
                        {
                            uint _opr605 = c.SP;
                            c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr605);
                        }
                        c.V0 = 2u; //addiu       $v0, $zero, 0x2
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }
                    {
                        uint _opr606 = c.SP;
                        c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr606);
                    }
                    // With flag 0x20, the probe is run again, with func_80016CFC called on this
                    // fixed address before and after it. The second result is not checked, so the
                    // move goes on.
                    c.S0 = 0x80070000u; //lui         $s0, (0x80070000 >> 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    {
                        uint _opl610 = c.S0;
                        c.S0 = c.S0 + 0x2E28u; //addiu       $s0, $s0, 0x2E28
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)11816, c.S0, _opl610);
                    }
                    c.A1 = c.S0; //or          $a1, $s0, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800364ECu; //lui         $ra, (0x800364EC >> 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c,m);
                    {
                        uint _opr607 = c.SP;
                        c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr607);
                    }
                    c.A1 = c.S2; //or          $a1, $s2, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.A2 = c.S2; //or          $a2, $s2, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 0x800364FCu; //lui         $ra, (0x800364FC >> 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80049044(c,m);
                    {
                        uint _opr608 = c.SP;
                        c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr608);
                    }
                    c.A1 = c.S0; //or          $a1, $s0, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x80036508u; //lui         $ra, (0x80036508 >> 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c,m);
                }
            }
            {
                uint _opl611 = c.S3;
                c.V0 = c.S3 & 0x1u; //andi        $v0, $s3, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)1, c.V0, _opl611);
            }
            //bne         $v0, $zero
            if (c.V0 == 0u) {
                {
                    uint _opl612 = c.S3;
                    // 0x54 is the union of flags 0x4, 0x10 and 0x40. Any one of them needs the
                    // func_8004A7E4 value in S4.
                    c.V0 = c.S3 & 0x54u; //andi        $v0, $s3, 0x54
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)84, c.V0, _opl612);
                }
            }
            else {
                {
                    uint _opl643 = c.S3;
                    c.V0 = c.S3 & 0x54u; //andi        $v0, $s3, 0x54
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)84, c.V0, _opl643);
                }
                c.V0 = @as.ReadU32(c.SP + 0x20); //lw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x20, c.V0);
                {
                    uint _opl613 = c.V0;
                    c.V0 = c.V0 - 0x12Cu; //addiu       $v0, $v0, -0x12C
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-300), c.V0, _opl613);
                }
                {
                    uint _opl614 = c.V0; uint _opr609 = c.S2;
                    // This undoes the +300+offset added under flag 0x1. Z is always restored
                    // before the flag 0x54 lift below.
                    c.V0 = _opl614 - _opr609; //subu        $v0, $v0, $s2
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, _opl614, _opr609);
                }
                @as.WriteU32(c.SP + 0x20, c.V0); //sw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
                {
                    uint _opl615 = c.S3;
                    c.V0 = c.S3 & 0x54u; //andi        $v0, $s3, 0x54
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)84, c.V0, _opl615);
                }
            }
            //beq         $v0, $zero
            if (c.V0 == 0u) {
                {
                    uint _opr610 = c.SP;
                    c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr610);
                }
            }
            else {
                {
                    uint _opr611 = c.SP;
                    c.A0 = c.SP + 0x18; //addiu       $a0, $sp, 0x18
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, _opr611);
                }
                c.V0 = @as.ReadU32(c.SP + 0x20); //lw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x20, c.V0);
                // The probe is lifted by 0x400 before func_8004A7E4 is called with 5000 as its
                // second argument. The result is kept in S4 for the flag 0x10 and 0x4 height
                // checks.
                c.A1 = 0x1388u; //addiu       $a1, $zero, 0x1388
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                {
                    uint _opl616 = c.V0;
                    c.V0 = c.V0 + 0x400u; //addiu       $v0, $v0, 0x400
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1024, c.V0, _opl616);
                }
                // The lifted Z stays in the stack copy. Only X and Z from 0x18 and 0x1C are
                // written back, so it never reaches the object.
                @as.WriteU32(c.SP + 0x20, c.V0); //sw          $v0, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
                c.RA = 0x80036548u; //lui         $ra, (0x80036548 >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004A7E4(c,m);
                c.S4 = c.V0; //or          $s4, $v0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            }
            {
                uint _opl617 = c.S3;
                c.V0 = c.S3 & 0x10u; //andi        $v0, $s3, 0x10
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)16, c.V0, _opl617);
            }
            //bne         $v0, $zero
            if (c.V0 == 0u) {
                {
                    uint _opl618 = c.S3;
                    c.V0 = c.S3 & 0x40u; //andi        $v0, $s3, 0x40
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)64, c.V0, _opl618);
                }
            }
            else {
                {
                    uint _opl644 = c.S3;
                    c.V0 = c.S3 & 0x40u; //andi        $v0, $s3, 0x40
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)64, c.V0, _opl644);
                }
                c.V0 = (uint)(short)@as.ReadU16(c.S1 + 0x38); //lh          $v0, 0x38($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 56, c.V0);
                c.A0 = @as.ReadU32(c.S1 + 0x14); //lw          $a0, 0x14($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 20, c.A0);
                {
                    uint _opl619 = c.S4; uint _opr612 = c.V0;
                    // The target height is S4 plus the signed halfword at +0x38, compared with the
                    // current +0x14. Flag 0x10 refuses a difference of 401 or more in either
                    // direction.
                    c.V1 = _opl619 + _opr612; //addu        $v1, $s4, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 2, c.V1, _opl619, _opr612);
                }
                {
                    uint _opl620 = c.V1; uint _opr613 = c.A0;
                    c.V0 = _opl620 - _opr613; //subu        $v0, $v1, $a0
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, _opl620, _opr613);
                }
                //bgtz        $v0
                if ((int)c.V0 > 0) {
                    {
                        uint _opl621 = c.V0;
                        c.V0 = (uint)(((int)c.V0 < 401) ? 1 : 0); //slti        $v0, $v0, 0x191
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)401, c.V0, _opl621);
                    }
                }
                else {
                    {
                        uint _opl622 = c.V0;
                        // On the non-positive path the first comparison is always true and is
                        // replaced by the check on the negated difference. Zero passes.
                        c.V0 = (uint)(((int)c.V0 < 401) ? 1 : 0); //slti        $v0, $v0, 0x191
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)401, c.V0, _opl622);
                    }
                    {
                        uint _opl623 = c.A0; uint _opr614 = c.V1;
                        c.V0 = _opl623 - _opr614; //subu        $v0, $a0, $v1
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, _opl623, _opr614);
                    }
                    {
                        uint _opl624 = c.V0;
                        c.V0 = (uint)(((int)c.V0 < 401) ? 1 : 0); //slti        $v0, $v0, 0x191
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)401, c.V0, _opl624);
                    }
                }
                //beq         $v0, $zero
                if (c.V0 == 0u) {
                    {
                        uint _opl625 = c.S3;
                        c.V0 = c.S3 & 0x40u; //andi        $v0, $s3, 0x40
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)64, c.V0, _opl625);
                    }
                    // A height step larger than 400 returns 2 without moving the object.
                    c.V0 = 2u; //addiu       $v0, $zero, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                {
                    uint _opl626 = c.S3;
                    c.V0 = c.S3 & 0x40u; //andi        $v0, $s3, 0x40
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)64, c.V0, _opl626);
                }
            }
            //beq         $v0, $zero
            if (c.V0 != 0u) {
                c.A0 = 0x80070000u; //lui         $a0, (0x80070000 >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint _opl627 = c.A0;
                    // Flag 0x40 gets a value from func_800167F8 and func_800160B0 and treats it as
                    // an 8-bit angle.
                    c.A0 = c.A0 + 0x35D0u; //addiu       $a0, $a0, 0x35D0
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)13776, c.A0, _opl627);
                }
                c.A1 = 0u; //or          $a1, $zero, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x80036598u; //lui         $ra, (0x80036598 >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800167F8(c,m);
                c.A0 = c.V0; //or          $a0, $v0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = 0x80070000u; //lui         $a1, (0x80070000 >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = @as.ReadU32(c.A1 + 0x35D8); //lw          $a1, 0x35D8($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 13784, c.A1);
                c.A2 = 0u; //or          $a2, $zero, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x800365ACu; //lui         $ra, (0x800365AC >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c,m);
                c.V1 = c.V0; //or          $v1, $v0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                {
                    uint _opl628 = c.V1;
                    c.V0 = (uint)(((int)c.V1 < 129) ? 1 : 0); //slti        $v0, $v1, 0x81
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)129, c.V0, _opl628);
                }
                //bne         $v0, $zero
                if (c.V0 == 0u) {
                    {
                        uint _opl629 = c.V1;
                        // Values 129-255 wrap down by 256, which maps 0..255 onto -127..128. For
                        // example, 250 becomes -6.
                        c.V1 = c.V1 - 0x100u; //addiu       $v1, $v1, -0x100
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-256), c.V1, _opl629);
                    }
                }
                //bgez        $v1
                if ((int)c.V1 >= 0) {
                    c.V0 = c.V1; //or          $v0, $v1, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
                else {
                    c.V0 = c.V1; //or          $v0, $v1, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    {
                        uint _opl630 = 0u; uint _opr615 = c.V0;
                        c.V0 = _opl630 - _opr615; //subu        $v0, $zero, $v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _opl630, _opr615);
                    }
                }
                {
                    uint _opl631 = c.V0;
                    // An angle within 22 units of zero either way refuses the move with 2. For
                    // example, -6 and 22 are refused and 23 is not.
                    c.V0 = (uint)(((int)c.V0 < 23) ? 1 : 0); //slti        $v0, $v0, 0x17
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)23, c.V0, _opl631);
                }
                //beq         $v0, $zero
                if (c.V0 != 0u) {
                    c.V0 = 2u; //addiu       $v0, $zero, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
            }
            // Every refusal has broken out above this point, so the new X and Z are committed only
            // for an accepted move.
            c.V0 = @as.ReadU32(c.SP + 0x18); //lw          $v0, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x18, c.V0);
            @as.WriteU32(c.S1 + 0xC, c.V0); //sw          $v0, 0xC($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
            c.V0 = @as.ReadU32(c.SP + 0x1C); //lw          $v0, 0x1C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1C, c.V0);
            @as.WriteU32(c.S1 + 0x10, c.V0); //sw          $v0, 0x10($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16, c.V0);
            {
                uint _opl632 = c.S3;
                // Flag 0x4 moves height +0x14 toward S4 + the +0x38 halfword, using the same
                // difference as the flag 0x10 check.
                c.V0 = c.S3 & 0x4u; //andi        $v0, $s3, 0x4
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)4, c.V0, _opl632);
            }
            //bne         $v0, $zero
            if (c.V0 == 0u) {
                {
                    uint _opl633 = c.S3;
                    c.V0 = c.S3 & 0x54u; //andi        $v0, $s3, 0x54
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)84, c.V0, _opl633);
                }
            }
            else {
                {
                    uint _opl645 = c.S3;
                    c.V0 = c.S3 & 0x54u; //andi        $v0, $s3, 0x54
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)84, c.V0, _opl645);
                }
                c.V0 = (uint)(short)@as.ReadU16(c.S1 + 0x38); //lh          $v0, 0x38($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 56, c.V0);
                c.V1 = @as.ReadU32(c.S1 + 0x14); //lw          $v1, 0x14($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 20, c.V1);
                {
                    uint _opl634 = c.S4; uint _opr616 = c.V0;
                    c.A1 = _opl634 + _opr616; //addu        $a1, $s4, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 20, 2, c.A1, _opl634, _opr616);
                }
                {
                    uint _opl635 = c.A1; uint _opr617 = c.V1;
                    c.A0 = _opl635 - _opr617; //subu        $a0, $a1, $v1
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 3, c.A0, _opl635, _opr617);
                }
                //bgez        $a0
                if ((int)c.A0 >= 0) {
                    c.V0 = c.A0; //or          $v0, $a0, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
                else {
                    c.V0 = c.A0; //or          $v0, $a0, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                    {
                        uint _opl636 = 0u; uint _opr618 = c.V0;
                        c.V0 = _opl636 - _opr618; //subu        $v0, $zero, $v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _opl636, _opr618);
                    }
                }
                {
                    uint _opl637 = c.V0;
                    // Within 600 either way the height snaps straight to the target. A larger gap
                    // moves it only 250 units.
                    c.V0 = (uint)(((int)c.V0 < 601) ? 1 : 0); //slti        $v0, $v0, 0x259
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)601, c.V0, _opl637);
                }
                //bne         $v0, $zero
                if (c.V0 == 0u) {
                    //bgtz        $a0
                    if ((int)c.A0 <= 0) {
                        {
                            uint _opl638 = c.V1;
                            // This sum is overwritten on the next line. A non-positive difference,
                            // meaning the target is at or below the current height, steps down by
                            // 250.
                            c.V0 = c.V1 + 0xFAu; //addiu       $v0, $v1, 0xFA
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)250, c.V0, _opl638);
                        }
                        {
                            uint _opl640 = c.V1;
                            c.V0 = c.V1 - 0xFAu; //addiu       $v0, $v1, -0xFA
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-250), c.V0, _opl640);
                        }
                        @as.WriteU32(c.S1 + 0x14, c.V0); //sw          $v0, 0x14($s1)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
                    }
                    else {
                        {
                            uint _opl639 = c.V1;
                            // A target above the current height steps up by 250. For example, from
                            // 1000 toward 1800 it gives 1250.
                            c.V0 = c.V1 + 0xFAu; //addiu       $v0, $v1, 0xFA
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)250, c.V0, _opl639);
                        }
                        @as.WriteU32(c.S1 + 0x14, c.V0); //sw          $v0, 0x14($s1)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
                    }
                }
                else {
                    // A1 still holds the target height S4 + halfword from the difference above.
                    @as.WriteU32(c.S1 + 0x14, c.A1); //sw          $a1, 0x14($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 20, c.A1);
                }
                {
                    uint _opl641 = c.S3;
                    c.V0 = c.S3 & 0x54u; //andi        $v0, $s3, 0x54
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)84, c.V0, _opl641);
                }
            }
            //beq         $v0, $zero
            if (c.V0 == 0u) {
                c.A0 = c.S1; //or          $a0, $s1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else {
                c.A0 = c.S1; //or          $a0, $s1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A0 = c.S1; //or          $a0, $s1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80036660u; //lui         $ra, (0x80036660 >> 16)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800505DC runs on the object after any flag in 0x54, once the position and
                // height are final.
                func_800505DC(c,m);
                c.A0 = c.S1; //or          $a0, $s1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            c.A1 = 0x2u; //addiu       $a1, $zero, 0x2
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8003666Cu; //lui         $ra, (0x8003666C >> 16)
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Every accepted move ends with func_8004FBF0(object, 2) and returns 0.
            func_8004FBF0(c,m);
            c.V0 = 0u; //or          $v0, $zero, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } while (false);
        // Refusals reach here too, with V0 set to 1 or 2. The restore order does not touch V0.
        c.RA = @as.ReadU32(c.SP + 0x3C); //lw          $ra, 0x3C($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x3C, c.RA);
        c.S4 = @as.ReadU32(c.SP + 0x38); //lw          $s4, 0x38($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
        c.S3 = @as.ReadU32(c.SP + 0x34); //lw          $s3, 0x34($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
        c.S2 = @as.ReadU32(c.SP + 0x30); //lw          $s2, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
        c.S1 = @as.ReadU32(c.SP + 0x2C); //lw          $s1, 0x2C($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
        c.S0 = @as.ReadU32(c.SP + 0x28); //lw          $s0, 0x28($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
        {
            uint _opl642 = c.SP;
            c.SP = c.SP + 0x40u; //addiu       $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, _opl642);
        }
        return;
    }

}
