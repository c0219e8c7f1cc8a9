using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// Each routine mirrors one block of guest code: registers live in CpuContext, memory goes through
/// IMemory, and calls to other guest routines become direct C# calls, so the guest call order must
/// be kept exactly.
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// NoInlining keeps every guest routine a separate frame, so tail jumps written as calls
    /// followed by return unwind the same way the guest control flow does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D2C0(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation throws InvalidCastException here before any guest state changes.
        PSMemory mem = (PSMemory)m;

        // 8003D2C0: lui $t8, 0x8004                        $t8 = 2147745792 (0x80040000)
        c.T8 = 2147745792u;
        // Precision tracking shadows each register write only when CpuTracking is on; leaving out
        // a shadow call while keeping the real write would let the tracked value drift from the
        // register.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        // 8003D2C4: addiu $t8, $t8, 0x9B4                  $t8 = $t8 + 2484 (0x9B4)
        { uint a = c.T8; c.T8 = c.T8 + 2484u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2484, c.T8, a); }
        // 8003D2C8: sw $t8, 0x134($v1)                     [$v1 + 0x134] = $t8
        mem.WriteU32(c.V1 + 308u, c.T8);
        // The word stored at $v1 + 0x134 is the address 0x80040000 + 0x9B4 = 0x800409B4, built
        // from two halves because one guest instruction cannot load a full 32-bit constant.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 308u, c.T8);
        // 8003D2CC: lui $t8, 0x8004                        $t8 = 2147745792 (0x80040000)
        c.T8 = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        // 8003D2D0: addiu $t8, $t8, 0x840                  $t8 = $t8 + 2112 (0x840)
        { uint a = c.T8; c.T8 = c.T8 + 2112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2112, c.T8, a); }
        // 8003D2D4: sw $t8, 0x130($v1)                     [$v1 + 0x130] = $t8
        mem.WriteU32(c.V1 + 304u, c.T8);
        // The second stored address is 0x80040000 + 0x840 = 0x80040840; the three routines that
        // follow write the same pair into the same slots.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 304u, c.T8);
        // 8003D2D8: lw $t8, 0x14($sp)                      $t8 = [$sp + 0x14]
        c.T8 = mem.ReadU32(c.SP + 20u);
        // $t8 is loaded before the call because the callee takes its input in $t8; this is the
        // only place it is set for that call.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 20u, c.T8);
        // 8003D2DC: jal 0x8003F780                         $ra = 0x8003D2E0
        c.RA = 2147734240u; // 0x8003D2E0
        // $ra has to hold the guest return address before the call, because callees may save it to
        // memory and later jump back through it.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The callee runs to completion in C#, and execution then continues here, matching the
        // guest return to 0x8003D2E0.
        func_8003F780(c, m);
        // 8003D2E0: lw $t8, 0x28($sp)                      $t8 = [$sp + 0x28]
        c.T8 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 40u, c.T8);
        // 8003D2E4: jal 0x8003F6AC                         $ra = 0x8003D2E8
        c.RA = 2147734248u; // 0x8003D2E8
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The mflo that follows reads LO, so LO is assumed to be left by this callee; moving code
        // that writes LO between this call and the mflo would change the result.
        func_8003F6AC(c, m);
        // 8003D2E8: lh $a0, 0x11A($v1)                     $a0 = [$v1 + 0x11A]
        c.A0 = (uint)(short)mem.ReadU16(c.V1 + 282u);
        // The halfword is sign-extended, so stored values from 0x8000 upward compare as negative
        // in the subtraction below.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 282u, c.A0);
        // 8003D2EC: mflo $t9                               $t9 = LO
        c.T9 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
        // 8003D2F0: subu $a0, $t9, $a0                     $a0 = $t9 - $a0
        { uint a = c.T9; uint b = c.A0; c.A0 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 25, 4, c.A0, a, b); }
        // 8003D2F4: sw $t9, 0x124($v1)                     [$v1 + 0x124] = $t9
        mem.WriteU32(c.V1 + 292u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 292u, c.T9);
        // 8003D2F8: sll $t9, $t9, 17                       $t9 = $t9 << 17
        { uint a = c.T9; c.T9 = (uint)((long)c.T9 << 17); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 17, c.T9, a); }
        // 8003D2FC: bltz $a0, 0x8003D41C                   if ($a0 < 0) branch
        if ((int)c.A0 < 0)
        {
            // 8003D41C: sw $t9, 0x138($v1)                     [$v1 + 0x138] = $t9
            mem.WriteU32(c.V1 + 312u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 312u, c.T9);
            // 8003D420: j 0x8003DC60
            func_8003DC60(c, m);
            return;
        }
        // 8003D300: sw $t9, 0x138($v1)                     [$v1 + 0x138] = $t9
        mem.WriteU32(c.V1 + 312u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 312u, c.T9);
        // 8003D304: lw $t9, 0xA8($gp)                      $t9 = [$gp + 0xA8]
        c.T9 = mem.ReadU32(c.GP + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.GP + 168u, c.T9);
        // 8003D308: jal 0x8003F770                         $ra = 0x8003D30C
        c.RA = 2147734284u; // 0x8003D30C
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F770(c, m);
        // 8003D30C: lw $s3, 0x2C($sp)                      $s3 = [$sp + 0x2C]
        c.S3 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        // 8003D310: jalr                                   $ra = 0x8003D314
        c.RA = 2147734292u; // 0x8003D314
        // A register-indirect call has no fixed target, so the dispatcher resolves the address
        // held in $t8 at run time.
        Dispatcher.Call(c, m, c.T8);
        // A nonzero $t8 after the dispatched call sends control to 0x8003CE60 instead of the code
        // that follows; the test reads $t8 after the callee may have changed it.
        if (c.T8 != 0)
        {
            func_8003CE60(c, m);
            return;
        }
        // 8003D318: lui $s7, 0x8003                        $s7 = 2147680256 (0x80030000)
        c.S7 = 2147680256u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        // 8003D320: ori $s7, $s7, 0xD0FC                   $s7 = $s7 | 53500 (0xD0FC)
        { uint a = c.S7; c.S7 = c.S7 | 53500u; if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, 53500, c.S7, a); }
        // 8003D31C: jal 0x8003F5D8                         $ra = 0x8003D324
        c.RA = 2147734308u; // 0x8003D324
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F5D8(c, m);
        // 8003D324: j 0x8003FC88
        func_8003FC88(c, m);
    }

    /// <summary>
    /// This routine repeats the setup of the one above it, with two differences: it saves $ra to
    /// $v1 + 0x68 first, and it leaves out the sign test, so it always ends at 0x8003DC60.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D32C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // 8003D32C: sw $ra, 0x68($v1)                      [$v1 + 0x68] = $ra
        mem.WriteU32(c.V1 + 104u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 104u, c.RA);
        // 8003D330: lui $t8, 0x8004                        $t8 = 2147745792 (0x80040000)
        c.T8 = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        // 8003D334: addiu $t8, $t8, 0x9B4                  $t8 = $t8 + 2484 (0x9B4)
        { uint a = c.T8; c.T8 = c.T8 + 2484u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2484, c.T8, a); }
        // 8003D338: sw $t8, 0x134($v1)                     [$v1 + 0x134] = $t8
        mem.WriteU32(c.V1 + 308u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 308u, c.T8);
        // 8003D33C: lui $t8, 0x8004                        $t8 = 2147745792 (0x80040000)
        c.T8 = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        // 8003D340: addiu $t8, $t8, 0x840                  $t8 = $t8 + 2112 (0x840)
        { uint a = c.T8; c.T8 = c.T8 + 2112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2112, c.T8, a); }
        // 8003D344: sw $t8, 0x130($v1)                     [$v1 + 0x130] = $t8
        mem.WriteU32(c.V1 + 304u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 304u, c.T8);
        // 8003D348: lw $t8, 0x14($sp)                      $t8 = [$sp + 0x14]
        c.T8 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 20u, c.T8);
        // 8003D34C: jal 0x8003F780                         $ra = 0x8003D350
        c.RA = 2147734352u; // 0x8003D350
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F780(c, m);
        // 8003D350: lw $t8, 0x28($sp)                      $t8 = [$sp + 0x28]
        c.T8 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 40u, c.T8);
        // 8003D354: jal 0x8003F6AC                         $ra = 0x8003D358
        c.RA = 2147734360u; // 0x8003D358
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F6AC(c, m);
        // 8003D358: mflo $t9                               $t9 = LO
        c.T9 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
        // 8003D35C: sw $t9, 0x124($v1)                     [$v1 + 0x124] = $t9
        mem.WriteU32(c.V1 + 292u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 292u, c.T9);
        // 8003D360: sll $t9, $t9, 17                       $t9 = $t9 << 17
        { uint a = c.T9; c.T9 = (uint)((long)c.T9 << 17); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 17, c.T9, a); }
        // 8003D364: sw $t9, 0x138($v1)                     [$v1 + 0x138] = $t9
        mem.WriteU32(c.V1 + 312u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 312u, c.T9);
        // 8003D368: j 0x8003DC60
        func_8003DC60(c, m);
    }

    /// <summary>
    /// This routine matches the one above it but calls 0x8003F6D4 to produce LO and ends at
    /// 0x8003F330.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D36C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // 8003D36C: sw $ra, 0x68($v1)                      [$v1 + 0x68] = $ra
        mem.WriteU32(c.V1 + 104u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 104u, c.RA);
        // 8003D370: lui $t8, 0x8004                        $t8 = 2147745792 (0x80040000)
        c.T8 = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        // 8003D374: addiu $t8, $t8, 0x9B4                  $t8 = $t8 + 2484 (0x9B4)
        { uint a = c.T8; c.T8 = c.T8 + 2484u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2484, c.T8, a); }
        // 8003D378: sw $t8, 0x134($v1)                     [$v1 + 0x134] = $t8
        mem.WriteU32(c.V1 + 308u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 308u, c.T8);
        // 8003D37C: lui $t8, 0x8004                        $t8 = 2147745792 (0x80040000)
        c.T8 = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        // 8003D380: addiu $t8, $t8, 0x840                  $t8 = $t8 + 2112 (0x840)
        { uint a = c.T8; c.T8 = c.T8 + 2112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 2112, c.T8, a); }
        // 8003D384: sw $t8, 0x130($v1)                     [$v1 + 0x130] = $t8
        mem.WriteU32(c.V1 + 304u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 304u, c.T8);
        // 8003D388: lw $t8, 0x14($sp)                      $t8 = [$sp + 0x14]
        c.T8 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 20u, c.T8);
        // 8003D38C: jal 0x8003F780                         $ra = 0x8003D390
        c.RA = 2147734416u; // 0x8003D390
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F780(c, m);
        // 8003D390: lw $t8, 0x28($sp)                      $t8 = [$sp + 0x28]
        c.T8 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 40u, c.T8);
        // 8003D394: jal 0x8003F6D4                         $ra = 0x8003D398
        c.RA = 2147734424u; // 0x8003D398
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F6D4(c, m);
        // 8003D398: mflo $t9                               $t9 = LO
        c.T9 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
        // 8003D39C: sw $t9, 0x124($v1)                     [$v1 + 0x124] = $t9
        mem.WriteU32(c.V1 + 292u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 292u, c.T9);
        // 8003D3A0: sll $t9, $t9, 17                       $t9 = $t9 << 17
        { uint a = c.T9; c.T9 = (uint)((long)c.T9 << 17); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 17, c.T9, a); }
        // 8003D3A4: sw $t9, 0x138($v1)                     [$v1 + 0x138] = $t9
        mem.WriteU32(c.V1 + 312u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 312u, c.T9);
        // 8003D3A8: j 0x8003F330
        func_8003F330(c, m);
    }

    /// <summary>
    /// This routine runs two vectors from the stack through the geometry coprocessor and packs the
    /// results into control registers 8, 9, 11 and 12 before the calls that follow read them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D3AC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // 8003D3AC: lw $a0, 0x70($gp)                      $a0 = [$gp + 0x70]
        c.A0 = mem.ReadU32(c.GP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 112u, c.A0);
        // 8003D3B0: sw $ra, 0x64($v1)                      [$v1 + 0x64] = $ra
        mem.WriteU32(c.V1 + 100u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100u, c.RA);
        // 8003D3B4: subu $a0, $zero, $a0                   $a0 = 0 - $a0
        { uint a = 0u; uint b = c.A0; c.A0 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, a, b); }
        // $t2 = 4096 (0x1000)
        c.T2 = 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // 8003D3C0: jal 0x800422A0                         $ra = 0x8003D3C4
        c.RA = 2147734468u; // 0x8003D3C4
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800422A0(c, m);
        // 8003D3C4: move $t1, $a1                          $t1 = $a1
        c.T1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
        // 8003D3C8: subu $t8, $zero, $a1                   $t8 = 0 - $a1
        { uint a = 0u; uint b = c.A1; c.T8 = a - b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, a, b); }
        // 8003D3CC: andi $t3, $t8, 0xFFFF                  $t3 = $t8 & 0xFFFF
        { uint a = c.T8; c.T3 = c.T8 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 24, 65535, c.T3, a); }
        // 8003D3D0: move $t0, $v0                          $t0 = $v0
        c.T0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
        // 8003D3D4: move $t4, $v0                          $t4 = $v0
        c.T4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
        // 8003D3D8: jal 0x80041FBC                         $ra = 0x8003D3DC
        c.RA = 2147734492u; // 0x8003D3DC
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FBC(c, m);
        // 8003D3DC: lwc2 $0, 0x50($sp)                     $0 = [$sp + 0x50]
        uint firstVxy0 = mem.ReadU32(c.SP + 80u);
        Gte.Write(0, firstVxy0);
        // The precision shadow for coprocessor loads is updated without checking CpuTracking,
        // unlike the CPU register shadows.
        PgxpCpu.Lwc2(0, c.SP + 80u, firstVxy0);
        // 8003D3E0: lwc2 $1, 0x54($sp)                     $1 = [$sp + 0x54]
        uint firstVz0 = mem.ReadU32(c.SP + 84u);
        Gte.Write(1, firstVz0);
        PgxpCpu.Lwc2(1, c.SP + 84u, firstVz0);
        // 8003D3E4: mvmva
        Gte.MvmvaOp(12, false, 0, 0, 3);
        // 8003D3E8: mfc2 $t8, $ir1                         $t8 = $ir1
        c.T8 = Gte.Read(9);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 9, c.T8);
        // 8003D3EC: mfc2 $t9, $ir2                         $t9 = $ir2
        c.T9 = Gte.Read(10);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 10, c.T9);
        // 8003D3F0: mfc2 $a0, $ir3                         $a0 = $ir3
        c.A0 = Gte.Read(11);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 11, c.A0);
        // 8003D3F4: andi $t8, $t8, 0xFFFF                  $t8 = $t8 & 0xFFFF
        { uint a = c.T8; c.T8 = c.T8 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 65535, c.T8, a); }
        // 8003D3F8: sll $t9, $t9, 16                       $t9 = $t9 << 16
        { uint a = c.T9; c.T9 = (uint)((long)c.T9 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, a); }
        // 8003D3FC: or $t8, $t8, $t9                       $t8 = $t8 | $t9
        { uint a = c.T8; uint b = c.T9; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b); }
        // 8003D400: ctc2 $t8, $8                           $8 = $t8
        Gte.WriteControl(8, c.T8);
        // 8003D404: ctc2 $a0, $9                           $9 = $a0
        Gte.WriteControl(9, c.A0);
        // 8003D408: lwc2 $0, 0x58($sp)                     $0 = [$sp + 0x58]
        uint secondVxy0 = mem.ReadU32(c.SP + 88u);
        Gte.Write(0, secondVxy0);
        PgxpCpu.Lwc2(0, c.SP + 88u, secondVxy0);
        // 8003D40C: lwc2 $1, 0x5C($sp)                     $1 = [$sp + 0x5C]
        uint secondVz0 = mem.ReadU32(c.SP + 92u);
        Gte.Write(1, secondVz0);
        PgxpCpu.Lwc2(1, c.SP + 92u, secondVz0);
        // 8003D410: mvmva
        Gte.MvmvaOp(12, false, 0, 0, 3);
        // 8003D414: mfc2 $t8, $ir1                         $t8 = $ir1
        c.T8 = Gte.Read(9);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 9, c.T8);
        // 8003D418: mfc2 $t9, $ir2                         $t9 = $ir2
        c.T9 = Gte.Read(10);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 10, c.T9);
        // 8003D41C: mfc2 $a0, $ir3                         $a0 = $ir3
        c.A0 = Gte.Read(11);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 11, c.A0);
        // 8003D420: andi $t8, $t8, 0xFFFF                  $t8 = $t8 & 0xFFFF
        { uint a = c.T8; c.T8 = c.T8 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 65535, c.T8, a); }
        // 8003D424: sll $t9, $t9, 16                       $t9 = $t9 << 16
        { uint a = c.T9; c.T9 = (uint)((long)c.T9 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, a); }
        // 8003D428: or $t8, $t8, $t9                       $t8 = $t8 | $t9
        { uint a = c.T8; uint b = c.T9; c.T8 = a | b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a, b); }
        // 8003D42C: ctc2 $t8, $11                          $11 = $t8
        Gte.WriteControl(11, c.T8);
        // 8003D430: lw $t8, 0x14($sp)                      $t8 = [$sp + 0x14]
        c.T8 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 20u, c.T8);
        // 8003D434: ctc2 $a0, $12                          $12 = $a0
        Gte.WriteControl(12, c.A0);
        // 8003D438: lw $t0, 0x0($t8)                       $t0 = [$t8]
        c.T0 = mem.ReadU32(c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T8, c.T0);
        // 8003D43C: lw $t1, 0x4($t8)                       $t1 = [$t8 + 0x4]
        c.T1 = mem.ReadU32(c.T8 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T8 + 4u, c.T1);
        // 8003D440: lw $t2, 0x8($t8)                       $t2 = [$t8 + 0x8]
        c.T2 = mem.ReadU32(c.T8 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T8 + 8u, c.T2);
        // 8003D444: lw $t3, 0xC($t8)                       $t3 = [$t8 + 0xC]
        c.T3 = mem.ReadU32(c.T8 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T8 + 12u, c.T3);
        // 8003D448: lw $t4, 0x10($t8)                      $t4 = [$t8 + 0x10]
        c.T4 = mem.ReadU32(c.T8 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 16u, c.T4);
        // 8003D44C: jal 0x80041FBC                         $ra = 0x8003D460
        c.RA = 2147734624u; // 0x8003D460
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FBC(c, m);
        // 8003D450: jal 0x80041FD8                         $ra = 0x8003D468
        c.RA = 2147734632u; // 0x8003D468
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FD8(c, m);
        // 8003D454: lw $ra, 0x64($v1)                      $ra = [$v1 + 0x64]
        c.RA = mem.ReadU32(c.V1 + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100u, c.RA);
        // 8003D458: j 0x8003E68C
        func_8003E68C(c, m);
    }
}
