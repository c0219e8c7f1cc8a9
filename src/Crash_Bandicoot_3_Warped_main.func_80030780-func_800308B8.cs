using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    /// <summary>
    /// Each method is one routine and follows MIPS conventions. Arguments go in A0 to A3, then at
    /// SP+0x10 and above. S0 and RA are saved and restored by the callee. V0, V1, At and A0 to A3
    /// may be changed by any call. The Pgxp calls take standard MIPS register numbers: 1 At, 2 V0,
    /// 3 V1, 4 to 7 A0 to A3, 8 and 9 T0 and T1, 16 S0, 29 SP, 31 RA.
    /// </summary>
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030780(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is any IMemory other
            // than PSMemory; every non-empty routine here depends on that.
            var mem = (PSMemory)m;
            // lui $v0, 0x8007
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $zero, 0xa88($at)
            mem.WriteU32(c.At + 0xA88, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0xA88, 0u);
            // sw $zero, -0x6f64($v0)
            mem.WriteU32(c.V0 - 0x6F64, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x6F64, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030794(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003079C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint old;
            // lui $v1, 0xb
            c.V1 = 0x000B0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // ori $v1, $v1, 0xaec2
            old = c.V1;
            // The lui and ori together give V1 = 0x000BAEC2. That value is stored at 0x80060A30
            // below.
            c.V1 = c.V1 | 0xAEC2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0xAEC2, c.V1, old);
            // li $v0, 12345
            c.V0 = 12345u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v0, 0xa2c($at)
            mem.WriteU32(c.At + 0xA2C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xA2C, c.V0);
            // lui $v0, 0x8007
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $v0, $v0, -0x7168
            old = c.V0;
            // V0 = 0x80070000 - 0x7168 = 0x80068E98. That is the base of the block filled below,
            // and func_800307F4 uses the same base in S0.
            c.V0 = c.V0 - 0x7168u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x7168), c.V0, old);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v1, 0xa30($at)
            mem.WriteU32(c.At + 0xA30, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0xA30, c.V1);
            // li $v1, 256
            c.V1 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // sw $v1, 0x74($v0)
            mem.WriteU32(c.V0 + 0x74, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x74, c.V1);
            // li $v1, 31
            c.V1 = 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // sw $v1, 0x2e0($v0)
            mem.WriteU32(c.V0 + 0x2E0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x2E0, c.V1);
            // li $v1, -1
            c.V1 = 0xFFFFFFFFu;
            // V1 is not touched by the three zero stores that follow, so it still holds 0xFFFFFFFF
            // when it is stored at base+0x2A4.
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // sw $zero, 0x210($v0)
            mem.WriteU32(c.V0 + 0x210, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x210, 0u);
            // sw $zero, 0xf0($v0)
            mem.WriteU32(c.V0 + 0xF0, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0xF0, 0u);
            // sw $zero, 0xe0($v0)
            mem.WriteU32(c.V0 + 0xE0, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0xE0, 0u);
            // sw $v1, 0x2a4($v0)
            mem.WriteU32(c.V0 + 0x2A4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x2A4, c.V1);
            // sw $zero, 0x2a8($v0)
            mem.WriteU32(c.V0 + 0x2A8, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x2A8, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800307EC(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800307F4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint old;
            // addiu $sp, $sp, -0x18
            old = c.SP;
            // The 0x18-byte frame holds S0 at SP+0x10 and RA at SP+0x14. The restores at the end
            // must use the same offsets and must come after both calls.
            c.SP = c.SP - 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, old);
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 0x10, c.S0);
            // S0 is saved before it is reused, because the caller expects it to survive this call.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // lui $s0, 0x8007
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // addiu $s0, $s0, -0x7168
            old = c.S0;
            c.S0 = c.S0 - 0x7168u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-0x7168), c.S0, old);
            // lui $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0, 0xa88($v0)
            c.V0 = mem.ReadU32(c.V0 + 0xA88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA88, c.V0);
            // li $v1, 2
            c.V1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // sw $ra, 0x14($sp)
            mem.WriteU32(c.SP + 0x14, c.RA);
            // RA must be saved before the first emulated jal below, because setting c.RA for that
            // call overwrites it.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            // sw $v1, 0x204($s0)
            mem.WriteU32(c.S0 + 0x204, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x204, c.V1);
            // lw $a0, 0x4($v0)
            c.A0 = mem.ReadU32(c.V0 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x4, c.A0);
            // addiu $v0, $v0, 0xc9c
            old = c.V0;
            c.V0 = c.V0 + 0xC9Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xC9C, c.V0, old);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v0, 0xa60($at)
            mem.WriteU32(c.At + 0xA60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xA60, c.V0);
            // jal func_80032154
            c.RA = 0x80030830u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032154(c, m);
            // lui $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lui $v1, 0x8006
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lw $v1, 0xa88($v1)
            c.V1 = mem.ReadU32(c.V1 + 0xA88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xA88, c.V1);
            // lw $a0, 0x1a80($v0)
            c.A0 = mem.ReadU32(c.V0 + 0x1A80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x1A80, c.A0);
            // lw $v0, 0xc7c($v1)
            c.V0 = mem.ReadU32(c.V1 + 0xC7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0xC7C, c.V0);
            // lw $a1, 0xc($v1)
            c.A1 = mem.ReadU32(c.V1 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0xC, c.A1);
            // sw $v0, 0x10($a0)
            mem.WriteU32(c.A0 + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x10, c.V0);
            // lui $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0, 0xa90($v0)
            c.V0 = mem.ReadU32(c.V0 + 0xA90);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA90, c.V0);
            // move $a0, $v1
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            // lw $v0, 0x8($v0)
            c.V0 = mem.ReadU32(c.V0 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x8, c.V0);
            // addiu $a0, $a0, 0x10
            old = c.A0;
            c.A0 = c.A0 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x10, c.A0, old);
            // sw $a1, 0x19c($s0)
            mem.WriteU32(c.S0 + 0x19C, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 0x19C, c.A1);
            // lw $a2, 0xc80($v1)
            c.A2 = mem.ReadU32(c.V1 + 0xC80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0xC80, c.A2);
            // lw $a3, 0xc84($v1)
            c.A3 = mem.ReadU32(c.V1 + 0xC84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 0xC84, c.A3);
            // lw $t0, 0xc88($v1)
            c.T0 = mem.ReadU32(c.V1 + 0xC88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 0xC88, c.T0);
            // lw $t1, 0xc8c($v1)
            c.T1 = mem.ReadU32(c.V1 + 0xC8C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 0xC8C, c.T1);
            // sw $a2, 0x30($v0)
            mem.WriteU32(c.V0 + 0x30, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 0x30, c.A2);
            // sw $a3, 0x34($v0)
            mem.WriteU32(c.V0 + 0x34, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 0x34, c.A3);
            // sw $t0, 0x38($v0)
            mem.WriteU32(c.V0 + 0x38, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 0x38, c.T0);
            // sw $t1, 0x3c($v0)
            mem.WriteU32(c.V0 + 0x3C, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 0x3C, c.T1);
            // lw $a2, 0xc90($v1)
            c.A2 = mem.ReadU32(c.V1 + 0xC90);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0xC90, c.A2);
            // lw $a3, 0xc94($v1)
            c.A3 = mem.ReadU32(c.V1 + 0xC94);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 0xC94, c.A3);
            // sw $a2, 0x40($v0)
            mem.WriteU32(c.V0 + 0x40, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 0x40, c.A2);
            // sw $a3, 0x44($v0)
            mem.WriteU32(c.V0 + 0x44, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 0x44, c.A3);
            // li $v0, -1
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw $v0, 0x174($s0)
            mem.WriteU32(c.S0 + 0x174, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x174, c.V0);
            // jal func_80030388
            c.RA = 0x800308A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80030388(c, m);
            // jal func_8003079C
            c.RA = 0x800308A8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003079C(c, m);
            // lw $ra, 0x14($sp)
            c.RA = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            // addiu $sp, $sp, 0x18
            old = c.SP;
            c.SP = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, old);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800308B8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint old;
            // addiu $sp, $sp, -0x28
            old = c.SP;
            // The 0x28-byte frame holds the fifth and sixth arguments for func_8001A42C at SP+0x10
            // and SP+0x14. It holds a two-word local at SP+0x18 and SP+0x1C, S0 at SP+0x20 and RA
            // at SP+0x24.
            c.SP = c.SP - 0x28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x28), c.SP, old);
            // sw $s0, 0x20($sp)
            mem.WriteU32(c.SP + 0x20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
            // move $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // li $a1, 1
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // move $a2, $a1
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            // lui $v0, 0x8006
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sw $ra, 0x24($sp)
            mem.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            // sw $zero, 0x1054($v0)
            mem.WriteU32(c.V0 + 0x1054, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1054, 0u);
            // jal func_800142B4
            c.RA = 0x800308DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800142B4(c, m);
            // lui $v1, 0x6396
            c.V1 = 0x63960000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // ori $v1, $v1, 0x347f
            old = c.V1;
            c.V1 = c.V1 | 0x347Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x347F, c.V1, old);
            // lui $a0, 0x8007
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu $a0, $a0, -0x7158
            old = c.A0;
            // A0 = 0x80070000 - 0x7158 = 0x80068EA8, which is 0x10 past the block func_8003079C
            // fills. It is the first argument to func_8001A42C, with A1 = 4, A2 = 8 and A3 = 2.
            c.A0 = c.A0 - 0x7158u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-0x7158), c.A0, old);
            // li $a1, 4
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // li $a2, 8
            c.A2 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // sw $v1, 0x0($s0)
            mem.WriteU32(c.S0 + 0x0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
            // lw $v1, 0x10($v0)
            c.V1 = mem.ReadU32(c.V0 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x10, c.V1);
            // li $v0, 25600
            c.V0 = 25600u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw $v0, 0x1c($sp)
            mem.WriteU32(c.SP + 0x1C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
            // addiu $v0, $sp, 0x18
            old = c.SP;
            c.V0 = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)0x18, c.V0, old);
            // sw $0, 0x18($sp)
            mem.WriteU32(c.SP + 0x18, c.Zero);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0u);
            // sw $v0, 0x10($sp)
            mem.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            // li $v0, 1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw $v0, 0x14($sp)
            mem.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
            // lui $at, 0x8006
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v1, 0xa88($at)
            mem.WriteU32(c.At + 0xA88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0xA88, c.V1);
            // li $a3, 2
            c.A3 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // jal func_8001A42C
            c.RA = 0x80030928u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001A42C(c, m);
            // jal func_800307F4
            c.RA = 0x80030930u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call runs last, after func_8001A42C, and relies on 0x80060A88 having been set
            // above.
            func_800307F4(c, m);
            // lw $ra, 0x24($sp)
            c.RA = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            // lw $s0, 0x20($sp)
            c.S0 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
            // addiu $sp, $sp, 0x28
            old = c.SP;
            c.SP = c.SP + 0x28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x28, c.SP, old);
        }
    }
}
