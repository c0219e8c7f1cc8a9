/*
 * Three routines that read and write fixed words in the 0x80040000 page of emulated memory.
 * func_80031180 copies a six-word record, found through the pointer at 0x80043110, into the block
 * at 0x80043098, replacing the record's first word by its difference from the word at 0x8004310C
 * wrapped to 12 bits. func_800311EC fills a three-word vector at the address passed in A0. It uses
 * the scale at 0x800430B8, the results of func_800162AC and func_80016254 on the words at
 * 0x800430B0 and 0x800430B4, and products scaled down by 4096. func_800312E0 derives three
 * halfwords at 0x80043084 to 0x80043088 from the words at 0x800430BC to 0x800430CC, two of them
 * wrapped to 12 bits. Each step works on CpuContext registers and PSMemory as its instruction
 * comment states, and mirrors the operation to PgxpCpu when Pgxp.CpuTracking is set.
 */
#nullable disable
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Takes no register arguments: both the record pointer and the subtrahend come from fixed
        /// words. On exit, A0 holds the record pointer, V1 the subtrahend and V0 the last copied
        /// word; only word 0 of the record is altered on the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031180(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException before anything is read.
            PSMemory mem = (PSMemory)m;
            // lui $a0, 0x8004
            c.A0 = 2147942400;
            // When tracking is on, each operation is also reported to PgxpCpu with the MIPS
            // register numbers of its destination and sources (4 is A0, 3 is V1, 2 is V0, 1 is
            // At), so tracking follows the same data path as the values.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4,c.A0);
            }
            // lw $a0, 0x3110($a0)
            c.A0 = mem.ReadU32(c.A0 + 12560);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.A0 + 12560,c.A0);
            }
            // lui $v1, 0x8004
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // lw $v1, 0x310C($v1)
            c.V1 = mem.ReadU32(c.V1 + 12556);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,c.V1 + 12556,c.V1);
            }
            // lw $v0, 0x0($a0)
            c.V0 = mem.ReadU32(c.A0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.A0,c.V0);
            }
            // subu $v0, $v0, $v1
            c.V0 = (uint)(c.V0 - c.V1);
            if (Pgxp.CpuTracking) {
                // V0 was already overwritten, so adding V1 back recovers the value it held before
                // the subtraction, which PgxpCpu.Sub takes as its source operand.
                PgxpCpu.Sub(2,2,3,c.V0,c.V0 + c.V1,c.V1);
            }
            // andi $v0, $v0, 0xFFF
            uint v0Before = c.V0;
            // Example: record word 100 and subtrahend 300 give 0xFFFFFF38, which masks to 3896,
            // that is 4096 - 200; a result of 4096 or more also wraps, so the stored word is
            // always in 0..4095.
            c.V0 = (uint)(c.V0 & 4095);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2,2,(ushort)4095,c.V0,v0Before);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sw $v0, 0x3098($at)
            mem.WriteU32(c.At + 12440, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.At + 12440,c.V0);
            }
            // lw $v0, 0x4($a0)
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.A0 + 4,c.V0);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sw $v0, 0x309C($at)
            mem.WriteU32(c.At + 12444, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.At + 12444,c.V0);
            }
            // lw $v0, 0x8($a0)
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.A0 + 8,c.V0);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sw $v0, 0x30A0($at)
            mem.WriteU32(c.At + 12448, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.At + 12448,c.V0);
            }
            // lw $v0, 0xC($a0)
            c.V0 = mem.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.A0 + 12,c.V0);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sw $v0, 0x30A4($at)
            mem.WriteU32(c.At + 12452, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.At + 12452,c.V0);
            }
            // lw $v0, 0x10($a0)
            c.V0 = mem.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.A0 + 16,c.V0);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sw $v0, 0x30A8($at)
            mem.WriteU32(c.At + 12456, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.At + 12456,c.V0);
            }
            // lw $v0, 0x14($a0)
            c.V0 = mem.ReadU32(c.A0 + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.A0 + 20,c.V0);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sw $v0, 0x30AC($at)
            mem.WriteU32(c.At + 12460, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.At + 12460,c.V0);
            }
        }

        /// <summary>
        /// Writes a three-word vector to the address in A0, which must have 12 writable bytes. With
        /// s the word at 0x800430B8, a the word at 0x800430B4, b the word at 0x800430B0, and P and
        /// Q standing for func_800162AC and func_80016254, it stores
        /// ((s*P(a))&gt;&gt;12)*P(b)&gt;&gt;12, then (-((s*P(a))&gt;&gt;12))*Q(b)&gt;&gt;12, then
        /// (s*Q(a))&gt;&gt;12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800311EC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // addiu $sp, $sp, -0x20
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29,29,(short)-32,c.SP,c.SP + 32);
            }
            // sw $s2, 0x18($sp)
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18,c.SP + 24,c.S2);
            }
            // move $s2, $a0
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18,4,c.S2);
            }
            // sw $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17,c.SP + 20,c.S1);
            }
            // lui $s1, 0x8004
            c.S1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17,c.S1);
            }
            // addiu $s1, $s1, 0x30B4
            c.S1 = c.S1 + 12468;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17,17,(short)12468,c.S1,c.S1 - 12468);
            }
            // sw $ra, 0x1C($sp)
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31,c.SP + 28,c.RA);
            }
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16,c.SP + 16,c.S0);
            }
            // lw $a0, 0x0($s1)
            c.A0 = mem.ReadU32(c.S1 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.S1,c.A0);
            }
            // jal func_800162AC
            c.RA = 0x80031218;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            // The argument in A0 is the word at 0x800430B4; the result arrives in V0 and is moved
            // to S0 because the next call overwrites V0.
            func_800162AC(c, m);
            // lui $a0, 0x8004
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4,c.A0);
            }
            // lw $a0, 0x30B0($a0)
            c.A0 = mem.ReadU32(c.A0 + 12464);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.A0 + 12464,c.A0);
            }
            // move $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16,2,c.S0);
            }
            // jal func_800162AC
            c.RA = 0x80031228;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            // Second call of the same function, now on the word at 0x800430B0; its result stays in
            // V0 for the second multiply.
            func_800162AC(c, m);
            // lui $v1, 0x8004
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // lw $v1, 0x30B8($v1)
            c.V1 = mem.ReadU32(c.V1 + 12472);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,c.V1 + 12472,c.V1);
            }
            // mult $v1, $s0
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S0) >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3,16,c.HI,c.LO,c.V1,c.S0,true);
            }
            // mflo $a1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5,c.A1,c.LO);
            }
            // sra $v1, $a1, 12
            c.V1 = (uint)((int)c.A1 >> 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3,5,12,c.V1,c.A1);
            }
            // mult $v1, $v0
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3,2,c.HI,c.LO,c.V1,c.V0,true);
            }
            // mflo $a1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5,c.A1,c.LO);
            }
            // sra $v0, $a1, 12
            c.V0 = (uint)((int)c.A1 >> 12);
            // Second scaling: continuing the example, 2048 times P(b) = 4096 gives 8388608 >> 12 =
            // 2048, which is stored as output word 0.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2,5,12,c.V0,c.A1);
            }
            // sw $v0, 0x0($s2)
            mem.WriteU32(c.S2 + 0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S2 + 0,c.V0);
            }
            // lw $a0, 0x0($s1)
            c.A0 = mem.ReadU32(c.S1 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.S1,c.A0);
            }
            // jal func_800162AC
            c.RA = 0x80031260;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            // P(a) is computed again and saved in S0; output word 1 pairs it with Q(b) instead of
            // P(b).
            func_800162AC(c, m);
            // lui $a0, 0x8004
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4,c.A0);
            }
            // lw $a0, 0x30B0($a0)
            c.A0 = mem.ReadU32(c.A0 + 12464);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.A0 + 12464,c.A0);
            }
            // move $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16,2,c.S0);
            }
            // jal func_80016254
            c.RA = 0x80031270;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            // func_80016254 on the word at 0x800430B0 supplies the second factor of output word 1
            // in V0.
            func_80016254(c, m);
            // lui $v1, 0x8004
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // lw $v1, 0x30B8($v1)
            c.V1 = mem.ReadU32(c.V1 + 12472);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,c.V1 + 12472,c.V1);
            }
            // mult $v1, $s0
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S0) >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3,16,c.HI,c.LO,c.V1,c.S0,true);
            }
            // mflo $a1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5,c.A1,c.LO);
            }
            // sra $v1, $a1, 12
            c.V1 = (uint)((int)c.A1 >> 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3,5,12,c.V1,c.A1);
            }
            // subu $v1, $zero, $v1
            c.V1 = (uint)(0 - c.V1);
            if (Pgxp.CpuTracking) {
                // Negating the new V1 again recovers its value before negation, which PgxpCpu.Sub
                // takes as the subtrahend.
                PgxpCpu.Sub(3,0,3,c.V1,0,0 - c.V1);
            }
            // mult $v1, $v0
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3,2,c.HI,c.LO,c.V1,c.V0,true);
            }
            // mflo $a1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5,c.A1,c.LO);
            }
            // sra $v0, $a1, 12
            c.V0 = (uint)((int)c.A1 >> 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2,5,12,c.V0,c.A1);
            }
            // sw $v0, 0x4($s2)
            mem.WriteU32(c.S2 + 4, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S2 + 4,c.V0);
            }
            // lw $a0, 0x0($s1)
            c.A0 = mem.ReadU32(c.S1 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.S1,c.A0);
            }
            // jal func_80016254
            c.RA = 0x800312A8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            // Output word 2 uses func_80016254 on the word at 0x800430B4 and only one scaling, so
            // it is s*Q(a) divided by 4096 with no second factor.
            func_80016254(c, m);
            // lui $v1, 0x8004
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // lw $v1, 0x30B8($v1)
            c.V1 = mem.ReadU32(c.V1 + 12472);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,c.V1 + 12472,c.V1);
            }
            // mult $v1, $v0
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3,2,c.HI,c.LO,c.V1,c.V0,true);
            }
            // mflo $a1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5,c.A1,c.LO);
            }
            // sra $v0, $a1, 12
            c.V0 = (uint)((int)c.A1 >> 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2,5,12,c.V0,c.A1);
            }
            // sw $v0, 0x8($s2)
            mem.WriteU32(c.S2 + 8, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S2 + 8,c.V0);
            }
            // lw $ra, 0x1C($sp)
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31,c.SP + 28,c.RA);
            }
            // lw $s2, 0x18($sp)
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18,c.SP + 24,c.S2);
            }
            // lw $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17,c.SP + 20,c.S1);
            }
            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16,c.SP + 16,c.S0);
            }
            // jr $ra
            // addiu $sp, $sp, 0x20
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29,29,(short)32,c.SP,c.SP - 32);
            }
        }

        /// <summary>
        /// Stores three halfwords at 0x80043084, 0x80043086 and 0x80043088 computed from five words
        /// at 0x800430BC to 0x800430CC. It uses no stack and calls nothing, and leaves V0, V1, A0
        /// and At holding the last values it computed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800312E0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // lui $v0, 0x8004
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            // lw $v0, 0x30CC($v0)
            c.V0 = mem.ReadU32(c.V0 + 12492);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.V0 + 12492,c.V0);
            }
            // lui $v1, 0x8004
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // lw $v1, 0x30C0($v1)
            c.V1 = mem.ReadU32(c.V1 + 12480);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,c.V1 + 12480,c.V1);
            }
            // lui $a0, 0x8004
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4,c.A0);
            }
            // lw $a0, 0x30BC($a0)
            c.A0 = mem.ReadU32(c.A0 + 12476);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.A0 + 12476,c.A0);
            }
            // addu $v0, $v0, $v1
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) {
                // V0 - V1 recovers the value V0 held before the addition, which PgxpCpu.Add needs
                // as its source.
                PgxpCpu.Add(2,2,3,c.V0,c.V0 - c.V1,c.V1);
            }
            // lui $v1, 0x8004
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // lw $v1, 0x30C4($v1)
            c.V1 = mem.ReadU32(c.V1 + 12484);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,c.V1 + 12484,c.V1);
            }
            // andi $v0, $v0, 0xFFF
            uint v0Before = c.V0;
            // Example: 4000 + 200 = 4200 masks to 104, so the halfword at 0x80043086 is always in
            // 0..4095.
            c.V0 = (uint)(c.V0 & 4095);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2,2,(ushort)4095,c.V0,v0Before);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sh $v0, 0x3086($at)
            mem.WriteU16(c.At + 12422, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2,c.At + 12422,c.V0);
            }
            // li $v0, 0x800
            c.V0 = 2048;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2,c.V0);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sh $a0, 0x3084($at)
            mem.WriteU16(c.At + 12420, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4,c.At + 12420,c.A0);
            }
            // lui $a0, 0x8004
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4,c.A0);
            }
            // lw $a0, 0x30C8($a0)
            c.A0 = mem.ReadU32(c.A0 + 12488);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.A0 + 12488,c.A0);
            }
            // subu $v0, $v0, $v1
            c.V0 = (uint)(c.V0 - c.V1);
            // Together with the next subtraction this forms 2048 minus the words at 0x800430C4 and
            // 0x800430C8, each step wrapping modulo 2^32.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2,2,3,c.V0,c.V0 + c.V1,c.V1);
            }
            // subu $v0, $v0, $a0
            c.V0 = (uint)(c.V0 - c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2,2,4,c.V0,c.V0 + c.A0,c.A0);
            }
            // andi $v0, $v0, 0xFFF
            v0Before = c.V0;
            // Example: 2048 - 100 - 300 = 1648 stays 1648, while 2048 - 2000 - 100 = -52 wraps to
            // 0xFFFFFFCC and masks to 4044, that is 4096 - 52.
            c.V0 = (uint)(c.V0 & 4095);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2,2,(ushort)4095,c.V0,v0Before);
            }
            // lui $at, 0x8004
            c.At = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1,c.At);
            }
            // sh $v0, 0x3088($at)
            mem.WriteU16(c.At + 12424, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2,c.At + 12424,c.V0);
            }
        }
    }
}
