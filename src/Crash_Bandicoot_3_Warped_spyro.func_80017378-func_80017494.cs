using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        // Function: started_00100_80017378
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017378(CpuContext c, IMemory m) {
            // Reads two three-word points at A0 and A1 and writes to A2 their difference scaled by
            // a power-of-two-based factor. Output word 8 is always written; words 0 and 4 only on
            // the full path.
            PSMemory mem = (PSMemory)m;
            // lw $t0, 0 ($a0)
{c.T0 = mem.ReadU32(c.A0);if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);}
            // lw $t1, 0 ($a1)
{c.T1 = mem.ReadU32(c.A1);if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1, c.T1);}
            // lw $t2, 4 ($a0)
{c.T2 = mem.ReadU32(c.A0+4u);if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 4u, c.T2);}
            // lw $t3, 4 ($a1)
{c.T3 = mem.ReadU32(c.A1+4u);if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 4u, c.T3);}
            // srl $a3, $a3, 1
{uint by=c.A3;c.A3 = (c.A3 >> 1);if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, by);}
            // mtc2 $a3, $30
{Gte.Write(30, c.A3);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(30, 7, c.A3);}
            // lw $t4, 8 ($a0)
{c.T4 = mem.ReadU32(c.A0+8u);if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A0 + 8u, c.T4);}
            // lw $t5, 8 ($a1)
{c.T5 = mem.ReadU32(c.A1+8u);if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 8u, c.T5);}
            // mfc2 $v0, $31
{c.V0 = Gte.Read(31);if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 31, c.V0);}
            // addiu $at, $zero, 0x20
{c.At = 0+32u;if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);}
            // subu $t7, $at, $v0
{uint @do=c.At;uint @if=c.V0;c.T7 = @do-@if;if (Pgxp.CpuTracking) PgxpCpu.Sub(15, 1, 2, c.T7, @do, @if);}
            // beq $v0, $at, 0x800175ec
            if (c.V0 == c.At) {goto L_800175EC;}
            // subu $at, $t1, $t0
{uint @in=c.T1;uint @is=c.T0;c.At = @in-@is;if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 9, 8, c.At, @in, @is);}
            // subu $v0, $t3, $t2
{uint on=c.T3;uint or=c.T2;c.V0 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 11, 10, c.V0, on, or);}
            // bgez $at, 0x800173f0
            if ((int)(c.At) >= 0) {goto L_800173F0;}
            // subu $at, $zero, $at
{uint on=0u;uint or=c.At;c.At = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 0, 1, c.At, on, or);}
        // At now holds |x1 - x0|. The three absolute differences feed a running maximum.
        L_800173F0:;
            // subu $v1, $t5, $t4
{uint on=c.T5;uint or=c.T4;c.V1 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 13, 12, c.V1, on, or);}
            // bgez $v0, 0x80017404
            if ((int)(c.V0) >= 0) {goto L_80017404;}
            // subu $v0, $zero, $v0
{uint on=0u;uint or=c.V0;c.V0 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, on, or);}
        // A3 here is |dx| - |dy|, tested below as a sign only. At is replaced by |dy| when it is
        // larger.
        L_80017404:;
            // subu $a3, $at, $v0
{uint on=c.At;uint or=c.V0;c.A3 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 1, 2, c.A3, on, or);}
            // bgez $v1, 0x80017418
            if ((int)(c.V1) >= 0) {goto L_80017418;}
            // subu $v1, $zero, $v1
{uint on=0u;uint or=c.V1;c.V1 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, on, or);}
        // V1 is now |dz|. At ends as max(|dx|, |dy|, |dz|) once the next comparison runs.
        L_80017418:;
            // bgez $a3, 0x80017424
            if ((int)(c.A3) >= 0) {goto L_80017424;}
            // addiu $at, $v0, 0
{uint on=c.V0;c.At = on+0u;if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 2, (short)0, c.At, on);}
        // The "addiu at, at, 0" below is a plain copy and leaves At unchanged.
        L_80017424:;
            // subu $a3, $at, $v1
{uint @in=c.At;uint @is=c.V1;c.A3 = @in-@is;if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 1, 3, c.A3, @in, @is);}
            // addiu $at, $at, 0
{uint on=c.At;c.At = on+0u;if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)0, c.At, on);}
            // bgez $a3, 0x8001744c
            if ((int)(c.A3) >= 0) {goto L_8001744C;}
            // addiu $at, $v1, 0
{uint on=c.V1;c.At = on+0u;if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 3, (short)0, c.At, on);}
        // T7 is 32 minus the leading-zero count of A3/2, read back from GTE register 31 after
        // writing register 30. That is the bit length of A3/2, so the maximum is shifted right by
        // that many bits. Example: A3 = 64 gives 32, bit length 6. A maximum of 1000 becomes 1000
        // >> 6 = 15.
        L_8001744C:;
            // srlv $t7, $at, $t7
{uint on=c.T7;uint or=c.At;c.T7 = (or >> ((int)(on) & 0x1F));if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 1, (int)(on) & 0x1F, c.T7, or);}
            // li $t6, 1
{c.T6 = 1u;if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);}
            // sll $t6, $t6, 12
{uint on=c.T6;c.T6 = (c.T6 << 12);if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 12, c.T6, on);}
            // divu $zero, $t6, $t7
{uint or=c.T6;uint by=c.T7;if (by==0u){c.LO=0xFFFFFFFFu;c.HI=or;}else{c.LO=or/by;c.HI=or%by;}
// Computes 4096 / T7 as an unsigned division. When T7 is 0, LO is set to all ones and HI to
// the dividend. Example: 4096 / 15 = 273.
if (Pgxp.CpuTracking) PgxpCpu.Div(14, 15, c.HI, c.LO, or, by, false);}
            // subu $at, $t1, $t0
{uint on=c.T1;uint or=c.T0;c.At = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 9, 8, c.At, on, or);}
            // mtc2 $at, $9
{Gte.Write(9, c.At);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 1, c.At);}
            // subu $v0, $t3, $t2
{uint on=c.T3;uint or=c.T2;c.V0 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 11, 10, c.V0, on, or);}
            // mtc2 $v0, $10
{Gte.Write(10, c.V0);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 2, c.V0);}
            // subu $v1, $t5, $t4
{uint on=c.T5;uint or=c.T4;c.V1 = on-or;if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 13, 12, c.V1, on, or);}
            // mtc2 $v1, $11
{Gte.Write(11, c.V1);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 3, c.V1);}
            // mflo $t7
{c.T7 = c.LO;if (Pgxp.CpuTracking) PgxpCpu.Mflo(15, c.T7, c.LO);}
            // mtc2 $t7, $8
{Gte.Write(8, c.T7);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 15, c.T7);}
            // addu $v0, $t7, $zero
{c.V0 = c.T7+0u;if (Pgxp.CpuTracking) PgxpCpu.Move(2, 15, c.V0);}
            // gpf
{Gte.Gpf(0, false);}
            // mfc2 $t0, $25
{c.T0 = Gte.Read(25);if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 25, c.T0);}
            // mfc2 $t1, $26
{c.T1 = Gte.Read(26);if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 26, c.T1);}
            // sra $t0, $t0, 12
{uint on=c.T0;c.T0 = (uint)((int)c.T0 >> 12);if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 12, c.T0, on);}
            // sra $t1, $t1, 12
{uint on=c.T1;c.T1 = (uint)((int)c.T1 >> 12);if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 12, c.T1, on);}
            // mfc2 $t2, $27
{c.T2 = Gte.Read(27);if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);}
            // sw $t0, 0 ($a2)
{mem.WriteU32(c.A2, c.T0);if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A2, c.T0);}
            // sra $t2, $t2, 12
{uint on=c.T2;c.T2 = (uint)((int)c.T2 >> 12);if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, 12, c.T2, on);}
            // sw $t1, 4 ($a2)
{mem.WriteU32(c.A2+4u, c.T1);if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A2 + 4u, c.T1);}
        // Reached directly when A3/2 is 0, because register 31 then reads 32. On that path T2
        // still holds the word loaded from A0+4, and only this third output word is stored.
        L_800175EC:;
            // sw $t2, 8 ($a2)
{mem.WriteU32(c.A2+8u, c.T2);if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A2 + 8u, c.T2);}

            // On the full path GPF multiplies each difference by IR0, the quotient. Flag 0 means
            // no built-in shift, so the >>12 steps above undo the 4096 scale. Example: dx = 1000,
            // quotient 273 gives 273000 >> 12 = 66, roughly dx / (max >> bit length).
            return;
        }

        // Function: started_00100_80017450
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017450(CpuContext c, IMemory m) {
            // mtc2 $a0, $6
{Gte.Write(6, c.A0);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 4, c.A0);}
            // mtc2 $a2, $8
{Gte.Write(8, c.A2);if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);}
            // sll $at, $a1, 4
{uint on=c.A1;c.At = (c.A1 << 4);if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 5, 4, c.At, on);}
            // andi $at, $at, 0xff0
{uint on=c.At;c.At = (c.At & 0xFF0u);if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, (ushort)0xFF0, c.At, on);}
            // srl $v0, $a1, 4
{uint on=c.A1;c.V0 = (c.A1 >> 4);if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 4, c.V0, on);}
            // andi $v0, $v0, 0xff0
{uint on=c.V0;c.V0 = (c.V0 & 0xFF0u);if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFF0, c.V0, on);}
            // srl $v1, $a1, 0xc
{uint on=c.A1;c.V1 = (c.A1 >> 12);if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 12, c.V1, on);}
            // andi $v1, $v1, 0xff0
{uint on=c.V1;c.V1 = (c.V1 & 0xFF0u);if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0xFF0, c.V1, on);}
            // mtc2 $at, $21
{Gte.WriteControl(21, c.At);}
            // mtc2 $v0, $22
{Gte.WriteControl(22, c.V0);}
            // mtc2 $v1, $23
{Gte.WriteControl(23, c.V1);}
            // dpcs $0
{Gte.Dpcs(12, false);}
            // mfc2 $v0, $22
{c.V0 = Gte.Read(22);if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 22, c.V0);}

            // Loads A0 as the colour in GTE register 6 and A2 as the interpolation factor in IR0.
            // Each byte of A1's low 24 bits is shifted left 4 into control registers 21 to 23 as
            // the far colour. DPCS blends toward that colour, and the result is returned from
            // register 22. Example: A1 = 0x00FF8040 sets 0x400, 0x800, 0xFF0.
            return;
        }

        // Function: started_00100_80017494
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017494(CpuContext c, IMemory m) {
            // Converts A1 / 2 pairs of 16-bit 5:5:5 colours at A0 into one brightness byte each,
            // written in place from A0. Writes advance 2 bytes while reads advance 4, so a byte is
            // stored only over data already loaded. A1 must be a non-zero even count. Zero or odd
            // never equals T9 after a step of 2, so the loop runs past the buffer.
            PSMemory mem = (PSMemory)m;
            // addiu $t7, $a0, 0
{uint on=c.A0;c.T7 = c.A0+0u;if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 4, (short)0, c.T7, on);}
            // lw $at, 0 ($t7)
{c.At = mem.ReadU32(c.T7);if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T7, c.At);}
            // addiu $t8, $a0, 0
{uint on=c.A0;c.T8 = c.A0+0u;if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 4, (short)0, c.T8, on);}
            // addu $t9, $t8, $a1
{uint on=c.T8;uint or=c.A1;c.T9 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 5, c.T9, on, or);}
        // Each pass handles one 32-bit word holding two colours. The low half goes to byte 0, the
        // high half to byte 1.
        L_800174D0:;
            // Lets the emulated interrupts run on every iteration, since this backward jump could
            // otherwise run long without yielding.
            Interrupts.Poll(c, m);
            // andi $v0, $at, 0x1f
{uint on=c.At;c.V0 = (c.At & 0x1Fu);if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 1, (ushort)0x1F, c.V0, on);}
            // andi $v1, $at, 0x3e0
{uint on=c.At;c.V1 = (c.At & 0x3E0u);if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 1, (ushort)0x3E0, c.V1, on);}
            // andi $a0, $at, 0x7c00
{uint on=c.At;c.A0 = (c.At & 0x7C00u);if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, (ushort)0x7C00, c.A0, on);}
            // srl $at, $at, 0x10
{uint on=c.At;c.At = (c.At >> 16);if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 16, c.At, on);}
            // andi $a1, $at, 0x1f
{uint on=c.At;c.A1 = (c.At & 0x1Fu);if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 1, (ushort)0x1F, c.A1, on);}
            // andi $a2, $at, 0x3e0
{uint on=c.At;c.A2 = (c.At & 0x3E0u);if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 1, (ushort)0x3E0, c.A2, on);}
            // andi $a3, $at, 0x7c00
{uint on=c.At;c.A3 = (c.At & 0x7C00u);if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, (ushort)0x7C00, c.A3, on);}
            // lw $at, 4 ($t7)
{c.At = mem.ReadU32(c.T7+4u);if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T7 + 4u, c.At);}
            // sll $v0, $v0, 2
{uint on=c.V0;c.V0 = (c.V0 << 2);if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, on);}
            // srl $v1, $v1, 4
{uint on=c.V1;c.V1 = (c.V1 >> 4);if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, on);}
            // srl $t0, $v1, 1
{uint on=c.V1;c.T0 = (c.V1 >> 1);if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 3, 1, c.T0, on);}
            // addu $v1, $v1, $t0
{uint on=c.V1;uint or=c.T0;c.V1 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, on, or);}
            // srl $a0, $a0, 0xa
{uint on=c.A0;c.A0 = (c.A0 >> 10);if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 10, c.A0, on);}
            // addu $v0, $v0, $v1
{uint on=c.V0;uint or=c.V1;c.V0 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, on, or);}
            // addu $v0, $v0, $a0
{uint on=c.V0;uint or=c.A0;c.V0 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, on, or);}
            // srl $v0, $v0, 3
{uint on=c.V0;c.V0 = (c.V0 >> 3);if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, on);}
            // sb $v0, 0 ($t8)
{mem.WriteU8(c.T8, (byte)c.V0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T8, c.V0);}
            // sll $a1, $a1, 2
{uint on=c.A1;c.A1 = (c.A1 << 2);if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, on);}
            // srl $a2, $a2, 4
{uint on=c.A2;c.A2 = (c.A2 >> 4);if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 4, c.A2, on);}
            // srl $t0, $a2, 1
{uint on=c.A2;c.T0 = (c.A2 >> 1);if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 6, 1, c.T0, on);}
            // addu $a2, $a2, $t0
{uint on=c.A2;uint or=c.T0;c.A2 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, on, or);}
            // srl $a3, $a3, 0xa
{uint on=c.A3;c.A3 = (c.A3 >> 10);if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 10, c.A3, on);}
            // addu $a1, $a1, $a2
{uint on=c.A1;uint or=c.A2;c.A1 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, on, or);}
            // addu $a1, $a1, $a3
{uint on=c.A1;uint or=c.A3;c.A1 = on+or;if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, on, or);}
            // srl $a1, $a1, 3
{uint on=c.A1;c.A1 = (c.A1 >> 3);if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 3, c.A1, on);}
            // sb $a1, 1 ($t8)
{mem.WriteU8(c.T8+1u, (byte)c.A1);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T8 + 1u, c.A1);}
            // addiu $t8, $t8, 2
{uint on=c.T8;c.T8 = c.T8+2u;if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)2, c.T8, on);}
            // beq $t8, $t9, 0x800175d0
            if (c.T8 == c.T9) {goto L_800175D0;}
            // addiu $t7, $t7, 4
{uint on=c.T7;c.T7 = c.T7+4u;if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)4, c.T7, on);}
            // j 0x800174d0
            goto L_800174D0;
        // The next word was already loaded at T7+4 before the exit check, so the final pass reads
        // one word past the last pair.
        L_800175D0:;
            // addiu $t7, $t7, 4
{uint on=c.T7;c.T7 = c.T7+4u;if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)4, c.T7, on);}

            // Each byte is (4*c0 + 3*c1 + c2) >> 3, with c0 taken from the low 5 bits. The top
            // value 31 in all three gives 248 >> 3 = 31, so the output stays within 0..31.
            return;
        }
    }
}
