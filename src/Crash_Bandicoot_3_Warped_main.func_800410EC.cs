using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
	
	// 0x800410EC
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800410EC(CpuContext c, IMemory m) {
		// Offsets from S4 at 640, 644, 656, 664 and 668 load the per-call bases once. Every
		// handler below reads RA, T8, T9 and S6 as data and does not reload them here.
		var mem = (PSMemory)m;
		uint a;
		bool taken;

	L_800410EC:
		c.RA = mem.ReadU32(c.S4 + 640); // lw $ra, 640($s4)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.S4 + 640, c.RA);
		c.T8 = mem.ReadU32(c.S4 + 644); // lw $t8, 644($s4)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S4 + 644, c.T8);
		c.T9 = mem.ReadU32(c.S4 + 656); // lw $t9, 656($s4)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.S4 + 656, c.T9);
		c.S1 = mem.ReadU32(c.S4 + 668); // lw $s1, 668($s4)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S4 + 668, c.S1);
		// The branch condition is taken from T3 before the delay-slot load of S0 runs. The load at
		// 640+24 still happens on both paths, and only then does control jump.
		taken = c.T3 != 0; // bnez $t3, 0x80041258
		c.S0 = mem.ReadU32(c.S4 + 664); // lw $s0, 664($s4)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S4 + 664, c.S0);
		// A nonzero T3 skips the first pass and goes straight to the flag test at L_80041258.
		if (taken) goto L_80041258;

	// S5 = (S3 << 4) | (GP & 15). With S3 = 0x12 and GP = 0x2B, S5 = 0x120 | 0xB = 0x12B.
	L_80041104:
		c.S5 = c.S3 << 4; // sll $s5, $s3, 4
		if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 19, 4, c.S5, c.S3);
		c.A0 = c.GP & 15; // andi $a0, $gp, 15
		if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 28, 15, c.A0, c.GP);
		a = c.S5;
		c.S5 = a | c.A0; // or $s5, $s5, $a0
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(21, 21, 4, c.S5, a, c.A0);
		// Each index is a field of S3 or GP, shifted and masked with 16380 (0x3FFC) so it is a
		// multiple of 4 below 16384. With S3 = 0x00100000, the field is 4.
		c.T5 = c.S3 >> 18; // srl $t5, $s3, 18
		if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 19, 18, c.T5, c.S3);
		a = c.T5;
		c.T5 = a & 16380; // andi $t5, $t5, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 16380, c.T5, a);
		// The same index k reaches two tables around T9. A word is read at T9 - 4 - k, and a
		// halfword is read at T9 + k/2. For k = 4 these are T9 - 8 and T9 + 2, so words grow
		// downward and halfwords grow upward from the same base.
		c.At = c.T9 - c.T5; // subu $at, $t9, $t5
		if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 25, 13, c.At, c.T9, c.T5);
		c.At = mem.ReadU32(c.At - 4); // lw $at, -4($at)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At - 4, c.At);
		a = c.T5;
		c.T5 = a >> 1; // srl $t5, $t5, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 13, 1, c.T5, a);
		a = c.T5;
		c.T5 = c.T9 + a; // addu $t5, $t9, $t5
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 25, 13, c.T5, c.T9, a);
		c.T6 = c.S3 >> 6; // srl $t6, $s3, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 19, 6, c.T6, c.S3);
		a = c.T6;
		c.T6 = a & 16380; // andi $t6, $t6, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 16380, c.T6, a);
		c.A3 = c.T9 - c.T6; // subu $a3, $t9, $t6
		if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 25, 14, c.A3, c.T9, c.T6);
		c.T5 = mem.ReadU16(c.T5); // lh $t5, 0($t5)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T5, c.T5);
		a = c.T6;
		c.T6 = a >> 1; // srl $t6, $t6, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 14, 1, c.T6, a);
		a = c.T6;
		c.T6 = c.T9 + a; // addu $t6, $t9, $t6
		if (Pgxp.CpuTracking) PgxpCpu.Add(14, 25, 14, c.T6, c.T9, a);
		// A word entry becomes an even coprocessor register: (word & S6) >> 2, plus RA, masked by
		// the word at V1+476. That mask is re-read before every use, so a change to it takes
		// effect on the next vertex.
		c.V0 = c.At & c.S6; // and $v0, $at, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 1, 22, c.V0, c.At, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		// The word at V1+476 is reloaded here and not cached, because each even-register value
		// masks with the current value at that address.
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		// The coprocessor registers are filled in pairs. Registers 0, 2 and 4 take masked word
		// entries, and registers 1, 3 and 5 take halfword entries.
		RecompOne.Runtime.Gte.Write(0, c.V0); // mtc2 $v0, $0
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
		c.A3 = mem.ReadU32(c.A3 - 4); // lw $a3, -4($a3)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 4, c.A3);
		c.T7 = c.GP >> 18; // srl $t7, $gp, 18
		if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 28, 18, c.T7, c.GP);
		a = c.T7;
		c.T7 = a & 16380; // andi $t7, $t7, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 16380, c.T7, a);
		c.T0 = c.T9 - c.T7; // subu $t0, $t9, $t7
		if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 25, 15, c.T0, c.T9, c.T7);
		// A halfword entry becomes an odd register: (h & 65520) >> 2, plus T8. Masking drops the
		// low 4 bits first. For h = 0x1234: 0x1230 >> 2 = 0x48C, then T8 is added.
		c.V0 = c.T5 & 65520; // andi $v0, $t5, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 13, 65520, c.V0, c.T5);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(1, c.V0); // mtc2 $v0, $1
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
		c.T6 = mem.ReadU16(c.T6); // lh $t6, 0($t6)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.T6, c.T6);
		a = c.T7;
		c.T7 = a >> 1; // srl $t7, $t7, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 15, 1, c.T7, a);
		a = c.T7;
		c.T7 = c.T9 + a; // addu $t7, $t9, $t7
		if (Pgxp.CpuTracking) PgxpCpu.Add(15, 25, 15, c.T7, c.T9, a);
		c.V0 = c.A3 & c.S6; // and $v0, $a3, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 22, c.V0, c.A3, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		RecompOne.Runtime.Gte.Write(2, c.V0); // mtc2 $v0, $2
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 2, c.V0);
		c.T0 = mem.ReadU32(c.T0 - 4); // lw $t0, -4($t0)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 4, c.T0);
		a = c.T5;
		// The low 4 bits that the odd-register path dropped are kept here as bits 2..5: (h << 2) &
		// 60. For h = 0x1237 this gives 0x1C.
		c.T5 = a << 2; // sll $t5, $t5, 2
		if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 2, c.T5, a);
		a = c.T5;
		c.T5 = a & 60; // andi $t5, $t5, 60
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 60, c.T5, a);
		// Bits 16..17 of the first word entry move to bits 10..11 through (At >> 6) & 3072. Below,
		// bits 4..7 move to bits 6..9 through (At << 6) & 960. The three parts do not overlap, so
		// OR joins them losslessly.
		c.A2 = c.At >> 6; // srl $a2, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 1, 6, c.A2, c.At);
		c.V0 = c.T6 & 65520; // andi $v0, $t6, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 14, 65520, c.V0, c.T6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(3, c.V0); // mtc2 $v0, $3
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 2, c.V0);
		c.T7 = mem.ReadU16(c.T7); // lh $t7, 0($t7)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.T7, c.T7);
		c.V0 = c.T0 & c.S6; // and $v0, $t0, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 22, c.V0, c.T0, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		a = c.A2;
		c.A2 = a & 3072; // andi $a2, $a2, 3072
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 3072, c.A2, a);
		a = c.T5;
		c.T5 = a | c.A2; // or $t5, $t5, $a2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 6, c.T5, a, c.A2);
		// The next handler address is read from V1+168 before the last register pair is written.
		// The jump below depends on it.
		c.T9 = mem.ReadU32(c.V1 + 168); // lw $t9, 168($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 168, c.T9);
		RecompOne.Runtime.Gte.Write(4, c.V0); // mtc2 $v0, $4
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 2, c.V0);
		c.A2 = c.T7 & 65520; // andi $a2, $t7, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 15, 65520, c.A2, c.T7);
		a = c.A2;
		c.A2 = a >> 2; // srl $a2, $a2, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 2, c.A2, a);
		a = c.A2;
		c.A2 = a + c.T8; // addu $a2, $a2, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 24, c.A2, a, c.T8);
		RecompOne.Runtime.Gte.Write(5, c.A2); // mtc2 $a2, $5
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 6, c.A2);
		// This path stores 0 at V1+388. The path at L_800413AC stores S6 there instead.
		mem.WriteU32(c.V1 + 388, 0); // sw $0, 388($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 388, 0);
		// T3 is reloaded from the halfword at SP and drives the next flag test and loop counter.
		c.T3 = mem.ReadU16(c.SP); // lh $t3, 0($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP, c.T3);
		// RA is used here as a plain data register, not as a return address. From this point its
		// earlier value from offset 640 is no longer held.
		c.RA = c.At << 6; // sll $ra, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Sll(31, 1, 6, c.RA, c.At);
		a = c.RA;
		c.RA = a & 960; // andi $ra, $ra, 960
		if (Pgxp.CpuTracking) PgxpCpu.Andi(31, 31, 960, c.RA, a);
		a = c.T5;
		c.T5 = a | c.RA; // or $t5, $t5, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 31, c.T5, a, c.RA);
		a = c.T5;
		// T5 ends as S2 plus the packed bits from the three steps above. For example, parts 0x1C,
		// 0x400 and 0x80 give S2 + 0x49C.
		c.T5 = a + c.S2; // addu $t5, $t5, $s2
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 18, c.T5, a, c.S2);
		// Only the listed targets continue inside this method. Any other address goes to the
		// general dispatcher, and this method returns.
		switch (c.T9) { // jr $t9
			case 0x800410EC: goto L_800410EC;
			case 0x80041104: goto L_80041104;
			case 0x80041210: goto L_80041210;
			case 0x80041258: goto L_80041258;
			case 0x8004126C: goto L_8004126C;
			case 0x8004133C: goto L_8004133C;
			case 0x800413AC: goto L_800413AC;
		}
		Dispatcher.Call(c, m, c.T9);
		return;

	// This is the loop back-edge target, reached while the counter at L_8004126C is nonzero.
	// Interrupts are polled here, so a long vertex run cannot starve them.
	L_80041210:
		Interrupts.Poll(c, m);
		c.T9 = mem.ReadU32(c.V1 + 168); // lw $t9, 168($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 168, c.T9);
		RecompOne.Runtime.Gte.Write(4, c.V0); // mtc2 $v0, $4
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 2, c.V0);
		c.A2 = c.T7 & 65520; // andi $a2, $t7, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 15, 65520, c.A2, c.T7);
		a = c.A2;
		c.A2 = a >> 2; // srl $a2, $a2, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 2, c.A2, a);
		a = c.A2;
		c.A2 = a + c.T8; // addu $a2, $a2, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 24, c.A2, a, c.T8);
		RecompOne.Runtime.Gte.Write(5, c.A2); // mtc2 $a2, $5
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 6, c.A2);
		a = c.T5;
		c.T5 = a << 2; // sll $t5, $t5, 2
		if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 2, c.T5, a);
		a = c.T5;
		c.T5 = a & 60; // andi $t5, $t5, 60
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 60, c.T5, a);
		c.RA = c.At >> 6; // srl $ra, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 1, 6, c.RA, c.At);
		a = c.RA;
		// This uses RA, not A2, as the scratch register for the 3072 mask. RA is overwritten again
		// a few lines below.
		c.RA = a & 3072; // andi $ra, $ra, 3072
		if (Pgxp.CpuTracking) PgxpCpu.Andi(31, 31, 3072, c.RA, a);
		a = c.T5;
		c.T5 = a | c.RA; // or $t5, $t5, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 31, c.T5, a, c.RA);
		mem.WriteU32(c.V1 + 388, 0); // sw $0, 388($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 388, 0);
		c.T3 = mem.ReadU16(c.SP); // lh $t3, 0($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP, c.T3);
		c.RA = c.At << 6; // sll $ra, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Sll(31, 1, 6, c.RA, c.At);
		a = c.RA;
		c.RA = a & 960; // andi $ra, $ra, 960
		if (Pgxp.CpuTracking) PgxpCpu.Andi(31, 31, 960, c.RA, a);
		a = c.T5;
		c.T5 = a | c.RA; // or $t5, $t5, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 31, c.T5, a, c.RA);
		a = c.T5;
		c.T5 = a + c.S2; // addu $t5, $t5, $s2
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 18, c.T5, a, c.S2);
		switch (c.T9) { // jr $t9
			case 0x800410EC: goto L_800410EC;
			case 0x80041104: goto L_80041104;
			case 0x80041210: goto L_80041210;
			case 0x80041258: goto L_80041258;
			case 0x8004126C: goto L_8004126C;
			case 0x8004133C: goto L_8004133C;
			case 0x800413AC: goto L_800413AC;
		}
		Dispatcher.Call(c, m, c.T9);
		return;

	L_80041258:
		c.S5 = c.S3 << 4; // sll $s5, $s3, 4
		if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 19, 4, c.S5, c.S3);
		c.A0 = c.GP & 15; // andi $a0, $gp, 15
		if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 28, 15, c.A0, c.GP);
		// Bit 11 (2048) of the halfword read from SP selects the path. When it is clear, control
		// goes to L_800413AC. The OR into S5 in the delay slot runs on both paths.
		c.A1 = c.T3 & 2048; // andi $a1, $t3, 2048
		if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 11, 2048, c.A1, c.T3);
		taken = c.A1 == 0; // beqz $a1, 0x800413AC
		a = c.S5;
		c.S5 = a | c.A0; // or $s5, $s5, $a0
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(21, 21, 4, c.S5, a, c.A0);
		if (taken) goto L_800413AC;

	// The indices here come from S3 >> 18, S3 >> 6, GP >> 18 and GP >> 6. This reads four table
	// pairs in total, where L_80041104 uses one field from S3 and GP.
	L_8004126C:
		c.T5 = c.S3 >> 18; // srl $t5, $s3, 18
		if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 19, 18, c.T5, c.S3);
		a = c.T5;
		c.T5 = a & 16380; // andi $t5, $t5, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 16380, c.T5, a);
		c.At = c.T9 - c.T5; // subu $at, $t9, $t5
		if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 25, 13, c.At, c.T9, c.T5);
		c.At = mem.ReadU32(c.At - 4); // lw $at, -4($at)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At - 4, c.At);
		a = c.T5;
		c.T5 = a >> 1; // srl $t5, $t5, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 13, 1, c.T5, a);
		a = c.T5;
		c.T5 = c.T9 + a; // addu $t5, $t9, $t5
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 25, 13, c.T5, c.T9, a);
		c.T6 = c.S3 >> 6; // srl $t6, $s3, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 19, 6, c.T6, c.S3);
		a = c.T6;
		c.T6 = a & 16380; // andi $t6, $t6, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 16380, c.T6, a);
		c.A3 = c.T9 - c.T6; // subu $a3, $t9, $t6
		if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 25, 14, c.A3, c.T9, c.T6);
		c.T5 = mem.ReadU16(c.T5); // lh $t5, 0($t5)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T5, c.T5);
		a = c.T6;
		c.T6 = a >> 1; // srl $t6, $t6, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 14, 1, c.T6, a);
		a = c.T6;
		c.T6 = c.T9 + a; // addu $t6, $t9, $t6
		if (Pgxp.CpuTracking) PgxpCpu.Add(14, 25, 14, c.T6, c.T9, a);
		c.V0 = c.At & c.S6; // and $v0, $at, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 1, 22, c.V0, c.At, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		RecompOne.Runtime.Gte.Write(0, c.V0); // mtc2 $v0, $0
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
		c.A3 = mem.ReadU32(c.A3 - 4); // lw $a3, -4($a3)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 4, c.A3);
		c.T7 = c.GP >> 18; // srl $t7, $gp, 18
		if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 28, 18, c.T7, c.GP);
		a = c.T7;
		c.T7 = a & 16380; // andi $t7, $t7, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 16380, c.T7, a);
		c.T0 = c.T9 - c.T7; // subu $t0, $t9, $t7
		if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 25, 15, c.T0, c.T9, c.T7);
		c.V0 = c.T5 & 65520; // andi $v0, $t5, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 13, 65520, c.V0, c.T5);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(1, c.V0); // mtc2 $v0, $1
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
		c.T6 = mem.ReadU16(c.T6); // lh $t6, 0($t6)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.T6, c.T6);
		a = c.T7;
		c.T7 = a >> 1; // srl $t7, $t7, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 15, 1, c.T7, a);
		a = c.T7;
		c.T7 = c.T9 + a; // addu $t7, $t9, $t7
		if (Pgxp.CpuTracking) PgxpCpu.Add(15, 25, 15, c.T7, c.T9, a);
		c.V0 = c.A3 & c.S6; // and $v0, $a3, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 22, c.V0, c.A3, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		RecompOne.Runtime.Gte.Write(2, c.V0); // mtc2 $v0, $2
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 2, c.V0);
		c.T0 = mem.ReadU32(c.T0 - 4); // lw $t0, -4($t0)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 4, c.T0);
		// The fourth index, taken from GP >> 6, is kept in A1 and A0. It is finished at
		// L_8004133C.
		c.A1 = c.GP >> 6; // srl $a1, $gp, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 28, 6, c.A1, c.GP);
		a = c.A1;
		c.A1 = a & 16380; // andi $a1, $a1, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 16380, c.A1, a);
		c.A0 = c.T9 - c.A1; // subu $a0, $t9, $a1
		if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 25, 5, c.A0, c.T9, c.A1);
		c.V0 = c.T6 & 65520; // andi $v0, $t6, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 14, 65520, c.V0, c.T6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(3, c.V0); // mtc2 $v0, $3
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 2, c.V0);
		c.T7 = mem.ReadU16(c.T7); // lh $t7, 0($t7)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.T7, c.T7);
		c.V0 = c.T0 & c.S6; // and $v0, $t0, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 22, c.V0, c.T0, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		a = c.T3;
		// The counter is T3 - 6144 (0x1800). The loop repeats while the result is nonzero, so it
		// ends only when T3 equals 6144 exactly. A value that is never reached exactly keeps it
		// looping until T3 is reloaded.
		c.T3 = a - 6144; // addiu $t3, $t3, -6144
		if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, -6144, c.T3, a);
		taken = c.T3 != 0; // bnez $t3, 0x80041210
		// The delay-slot halving of A1 runs before the branch is acted on. Both the loop path and
		// the fall-through path see A1 = k/2.
		a = c.A1;
		c.A1 = a >> 1; // srl $a1, $a1, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 1, c.A1, a);
		if (taken) goto L_80041210;

	// Register 4 is written from the value built just before the branch. The fourth table pair
	// then fills register 5 and extends T5.
	L_8004133C:
		a = c.A1;
		c.A1 = c.T9 + a; // addu $a1, $t9, $a1
		if (Pgxp.CpuTracking) PgxpCpu.Add(5, 25, 5, c.A1, c.T9, a);
		RecompOne.Runtime.Gte.Write(4, c.V0); // mtc2 $v0, $4
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 2, c.V0);
		c.A0 = mem.ReadU32(c.A0 - 4); // lw $a0, -4($a0)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4, c.A0);
		a = c.T5;
		c.T5 = a << 2; // sll $t5, $t5, 2
		if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 2, c.T5, a);
		a = c.T5;
		c.T5 = a & 60; // andi $t5, $t5, 60
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 60, c.T5, a);
		c.A2 = c.At >> 6; // srl $a2, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 1, 6, c.A2, c.At);
		c.V0 = c.T7 & 65520; // andi $v0, $t7, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 15, 65520, c.V0, c.T7);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(5, c.V0); // mtc2 $v0, $5
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 2, c.V0);
		c.A1 = mem.ReadU16(c.A1); // lh $a1, 0($a1)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
		a = c.A2;
		c.A2 = a & 3072; // andi $a2, $a2, 3072
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 3072, c.A2, a);
		a = c.T5;
		c.T5 = a | c.A2; // or $t5, $t5, $a2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 6, c.T5, a, c.A2);
		c.V0 = c.A0 & c.S6; // and $v0, $a0, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 22, c.V0, c.A0, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		// The next target comes from V1+172 here, not V1+168 as in the other handlers.
		c.T9 = mem.ReadU32(c.V1 + 172); // lw $t9, 172($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 172, c.T9);
		c.T3 = mem.ReadU16(c.SP); // lh $t3, 0($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP, c.T3);
		c.A2 = c.At << 6; // sll $a2, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 1, 6, c.A2, c.At);
		a = c.A2;
		c.A2 = a & 960; // andi $a2, $a2, 960
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 960, c.A2, a);
		a = c.T5;
		c.T5 = a | c.A2; // or $t5, $t5, $a2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 6, c.T5, a, c.A2);
		c.A2 = c.A1 & 65520; // andi $a2, $a1, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 5, 65520, c.A2, c.A1);
		a = c.A2;
		c.A2 = a >> 2; // srl $a2, $a2, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 2, c.A2, a);
		a = c.A2;
		c.A2 = a + c.T8; // addu $a2, $a2, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 24, c.A2, a, c.T8);
		a = c.T5;
		c.T5 = a + c.S2; // addu $t5, $t5, $s2
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 18, c.T5, a, c.S2);
		switch (c.T9) { // jr $t9
			case 0x800410EC: goto L_800410EC;
			case 0x80041104: goto L_80041104;
			case 0x80041210: goto L_80041210;
			case 0x80041258: goto L_80041258;
			case 0x8004126C: goto L_8004126C;
			case 0x8004133C: goto L_8004133C;
			case 0x800413AC: goto L_800413AC;
		}
		Dispatcher.Call(c, m, c.T9);
		return;

	// In this path S3 provides only the S3 >> 6 field, and the other two indices come from GP >>
	// 18 and GP >> 6.
	L_800413AC:
		c.T5 = c.S3 >> 6; // srl $t5, $s3, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 19, 6, c.T5, c.S3);
		a = c.T5;
		c.T5 = a & 16380; // andi $t5, $t5, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 16380, c.T5, a);
		c.At = c.T9 - c.T5; // subu $at, $t9, $t5
		if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 25, 13, c.At, c.T9, c.T5);
		c.At = mem.ReadU32(c.At - 4); // lw $at, -4($at)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At - 4, c.At);
		a = c.T5;
		c.T5 = a >> 1; // srl $t5, $t5, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 13, 1, c.T5, a);
		a = c.T5;
		c.T5 = c.T9 + a; // addu $t5, $t9, $t5
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 25, 13, c.T5, c.T9, a);
		c.T6 = c.GP >> 18; // srl $t6, $gp, 18
		if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 28, 18, c.T6, c.GP);
		a = c.T6;
		c.T6 = a & 16380; // andi $t6, $t6, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 16380, c.T6, a);
		c.A3 = c.T9 - c.T6; // subu $a3, $t9, $t6
		if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 25, 14, c.A3, c.T9, c.T6);
		c.T5 = mem.ReadU16(c.T5); // lh $t5, 0($t5)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T5, c.T5);
		a = c.T6;
		c.T6 = a >> 1; // srl $t6, $t6, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 14, 1, c.T6, a);
		a = c.T6;
		c.T6 = c.T9 + a; // addu $t6, $t9, $t6
		if (Pgxp.CpuTracking) PgxpCpu.Add(14, 25, 14, c.T6, c.T9, a);
		c.V0 = c.At & c.S6; // and $v0, $at, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 1, 22, c.V0, c.At, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		RecompOne.Runtime.Gte.Write(0, c.V0); // mtc2 $v0, $0
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
		c.A3 = mem.ReadU32(c.A3 - 4); // lw $a3, -4($a3)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 4, c.A3);
		c.T7 = c.GP >> 6; // srl $t7, $gp, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 28, 6, c.T7, c.GP);
		a = c.T7;
		c.T7 = a & 16380; // andi $t7, $t7, 16380
		if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 16380, c.T7, a);
		c.T0 = c.T9 - c.T7; // subu $t0, $t9, $t7
		if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 25, 15, c.T0, c.T9, c.T7);
		c.V0 = c.T5 & 65520; // andi $v0, $t5, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 13, 65520, c.V0, c.T5);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(1, c.V0); // mtc2 $v0, $1
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
		c.T6 = mem.ReadU16(c.T6); // lh $t6, 0($t6)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.T6, c.T6);
		a = c.T7;
		c.T7 = a >> 1; // srl $t7, $t7, 1
		if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 15, 1, c.T7, a);
		a = c.T7;
		c.T7 = c.T9 + a; // addu $t7, $t9, $t7
		if (Pgxp.CpuTracking) PgxpCpu.Add(15, 25, 15, c.T7, c.T9, a);
		c.V0 = c.A3 & c.S6; // and $v0, $a3, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 22, c.V0, c.A3, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		RecompOne.Runtime.Gte.Write(2, c.V0); // mtc2 $v0, $2
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 2, c.V0);
		c.T0 = mem.ReadU32(c.T0 - 4); // lw $t0, -4($t0)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 4, c.T0);
		a = c.T5;
		c.T5 = a << 2; // sll $t5, $t5, 2
		if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 2, c.T5, a);
		a = c.T5;
		c.T5 = a & 60; // andi $t5, $t5, 60
		if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 13, 60, c.T5, a);
		c.A2 = c.At >> 6; // srl $a2, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 1, 6, c.A2, c.At);
		c.V0 = c.T6 & 65520; // andi $v0, $t6, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 14, 65520, c.V0, c.T6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		a = c.V0;
		c.V0 = a + c.T8; // addu $v0, $v0, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 24, c.V0, a, c.T8);
		RecompOne.Runtime.Gte.Write(3, c.V0); // mtc2 $v0, $3
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 2, c.V0);
		c.T7 = mem.ReadU16(c.T7); // lh $t7, 0($t7)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.T7, c.T7);
		c.V0 = c.T0 & c.S6; // and $v0, $t0, $s6
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 22, c.V0, c.T0, c.S6);
		a = c.V0;
		c.V0 = a >> 2; // srl $v0, $v0, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, a);
		c.T2 = mem.ReadU32(c.V1 + 476); // lw $t2, 476($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
		a = c.V0;
		c.V0 = a + c.RA; // addu $v0, $v0, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 31, c.V0, a, c.RA);
		a = c.V0;
		c.V0 = a & c.T2; // and $v0, $v0, $t2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, a, c.T2);
		a = c.A2;
		c.A2 = a & 3072; // andi $a2, $a2, 3072
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 3072, c.A2, a);
		a = c.T5;
		c.T5 = a | c.A2; // or $t5, $t5, $a2
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 6, c.T5, a, c.A2);
		c.T9 = mem.ReadU32(c.V1 + 168); // lw $t9, 168($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 168, c.T9);
		RecompOne.Runtime.Gte.Write(4, c.V0); // mtc2 $v0, $4
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 2, c.V0);
		c.A2 = c.T7 & 65520; // andi $a2, $t7, 65520
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 15, 65520, c.A2, c.T7);
		a = c.A2;
		c.A2 = a >> 2; // srl $a2, $a2, 2
		if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 2, c.A2, a);
		a = c.A2;
		c.A2 = a + c.T8; // addu $a2, $a2, $t8
		if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 24, c.A2, a, c.T8);
		RecompOne.Runtime.Gte.Write(5, c.A2); // mtc2 $a2, $5
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 6, c.A2);
		// Unlike the other handlers, this one stores S6 at V1+388 rather than 0.
		mem.WriteU32(c.V1 + 388, c.S6); // sw $s6, 388($v1)
		if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.V1 + 388, c.S6);
		c.T3 = mem.ReadU16(c.SP); // lh $t3, 0($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.SP, c.T3);
		c.RA = c.At << 6; // sll $ra, $at, 6
		if (Pgxp.CpuTracking) PgxpCpu.Sll(31, 1, 6, c.RA, c.At);
		a = c.RA;
		c.RA = a & 960; // andi $ra, $ra, 960
		if (Pgxp.CpuTracking) PgxpCpu.Andi(31, 31, 960, c.RA, a);
		a = c.T5;
		c.T5 = a | c.RA; // or $t5, $t5, $ra
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 31, c.T5, a, c.RA);
		a = c.T5;
		c.T5 = a + c.S2; // addu $t5, $t5, $s2
		if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 18, c.T5, a, c.S2);
		switch (c.T9) { // jr $t9
			case 0x800410EC: goto L_800410EC;
			case 0x80041104: goto L_80041104;
			case 0x80041210: goto L_80041210;
			case 0x80041258: goto L_80041258;
			case 0x8004126C: goto L_8004126C;
			case 0x8004133C: goto L_8004133C;
			case 0x800413AC: goto L_800413AC;
		}
		// As the last statement, this dispatch needs no return after it.
		Dispatcher.Call(c, m, c.T9);
	}
}
