/*
 * Advances an eight-slot ring of 64-byte entries kept at A0+0x140, where each entry is four
 * 16-byte records of a value pair followed by an increment pair. The ring offset at A0+0x138 moves
 * one slot forward. The new slot is filled from two signed 16-bit results of func_800422A0 and
 * fields of the object referenced at A0+0x348, then func_8005D898 is called with that slot and
 * several GTE registers set. A signed test then either rescales the new increments or replaces
 * them with halved copies of the previous slot's. Finally every slot, newest first, adds its
 * increments to its values.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D968(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory; the uncast m is what the
        // called functions and the interrupt poll receive.
        var mem = (PSMemory)m;
        // 0x8005D968: addiu $sp, $sp, -0x40
        {
            // Each tracked step copies its source register first, because the operation overwrites
            // that same register and the tracker is given both the old and the new value.
            var __rjPgxpSrc0 = c.SP;
            // Reserves a 64-byte frame; offsets 0x10 to 0x3C of it hold the twelve saved
            // registers, and the epilogue releases the same 64 bytes.
            c.SP = c.SP - 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                // With CPU tracking on, each CPU step is mirrored to PgxpCpu using MIPS register
                // numbers (29 is SP, 31 is RA, 28 is GP, 24 is T8). These calls receive only
                // register numbers and values, never c or mem.
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, __rjPgxpSrc0);
            }
        }
        // 0x8005D96C: sw $s0, 0x10($sp)
        mem.WriteU32(c.SP + (0x10), c.S0);
        // S0 through S7 go to consecutive frame words 0x10 to 0x2C. S0, S3 and S4 are overwritten
        // later in this method, so these saved copies are what the epilogue puts back.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((c.SP + (0x10))), c.S0);
        }
        // 0x8005D970: sw $s1, 0x14($sp)
        mem.WriteU32(c.SP + (0x14), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)((c.SP + (0x14))), c.S1);
        }
        // 0x8005D974: sw $s2, 0x18($sp)
        mem.WriteU32(c.SP + (0x18), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (uint)((c.SP + (0x18))), c.S2);
        }
        // 0x8005D978: sw $s3, 0x1c($sp)
        mem.WriteU32(c.SP + (0x1C), c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (uint)((c.SP + (0x1C))), c.S3);
        }
        // 0x8005D97C: sw $s4, 0x20($sp)
        mem.WriteU32(c.SP + (0x20), c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, (uint)((c.SP + (0x20))), c.S4);
        }
        // 0x8005D980: sw $s5, 0x24($sp)
        mem.WriteU32(c.SP + (0x24), c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, (uint)((c.SP + (0x24))), c.S5);
        }
        // 0x8005D984: sw $s6, 0x28($sp)
        mem.WriteU32(c.SP + (0x28), c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, (uint)((c.SP + (0x28))), c.S6);
        }
        // 0x8005D988: sw $s7, 0x2c($sp)
        mem.WriteU32(c.SP + (0x2C), c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)((c.SP + (0x2C))), c.S7);
        }
        // 0x8005D98C: sw $t8, 0x30($sp)
        mem.WriteU32(c.SP + (0x30), c.T8);
        // T8 and T9 are saved and reloaded even though they are temporaries under the usual MIPS
        // convention; this method rewrites both many times, and the epilogue restores them from
        // 0x30 and 0x34.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.SP + (0x30))), c.T8);
        }
        // 0x8005D990: sw $t9, 0x34($sp)
        mem.WriteU32(c.SP + (0x34), c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.SP + (0x34))), c.T9);
        }
        // 0x8005D994: sw $gp, 0x38($sp)
        mem.WriteU32(c.SP + (0x38), c.GP);
        // GP is saved because it is reused here as the byte offset into the ring rather than as a
        // global pointer; it is reloaded from 0x38 before returning.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(28, (uint)((c.SP + (0x38))), c.GP);
        }
        // 0x8005D998: sw $fp, 0x3c($sp)
        mem.WriteU32(c.SP + (0x3C), c.FP);
        // FP is stored but not changed by this method's own code; the epilogue uses FP as it
        // stands after both calls, writing S7 to FP+8, before reloading the saved FP.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, (uint)((c.SP + (0x3C))), c.FP);
        }
        // 0x8005D99C: lui $v1, 0x1f80
        c.V1 = 528482304;
        // 528482304 is 0x1F800000, the PlayStation scratchpad base. V1 keeps this value for the
        // rest of the method and every scratchpad word below is addressed from it: 0x0 stack
        // pointer, 0x60 return address, 0x68 the entry A0, 0x6C the ring base, 0x78 and 0x7C
        // values kept across func_8005D898.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        // 0x8005D9A0: sw $sp, 0x0($v1)
        mem.WriteU32(c.V1, c.SP);
        // The stack pointer is parked in scratchpad word 0 because SP is loaded with the loop
        // count 7 later; from then until the epilogue this word is the only copy of it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(29, (uint)((c.V1)), c.SP);
        }
        // 0x8005D9A4: sw $ra, 0x60($v1)
        mem.WriteU32(c.V1 + (0x60), c.RA);
        // RA is kept at scratchpad 0x60 since both calls below replace it; it is read back just
        // before the stack pointer at the end.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)((c.V1 + (0x60))), c.RA);
        }
        // 0x8005D9A8: lw $a1, 0x348($a0)
        c.A1 = mem.ReadU32(c.A0 + (0x348));
        // A1 receives the object pointer stored at A0+0x348. Offsets 0x60, 0x68 and 0x70 of that
        // object are read next, and the same field is read again later into A2 for offsets 0x64,
        // 0x74 and 0x104.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A0 + (0x348))), c.A1);
        }
        // 0x8005D9AC: sw $a0, 0x68($v1)
        mem.WriteU32(c.V1 + (0x68), c.A0);
        // The entry A0 is kept at scratchpad 0x68 because A0 is replaced by the argument for
        // func_800422A0 just below; it is read back after the call, before the ring is touched.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.V1 + (0x68))), c.A0);
        }
        // 0x8005D9B0: lw $t7, 0x60($a1)
        c.T7 = mem.ReadU32(c.A1 + (0x60));
        // T7 and S0 become the base values added to the first and second word of every computed
        // point. They are loaded before func_800422A0 and read after it, so the results rely on
        // that call leaving T7 and S0 unchanged.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, (uint)((c.A1 + (0x60))), c.T7);
        }
        // 0x8005D9B4: lw $s0, 0x68($a1)
        c.S0 = mem.ReadU32(c.A1 + (0x68));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)((c.A1 + (0x68))), c.S0);
        }
        // 0x8005D9B8: lw $a0, 0x70($a1)
        c.A0 = mem.ReadU32(c.A1 + (0x70));
        // A0 is set to the word at offset 0x70 of the second object and is the argument register
        // prepared for func_800422A0.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A1 + (0x70))), c.A0);
        }
        // 0x8005D9BC: lui $ra, 0x8005
        c.RA = 2147867072;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // 0x8005D9C0: jal 0x800422A0
        func_800422A0(c, m);
        // 0x8005D9C4: li $t0, 0x315c
        c.T0 = 12636;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
        }
        // 0x8005D9C8: li $t1, 0xffffcea4
        c.T1 = 4294954660;
        // 4294954660 is -12636 as a 32-bit two's complement value, so T1 is exactly the negation
        // of T0. With 54241 in T2 these are the only fixed multipliers for the two points; using
        // T1 instead of T0 in a product flips that term's sign.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
        }
        // 0x8005D9CC: sll $v0, $v0, 16
        {
            var __rjPgxpSrc1 = c.V0;
            // The shift pair keeps the low 16 bits of V0 as a signed number: 0x0001FFFF becomes
            // 0xFFFF0000 and then 0xFFFFFFFF, which is -1. Whatever func_800422A0 leaves in the
            // upper half of V0 is discarded.
            c.V0 = c.V0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, __rjPgxpSrc1);
            }
        }
        // 0x8005D9D0: sra $v0, $v0, 16
        {
            var __rjPgxpSrc2 = c.V0;
            // The int cast makes this an arithmetic shift, copying the sign bit down; an unsigned
            // shift here would turn -1 into 65535.
            c.V0 = (uint)(((int)(c.V0)) >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, __rjPgxpSrc2);
            }
        }
        // 0x8005D9D4: sll $a1, $a1, 16
        {
            var __rjPgxpSrc3 = c.A1;
            // A1 is narrowed the same way, so the method works from two signed 16-bit values left
            // by func_800422A0, in V0 and A1, and every product in the point setup pairs one of
            // them with T0, T1 or T2.
            c.A1 = c.A1 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, __rjPgxpSrc3);
            }
        }
        // 0x8005D9D8: sra $a1, $a1, 16
        {
            var __rjPgxpSrc4 = c.A1;
            c.A1 = (uint)(((int)(c.A1)) >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, __rjPgxpSrc4);
            }
        }
        // 0x8005D9DC: mult $t0, $v0
        {
            // The product is formed in 64 bits from the signed 32-bit operands and split into LO
            // and HI as the MIPS mult does. Only LO is ever read in this method, so a product that
            // needs more than 32 bits keeps only its low half.
            var __rjMul5 = (long)((int)(c.T0)) * (long)((int)(c.V0));
            c.LO = (uint)(__rjMul5);
            c.HI = (uint)(__rjMul5 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(8, 2, c.HI, c.LO, c.T0, c.V0, true);
            }
        }
        // 0x8005D9E0: mflo $t8
        c.T8 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO);
        }
        // 0x8005D9E4: sra $t8, $t8, 12
        {
            var __rjPgxpSrc6 = c.T8;
            // The arithmetic shift divides by 4096, rounding toward negative infinity. With V0 =
            // 1000: 12636 * 1000 = 12636000, and 12636000 >> 12 = 3084, the first term of the
            // first point's first word.
            c.T8 = (uint)(((int)(c.T8)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 12, c.T8, __rjPgxpSrc6);
            }
        }
        // 0x8005D9E8: ori $t2, $zero, 0xd3e1
        c.T2 = 54241;
        // ori zero-extends its immediate, so T2 holds the positive 54241; a sign-extending load of
        // 0xd3e1 would instead give -11295 and change every product that uses T2.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(10, 0, (ushort)((54241)), c.T2, 0);
        }
        // 0x8005D9EC: mult $t2, $a1
        {
            // 54241 * A1, shifted right 12 into T3, is added to the first word of both points, so
            // it is computed once and T3 is left untouched until the second point reuses it.
            var __rjMul7 = (long)((int)(c.T2)) * (long)((int)(c.A1));
            c.LO = (uint)(__rjMul7);
            c.HI = (uint)(__rjMul7 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 5, c.HI, c.LO, c.T2, c.A1, true);
            }
        }
        // 0x8005D9F0: mflo $t3
        c.T3 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(11, c.T3, c.LO);
        }
        // 0x8005D9F4: sra $t3, $t3, 12
        {
            var __rjPgxpSrc9 = c.T3;
            c.T3 = (uint)(((int)(c.T3)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(11, 11, 12, c.T3, __rjPgxpSrc9);
            }
        }
        // 0x8005D9F8: lw $a0, 0x68($v1)
        c.A0 = mem.ReadU32(c.V1 + (0x68));
        // The entry A0 comes back from scratchpad 0x68; both the ring offset field at 0x138 and
        // the ring base are addressed from it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.V1 + (0x68))), c.A0);
        }
        // 0x8005D9FC: mult $t1, $a1
        {
            // This product is not collected until the mflo that fills T9 several steps later.
            // Another mult placed in between would replace LO, and T9 would receive the wrong
            // product.
            var __rjMul10 = (long)((int)(c.T1)) * (long)((int)(c.A1));
            c.LO = (uint)(__rjMul10);
            c.HI = (uint)(__rjMul10 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(9, 5, c.HI, c.LO, c.T1, c.A1, true);
            }
        }
        // 0x8005DA00: addu $t8, $t8, $t3
        {
            var __rjAddend11 = c.T8;
            var __rjAddend12 = c.T3;
            // T8 now holds (12636*V0 >> 12) + (54241*A1 >> 12); adding T7 next completes the first
            // word of the first point. The additions wrap at 32 bits without an overflow check.
            c.T8 = __rjAddend11 + __rjAddend12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 11, c.T8, __rjAddend11, __rjAddend12);
            }
        }
        // 0x8005DA04: addu $t8, $t8, $t7
        {
            var __rjAddend13 = c.T8;
            var __rjAddend14 = c.T7;
            c.T8 = __rjAddend13 + __rjAddend14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 15, c.T8, __rjAddend13, __rjAddend14);
            }
        }
        // 0x8005DA08: addiu $at, $a0, 0x140
        {
            var __rjPgxpSrc15 = c.A0;
            // At is the ring address, 0x140 bytes into the object; it is stored at scratchpad 0x6C
            // so every later slot address can be rebuilt as this base plus an offset, even after
            // At or A3 is reused.
            c.At = c.A0 + 320;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 4, unchecked((short)(320)), c.At, __rjPgxpSrc15);
            }
        }
        // 0x8005DA0C: lw $gp, 0x138($a0)
        c.GP = mem.ReadU32(c.A0 + (0x138));
        // GP takes the ring offset left by the previous call; because of the mask applied next,
        // only its low 9 bits matter.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, (uint)((c.A0 + (0x138))), c.GP);
        }
        // 0x8005DA10: sw $at, 0x6c($v1)
        mem.WriteU32(c.V1 + (0x6C), c.At);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(1, (uint)((c.V1 + (0x6C))), c.At);
        }
        // 0x8005DA14: addiu $gp, $gp, 0x40
        {
            var __rjPgxpSrc17 = c.GP;
            c.GP = c.GP + 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(28, 28, unchecked((short)(64)), c.GP, __rjPgxpSrc17);
            }
        }
        // 0x8005DA18: andi $gp, $gp, 0x1ff
        {
            var __rjPgxpSrc18 = c.GP;
            // Adding 64 and masking with 511 moves to the next of eight 64-byte slots and wraps:
            // from 448 the offset becomes 512 & 511 = 0. An offset that is not a multiple of 64
            // stays off by the same amount on every step.
            c.GP = c.GP & 511;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(28, 28, (ushort)((511)), c.GP, __rjPgxpSrc18);
            }
        }
        // 0x8005DA1C: sw $gp, 0x138($a0)
        mem.WriteU32(c.A0 + (0x138), c.GP);
        // The new offset is written back before the slot is filled, so the next call starts from
        // this slot, and the previous slot is the one 64 bytes earlier modulo 512.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(28, (uint)((c.A0 + (0x138))), c.GP);
        }
        // 0x8005DA20: addu $t6, $gp, $at
        {
            var __rjAddend19 = c.GP;
            var __rjAddend20 = c.At;
            // T6 is the absolute address of the new slot; all stores up to the GTE setup are
            // relative to it, at offsets 0x00 to 0x3C.
            c.T6 = __rjAddend19 + __rjAddend20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(14, 28, 1, c.T6, __rjAddend19, __rjAddend20);
            }
        }
        // 0x8005DA24: mflo $t9
        c.T9 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(25, c.T9, c.LO);
        }
        // 0x8005DA28: sw $t8, 0x20($t6)
        mem.WriteU32(c.T6 + (0x20), c.T8);
        // The first point's first word goes to records 2 and 3 (offsets 0x20 and 0x30), so the
        // value pairs of those two records start out equal.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0x20))), c.T8);
        }
        // 0x8005DA2C: sw $t8, 0x30($t6)
        mem.WriteU32(c.T6 + (0x30), c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0x30))), c.T8);
        }
        // 0x8005DA30: mult $t2, $v0
        {
            // 54241 * V0, shifted right 12 into T5, is the term shared by the second word of both
            // points.
            var __rjMul21 = (long)((int)(c.T2)) * (long)((int)(c.V0));
            c.LO = (uint)(__rjMul21);
            c.HI = (uint)(__rjMul21 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true);
            }
        }
        // 0x8005DA34: sra $t9, $t9, 12
        {
            var __rjPgxpSrc22 = c.T9;
            c.T9 = (uint)(((int)(c.T9)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 12, c.T9, __rjPgxpSrc22);
            }
        }
        // 0x8005DA38: mflo $t5
        c.T5 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(13, c.T5, c.LO);
        }
        // 0x8005DA3C: sra $t5, $t5, 12
        {
            var __rjPgxpSrc23 = c.T5;
            c.T5 = (uint)(((int)(c.T5)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(13, 13, 12, c.T5, __rjPgxpSrc23);
            }
        }
        // 0x8005DA40: addu $t9, $t9, $t5
        {
            var __rjAddend24 = c.T9;
            var __rjAddend25 = c.T5;
            c.T9 = __rjAddend24 + __rjAddend25;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 13, c.T9, __rjAddend24, __rjAddend25);
            }
        }
        // 0x8005DA44: addu $t9, $t9, $s0
        {
            var __rjAddend26 = c.T9;
            var __rjAddend27 = c.S0;
            // With S0 added, T9 is (-12636*A1 >> 12) + (54241*V0 >> 12) + S0, the first point's
            // second word.
            c.T9 = __rjAddend26 + __rjAddend27;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 16, c.T9, __rjAddend26, __rjAddend27);
            }
        }
        // 0x8005DA48: mult $t1, $v0
        {
            // -12636 * V0 is started here and collected into T8 right after; it replaces the
            // +12636 * V0 term that the first point used.
            var __rjMul28 = (long)((int)(c.T1)) * (long)((int)(c.V0));
            c.LO = (uint)(__rjMul28);
            c.HI = (uint)(__rjMul28 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(9, 2, c.HI, c.LO, c.T1, c.V0, true);
            }
        }
        // 0x8005DA4C: mflo $t8
        c.T8 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO);
        }
        // 0x8005DA50: sw $t9, 0x24($t6)
        mem.WriteU32(c.T6 + (0x24), c.T9);
        // The second word of the first point goes to offsets 0x24 and 0x34, completing the value
        // pairs of records 2 and 3.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.T6 + (0x24))), c.T9);
        }
        // 0x8005DA54: sw $t9, 0x34($t6)
        mem.WriteU32(c.T6 + (0x34), c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.T6 + (0x34))), c.T9);
        }
        // 0x8005DA58: mult $t0, $a1
        {
            // 12636 * A1 is collected into T9 only after the second point's first word is stored.
            var __rjMul29 = (long)((int)(c.T0)) * (long)((int)(c.A1));
            c.LO = (uint)(__rjMul29);
            c.HI = (uint)(__rjMul29 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(8, 5, c.HI, c.LO, c.T0, c.A1, true);
            }
        }
        // 0x8005DA5C: sra $t8, $t8, 12
        {
            var __rjPgxpSrc30 = c.T8;
            c.T8 = (uint)(((int)(c.T8)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 12, c.T8, __rjPgxpSrc30);
            }
        }
        // 0x8005DA60: addu $t8, $t8, $t3
        {
            var __rjAddend31 = c.T8;
            var __rjAddend32 = c.T3;
            // T3 still holds 54241*A1 >> 12, so the second point's first word is (-12636*V0 >> 12)
            // + (54241*A1 >> 12) + T7.
            c.T8 = __rjAddend31 + __rjAddend32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 11, c.T8, __rjAddend31, __rjAddend32);
            }
        }
        // 0x8005DA64: addu $t8, $t8, $t7
        {
            var __rjAddend33 = c.T8;
            var __rjAddend34 = c.T7;
            c.T8 = __rjAddend33 + __rjAddend34;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 15, c.T8, __rjAddend33, __rjAddend34);
            }
        }
        // 0x8005DA68: mflo $t9
        c.T9 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(25, c.T9, c.LO);
        }
        // 0x8005DA6C: sw $t8, 0x0($t6)
        mem.WriteU32(c.T6, c.T8);
        // The second point fills records 0 and 1 (offsets 0x00 and 0x10). Its words differ from
        // the first point's only in the sign of their 12636 terms.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6)), c.T8);
        }
        // 0x8005DA70: sw $t8, 0x10($t6)
        mem.WriteU32(c.T6 + (0x10), c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0x10))), c.T8);
        }
        // 0x8005DA74: sra $t9, $t9, 12
        {
            var __rjPgxpSrc35 = c.T9;
            c.T9 = (uint)(((int)(c.T9)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 12, c.T9, __rjPgxpSrc35);
            }
        }
        // 0x8005DA78: addu $t9, $t9, $t5
        {
            var __rjAddend36 = c.T9;
            var __rjAddend37 = c.T5;
            c.T9 = __rjAddend36 + __rjAddend37;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 13, c.T9, __rjAddend36, __rjAddend37);
            }
        }
        // 0x8005DA7C: addu $t9, $t9, $s0
        {
            var __rjAddend38 = c.T9;
            var __rjAddend39 = c.S0;
            // The second word is (12636*A1 >> 12) + (54241*V0 >> 12) + S0; it is stored at 0x04
            // and 0x14.
            c.T9 = __rjAddend38 + __rjAddend39;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 16, c.T9, __rjAddend38, __rjAddend39);
            }
        }
        // 0x8005DA80: sw $t9, 0x4($t6)
        mem.WriteU32(c.T6 + (0x4), c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.T6 + (0x4))), c.T9);
        }
        // 0x8005DA84: lw $a2, 0x348($a0)
        c.A2 = mem.ReadU32(c.A0 + (0x348));
        // A2 reads the object pointer at A0+0x348 again because A1 now holds a 16-bit result; the
        // rest of the setup reads offsets 0x104, 0x64 and 0x74 of that object through A2.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (uint)((c.A0 + (0x348))), c.A2);
        }
        // 0x8005DA88: sw $t9, 0x14($t6)
        mem.WriteU32(c.T6 + (0x14), c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.T6 + (0x14))), c.T9);
        }
        // 0x8005DA8C: lw $t2, 0x104($a2)
        c.T2 = mem.ReadU32(c.A2 + (0x104));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (uint)((c.A2 + (0x104))), c.T2);
        }
        // 0x8005DA90: li $t8, 0x88
        c.T8 = 136;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
        }
        // 0x8005DA94: mult $t2, $t8
        {
            // The word at 0x104 is scaled by 136/8192 with a floor: a value of 4096 gives 4096 *
            // 136 = 557056, and 557056 >> 13 = 68.
            var __rjMul40 = (long)((int)(c.T2)) * (long)((int)(c.T8));
            c.LO = (uint)(__rjMul40);
            c.HI = (uint)(__rjMul40 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 24, c.HI, c.LO, c.T2, c.T8, true);
            }
        }
        // 0x8005DA98: mflo $t2
        c.T2 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        // 0x8005DA9C: sra $t2, $t2, 13
        {
            var __rjPgxpSrc41 = c.T2;
            c.T2 = (uint)(((int)(c.T2)) >> 13);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(10, 10, 13, c.T2, __rjPgxpSrc41);
            }
        }
        // 0x8005DAA0: mult $t2, $a1
        {
            var __rjMul42 = (long)((int)(c.T2)) * (long)((int)(c.A1));
            c.LO = (uint)(__rjMul42);
            c.HI = (uint)(__rjMul42 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 5, c.HI, c.LO, c.T2, c.A1, true);
            }
        }
        // 0x8005DAA4: mflo $t8
        c.T8 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO);
        }
        // 0x8005DAA8: sra $t8, $t8, 12
        {
            var __rjPgxpSrc43 = c.T8;
            // a = (T2 * A1) >> 12 is one of the two magnitudes every increment is built from; with
            // T2 = 68 and A1 = 1000, 68000 >> 12 = 16.
            c.T8 = (uint)(((int)(c.T8)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 12, c.T8, __rjPgxpSrc43);
            }
        }
        // 0x8005DAAC: sw $t8, 0x1c($t6)
        mem.WriteU32(c.T6 + (0x1C), c.T8);
        // +a becomes record 1's second increment at 0x1C.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0x1C))), c.T8);
        }
        // 0x8005DAB0: mult $t2, $v0
        {
            var __rjMul44 = (long)((int)(c.T2)) * (long)((int)(c.V0));
            c.LO = (uint)(__rjMul44);
            c.HI = (uint)(__rjMul44 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true);
            }
        }
        // 0x8005DAB4: mflo $a3
        c.A3 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
        }
        // 0x8005DAB8: sra $a3, $a3, 12
        {
            var __rjPgxpSrc45 = c.A3;
            // b = (T2 * V0) >> 12 becomes record 3's first increment at 0x38.
            c.A3 = (uint)(((int)(c.A3)) >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 12, c.A3, __rjPgxpSrc45);
            }
        }
        // 0x8005DABC: sw $a3, 0x38($t6)
        mem.WriteU32(c.T6 + (0x38), c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, (uint)((c.T6 + (0x38))), c.A3);
        }
        // 0x8005DAC0: subu $t8, $zero, $t8
        {
            var __rjSubtrahend46 = 0u;
            var __rjMinuend47 = c.T8;
            // subu from zero negates in two's complement; the stores below place -a at 0x3C,
            // record 3's second increment, and -b at 0x18, record 1's first.
            c.T8 = __rjSubtrahend46 - __rjMinuend47;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(24, 0, 24, c.T8, __rjSubtrahend46, __rjMinuend47);
            }
        }
        // 0x8005DAC4: subu $a3, $zero, $a3
        {
            var __rjSubtrahend48 = 0u;
            var __rjMinuend49 = c.A3;
            c.A3 = __rjSubtrahend48 - __rjMinuend49;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 7, c.A3, __rjSubtrahend48, __rjMinuend49);
            }
        }
        // 0x8005DAC8: sw $t8, 0x3c($t6)
        mem.WriteU32(c.T6 + (0x3C), c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0x3C))), c.T8);
        }
        // 0x8005DACC: sw $a3, 0x18($t6)
        mem.WriteU32(c.T6 + (0x18), c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, (uint)((c.T6 + (0x18))), c.A3);
        }
        // 0x8005DAD0: sra $t8, $t8, 5
        {
            var __rjPgxpSrc50 = c.T8;
            // Shifting the negated values right by 5 floors them, so once they are negated again
            // the magnitudes are rounded up: with a = 40, -40 >> 5 = -2, not -1, and the final
            // value is 2.
            c.T8 = (uint)(((int)(c.T8)) >> 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 5, c.T8, __rjPgxpSrc50);
            }
        }
        // 0x8005DAD4: sra $a3, $a3, 5
        {
            var __rjPgxpSrc51 = c.A3;
            c.A3 = (uint)(((int)(c.A3)) >> 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 5, c.A3, __rjPgxpSrc51);
            }
        }
        // 0x8005DAD8: sw $t8, 0x2c($t6)
        mem.WriteU32(c.T6 + (0x2C), c.T8);
        // Record 2's second increment at 0x2C gets (-a) >> 5, and record 0's first increment at
        // 0x08 gets (-b) >> 5.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0x2C))), c.T8);
        }
        // 0x8005DADC: sw $a3, 0x8($t6)
        mem.WriteU32(c.T6 + (0x8), c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, (uint)((c.T6 + (0x8))), c.A3);
        }
        // 0x8005DAE0: subu $t8, $zero, $t8
        {
            var __rjSubtrahend52 = 0u;
            var __rjMinuend53 = c.T8;
            // Negating again gives the opposite-signed small increments: -((-a) >> 5) goes to 0x0C
            // for record 0 and -((-b) >> 5) to 0x28 for record 2.
            c.T8 = __rjSubtrahend52 - __rjMinuend53;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(24, 0, 24, c.T8, __rjSubtrahend52, __rjMinuend53);
            }
        }
        // 0x8005DAE4: subu $a3, $zero, $a3
        {
            var __rjSubtrahend54 = 0u;
            var __rjMinuend55 = c.A3;
            c.A3 = __rjSubtrahend54 - __rjMinuend55;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 7, c.A3, __rjSubtrahend54, __rjMinuend55);
            }
        }
        // 0x8005DAE8: sw $t8, 0xc($t6)
        mem.WriteU32(c.T6 + (0xC), c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.T6 + (0xC))), c.T8);
        }
        // 0x8005DAEC: sw $a3, 0x28($t6)
        mem.WriteU32(c.T6 + (0x28), c.A3);
        // The increment pairs are now record 0 ((-b)>>5, -((-a)>>5)), record 1 (-b, a), record 2
        // (-((-b)>>5), (-a)>>5) and record 3 (b, -a). With a = 64 and b = 32 these are (-1, 2),
        // (-32, 64), (1, -2) and (32, -64), so records 0 and 2 step about one thirty-second as far
        // as records 1 and 3.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, (uint)((c.T6 + (0x28))), c.A3);
        }
        // 0x8005DAF0: lw $t8, 0x64($a2)
        c.T8 = mem.ReadU32(c.A2 + (0x64));
        // The word at 0x64 of the second object is kept at scratchpad 0x78 and compared with S5
        // after func_8005D898 returns; the word at 0x74 supplies the 12-bit field for scratchpad
        // 0x7C.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A2 + (0x64))), c.T8);
        }
        // 0x8005DAF4: lw $t9, 0x74($a2)
        c.T9 = mem.ReadU32(c.A2 + (0x74));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A2 + (0x74))), c.T9);
        }
        // 0x8005DAF8: sw $t8, 0x78($v1)
        mem.WriteU32(c.V1 + (0x78), c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.V1 + (0x78))), c.T8);
        }
        // 0x8005DAFC: lwc2 $8, 0xa0($a0)
        {
            // lwc2 moves the word at A0+0xA0 straight into GTE data register 8 without passing
            // through a CPU register, so no CPU register changes here.
            var __rjGteWord = mem.ReadU32(c.A0 + (0xA0));
            RecompOne.Runtime.Gte.Write(8, __rjGteWord);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(8, (uint)((c.A0 + (0xA0))), __rjGteWord);
        }
        // 0x8005DB00: lw $t2, 0xa4($a0)
        c.T2 = mem.ReadU32(c.A0 + (0xA4));
        // No later step of this method reads T2, T3 or T7 after these loads, so the words at
        // A0+0xA4, 0xA8 and 0xAC matter only through what func_8005D898 does with those registers.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (uint)((c.A0 + (0xA4))), c.T2);
        }
        // 0x8005DB04: lw $t3, 0xa8($a0)
        c.T3 = mem.ReadU32(c.A0 + (0xA8));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, (uint)((c.A0 + (0xA8))), c.T3);
        }
        // 0x8005DB08: lw $t7, 0xac($a0)
        c.T7 = mem.ReadU32(c.A0 + (0xAC));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, (uint)((c.A0 + (0xAC))), c.T7);
        }
        // 0x8005DB0C: lw $t8, 0xc($a0)
        c.T8 = mem.ReadU32(c.A0 + (0xC));
        // T8 is the pointer at A0+0xC; words 0x14, 0x18 and 0x1C of the structure it points to are
        // read into T4, S3 and S4.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A0 + (0xC))), c.T8);
        }
        // 0x8005DB10: sll $t9, $t9, 20
        {
            var __rjPgxpSrc56 = c.T9;
            c.T9 = c.T9 << 20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(25, 25, 20, c.T9, __rjPgxpSrc56);
            }
        }
        // 0x8005DB14: sra $t9, $t9, 18
        {
            var __rjPgxpSrc57 = c.T9;
            // Shifting left 20 and then arithmetically right 18 keeps the low 12 bits as a signed
            // value and multiplies it by 4: 0x7FF gives 8188, 0xFFF gives -4, 0x100 gives 1024.
            c.T9 = (uint)(((int)(c.T9)) >> 18);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 18, c.T9, __rjPgxpSrc57);
            }
        }
        // 0x8005DB18: sw $t9, 0x7c($v1)
        mem.WriteU32(c.V1 + (0x7C), c.T9);
        // The result is kept at scratchpad 0x7C because T9 is reused for a slot value before the
        // call; only the scaling path reads it back.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.V1 + (0x7C))), c.T9);
        }
        // 0x8005DB1C: lw $t4, 0x14($t8)
        c.T4 = mem.ReadU32(c.T8 + (0x14));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, (uint)((c.T8 + (0x14))), c.T4);
        }
        // 0x8005DB20: lw $s3, 0x18($t8)
        c.S3 = mem.ReadU32(c.T8 + (0x18));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)((c.T8 + (0x18))), c.S3);
        }
        // 0x8005DB24: lw $s4, 0x1c($t8)
        c.S4 = mem.ReadU32(c.T8 + (0x1C));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (uint)((c.T8 + (0x1C))), c.S4);
        }
        // 0x8005DB28: sll $t4, $t4, 8
        {
            var __rjPgxpSrc58 = c.T4;
            // The three words are shifted left by 8, so 3 becomes 768 and bits pushed past the top
            // are lost. This method does not read T4, S3 or S4 again before the epilogue, so they
            // are left for func_8005D898.
            c.T4 = c.T4 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(12, 12, 8, c.T4, __rjPgxpSrc58);
            }
        }
        // 0x8005DB2C: sll $s3, $s3, 8
        {
            var __rjPgxpSrc59 = c.S3;
            c.S3 = c.S3 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 19, 8, c.S3, __rjPgxpSrc59);
            }
        }
        // 0x8005DB30: sll $s4, $s4, 8
        {
            var __rjPgxpSrc60 = c.S4;
            c.S4 = c.S4 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(20, 20, 8, c.S4, __rjPgxpSrc60);
            }
        }
        // 0x8005DB34: ctc2 $zero, $5
        RecompOne.Runtime.Gte.WriteControl(5, 0);
        // 0x8005DB38: ctc2 $zero, $7
        RecompOne.Runtime.Gte.WriteControl(7, 0);
        // 0x8005DB3C: lw $a3, 0x6c($v1)
        c.A3 = mem.ReadU32(c.V1 + (0x6C));
        // GTE control registers 5, 6 and 7, the translation vector, are cleared around this load,
        // so they are zero when func_8005D898 runs.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (uint)((c.V1 + (0x6C))), c.A3);
        }
        // 0x8005DB40: ctc2 $zero, $6
        RecompOne.Runtime.Gte.WriteControl(6, 0);
        // 0x8005DB44: addu $a3, $a3, $gp
        {
            var __rjAddend61 = c.A3;
            var __rjAddend62 = c.GP;
            // A3 = ring base + GP, the address of the slot just filled; func_8005D898 receives it
            // in A3.
            c.A3 = __rjAddend61 + __rjAddend62;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 28, c.A3, __rjAddend61, __rjAddend62);
            }
        }
        // 0x8005DB48: li $sp, 0x7
        c.SP = 7;
        // From here SP is a counter, not a stack pointer: 7 gives eight passes of the loop below,
        // and the real value lives only in scratchpad word 0 until the epilogue. Anything run in
        // between that stores through SP would address memory relative to 7.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(29, c.SP);
        }
        // 0x8005DB4C: lw $t8, 0x0($a3)
        c.T8 = mem.ReadU32(c.A3);
        // T8 and T9 hold record 0's value pair of the new slot, loaded for func_8005D898 together
        // with the other registers prepared above.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A3)), c.T8);
        }
        // 0x8005DB50: lw $t9, 0x4($a3)
        c.T9 = mem.ReadU32(c.A3 + (0x4));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A3 + (0x4))), c.T9);
        }
        // 0x8005DB54: lui $ra, 0x8005
        c.RA = 2147867480;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // 0x8005DB58: jal 0x8005d898
        func_8005D898(c, m);
        // 0x8005DB5C: lw $t8, 0x78($v1)
        c.T8 = mem.ReadU32(c.V1 + (0x78));
        // After func_8005D898 the saved word from 0x64 is fetched back and A3 is rebuilt from
        // scratchpad 0x6C plus GP, so the rest of the method depends on V1, GP and S5 as that call
        // leaves them.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.V1 + (0x78))), c.T8);
        }
        // 0x8005DB60: lw $a3, 0x6c($v1)
        c.A3 = mem.ReadU32(c.V1 + (0x6C));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (uint)((c.V1 + (0x6C))), c.A3);
        }
        // 0x8005DB64: subu $t8, $t8, $s5
        {
            var __rjSubtrahend63 = c.T8;
            var __rjMinuend64 = c.S5;
            // The difference is a wrapping 32-bit subtraction; the shift below reads it as signed.
            c.T8 = __rjSubtrahend63 - __rjMinuend64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(24, 24, 21, c.T8, __rjSubtrahend63, __rjMinuend64);
            }
        }
        // 0x8005DB68: addu $a3, $a3, $gp
        {
            var __rjAddend65 = c.A3;
            var __rjAddend66 = c.GP;
            c.A3 = __rjAddend65 + __rjAddend66;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 28, c.A3, __rjAddend65, __rjAddend66);
            }
        }
        // 0x8005DB6C: sra $t8, $t8, 8
        {
            var __rjPgxpSrc67 = c.T8;
            c.T8 = (uint)(((int)(c.T8)) >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 8, c.T8, __rjPgxpSrc67);
            }
        }
        // 0x8005DB70: addiu $t8, $t8, -0x64
        {
            var __rjPgxpSrc68 = c.T8;
            // T8 = (difference >> 8) - 100. Calling d the shifted difference: d above 100 makes T8
            // positive; otherwise T8 + 600 equals d + 500, which is non-negative for d from -500
            // to 100.
            c.T8 = c.T8 - 100;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)(-100)), c.T8, __rjPgxpSrc68);
            }
        }
        // Set only at the end of the scaling path; while it stays false, the halving path runs
        // instead. Worked cases: d = 101 halves, d = 100 and d = -500 scale, d = -501 halves.
        var __rjScaled = false;
        // 0x8005DB74: bgtz $t8, 0x8005dbb8
        if ((int)(c.T8) > 0) {
            // 0x8005DB78: addiu $t8, $t8, 0x258
            {
                var __rjPgxpSrc69 = c.T8;
                c.T8 = c.T8 + 600;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)(600)), c.T8, __rjPgxpSrc69);
                }
            }
        } else {
            // 0x8005DB7C: addiu $t8, $t8, 0x258
            {
                // The addition appears in both branches because it sits in the MIPS branch delay
                // slot, which runs whether or not the branch is taken.
                var __rjPgxpSrc70 = c.T8;
                c.T8 = c.T8 + 600;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)(600)), c.T8, __rjPgxpSrc70);
                }
            }
            // 0x8005DB80: bgez $t8, 0x8005dbb8
            if ((int)(c.T8) >= 0) {
                // 0x8005DB84: lw $a1, 0x7c($v1)
                c.A1 = mem.ReadU32(c.V1 + (0x7C));
                // The signed, times-four field kept at scratchpad 0x7C is the offset that sets
                // both scale factors.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.V1 + (0x7C))), c.A1);
                }
                // 0x8005DB88: li $t9, 0x1000
                c.T9 = 4096;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(25, c.T9);
                }
                // 0x8005DB8C: addiu $t8, $a1, 0x1000
                {
                    var __rjPgxpSrc71 = c.A1;
                    c.T8 = c.A1 + 4096;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 5, unchecked((short)(4096)), c.T8, __rjPgxpSrc71);
                    }
                }
                // 0x8005DB90: lw $a0, 0x8($a3)
                c.A0 = mem.ReadU32(c.A3 + (0x8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x8))), c.A0);
                }
                // 0x8005DB94: subu $t9, $t9, $a1
                {
                    var __rjSubtrahend72 = c.T9;
                    var __rjMinuend73 = c.A1;
                    // Records 0 and 1 use 4096 + offset and records 2 and 3 use 4096 - offset;
                    // since every product is shifted right 12, a factor of 4096 leaves an
                    // increment unchanged. With offset 400 and increment 64: 64 * 4496 >> 12 = 70
                    // and 64 * 3696 >> 12 = 57.
                    c.T9 = __rjSubtrahend72 - __rjMinuend73;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 25, 5, c.T9, __rjSubtrahend72, __rjMinuend73);
                    }
                }
                // 0x8005DB98: mult $a0, $t8
                {
                    // Each increment word is read, multiplied, shifted and written back in place.
                    // The load of the next word sits between mult and mflo, which does not disturb
                    // LO.
                    var __rjMul74 = (long)((int)(c.A0)) * (long)((int)(c.T8));
                    c.LO = (uint)(__rjMul74);
                    c.HI = (uint)(__rjMul74 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 24, c.HI, c.LO, c.A0, c.T8, true);
                    }
                }
                // 0x8005DB9C: lw $a1, 0xc($a3)
                c.A1 = mem.ReadU32(c.A3 + (0xC));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0xC))), c.A1);
                }
                // 0x8005DBA0: mflo $a0
                c.A0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                }
                // 0x8005DBA4: sra $a0, $a0, 12
                {
                    var __rjPgxpSrc75 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 12, c.A0, __rjPgxpSrc75);
                    }
                }
                // 0x8005DBA8: sw $a0, 0x8($a3)
                mem.WriteU32(c.A3 + (0x8), c.A0);
                // Record 0's first increment is now scaled; its second at 0xC follows with the
                // same factor.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.A3 + (0x8))), c.A0);
                }
                // 0x8005DBAC: mult $a1, $t8
                {
                    var __rjMul76 = (long)((int)(c.A1)) * (long)((int)(c.T8));
                    c.LO = (uint)(__rjMul76);
                    c.HI = (uint)(__rjMul76 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 24, c.HI, c.LO, c.A1, c.T8, true);
                    }
                }
                // 0x8005DBB0: lw $a0, 0x18($a3)
                c.A0 = mem.ReadU32(c.A3 + (0x18));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x18))), c.A0);
                }
                // 0x8005DBB4: mflo $a1
                c.A1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
                }
                // 0x8005DBB8: sra $a1, $a1, 12
                {
                    var __rjPgxpSrc77 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 12, c.A1, __rjPgxpSrc77);
                    }
                }
                // 0x8005DBBC: sw $a1, 0xc($a3)
                mem.WriteU32(c.A3 + (0xC), c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)((c.A3 + (0xC))), c.A1);
                }
                // 0x8005DBC0: mult $a0, $t8
                {
                    var __rjMul78 = (long)((int)(c.A0)) * (long)((int)(c.T8));
                    c.LO = (uint)(__rjMul78);
                    c.HI = (uint)(__rjMul78 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 24, c.HI, c.LO, c.A0, c.T8, true);
                    }
                }
                // 0x8005DBC4: lw $a1, 0x1c($a3)
                c.A1 = mem.ReadU32(c.A3 + (0x1C));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0x1C))), c.A1);
                }
                // 0x8005DBC8: mflo $a0
                c.A0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                }
                // 0x8005DBCC: sra $a0, $a0, 12
                {
                    var __rjPgxpSrc79 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 12, c.A0, __rjPgxpSrc79);
                    }
                }
                // 0x8005DBD0: sw $a0, 0x18($a3)
                mem.WriteU32(c.A3 + (0x18), c.A0);
                // Record 1's increments at 0x18 and 0x1C get the same factor as record 0.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.A3 + (0x18))), c.A0);
                }
                // 0x8005DBD4: mult $a1, $t8
                {
                    var __rjMul80 = (long)((int)(c.A1)) * (long)((int)(c.T8));
                    c.LO = (uint)(__rjMul80);
                    c.HI = (uint)(__rjMul80 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 24, c.HI, c.LO, c.A1, c.T8, true);
                    }
                }
                // 0x8005DBD8: lw $a0, 0x28($a3)
                c.A0 = mem.ReadU32(c.A3 + (0x28));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x28))), c.A0);
                }
                // 0x8005DBDC: mflo $a1
                c.A1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
                }
                // 0x8005DBE0: sra $a1, $a1, 12
                {
                    var __rjPgxpSrc81 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 12, c.A1, __rjPgxpSrc81);
                    }
                }
                // 0x8005DBE4: sw $a1, 0x1c($a3)
                mem.WriteU32(c.A3 + (0x1C), c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)((c.A3 + (0x1C))), c.A1);
                }
                // 0x8005DBE8: mult $a0, $t9
                {
                    // The factor switches to T9 = 4096 - offset for records 2 and 3, so a positive
                    // offset enlarges records 0 and 1 and shrinks records 2 and 3 by the same
                    // fraction of 4096.
                    var __rjMul82 = (long)((int)(c.A0)) * (long)((int)(c.T9));
                    c.LO = (uint)(__rjMul82);
                    c.HI = (uint)(__rjMul82 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 25, c.HI, c.LO, c.A0, c.T9, true);
                    }
                }
                // 0x8005DBEC: lw $a1, 0x2c($a3)
                c.A1 = mem.ReadU32(c.A3 + (0x2C));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0x2C))), c.A1);
                }
                // 0x8005DBF0: mflo $a0
                c.A0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                }
                // 0x8005DBF4: sra $a0, $a0, 12
                {
                    var __rjPgxpSrc83 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 12, c.A0, __rjPgxpSrc83);
                    }
                }
                // 0x8005DBF8: sw $a0, 0x28($a3)
                mem.WriteU32(c.A3 + (0x28), c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.A3 + (0x28))), c.A0);
                }
                // 0x8005DBFC: mult $a1, $t9
                {
                    var __rjMul84 = (long)((int)(c.A1)) * (long)((int)(c.T9));
                    c.LO = (uint)(__rjMul84);
                    c.HI = (uint)(__rjMul84 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 25, c.HI, c.LO, c.A1, c.T9, true);
                    }
                }
                // 0x8005DC00: lw $a0, 0x38($a3)
                c.A0 = mem.ReadU32(c.A3 + (0x38));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x38))), c.A0);
                }
                // 0x8005DC04: mflo $a1
                c.A1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
                }
                // 0x8005DC08: sra $a1, $a1, 12
                {
                    var __rjPgxpSrc85 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 12, c.A1, __rjPgxpSrc85);
                    }
                }
                // 0x8005DC0C: sw $a1, 0x2c($a3)
                mem.WriteU32(c.A3 + (0x2C), c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)((c.A3 + (0x2C))), c.A1);
                }
                // 0x8005DC10: mult $a0, $t9
                {
                    var __rjMul86 = (long)((int)(c.A0)) * (long)((int)(c.T9));
                    c.LO = (uint)(__rjMul86);
                    c.HI = (uint)(__rjMul86 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 25, c.HI, c.LO, c.A0, c.T9, true);
                    }
                }
                // 0x8005DC14: lw $a1, 0x3c($a3)
                c.A1 = mem.ReadU32(c.A3 + (0x3C));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0x3C))), c.A1);
                }
                // 0x8005DC18: mflo $a0
                c.A0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                }
                // 0x8005DC1C: sra $a0, $a0, 12
                {
                    var __rjPgxpSrc87 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 12, c.A0, __rjPgxpSrc87);
                    }
                }
                // 0x8005DC20: sw $a0, 0x38($a3)
                mem.WriteU32(c.A3 + (0x38), c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.A3 + (0x38))), c.A0);
                }
                // 0x8005DC24: mult $a1, $t9
                {
                    var __rjMul88 = (long)((int)(c.A1)) * (long)((int)(c.T9));
                    c.LO = (uint)(__rjMul88);
                    c.HI = (uint)(__rjMul88 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 25, c.HI, c.LO, c.A1, c.T9, true);
                    }
                }
                // 0x8005DC28: mflo $a1
                c.A1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
                }
                // 0x8005DC2C: sra $a1, $a1, 12
                {
                    var __rjPgxpSrc89 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 12, c.A1, __rjPgxpSrc89);
                    }
                }
                // 0x8005DC30: sw $a1, 0x3c($a3)
                mem.WriteU32(c.A3 + (0x3C), c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)((c.A3 + (0x3C))), c.A1);
                }
                // Marks that the new slot's increments were scaled, which skips the halving path.
                __rjScaled = true;
            }
        }
        // Reached when d is above 100 or below -500; this path ignores the field at scratchpad
        // 0x7C and overwrites the increments computed before the call.
        if (!__rjScaled) {
            // 0x8005DC34: addiu $a2, $gp, -0x40
            {
                var __rjPgxpSrc90 = c.GP;
                c.A2 = c.GP - 64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 28, unchecked((short)(-64)), c.A2, __rjPgxpSrc90);
                }
            }
            // 0x8005DC38: lw $a1, 0x6c($v1)
            c.A1 = mem.ReadU32(c.V1 + (0x6C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.V1 + (0x6C))), c.A1);
            }
            // 0x8005DC3C: andi $a2, $a2, 0x1ff
            {
                var __rjPgxpSrc91 = c.A2;
                c.A2 = c.A2 & 511;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, (ushort)((511)), c.A2, __rjPgxpSrc91);
                }
            }
            // 0x8005DC40: addu $a2, $a2, $a1
            {
                var __rjAddend92 = c.A2;
                var __rjAddend93 = c.A1;
                // A2 is the previous slot: ((GP - 64) & 511) plus the ring base. With GP = 0 the
                // previous offset is 448, the last slot of the ring.
                c.A2 = __rjAddend92 + __rjAddend93;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 5, c.A2, __rjAddend92, __rjAddend93);
                }
            }
            // 0x8005DC44: li $v0, 0xffffffff
            c.V0 = 4294967295;
            // V0 = -1 (0xFFFFFFFF) is the value each halved word is compared against.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // 0x8005DC48: lw $t8, 0x8($a2)
            c.T8 = mem.ReadU32(c.A2 + (0x8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A2 + (0x8))), c.T8);
            }
            // 0x8005DC4C: lw $t9, 0xc($a2)
            c.T9 = mem.ReadU32(c.A2 + (0xC));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A2 + (0xC))), c.T9);
            }
            // 0x8005DC50: lw $a0, 0x18($a2)
            c.A0 = mem.ReadU32(c.A2 + (0x18));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A2 + (0x18))), c.A0);
            }
            // 0x8005DC54: lw $a1, 0x1c($a2)
            c.A1 = mem.ReadU32(c.A2 + (0x1C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A2 + (0x1C))), c.A1);
            }
            // 0x8005DC58: sra $t8, $t8, 1
            {
                var __rjPgxpSrc94 = c.T8;
                // Each increment of the previous slot is halved with an arithmetic shift, and a
                // halved -1 is replaced by 0, since -1 >> 1 stays -1 and repeated halving would
                // never reach zero: -3 gives -2, then -1, then 0. Positive values reach 0 without
                // this.
                c.T8 = (uint)(((int)(c.T8)) >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 1, c.T8, __rjPgxpSrc94);
                }
            }
            // 0x8005DC5C: beq $t8, $v0, 0x8005dc6c
            if (c.T8 != c.V0) {
                // 0x8005DC60: sra $t9, $t9, 1
                {
                    // The -1 check on each word runs one step after its halving, interleaved with
                    // halving the next word; the shift sits in the delay slot, so it appears in
                    // both branches.
                    var __rjPgxpSrc95 = c.T9;
                    c.T9 = (uint)(((int)(c.T9)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 1, c.T9, __rjPgxpSrc95);
                    }
                }
            } else {
                // 0x8005DC64: sra $t9, $t9, 1
                {
                    var __rjPgxpSrc96 = c.T9;
                    c.T9 = (uint)(((int)(c.T9)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 1, c.T9, __rjPgxpSrc96);
                    }
                }
                // 0x8005DC68: li $t8, 0x0
                c.T8 = 0;
                // T8 is cleared only in this branch, where its halved value equals -1; a halved
                // value of -2 or below is kept.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
                }
            }
            // 0x8005DC6C: beq $t9, $v0, 0x8005dc7c
            if (c.T9 != c.V0) {
                // 0x8005DC70: sra $a0, $a0, 1
                {
                    var __rjPgxpSrc97 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 1, c.A0, __rjPgxpSrc97);
                    }
                }
            } else {
                // 0x8005DC74: sra $a0, $a0, 1
                {
                    var __rjPgxpSrc98 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 1, c.A0, __rjPgxpSrc98);
                    }
                }
                // 0x8005DC78: li $t9, 0x0
                c.T9 = 0;
                // The same rule clears T9 after A0 has been halved.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(25, c.T9);
                }
            }
            // 0x8005DC7C: beq $a0, $v0, 0x8005dc90
            if (c.A0 != c.V0) {
                // 0x8005DC80: sra $a1, $a1, 1
                {
                    var __rjPgxpSrc99 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 1, c.A1, __rjPgxpSrc99);
                    }
                }
            } else {
                // 0x8005DC84: sra $a1, $a1, 1
                {
                    var __rjPgxpSrc100 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 1, c.A1, __rjPgxpSrc100);
                    }
                }
                // 0x8005DC88: li $a0, 0x0
                c.A0 = 0;
                // A0 is cleared here when its halved value is -1, after A1 has been halved.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
            }
            // 0x8005DC8C: bne $a1, $v0, 0x8005dc9c
            if (c.A1 != c.V0) {
                // 0x8005DC90: sw $t8, 0x8($a3)
                mem.WriteU32(c.A3 + (0x8), c.T8);
                // Both branches store T8 to record 0's first increment; they differ only in
                // whether A1 is then cleared.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x8))), c.T8);
                }
            } else {
                // 0x8005DC94: sw $t8, 0x8($a3)
                mem.WriteU32(c.A3 + (0x8), c.T8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x8))), c.T8);
                }
                // 0x8005DC98: li $a1, 0x0
                c.A1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
            }
            // 0x8005DC9C: sw $t9, 0xc($a3)
            mem.WriteU32(c.A3 + (0xC), c.T9);
            // Records 0 and 1 of the new slot now hold the halved copies of the previous slot's
            // increments.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.A3 + (0xC))), c.T9);
            }
            // 0x8005DCA0: sw $a0, 0x18($a3)
            mem.WriteU32(c.A3 + (0x18), c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.A3 + (0x18))), c.A0);
            }
            // 0x8005DCA4: sw $a1, 0x1c($a3)
            mem.WriteU32(c.A3 + (0x1C), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)((c.A3 + (0x1C))), c.A1);
            }
            // 0x8005DCA8: lw $t8, 0x28($a2)
            c.T8 = mem.ReadU32(c.A2 + (0x28));
            // Records 2 and 3 (offsets 0x28 to 0x3C) of the previous slot go through the same
            // halve-and-clear steps into the new slot.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A2 + (0x28))), c.T8);
            }
            // 0x8005DCAC: lw $t9, 0x2c($a2)
            c.T9 = mem.ReadU32(c.A2 + (0x2C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A2 + (0x2C))), c.T9);
            }
            // 0x8005DCB0: lw $a0, 0x38($a2)
            c.A0 = mem.ReadU32(c.A2 + (0x38));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A2 + (0x38))), c.A0);
            }
            // 0x8005DCB4: lw $a1, 0x3c($a2)
            c.A1 = mem.ReadU32(c.A2 + (0x3C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A2 + (0x3C))), c.A1);
            }
            // 0x8005DCB8: sra $t8, $t8, 1
            {
                var __rjPgxpSrc101 = c.T8;
                c.T8 = (uint)(((int)(c.T8)) >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 1, c.T8, __rjPgxpSrc101);
                }
            }
            // 0x8005DCBC: beq $t8, $v0, 0x8005dccc
            if (c.T8 != c.V0) {
                // 0x8005DCC0: sra $t9, $t9, 1
                {
                    var __rjPgxpSrc102 = c.T9;
                    c.T9 = (uint)(((int)(c.T9)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 1, c.T9, __rjPgxpSrc102);
                    }
                }
            } else {
                // 0x8005DCC4: sra $t9, $t9, 1
                {
                    var __rjPgxpSrc103 = c.T9;
                    c.T9 = (uint)(((int)(c.T9)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 25, 1, c.T9, __rjPgxpSrc103);
                    }
                }
                // 0x8005DCC8: li $t8, 0x0
                c.T8 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(24, c.T8);
                }
            }
            // 0x8005DCCC: beq $t9, $v0, 0x8005dcdc
            if (c.T9 != c.V0) {
                // 0x8005DCD0: sra $a0, $a0, 1
                {
                    var __rjPgxpSrc104 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 1, c.A0, __rjPgxpSrc104);
                    }
                }
            } else {
                // 0x8005DCD4: sra $a0, $a0, 1
                {
                    var __rjPgxpSrc105 = c.A0;
                    c.A0 = (uint)(((int)(c.A0)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 1, c.A0, __rjPgxpSrc105);
                    }
                }
                // 0x8005DCD8: li $t9, 0x0
                c.T9 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(25, c.T9);
                }
            }
            // 0x8005DCDC: beq $a0, $v0, 0x8005dcf0
            if (c.A0 != c.V0) {
                // 0x8005DCE0: sra $a1, $a1, 1
                {
                    var __rjPgxpSrc106 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 1, c.A1, __rjPgxpSrc106);
                    }
                }
            } else {
                // 0x8005DCE4: sra $a1, $a1, 1
                {
                    var __rjPgxpSrc107 = c.A1;
                    c.A1 = (uint)(((int)(c.A1)) >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 1, c.A1, __rjPgxpSrc107);
                    }
                }
                // 0x8005DCE8: li $a0, 0x0
                c.A0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
            }
            // 0x8005DCEC: bne $a1, $v0, 0x8005dcfc
            if (c.A1 != c.V0) {
                // 0x8005DCF0: sw $t8, 0x28($a3)
                mem.WriteU32(c.A3 + (0x28), c.T8);
                // As before, both branches write T8; the branch only decides whether A1 becomes 0.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x28))), c.T8);
                }
            } else {
                // 0x8005DCF4: sw $t8, 0x28($a3)
                mem.WriteU32(c.A3 + (0x28), c.T8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x28))), c.T8);
                }
                // 0x8005DCF8: li $a1, 0x0
                c.A1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
            }
            // 0x8005DCFC: sw $t9, 0x2c($a3)
            mem.WriteU32(c.A3 + (0x2C), c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.A3 + (0x2C))), c.T9);
            }
            // 0x8005DD00: sw $a0, 0x38($a3)
            mem.WriteU32(c.A3 + (0x38), c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((c.A3 + (0x38))), c.A0);
            }
            // 0x8005DD04: sw $a1, 0x3c($a3)
            mem.WriteU32(c.A3 + (0x3C), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint)((c.A3 + (0x3C))), c.A1);
            }
        }
        // Walks all eight slots once, starting with the new slot and going back one slot per pass;
        // in each slot the four records add their increment pair to their value pair.
        while (true) {
            // 0x8005DD08: poll interrupts
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // 0x8005DD08: lw $a0, 0x8($a3)
            c.A0 = mem.ReadU32(c.A3 + (0x8));
            // Interrupts.Poll runs at the top of every pass, eight times in all.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x8))), c.A0);
            }
            // 0x8005DD0C: lw $a1, 0xc($a3)
            c.A1 = mem.ReadU32(c.A3 + (0xC));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0xC))), c.A1);
            }
            // 0x8005DD10: lw $t8, 0x0($a3)
            c.T8 = mem.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A3)), c.T8);
            }
            // 0x8005DD14: lw $t9, 0x4($a3)
            c.T9 = mem.ReadU32(c.A3 + (0x4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A3 + (0x4))), c.T9);
            }
            // 0x8005DD18: addu $t8, $t8, $a0
            {
                var __rjAddend108 = c.T8;
                var __rjAddend109 = c.A0;
                // The additions wrap at 32 bits with no overflow check. With value 1000 and
                // increment -32, the stored value becomes 968.
                c.T8 = __rjAddend108 + __rjAddend109;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 4, c.T8, __rjAddend108, __rjAddend109);
                }
            }
            // 0x8005DD1C: addu $t9, $t9, $a1
            {
                var __rjAddend110 = c.T9;
                var __rjAddend111 = c.A1;
                c.T9 = __rjAddend110 + __rjAddend111;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 5, c.T9, __rjAddend110, __rjAddend111);
                }
            }
            // 0x8005DD20: sw $t8, 0x0($a3)
            mem.WriteU32(c.A3, c.T8);
            // Each value pair is written back before the next record is read. The increment words
            // are left as they are, so a slot takes the same step on every later call until the
            // ring comes back round to refill it.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3)), c.T8);
            }
            // 0x8005DD24: sw $t9, 0x4($a3)
            mem.WriteU32(c.A3 + (0x4), c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.A3 + (0x4))), c.T9);
            }
            // 0x8005DD28: lw $a0, 0x18($a3)
            c.A0 = mem.ReadU32(c.A3 + (0x18));
            // Record 1, offsets 0x10 to 0x1C.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x18))), c.A0);
            }
            // 0x8005DD2C: lw $a1, 0x1c($a3)
            c.A1 = mem.ReadU32(c.A3 + (0x1C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0x1C))), c.A1);
            }
            // 0x8005DD30: lw $t8, 0x10($a3)
            c.T8 = mem.ReadU32(c.A3 + (0x10));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A3 + (0x10))), c.T8);
            }
            // 0x8005DD34: lw $t9, 0x14($a3)
            c.T9 = mem.ReadU32(c.A3 + (0x14));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A3 + (0x14))), c.T9);
            }
            // 0x8005DD38: addu $t8, $t8, $a0
            {
                var __rjAddend112 = c.T8;
                var __rjAddend113 = c.A0;
                c.T8 = __rjAddend112 + __rjAddend113;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 4, c.T8, __rjAddend112, __rjAddend113);
                }
            }
            // 0x8005DD3C: addu $t9, $t9, $a1
            {
                var __rjAddend114 = c.T9;
                var __rjAddend115 = c.A1;
                c.T9 = __rjAddend114 + __rjAddend115;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 5, c.T9, __rjAddend114, __rjAddend115);
                }
            }
            // 0x8005DD40: sw $t8, 0x10($a3)
            mem.WriteU32(c.A3 + (0x10), c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x10))), c.T8);
            }
            // 0x8005DD44: sw $t9, 0x14($a3)
            mem.WriteU32(c.A3 + (0x14), c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.A3 + (0x14))), c.T9);
            }
            // 0x8005DD48: lw $a0, 0x28($a3)
            c.A0 = mem.ReadU32(c.A3 + (0x28));
            // Record 2, offsets 0x20 to 0x2C.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x28))), c.A0);
            }
            // 0x8005DD4C: lw $a1, 0x2c($a3)
            c.A1 = mem.ReadU32(c.A3 + (0x2C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0x2C))), c.A1);
            }
            // 0x8005DD50: lw $t8, 0x20($a3)
            c.T8 = mem.ReadU32(c.A3 + (0x20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A3 + (0x20))), c.T8);
            }
            // 0x8005DD54: lw $t9, 0x24($a3)
            c.T9 = mem.ReadU32(c.A3 + (0x24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A3 + (0x24))), c.T9);
            }
            // 0x8005DD58: addu $t8, $t8, $a0
            {
                var __rjAddend116 = c.T8;
                var __rjAddend117 = c.A0;
                c.T8 = __rjAddend116 + __rjAddend117;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 4, c.T8, __rjAddend116, __rjAddend117);
                }
            }
            // 0x8005DD5C: addu $t9, $t9, $a1
            {
                var __rjAddend118 = c.T9;
                var __rjAddend119 = c.A1;
                c.T9 = __rjAddend118 + __rjAddend119;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 5, c.T9, __rjAddend118, __rjAddend119);
                }
            }
            // 0x8005DD60: sw $t8, 0x20($a3)
            mem.WriteU32(c.A3 + (0x20), c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x20))), c.T8);
            }
            // 0x8005DD64: sw $t9, 0x24($a3)
            mem.WriteU32(c.A3 + (0x24), c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.A3 + (0x24))), c.T9);
            }
            // 0x8005DD68: lw $a0, 0x38($a3)
            c.A0 = mem.ReadU32(c.A3 + (0x38));
            // Record 3, offsets 0x30 to 0x3C, the last record of the slot.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.A3 + (0x38))), c.A0);
            }
            // 0x8005DD6C: lw $a1, 0x3c($a3)
            c.A1 = mem.ReadU32(c.A3 + (0x3C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.A3 + (0x3C))), c.A1);
            }
            // 0x8005DD70: lw $t8, 0x30($a3)
            c.T8 = mem.ReadU32(c.A3 + (0x30));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.A3 + (0x30))), c.T8);
            }
            // 0x8005DD74: lw $t9, 0x34($a3)
            c.T9 = mem.ReadU32(c.A3 + (0x34));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.A3 + (0x34))), c.T9);
            }
            // 0x8005DD78: addu $t8, $t8, $a0
            {
                var __rjAddend120 = c.T8;
                var __rjAddend121 = c.A0;
                c.T8 = __rjAddend120 + __rjAddend121;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(24, 24, 4, c.T8, __rjAddend120, __rjAddend121);
                }
            }
            // 0x8005DD7C: addu $t9, $t9, $a1
            {
                var __rjAddend122 = c.T9;
                var __rjAddend123 = c.A1;
                c.T9 = __rjAddend122 + __rjAddend123;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 5, c.T9, __rjAddend122, __rjAddend123);
                }
            }
            // 0x8005DD80: sw $t8, 0x30($a3)
            mem.WriteU32(c.A3 + (0x30), c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, (uint)((c.A3 + (0x30))), c.T8);
            }
            // 0x8005DD84: sw $t9, 0x34($a3)
            mem.WriteU32(c.A3 + (0x34), c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, (uint)((c.A3 + (0x34))), c.T9);
            }
            // 0x8005DD88: addiu $gp, $gp, -0x40
            {
                var __rjPgxpSrc124 = c.GP;
                c.GP = c.GP - 64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(28, 28, unchecked((short)(-64)), c.GP, __rjPgxpSrc124);
                }
            }
            // 0x8005DD8C: lw $a3, 0x6c($v1)
            c.A3 = mem.ReadU32(c.V1 + (0x6C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (uint)((c.V1 + (0x6C))), c.A3);
            }
            // 0x8005DD90: andi $gp, $gp, 0x1ff
            {
                var __rjPgxpSrc125 = c.GP;
                // Stepping back 64 and masking with 511 wraps from offset 0 to 448, so after the
                // new slot the walk visits the older slots from newest to oldest.
                c.GP = c.GP & 511;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(28, 28, (ushort)((511)), c.GP, __rjPgxpSrc125);
                }
            }
            // 0x8005DD94: addiu $sp, $sp, -0x1
            {
                var __rjPgxpSrc126 = c.SP;
                // The pass that starts with SP = 0 leaves SP at -1 and the loop exits, eight
                // passes in all.
                c.SP = c.SP - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-1)), c.SP, __rjPgxpSrc126);
                }
            }
            // 0x8005DD98: bltz $sp, 0x8005ddb0
            if ((int)(c.SP) < 0) {
                // 0x8005DD9C: addu $a3, $a3, $gp
                {
                    var __rjAddend127 = c.A3;
                    var __rjAddend128 = c.GP;
                    c.A3 = __rjAddend127 + __rjAddend128;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        // The A3 update is repeated in both paths because it sits in the delay
                        // slot of the loop's branch.
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 28, c.A3, __rjAddend127, __rjAddend128);
                    }
                }
                break;
            }
            // 0x8005DDA0: addu $a3, $a3, $gp
            {
                var __rjAddend129 = c.A3;
                var __rjAddend130 = c.GP;
                c.A3 = __rjAddend129 + __rjAddend130;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 28, c.A3, __rjAddend129, __rjAddend130);
                }
            }
        }
        // 0x8005DDA4: lw $ra, 0x60($v1)
        c.RA = mem.ReadU32(c.V1 + (0x60));
        // RA and SP are both read back through V1, so V1 must still hold 0x1F800000 at this point.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)((c.V1 + (0x60))), c.RA);
        }
        // 0x8005DDA8: lw $sp, 0x0($v1)
        c.SP = mem.ReadU32(c.V1);
        // This brings back the stack pointer saved just after the frame was reserved, replacing
        // the counter's -1; every frame reload below depends on it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(29, (uint)((c.V1)), c.SP);
        }
        // 0x8005DDAC: sw $s7, 0x8($fp)
        mem.WriteU32(c.FP + (0x8), c.S7);
        // S7 is written to FP+8 before FP and S7 are reloaded from the frame, so it uses the
        // values these registers hold after both calls.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)((c.FP + (0x8))), c.S7);
        }
        // 0x8005DDB0: lw $fp, 0x3c($sp)
        c.FP = mem.ReadU32(c.SP + (0x3C));
        // The saved registers come back from the same frame offsets they were stored at on entry,
        // in reverse order.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, (uint)((c.SP + (0x3C))), c.FP);
        }
        // 0x8005DDB4: lw $gp, 0x38($sp)
        c.GP = mem.ReadU32(c.SP + (0x38));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, (uint)((c.SP + (0x38))), c.GP);
        }
        // 0x8005DDB8: lw $t9, 0x34($sp)
        c.T9 = mem.ReadU32(c.SP + (0x34));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, (uint)((c.SP + (0x34))), c.T9);
        }
        // 0x8005DDBC: lw $t8, 0x30($sp)
        c.T8 = mem.ReadU32(c.SP + (0x30));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, (uint)((c.SP + (0x30))), c.T8);
        }
        // 0x8005DDC0: lw $s7, 0x2c($sp)
        c.S7 = mem.ReadU32(c.SP + (0x2C));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (uint)((c.SP + (0x2C))), c.S7);
        }
        // 0x8005DDC4: lw $s6, 0x28($sp)
        c.S6 = mem.ReadU32(c.SP + (0x28));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, (uint)((c.SP + (0x28))), c.S6);
        }
        // 0x8005DDC8: lw $s5, 0x24($sp)
        c.S5 = mem.ReadU32(c.SP + (0x24));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, (uint)((c.SP + (0x24))), c.S5);
        }
        // 0x8005DDCC: lw $s4, 0x20($sp)
        c.S4 = mem.ReadU32(c.SP + (0x20));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (uint)((c.SP + (0x20))), c.S4);
        }
        // 0x8005DDD0: lw $s3, 0x1c($sp)
        c.S3 = mem.ReadU32(c.SP + (0x1C));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)((c.SP + (0x1C))), c.S3);
        }
        // 0x8005DDD4: lw $s2, 0x18($sp)
        c.S2 = mem.ReadU32(c.SP + (0x18));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)((c.SP + (0x18))), c.S2);
        }
        // 0x8005DDD8: lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + (0x14));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)((c.SP + (0x14))), c.S1);
        }
        // 0x8005DDDC: lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + (0x10));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            // S0 is the last saved register restored; S0, S3 and S4 were changed above, and these
            // reloads undo that.
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)((c.SP + (0x10))), c.S0);
        }
        // 0x8005DDE0: addiu $sp, $sp, 0x40
        {
            var __rjPgxpSrc131 = c.SP;
            // Releasing the 64-byte frame returns SP to its value on entry.
            c.SP = c.SP + 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(64)), c.SP, __rjPgxpSrc131);
            }
        }
    }
}
