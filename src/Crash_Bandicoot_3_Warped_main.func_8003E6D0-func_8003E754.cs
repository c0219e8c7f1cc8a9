using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Gte;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Function Scope: func_8003E6D0 @ 0x8003E6D0 - 0x8003E754
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E6D0(CpuContext c, IMemory m)
    {
        // The return address is saved in the block at v1, not on the stack, so this routine
        // depends on v1 being set up by the code that runs before it.
        PSMemory ram = (PSMemory)m;
        // [5168]: sw         $ra, 0x68($v1)
        ram.WriteU32(c.V1 + 0x68, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.V1 + 0x68, c.RA); }
        // [5169]: lw         $t9, 0x6C($gp)
        c.T9 = ram.ReadU32(c.GP + 0x6C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 0x6C, c.T9); }
        // [5170]: lw         $a0, 0x64($sp)
        c.A0 = ram.ReadU32(c.SP + 0x64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x64, c.A0); }
        // [5171]: lw         $a1, 0x68($sp)
        c.A1 = ram.ReadU32(c.SP + 0x68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 0x68, c.A1); }
        // [5172]: or         $t9, $t9, $a0
        uint var_t9 = c.T9;
        uint var_a0 = c.A0;
        // When the gp word and both stack words are all zero, control passes to func_8003D6E4 and
        // none of the stores to the v1 block below take place.
        c.T9 = var_t9 | var_a0;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 4, c.T9, var_t9, var_a0); }
        // [5173]: or         $t9, $t9, $a1
        uint var_t9_2 = c.T9;
        uint var_a1 = c.A1;
        c.T9 = var_t9_2 | var_a1;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 5, c.T9, var_t9_2, var_a1); }
        // [5174]: beqzl      $t9, .L8003E74C
        if (c.T9 == 0)
        {
        // [5175]: nop
        
        // [5176]: lui        $t8, 0x8008
        c.T8 = 2147745792U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        // [5177]: jal        func_8003D6E4
        // 0x8003D6E4
        func_8003D6E4(c, m);
        return;
        }
        // [5178]: lui        $t8, 0x8008
        c.T8 = 2147745792U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        // [5179]: addiu      $t8, $t8, 0x988
        uint var_t8 = c.T8;
        // 0x80080000 plus 0x988 gives 0x80080988, stored at v1+0x134. The same base plus 0x840
        // gives 0x80080840, stored at v1+0x130.
        c.T8 = c.T8 + 2440;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2440, c.T8, var_t8); }
        // [5180]: sw         $t8, 0x134($v1)
        ram.WriteU32(c.V1 + 0x134, c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 0x134, c.T8); }
        // [5181]: lui        $t8, 0x8008
        c.T8 = 2147745792U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        // [5182]: addiu      $t8, $t8, 0x840
        uint var_t8_2 = c.T8;
        c.T8 = c.T8 + 2112;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2112, c.T8, var_t8_2); }
        // [5183]: sw         $t8, 0x130($v1)
        ram.WriteU32(c.V1 + 0x130, c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 0x130, c.T8); }
        // [5184]: lw         $t8, 0x28($sp)
        c.T8 = ram.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 0x28, c.T8); }
        // [5185]: lui        $ra, 0x8004
        c.RA = 2147739404U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // [5186]: jal        func_8003F6AC
        // 0x8003F6AC
        func_8003F6AC(c, m);
        // [5187]: lw         $a0, 0x64($gp)
        c.A0 = ram.ReadU32(c.GP + 0x64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 0x64, c.A0); }
        // [5188]: lui        $ra, 0x8004
        c.RA = 2147739412U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // [5189]: jal        func_8003F79C
        // 0x8003F79C
        func_8003F79C(c, m);
        // [5191]: bltzl      $t9, .L8003E77C
        if ((int)c.T9 < 0)
        {
        // [5192]: sw         $a0, 0x124($v1)
        ram.WriteU32(c.V1 + 0x124, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 0x124, c.A0); }
        // [5193]: jal        func_8003FC5C
        // 0x8003FC5C
        func_8003FC5C(c, m);
        return;
        }
        // [5194]: sw         $a0, 0x124($v1)
        ram.WriteU32(c.V1 + 0x124, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 0x124, c.A0); }
        // [5195]: lw         $t9, 0xA8($gp)
        c.T9 = ram.ReadU32(c.GP + 0xA8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 0xA8, c.T9); }
        // [5196]: lui        $ra, 0x8004
        c.RA = 2147739428U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // [5197]: jal        func_8003F770
        // 0x8003F770
        func_8003F770(c, m);
        // [5198]: lw         $s3, 0x2C($sp)
        c.S3 = ram.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x2C, c.S3); }
        // [5199]: jal        0x800428C8
        // 0x800428C8
        c.RA = 2147739436U;
    // The target comes from t8 at run time, so it is resolved through the dispatcher and not by a
    // direct call. t8 was last loaded from sp+0x28, unless a called routine has changed it since.
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T8);
        // [5200]: bnez       $t8, .L8003EA88
        if (c.T8 != 0)
        {
        // [5201]: nop
        
        // [5202]: jal        func_8003CE60
        // 0x8003CE60
        func_8003CE60(c, m);
        return;
        }
        // [5203]: lui        $ra, 0x8004
        c.RA = 2147739452U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // [5204]: jal        func_8003F7B4
        // 0x8003F7B4
        func_8003F7B4(c, m);
        // [5205]: nop
        
        // [5206]: lui        $ra, 0x8004
        c.RA = 2147739460U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // [5207]: jal        func_8003F72C
        // 0x8003F72C
        func_8003F72C(c, m);
        // [5208]: nop
        
        // [5209]: lui        $s7, 0x8000
        c.S7 = 2147680256U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
        // [5210]: lui        $ra, 0x8004
        c.RA = 2147739468U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // [5211]: jal        func_8003F5D8
        // [5212]: ori        $s7, $s7, 0xF0FC
        uint var_s7 = c.S7;
        // The upper half was set before the call, and the OR in its delay slot completes s7 as
        // 0x8003F0FC before func_8003F5D8 starts.
        c.S7 = c.S7 | 61692;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)61692, c.S7, var_s7); }
        // 0x8003F5D8
        func_8003F5D8(c, m);
        // [5213]: jal        func_8003DC88
        // 0x8003DC88
        func_8003DC88(c, m);
        return;
    }

    /// <summary>
    /// Function Scope: func_8003E754 @ 0x8003E754 - 0x8003E960
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E754(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // [5231]: addiu      $sp, $sp, -0x14
        uint var_sp = c.SP;
        c.SP = c.SP - 0x14;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-20, c.SP, var_sp); }
        // [5232]: sw         $s0, 0x0($sp)
        ram.WriteU32(c.SP + 0x0, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x0, c.S0); }
        // [5233]: sw         $s1, 0x4($sp)
        ram.WriteU32(c.SP + 0x4, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x4, c.S1); }
        // [5234]: sw         $s2, 0x8($sp)
        ram.WriteU32(c.SP + 0x8, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x8, c.S2); }
        // [5235]: sw         $s3, 0xC($sp)
        ram.WriteU32(c.SP + 0xC, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0xC, c.S3); }
        // [5236]: sw         $ra, 0x10($sp)
        ram.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x10, c.RA); }
        // [5237]: move       $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // [5238]: move       $s1, $a1
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        // [5239]: move       $s2, $a2
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        // [5240]: move       $s3, $a3
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        // [5241]: lw         $t5, 0x0($s1)
        c.T5 = ram.ReadU32(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S1, c.T5); }
        // [5242]: lw         $a0, 0x8($s1)
        c.A0 = ram.ReadU32(c.S1 + 0x8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 0x8, c.A0); }
        // [5243]: move       $t3, $zero
        c.T3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
        // [5244]: jal        func_800422A0
        // 0x800422A0
        c.RA = 2147739532U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800422A0(c, m);
        // [5245]: nop
        
        // [5246]: li         $t4, 0x1000
        c.T4 = 4096U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
        // [5247]: sll        $t8, $a1, 16
        uint var_a1_2 = c.A1;
        // The result in a1 goes into the high half of t0 and v0 into the low half. Negating a1
        // into t1's high half gives the paired rows the opposite sign in that slot, as a rotation
        // matrix needs.
        c.T8 = c.A1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 5, 16, c.T8, var_a1_2); }
        // [5248]: or         $t0, $t8, $v0
        uint var_t8_1 = c.T8;
        uint var_v0 = c.V0;
        c.T0 = var_t8_1 | var_v0;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 24, 2, c.T0, var_t8_1, var_v0); }
        // [5249]: subu       $t8, $zero, $a1
        uint var_zero = 0;
        uint var_a1 = c.A1;
        c.T8 = var_zero - var_a1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, var_zero, var_a1); }
        // [5250]: sll        $t1, $t8, 16
        uint var_t8_3 = c.T8;
        c.T1 = c.T8 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 24, 16, c.T1, var_t8_3); }
        // [5251]: move       $t2, $v0
        c.T2 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
        // [5252]: jal        func_80041FBC
        // 0x80041FBC
        c.RA = 2147739560U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80041FBC(c, m);
        // [5253]: nop
        
        // [5254]: beqzl      $t5, .L8003E920
        if (c.T5 == 0)
        {
        // [5255]: nop
        
        // [5256]: move       $a0, $t5
        c.A0 = c.T5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
        }
        else
        {
        // [5257]: move       $a0, $t5
        c.A0 = c.T5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
        // [5258]: li         $t0, 0x1000
        c.T0 = 4096U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        // [5259]: jal        func_800422A0
        // 0x800422A0
        c.RA = 2147739576U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800422A0(c, m);
        // [5260]: move       $t1, $zero
        c.T1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        // [5261]: subu       $t8, $zero, $a1
        uint var_zero_2 = 0;
        uint var_a1_3 = c.A1;
        c.T8 = var_zero_2 - var_a1_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, var_zero_2, var_a1_3); }
        // [5262]: sll        $t8, $t8, 16
        uint var_t8_4 = c.T8;
        c.T8 = c.T8 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, var_t8_4); }
        // [5263]: or         $t2, $t8, $v0
        uint var_t8_5 = c.T8;
        uint var_v0_2 = c.V0;
        c.T2 = var_t8_5 | var_v0_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 24, 2, c.T2, var_t8_5, var_v0_2); }
        // [5264]: sll        $t3, $a1, 16
        uint var_a1_4 = c.A1;
        c.T3 = c.A1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 5, 16, c.T3, var_a1_4); }
        // [5265]: move       $t4, $v0
        c.T4 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
        // [5266]: jal        func_80041F18
        // 0x80041F18
        c.RA = 2147739604U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80041F18(c, m);
        // [5267]: nop
        
        }
        // [5268]: lw         $t0, 0x0($s2)
        c.T0 = ram.ReadU32(c.S2 + 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S2 + 0x0, c.T0); }
        // [5269]: lw         $t2, 0x4($s2)
        c.T2 = ram.ReadU32(c.S2 + 0x4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S2 + 0x4, c.T2); }
        // [5270]: lw         $t4, 0x8($s2)
        c.T4 = ram.ReadU32(c.S2 + 0x8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S2 + 0x8, c.T4); }
        // [5271]: beqzl      $s3, .L8003E880
        if (c.S3 == 0)
        {
        // [5272]: move       $t1, $zero
        c.T1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        }
        else
        {
        // [5273]: move       $t1, $zero
        c.T1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        // [5274]: lw         $t9, 0x0($s3)
        c.T9 = ram.ReadU32(c.S3 + 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.S3 + 0x0, c.T9); }
        // [5275]: mult       $t9, $t0
        uint var_t9 = c.T9;
        uint var_t0 = c.T0;
        // Both operands are widened as unsigned, so only the low 32 bits in LO match a signed
        // multiply; HI holds the unsigned high word and is not read before the next multiply
        // overwrites it.
        ulong mult_result = (ulong)var_t9 * (ulong)var_t0;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(25, 8, c.HI, c.LO, var_t9, var_t0, false); }
        // [5276]: lw         $t9, 0x4($s3)
        c.T9 = ram.ReadU32(c.S3 + 0x4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.S3 + 0x4, c.T9); }
        // [5277]: mflo       $t0
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
        // [5278]: sra        $t0, $t0, 12
        uint var_t0_2 = c.T0;
        // Arithmetic shift keeps the sign of a negative product while dividing by 4096, the 1.0 of
        // the 4.12 fixed-point format. For example, a scale of 0x800 (0.5) times an element of
        // 0x1000 gives 0x800000, and shifting by 12 leaves 0x800.
        c.T0 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 12, c.T0, var_t0_2); }
        // [5279]: mult       $t9, $t2
        uint var_t9_2 = c.T9;
        uint var_t2 = c.T2;
        ulong mult_result_2 = (ulong)var_t9_2 * (ulong)var_t2;
        c.LO = (uint)mult_result_2;
        c.HI = (uint)(mult_result_2 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(25, 10, c.HI, c.LO, var_t9_2, var_t2, false); }
        // [5280]: lw         $t9, 0x8($s3)
        c.T9 = ram.ReadU32(c.S3 + 0x8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.S3 + 0x8, c.T9); }
        // [5281]: mflo       $t2
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
        // [5282]: sra        $t2, $t2, 12
        uint var_t2_2 = c.T2;
        c.T2 = (uint)((int)c.T2 >> 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(10, 10, 12, c.T2, var_t2_2); }
        // [5283]: mult       $t9, $t4
        uint var_t9_3 = c.T9;
        uint var_t4 = c.T4;
        ulong mult_result_3 = (ulong)var_t9_3 * (ulong)var_t4;
        c.LO = (uint)mult_result_3;
        c.HI = (uint)(mult_result_3 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(25, 12, c.HI, c.LO, var_t9_3, var_t4, false); }
        // [5284]: mflo       $t4
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
        // [5285]: sra        $t4, $t4, 12
        uint var_t4_2 = c.T4;
        c.T4 = (uint)((int)c.T4 >> 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(12, 12, 12, c.T4, var_t4_2); }
        }
        // [5286]: sw         $t0, 0x14($s0)
        ram.WriteU32(c.S0 + 0x14, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S0 + 0x14, c.T0); }
        // [5287]: sw         $t2, 0x18($s0)
        ram.WriteU32(c.S0 + 0x18, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.S0 + 0x18, c.T2); }
        // [5288]: sw         $t4, 0x1C($s0)
        ram.WriteU32(c.S0 + 0x1C, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.S0 + 0x1C, c.T4); }
        // [5289]: andi       $t0, $t0, 0xFFFF
        uint var_t0_3 = c.T0;
        // Masking to 16 bits before the OR lets a negative scaled value such as 0xFFFFF000
        // contribute only 0xF000, so its sign bits do not spread into the combined test.
        c.T0 = c.T0 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 8, (ushort)65535, c.T0, var_t0_3); }
        // [5290]: andi       $t2, $t2, 0xFFFF
        uint var_t2_3 = c.T2;
        c.T2 = c.T2 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(10, 10, (ushort)65535, c.T2, var_t2_3); }
        // [5291]: or         $t8, $t0, $t2
        uint var_t0_4 = c.T0;
        uint var_t2_4 = c.T2;
        c.T8 = var_t0_4 | var_t2_4;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 8, 10, c.T8, var_t0_4, var_t2_4); }
        // [5292]: or         $t8, $t8, $t4
        uint var_t8_6 = c.T8;
        uint var_t4_3 = c.T4;
        c.T8 = var_t8_6 | var_t4_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 12, c.T8, var_t8_6, var_t4_3); }
        // [5293]: li         $t9, 0x1000
        c.T9 = 4096U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(25, c.T9); }
        // [5294]: beq        $t8, $t9, .L8003E8E8
        if (c.T8 == c.T9)
        {
        // [5295]: nop
        
        // [5296]: move       $t3, $zero
        c.T3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
        }
        else
        {
        // [5297]: move       $t3, $zero
        c.T3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
        // [5298]: jal        func_80041F18
        // 0x80041F18
        c.RA = 2147739732U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Called with t0..t4 set to the scaled values and t1 and t3 cleared, so the matrix loaded
        // through it is diagonal, with the scale components on the diagonal.
        func_80041F18(c, m);
        // [5299]: nop
        
        // [5300]: sw         $t0, 0x0($s0)
        ram.WriteU32(c.S0 + 0x0, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S0 + 0x0, c.T0); }
        // [5301]: sw         $t1, 0x4($s0)
        ram.WriteU32(c.S0 + 0x4, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.S0 + 0x4, c.T1); }
        // [5302]: sw         $t2, 0x8($s0)
        ram.WriteU32(c.S0 + 0x8, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.S0 + 0x8, c.T2); }
        // [5303]: sw         $t3, 0xC($s0)
        ram.WriteU32(c.S0 + 0xC, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.S0 + 0xC, c.T3); }
        // [5304]: sw         $t4, 0x10($s0)
        ram.WriteU32(c.S0 + 0x10, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.S0 + 0x10, c.T4); }
        // [5305]: lw         $ra, 0x10($sp)
        c.RA = ram.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x10, c.RA); }
        // [5306]: lw         $s0, 0x0($sp)
        c.S0 = ram.ReadU32(c.SP + 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x0, c.S0); }
        // [5307]: lw         $s1, 0x4($sp)
        c.S1 = ram.ReadU32(c.SP + 0x4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x4, c.S1); }
        // [5308]: lw         $s2, 0x8($sp)
        c.S2 = ram.ReadU32(c.SP + 0x8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x8, c.S2); }
        // [5309]: lw         $s3, 0xC($sp)
        c.S3 = ram.ReadU32(c.SP + 0xC);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0xC, c.S3); }
        // [5310]: addiu      $sp, $sp, 0x14
        uint var_sp_2 = c.SP;
        c.SP = c.SP + 0x14;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)20, c.SP, var_sp_2); }
        // [5311]: jr         $ra
        return;
        // [5312]: nop
        
        }
        // [5313]: mfc2       $t0, $0
        c.T0 = RecompOne.Runtime.Gte.ReadControl(0);
        // A value read from the geometry unit has no tracked CPU origin, so its precision tracking
        // is dropped rather than carried over.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        // [5314]: mfc2       $t1, $1
        c.T1 = RecompOne.Runtime.Gte.ReadControl(1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        // [5315]: mfc2       $t2, $2
        c.T2 = RecompOne.Runtime.Gte.ReadControl(2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        // [5316]: mfc2       $t3, $3
        c.T3 = RecompOne.Runtime.Gte.ReadControl(3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        // [5317]: mfc2       $t4, $4
        c.T4 = RecompOne.Runtime.Gte.ReadControl(4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
        // [5318]: sw         $t0, 0x0($s0)
        ram.WriteU32(c.S0 + 0x0, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S0 + 0x0, c.T0); }
        // [5319]: sw         $t1, 0x4($s0)
        ram.WriteU32(c.S0 + 0x4, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.S0 + 0x4, c.T1); }
        // [5320]: sw         $t2, 0x8($s0)
        ram.WriteU32(c.S0 + 0x8, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.S0 + 0x8, c.T2); }
        // [5321]: sw         $t3, 0xC($s0)
        ram.WriteU32(c.S0 + 0xC, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.S0 + 0xC, c.T3); }
        // [5322]: sw         $t4, 0x10($s0)
        ram.WriteU32(c.S0 + 0x10, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.S0 + 0x10, c.T4); }
        // [5323]: lw         $ra, 0x10($sp)
        c.RA = ram.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x10, c.RA); }
        // [5324]: lw         $s0, 0x0($sp)
        c.S0 = ram.ReadU32(c.SP + 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x0, c.S0); }
        // [5325]: lw         $s1, 0x4($sp)
        c.S1 = ram.ReadU32(c.SP + 0x4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x4, c.S1); }
        // [5326]: lw         $s2, 0x8($sp)
        c.S2 = ram.ReadU32(c.SP + 0x8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x8, c.S2); }
        // [5327]: lw         $s3, 0xC($sp)
        c.S3 = ram.ReadU32(c.SP + 0xC);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0xC, c.S3); }
        // [5328]: addiu      $sp, $sp, 0x14
        uint var_sp_3 = c.SP;
        c.SP = c.SP + 0x14;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)20, c.SP, var_sp_3); }
        // [5329]: jr         $ra
        return;
    }

}
