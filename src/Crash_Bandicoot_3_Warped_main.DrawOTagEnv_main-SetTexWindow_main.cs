using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawOTagEnv_main(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        // addiu      $sp, $sp, -0x28
        {
            // Each instruction is followed by a PGXP tracking call with the same register numbers
            // and values. These calls must stay in step with the operation they follow.
            uint t01 = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, t01);
        }
        // sw         $s2, 0x18($sp)
        mm.WriteU32((uint)(c.SP + 24), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
        // move       $s2, $a0
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // sw         $s3, 0x1C($sp)
        mm.WriteU32((uint)(c.SP + 28), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3);
        // lui        $s3, 0x8007
        c.S3 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        // addiu      $s3, $s3, -0xBF6
        {
            uint t02 = c.S3;
            c.S3 = c.S3 - 3062u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)-3062), c.S3, t02);
        }
        // sw         $ra, 0x20($sp)
        mm.WriteU32((uint)(c.SP + 32), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);
        // sw         $s1, 0x14($sp)
        mm.WriteU32((uint)(c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
        // sw         $s0, 0x10($sp)
        mm.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        // lbu        $v0, 0x0($s3)
        c.V0 = (uint)mm.ReadU8((uint)(c.S3 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sltiu      $v0, $v0, 0x2
        {
            uint t02 = c.V0;
            c.V0 = c.V0 < (uint)(ushort)2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, t02);
        }
        // bne        $v0, $zero, L_8002877C
        if (c.V0 != 0) {
            // move       $s1, $a1
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        } else {
            // move       $s1, $a1
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // lui        $a0, 0x8000
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu      $a0, $a0, 0xE80
            {
                uint t02 = c.A0;
                c.A0 = c.A0 + 3712u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3712, c.A0, t02);
            }
            // move       $a1, $s2
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // lui        $v0, 0x8007
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw         $v0, -0xBFC($v0)
            c.V0 = mm.ReadU32((uint)(c.V0 - 3068));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 3068), c.V0);
            // move       $a2, $s1
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            // jal        0x8004C72C
            c.RA = (uint)2147798396u;
            Dispatcher.Call(c, m, c.V0);
        }
        // addiu      $s0, $s1, 0x1C
        {
            uint t02 = c.S1;
            c.S0 = c.S1 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)28, c.S0, t02);
        }
        // move       $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // move       $a1, $s1
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // jal        func_8004D65C
        c.RA = (uint)2147798412u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004D65C(c, m);
        // lui        $a0, 0xFF
        c.A0 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // ori        $a0, $a0, 0xFFFF
        {
            uint t02 = c.A0;
            c.A0 = c.A0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, t02);
        }
        // move       $a1, $s0
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // addiu      $a2, $zero, 0x40
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // lui        $v1, 0xFF000000
        c.V1 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw         $v0, 0x1C($s1)
        c.V0 = mm.ReadU32((uint)(c.S1 + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 28), c.V0);
        // and        $a0, $s2, $a0
        {
            uint t03 = c.S2;
            uint t14 = c.A0;
            c.A0 = t03 & t14;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 18, 4, c.A0, t03, t14);
        }
        // and        $v0, $v0, $v1
        {
            uint t13 = c.V0;
            uint t24 = c.V1;
            c.V0 = t13 & t24;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t13, t24);
        }
        // lui        $v1, 0x8007
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw         $v1, -0xC00($v1)
        c.V1 = mm.ReadU32((uint)(c.V1 - 3072));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 3072), c.V1);
        // or         $v0, $v0, $a0
        {
            uint t25 = c.V0;
            uint t36 = c.A0;
            c.V0 = t25 | t36;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t25, t36);
        }
        // sw         $v0, 0x1C($s1)
        mm.WriteU32((uint)(c.S1 + 28), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 28), c.V0);
        // lw         $a0, 0x18($v1)
        c.A0 = mm.ReadU32((uint)(c.V1 + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 24), c.A0);
        // lw         $v0, 0x8($v1)
        c.V0 = mm.ReadU32((uint)(c.V1 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 8), c.V0);
        // move       $a3, $zero
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // jal        0x8004C738
        // nop
        c.RA = (uint)2147798480u;
        Dispatcher.Call(c, m, c.V0);
        // addiu      $a0, $s3, 0xE
        {
            uint t03 = c.S3;
            c.A0 = c.S3 + 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, (short)14, c.A0, t03);
        }
        // move       $a1, $s1
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // addiu      $a2, $zero, 0x5C
        c.A2 = 92u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // jal        func_800480F0
        c.RA = (uint)2147798496u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800480F0(c, m);
        // lw         $ra, 0x20($sp)
        c.RA = mm.ReadU32((uint)(c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);
        // lw         $s3, 0x1C($sp)
        c.S3 = mm.ReadU32((uint)(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3);
        // lw         $s2, 0x18($sp)
        c.S2 = mm.ReadU32((uint)(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
        // lw         $s1, 0x14($sp)
        c.S1 = mm.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
        // lw         $s0, 0x10($sp)
        c.S0 = mm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        // addiu      $sp, $sp, 0x28
        {
            uint t04 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t04);
        }
        // jr         $ra
        // nop
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetDrawEnv_main(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        // addiu      $sp, $sp, -0x18
        {
            uint t01 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t01);
        }
        // sw         $s0, 0x10($sp)
        mm.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        // move       $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // lui        $a1, 0x8007
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // addiu      $a1, $a1, -0xBE8
        {
            uint t02 = c.A1;
            c.A1 = c.A1 - 3048u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-3048, c.A1, t02);
        }
        // sw         $ra, 0x14($sp)
        mm.WriteU32((uint)(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
        // addiu      $a2, $zero, 0x5C
        c.A2 = 92u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // jal        func_800480F0
        // nop
        c.RA = (uint)2147798556u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800480F0(c, m);
        // move       $v0, $s0
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // lw         $ra, 0x14($sp)
        c.RA = mm.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
        // lw         $s0, 0x10($sp)
        c.S0 = mm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        // addiu      $sp, $sp, 0x18
        {
            uint t03 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t03);
        }
        // jr         $ra
        // nop
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PutDispEnv_main(CpuContext c, IMemory m) {
        RecompOne.Runtime.Sdk.LibGpu.PutDispEnv(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetDispEnv_main(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        // addiu      $sp, $sp, -0x18
        {
            uint t01 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t01);
        }
        // sw         $s0, 0x10($sp)
        mm.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        // move       $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // lui        $a1, 0x8007
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // addiu      $a1, $a1, -0xB94
        {
            uint t02 = c.A1;
            c.A1 = c.A1 - 2956u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-2956, c.A1, t02);
        }
        // sw         $ra, 0x14($sp)
        mm.WriteU32((uint)(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
        // addiu      $a2, $zero, 0x14
        c.A2 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // jal        func_800480F0
        // nop
        c.RA = (uint)2147799684u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800480F0(c, m);
        // move       $v0, $s0
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // lw         $ra, 0x14($sp)
        c.RA = mm.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
        // lw         $s0, 0x10($sp)
        c.S0 = mm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        // addiu      $sp, $sp, 0x18
        {
            uint t03 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t03);
        }
        // jr         $ra
        // nop
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetODE_main(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        // lui        $v0, 0x8007
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw         $v0, -0xC00($v0)
        c.V0 = mm.ReadU32((uint)(c.V0 - 3072));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 3072), c.V0);
        // addiu      $sp, $sp, -0x18
        {
            uint t01 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t01);
        }
        // sw         $ra, 0x10($sp)
        mm.WriteU32((uint)(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
        // lw         $v0, 0x38($v0)
        c.V0 = mm.ReadU32((uint)(c.V0 + 56));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 56), c.V0);
        // jal        0x8004C6E0
        // nop
        c.RA = (uint)2147799736u;
        Dispatcher.Call(c, m, c.V0);
        // lw         $ra, 0x10($sp)
        c.RA = mm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        // srl        $v0, $v0, 31
        {
            uint t01 = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, t01);
        }
        // addiu      $sp, $sp, 0x18
        {
            uint t02 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t02);
        }
        // jr         $ra
        // nop
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTexWindow_main(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        // addiu      $sp, $sp, -0x18
        {
            uint t01 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t01);
        }
        // sw         $s0, 0x10($sp)
        mm.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        // move       $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // addiu      $v0, $zero, 0x2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // move       $a0, $a1
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        // sw         $ra, 0x14($sp)
        mm.WriteU32((uint)(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
        // sb         $v0, 0x3($s0)
        mm.WriteU8((uint)(c.S0 + 3), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), c.V0);
        // jal        func_8004DA38
        // nop
        c.RA = (uint)2147799784u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004DA38(c, m);
        // sw         $v0, 0x4($s0)
        mm.WriteU32((uint)(c.S0 + 4), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 4), c.V0);
        // sw         $zero, 0x8($s0)
        mm.WriteU32((uint)(c.S0 + 8), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 8), 0u);
        // lw         $ra, 0x14($sp)
        c.RA = mm.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
        // lw         $s0, 0x10($sp)
        c.S0 = mm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        // addiu      $sp, $sp, 0x18
        {
            uint t02 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t02);
        }
        // jr         $ra
        // nop
        return;
    }
}
