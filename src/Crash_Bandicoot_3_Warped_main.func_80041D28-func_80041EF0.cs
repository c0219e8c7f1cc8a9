using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

#pragma warning disable IDE1006
#pragma warning disable SYSLIB1054
#pragma warning disable CA1707

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041D28(CpuContext c, IMemory m) // .text
    {
        ref var mm = ref Unsafe.As<IMemory, PSMemory>(ref m);
        c.S4 = mm.ReadU32(c.V1 + 28); // lw $s4, 28($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1 + 28, c.S4);
        c.T8 = mm.ReadU32(c.V1 + 240); // lw $t8, 240($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 240, c.T8);
        c.S6 = mm.ReadU32(c.V1 + 96); // lw $s6, 96($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 96, c.S6);
        c.T2 = mm.ReadU32(c.V1 + 204); // lw $t2, 204($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 204, c.T2);
        uint _ul0 = c.T8;
        uint _ur0 = c.S4;
        // srav uses only the low five bits of T8 as the shift count, so any value loaded from
        // offset 240 shifts by 0 to 31. The shift is arithmetic, so the sign of the word from
        // offset 28 is kept.
        c.S4 = (uint)((int)_ur0 >> (int)(_ul0 & 31)); // srav $s4, $s4, $t8
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 20, (int)_ul0 & 31, c.S4, _ur0);
        uint _un1 = c.At;
        // Shifting left by 13 moves bit 18 of At into the sign bit. The signed test below is
        // therefore a test of that single bit.
        c.T8 = c.At << 13; // sll $t8, $at, 13
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 1, 13, c.T8, _un1);
        uint _uz2, _us3;
        uint _uc4 = c.T8;
        if ((int)_uc4 >= 0)
        {
            // T3 is stored at offset 120 on both paths, before any call to func_80041B7C. It is
            // read back from there at the end, so callees may use T3 freely.
            mm.WriteU32(c.V1 + 120, c.T3); // sw $t3, 120($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120, c.T3);
        }
        else
        {
            mm.WriteU32(c.V1 + 120, c.T3); // sw $t3, 120($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120, c.T3);
            // GTE data registers 0 and 1 are kept in S3 and GP across the call and written back
            // afterwards. func_80041B7C receives them there, with T8 set to GP plus T2.
            c.S3 = Gte.Read(0); // mfc2 $s3, $cop2r0
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 0, c.S3);
            c.GP = Gte.Read(1); // mfc2 $gp, $cop2r1
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(28, 1, c.GP);
            _uz2 = c.GP;
            _us3 = c.T2;
            c.T8 = _uz2 + _us3; // add $t8, $gp, $t2
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _uz2, _us3);
            // RA holds the address just past the call, as the callee would see it on the console.
            c.RA = 2147753304; // $ra = 0x80041D58
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m); // jal 0x80041B7C
            Gte.Write(0, c.S3); // mtc2 $s3, $cop2r0
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 19, c.S3);
            Gte.Write(1, c.GP); // mtc2 $gp, $cop2r1
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 28, c.GP);
        }
        uint _uw5 = c.A3;
        // Bit 18 of A3 selects whether GTE data registers 2 and 3 go through func_80041B7C.
        c.T8 = c.A3 << 13; // sll $t8, $a3, 13
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 13, c.T8, _uw5);
        uint _ux6, _uy7;
        uint _uc8 = c.T8;
        if ((int)_uc8 < 0)
        {
            c.S3 = Gte.Read(2); // mfc2 $s3, $cop2r2
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 2, c.S3);
            c.GP = Gte.Read(3); // mfc2 $gp, $cop2r3
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(28, 3, c.GP);
            _ux6 = c.GP;
            _uy7 = c.T2;
            c.T8 = _ux6 + _uy7; // add $t8, $gp, $t2
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _ux6, _uy7);
            c.RA = 2147753340; // $ra = 0x80041D7C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m); // jal 0x80041B7C
            Gte.Write(2, c.S3); // mtc2 $s3, $cop2r2
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 19, c.S3);
            Gte.Write(3, c.GP); // mtc2 $gp, $cop2r3
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 28, c.GP);
        }
        uint _uz9 = c.T0;
        // Bit 18 of T0 does the same for GTE data registers 4 and 5.
        c.T8 = c.T0 << 13; // sll $t8, $t0, 13
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 13, c.T8, _uz9);
        uint _ua0, _ub1;
        uint _uc2 = c.T8;
        if ((int)_uc2 < 0)
        {
            c.S3 = Gte.Read(4); // mfc2 $s3, $cop2r4
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 4, c.S3);
            c.GP = Gte.Read(5); // mfc2 $gp, $cop2r5
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(28, 5, c.GP);
            _ua0 = c.GP;
            _ub1 = c.T2;
            c.T8 = _ua0 + _ub1; // add $t8, $gp, $t2
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _ua0, _ub1);
            c.RA = 2147753376; // $ra = 0x80041DA0
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m); // jal 0x80041B7C
            Gte.Write(4, c.S3); // mtc2 $s3, $cop2r4
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 19, c.S3);
            Gte.Write(5, c.GP); // mtc2 $gp, $cop2r5
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 28, c.GP);
        }
        uint _uz3 = c.A0;
        // Bit 18 of A0 picks the fourth pair. That pair lives in V0 and A2 rather than in GTE
        // registers, but goes through the same save, call and restore steps.
        c.T8 = c.A0 << 13; // sll $t8, $a0, 13
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 4, 13, c.T8, _uz3);
        uint _ue4 = c.T8;
        if ((int)_ue4 >= 0)
        {
            // S3 gets V0 on both paths, so S3 holds V0 after this point whichever branch runs.
            c.S3 = c.V0; // move $s3, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        }
        else
        {
            c.S3 = c.V0; // move $s3, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.GP = c.A2; // move $gp, $a2
            if (Pgxp.CpuTracking) PgxpCpu.Move(28, 6, c.GP);
            uint _uf5 = c.GP;
            uint _ug6 = c.T2;
            c.T8 = _uf5 + _ug6; // add $t8, $gp, $t2
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _uf5, _ug6);
            c.RA = 2147753408; // $ra = 0x80041DC0
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m); // jal 0x80041B7C
            c.V0 = c.S3; // move $v0, $s3
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            c.A2 = c.GP; // move $a2, $gp
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 28, c.A2);
        }
        c.T3 = mm.ReadU32(c.V1 + 120); // lw $t3, 120($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
        // S6 and T2 are reloaded from offsets 472 and 476 instead of 96 and 204 before control
        // passes on.
        c.S6 = mm.ReadU32(c.V1 + 472); // lw $s6, 472($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472, c.S6);
        c.T2 = mm.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
        func_800418CC(c, m); // j 0x800418CC
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041DD8(CpuContext c, IMemory m) // .text
    {
        ref var mm = ref Unsafe.As<IMemory, PSMemory>(ref m);
        // The word at offset 424 is the value copied into T5, T6, T7 or A1 for each flagged input.
        // When it is zero, only At is shifted and the other inputs are left unshifted.
        c.T8 = mm.ReadU32(c.V1 + 424); // lw $t8, 424($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 424, c.T8);
        uint _uo1;
        uint _up2;
        uint _uc3 = c.T8;
        if (_uc3 == 0)
        {
            _uo1 = c.At;
            c.At = c.At << 12; // sll $at, $at, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 12, c.At, _uo1);
            func_80041A3C(c, m); // j 0x80041A3C
            return;
        }
        _up2 = c.At;
        // Shifting by 12 moves bit 19 into the sign bit. Each register is shifted in place, and
        // its sign is tested only after the shift.
        c.At = c.At << 12; // sll $at, $at, 12
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 12, c.At, _up2);
        uint _uq4 = c.At;
        if ((int)_uq4 >= 0)
        {
            uint _ur0 = c.A3;
            c.A3 = c.A3 << 12; // sll $a3, $a3, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 12, c.A3, _ur0);
        }
        else
        {
            uint _us1 = c.A3;
            c.A3 = c.A3 << 12; // sll $a3, $a3, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 12, c.A3, _us1);
            // At had bit 19 set, so T5 takes the value from offset 424.
            c.T5 = c.T8; // move $t5, $t8
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 24, c.T5);
        }
        uint _ut5 = c.A3;
        if ((int)_ut5 >= 0)
        {
            uint _uu2 = c.T0;
            c.T0 = c.T0 << 12; // sll $t0, $t0, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 12, c.T0, _uu2);
        }
        else
        {
            uint _uv3 = c.T0;
            c.T0 = c.T0 << 12; // sll $t0, $t0, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 12, c.T0, _uv3);
            // A3 had bit 19 set, so T6 takes the value from offset 424.
            c.T6 = c.T8; // move $t6, $t8
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 24, c.T6);
        }
        uint _uw6 = c.T0;
        if ((int)_uw6 >= 0)
        {
            uint _ux3 = c.A0;
            c.A0 = c.A0 << 12; // sll $a0, $a0, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, _ux3);
        }
        else
        {
            uint _uy4 = c.A0;
            c.A0 = c.A0 << 12; // sll $a0, $a0, 12
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, _uy4);
            // T0 had bit 19 set, so T7 takes the value from offset 424.
            c.T7 = c.T8; // move $t7, $t8
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 24, c.T7);
        }
        uint _uf0 = c.A0;
        if ((int)_uf0 >= 0)
        {
            func_80041A3C(c, m); // j 0x80041A3C
            return;
        }
        // A0 had bit 19 set, so A1 takes the value from offset 424. On the other path A1 is left
        // unchanged.
        c.A1 = c.T8; // move $a1, $t8
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
        func_80041A3C(c, m); // j 0x80041A3C
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041E1C(CpuContext c, IMemory m) // .text
    {
        ref var mm = ref Unsafe.As<IMemory, PSMemory>(ref m);
        c.T8 = mm.ReadU32(c.V1 + 192); // lw $t8, 192($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 192, c.T8);
        c.T9 = mm.ReadU32(c.V1 + 200); // lw $t9, 200($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 200, c.T9);
        c.A0 = mm.ReadU32(c.A2 + 64); // lw $a0, 64($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 64, c.A0);
        c.A1 = mm.ReadU32(c.A2 + 864); // lw $a1, 864($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 864, c.A1);
        uint _uy2 = c.T8;
        // Each word is divided by 4 before the add, with arithmetic shifts rounding toward minus
        // infinity. The sum is the value func_80041D28 later reads from offset 204. For example,
        // 100 and 60 give 25 + 15 = 40.
        c.T8 = (uint)((int)c.T8 >> 2); // sra $t8, $t8, 2
        if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 2, c.T8, _uy2);
        uint _uz3 = c.T9;
        c.T9 = (uint)((int)c.T9 >> 2); // sra $t9, $t9, 2
        if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 2, c.T9, _uz3);
        uint _ue0 = c.T8;
        uint _uf1 = c.T9;
        c.T8 = _ue0 + _uf1; // add $t8, $t8, $t9
        if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, _ue0, _uf1);
        mm.WriteU32(c.V1 + 204, c.T8); // sw $t8, 204($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 204, c.T8);
        c.T9 = mm.ReadU32(c.A2 + 68); // lw $t9, 68($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 68, c.T9);
        uint _un4 = c.A1;
        // Shifting left then right by 8 keeps only the low 24 bits. For example, 0x12345678
        // becomes 0x00345678. This is the word stored at offset 424 that func_80041DD8 tests
        // against zero.
        c.A1 = c.A1 << 8; // sll $a1, $a1, 8
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _un4);
        uint _ug5 = c.A1;
        c.A1 = c.A1 >> 8; // srl $a1, $a1, 8
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _ug5);
        mm.WriteU32(c.V1 + 424, c.A1); // sw $a1, 424($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 424, c.A1);
        mm.WriteU32(c.V1 + 240, c.A0); // sw $a0, 240($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 240, c.A0);
        mm.WriteU32(c.V1 + 96, c.T9); // sw $t9, 96($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 96, c.T9);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041E58(CpuContext c, IMemory m) // .text
    {
        ref var mm = ref Unsafe.As<IMemory, PSMemory>(ref m);
        c.A0 = mm.ReadU32(c.V1 + 28); // lw $a0, 28($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 28, c.A0);
        // GTE control registers 21 to 23 are cleared before the value below is computed.
        Gte.WriteControl(21, 0); // ctc2 $zero, $cop2r21
        Gte.WriteControl(22, 0); // ctc2 $zero, $cop2r22
        Gte.WriteControl(23, 0); // ctc2 $zero, $cop2r23
        uint _un1 = c.A0;
        // (A0 << 7) & 4095 keeps bits 0 to 4 of A0, scaled by 128. That gives 0 to 3968 in steps
        // of 128.
        c.T9 = c.A0 << 7; // sll $t9, $a0, 7
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 4, 7, c.T9, _un1);
        uint _uo2 = c.T9;
        c.T9 = c.T9 & 4095; // andi $t9, $t9, 4095
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 4095, c.T9, _uo2);
        uint _up3 = c.T9;
        c.T8 = c.T9 - 2048; // addiu $t8, $t9, -0x800
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 25, -2048, c.T8, _up3);
        int _ur4;
        uint _uc5 = c.T8;
        _ur4 = (int)_uc5;
        // Values above 2048 are folded back as 4096 minus the value, so the stored result stays in
        // 0 to 2048. For example, A0 = 20 gives 2560, which folds to 1536. A0 = 8 gives 1024,
        // which is kept. T8 ends as 4096 on both paths.
        if (_ur4 <= 0)
        {
            c.T8 = 4096; // addiu $t8, $zero, 0x1000
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
        }
        else
        {
            c.T8 = 4096; // addiu $t8, $zero, 0x1000
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            uint _us5 = c.T8;
            uint _ut6 = c.T9;
            c.T9 = _us5 - _ut6; // subu $t9, $t8, $t9
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, _us5, _ut6);
        }
        mm.WriteU32(c.V1 + 132, c.T9); // sw $t9, 132($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 132, c.T9);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041E88(CpuContext c, IMemory m) // .text
    {
        ref var mm = ref Unsafe.As<IMemory, PSMemory>(ref m);
        Gte.WriteControl(21, 0); // ctc2 $zero, $cop2r21
        Gte.WriteControl(22, 0); // ctc2 $zero, $cop2r22
        Gte.WriteControl(23, 0); // ctc2 $zero, $cop2r23
        c.T8 = mm.ReadU32(c.A2 + 80); // lw $t8, 80($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 80, c.T8);
        c.A0 = mm.ReadU32(c.A2 + 88); // lw $a0, 88($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 88, c.A0);
        // T9 becomes 0xFFFF3FFF, a mask that clears bits 14 and 15.
        c.T9 = 4294901760; // lui $t9, 0xffff
        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        uint _uv2 = c.T9;
        c.T9 = c.T9 | 16383; // ori $t9, $t9, 16383
        if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, 16383, c.T9, _uv2);
        uint _uw3 = c.T8;
        // Bit 15 is sampled before the shift by 2, because the shift moves it down to bit 13.
        c.A1 = c.T8 & 32768; // andi $a1, $t8, 32768
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 24, 32768, c.A1, _uw3);
        uint _ux4 = c.T8;
        c.T8 = (uint)((int)c.T8 >> 2); // sra $t8, $t8, 2
        if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 2, c.T8, _ux4);
        uint _uy2;
        uint _uz3;
        uint _ua4;
        uint _ub5;
        uint _uc6 = c.A1;
        if (_uc6 == 0)
        {
            _uy2 = c.T8;
            _uz3 = c.T9;
            c.T8 = _uy2 & _uz3; // and $t8, $t8, $t9
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _uy2, _uz3);
        }
        else
        {
            _ua4 = c.T8;
            _ub5 = c.T9;
            c.T8 = _ua4 & _ub5; // and $t8, $t8, $t9
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _ua4, _ub5);
            uint _ud0 = c.T8;
            // After the shift, bit 15 of the original word is copied back into bits 14 and 15.
            // This keeps the low 16 bits a signed quarter of the low 16 bits of the input. For
            // example, 0x8000 becomes 0x2000, then 0xE000.
            c.T8 = c.T8 | 49152; // ori $t8, $t8, 49152
            if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 49152, c.T8, _ud0);
        }
        uint _ue1 = c.A0;
        // Same handling for the word from offset 88. The words from 84 and 92 get only the
        // arithmetic shift.
        c.A1 = c.A0 & 32768; // andi $a1, $a0, 32768
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, 32768, c.A1, _ue1);
        uint _uf2 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 2); // sra $a0, $a0, 2
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, _uf2);
        uint _ug3;
        uint _uh4;
        uint _ui5;
        uint _uj6;
        uint _uk7;
        uint _ul0 = c.A1;
        if (_ul0 == 0)
        {
            _ug3 = c.A0;
            _uh4 = c.T9;
            c.A0 = _ug3 & _uh4; // and $a0, $a0, $t9
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 25, c.A0, _ug3, _uh4);
        }
        else
        {
            _ui5 = c.A0;
            _uj6 = c.T9;
            c.A0 = _ui5 & _uj6; // and $a0, $a0, $t9
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 25, c.A0, _ui5, _uj6);
            _uk7 = c.A0;
            c.A0 = c.A0 | 49152; // ori $a0, $a0, 49152
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 49152, c.A0, _uk7);
        }
        c.T9 = mm.ReadU32(c.A2 + 84); // lw $t9, 84($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 84, c.T9);
        c.A1 = mm.ReadU32(c.A2 + 92); // lw $a1, 92($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 92, c.A1);
        uint _ul1 = c.T9;
        c.T9 = (uint)((int)c.T9 >> 2); // sra $t9, $t9, 2
        if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 2, c.T9, _ul1);
        uint _um2 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 2); // sra $a1, $a1, 2
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, _um2);
        // Four values are stored at offsets 124, 128, 136 and 140, each a quarter of its source
        // word.
        mm.WriteU32(c.V1 + 124, c.T8); // sw $t8, 124($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 124, c.T8);
        mm.WriteU32(c.V1 + 128, c.T9); // sw $t9, 128($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 128, c.T9);
        mm.WriteU32(c.V1 + 136, c.A0); // sw $a0, 136($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 136, c.A0);
        mm.WriteU32(c.V1 + 140, c.A1); // sw $a1, 140($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 140, c.A1);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041EF0(CpuContext c, IMemory m) // .text
    {
        ref var mm = ref Unsafe.As<IMemory, PSMemory>(ref m);
        // Five consecutive words at A0 go into GTE control registers 0 to 4, in order.
        c.T8 = mm.ReadU32(c.A0); // lw $t8, 0($a0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0, c.T8);
        c.T9 = mm.ReadU32(c.A0 + 4); // lw $t9, 4($a0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A0 + 4, c.T9);
        Gte.WriteControl(0, c.T8); // ctc2 $t8, $cop2r0
        Gte.WriteControl(1, c.T9); // ctc2 $t9, $cop2r1
        c.T8 = mm.ReadU32(c.A0 + 8); // lw $t8, 8($a0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0 + 8, c.T8);
        c.T9 = mm.ReadU32(c.A0 + 12); // lw $t9, 12($a0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A0 + 12, c.T9);
        // A0 is the base for all five loads, so it is overwritten by the last load and only after
        // the other four are done.
        c.A0 = mm.ReadU32(c.A0 + 16); // lw $a0, 16($a0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 16, c.A0);
        Gte.WriteControl(2, c.T8); // ctc2 $t8, $cop2r2
        Gte.WriteControl(3, c.T9); // ctc2 $t9, $cop2r3
        Gte.WriteControl(4, c.A0); // ctc2 $a0, $cop2r4
        func_80041F18(c, m); // j 0x80041F18
    }
}
