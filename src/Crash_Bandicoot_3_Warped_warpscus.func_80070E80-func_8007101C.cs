/*
 * Drives a sequence built on two pieces of shared state: a record reached through the pointer word
 * at 0x80060908, and four handle words at 0x80060A68 through 0x80060A74. func_80070F0C arms a
 * countdown by zeroing the record's count at offset 20 and storing A0 as its limit at offset 16.
 * func_80070F28 then advances that count once per call and reports when the limit is reached.
 * func_80070E80 uses that report, or the result of func_80048C98, to decide whether to run the
 * func_80071564 then func_800715B4 tail. func_80070F50 tests the four handles in order through
 * func_80048C08, func_80070FEC repeats that test until one matches, and func_8007101C passes all
 * four handles to func_80048C08 regardless of result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070E80(CpuContext c, IMemory m) {
		// The cast gives access to PSMemory's word read and write helpers; it throws if a
		// different IMemory implementation is passed.
		PSMemory ram = (PSMemory)m;

		// Reserves a 24-byte frame with S0 at SP+16 and RA at SP+20; both are reloaded before SP
		// is raised back at the end.
		uint tv0 = c.SP;
		c.SP = (uint)(c.SP - 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, tv0);
		// A0 is built in two steps, 0x80080000 here minus 5476 below, giving 0x8007EA9C as the
		// argument to func_80048C98.
		c.A0 = 2147942400u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		// S0 = 0x80040000, so S0 - 20852 addresses the word at 0x8003AE8C.
		c.S0 = 2147745792u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		c.V0 = ram.ReadU32(c.S0 - 20852u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 20852u, c.V0);
		ram.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
		tv0 = c.A0;
		c.A0 = (uint)(c.A0 - 5476u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-5476), c.A0, tv0);
		c.RA = 0x80070EA0u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80048C98(c, m);
		c.V1 = ram.ReadU32(c.S0 - 20852u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 20852u, c.V1);
		// V1 = 1 is the comparison value, and V0 holds whatever func_80048C98 left there.
		c.V1 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		bool runTail = true;
		// When the result is 1, func_80071590 runs with A0 = 2 and the tail then runs with A0 = 4.
		if (c.V0 == c.V1) {
			c.A0 = 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x80070EB8u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071590(c, m);
			c.A0 = 4u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		} else {
			c.RA = 0x80070EC8u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// Otherwise the countdown decides. func_80070F28 returns 0 while its count is still
			// below the limit, and then the tail is skipped entirely; once the limit is reached,
			// the tail runs with A0 = 2.
			func_80070F28(c, m);
			if (c.V0 == 0u) {
				runTail = false;
			} else {
				c.A0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			}
		}
		// The tail calls func_80071564 with the A0 chosen above (4 or 2), then func_800715B4 with
		// A0 = 0.
		if (runTail) {
			c.RA = 0x80070EDCu;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071564(c, m);
			c.A0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 0x80070EE4u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800715B4(c, m);
		}
		c.RA = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		tv0 = c.SP;
		c.SP = (uint)(c.SP + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tv0);
		return;

	}

	/// <summary>
	/// Empty body, so a call leaves every register and memory word unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070EF4(CpuContext c, IMemory m) {
	}

	/// <summary>
	/// Also empty, like func_80070EF4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070EFC(CpuContext c, IMemory m) {
	}

	/// <summary>
	/// Also empty, like func_80070EF4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070F04(CpuContext c, IMemory m) {
	}

	/// <summary>
	/// Arms the countdown read by func_80070F28 and returns 0 in V0. For example, A0 = 3 makes the
	/// next three func_80070F28 calls return 0 and the fourth return 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070F0C(CpuContext c, IMemory m) {
		PSMemory ram = (PSMemory)m;

		// 0x80060000 + 2312 is 0x80060908; V0 is then replaced by the record pointer stored there.
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = ram.ReadU32(c.V0 + 2312u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2312u, c.V0);
		ram.WriteU32(c.V0 + 20, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20, 0u);
		ram.WriteU32(c.V0 + 16, c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 16, c.A0);
		c.V0 = 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		return;

	}

	/// <summary>
	/// Advances the countdown by one step and returns in V0 whether the count had already reached
	/// the limit.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070F28(CpuContext c, IMemory m) {
		PSMemory ram = (PSMemory)m;

		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V1 = ram.ReadU32(c.V0 + 2312u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 2312u, c.V1);
		// V0 takes the count from offset 20, A1 the limit from offset 16, and A0 the incremented
		// count that is stored back.
		c.V0 = ram.ReadU32(c.V1 + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);
		c.A1 = ram.ReadU32(c.V1 + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 16, c.A1);
		c.A0 = (uint)(c.V0 + 1u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)1), c.A0, c.V0);
		uint tv0 = c.V0;
		uint tv1 = c.A1;
		// The comparison is signed, so a limit of 0 or a negative limit makes the very first call
		// report 1. The count is incremented whether or not the limit has been reached.
		c.V0 = ((int)(tv0) < (int)(tv1)) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, tv0, tv1);
		uint ra = c.V0;
		// Flipping bit 0 turns "count < limit" into "count >= limit". Traced with limit 3: counts
		// 0, 1 and 2 return 0, and count 3 returns 1 and stores 4.
		c.V0 = (uint)(c.V0 ^ 1u);
		if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, ra);
		ram.WriteU32(c.V1 + 20, c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 20, c.A0);
		return;

	}

	/// <summary>
	/// Returns in V0 the index 0, 1, 2 or 3 of the first handle for which func_80048C08 returns 1,
	/// or 0xFFFFFFFF when none does.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070F50(CpuContext c, IMemory m) {
		PSMemory ram = (PSMemory)m;

		uint tv0 = c.SP;
		c.SP = (uint)(c.SP - 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, tv0);
		c.A0 = 999u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		ram.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		c.RA = 0x80070F64u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80032160(c, m);
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A0 = ram.ReadU32(c.V0 + 2664u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2664u, c.A0);
		// S0 holds the match value 1. Because S0 is callee-saved, it survives each func_80048C08
		// call, which is why its caller's value was stored in the frame above.
		c.S0 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
		c.RA = 0x80070F74u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
		if (c.V0 == c.S0) {
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		} else {
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.A0 = ram.ReadU32(c.V0 + 2668u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2668u, c.A0);
			c.RA = 0x80070F90u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
			if (c.V0 == c.S0) {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.A0 = ram.ReadU32(c.V0 + 2672u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2672u, c.A0);
				c.RA = 0x80070FACu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
				if (c.V0 == c.S0) {
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = 2u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.A0 = ram.ReadU32(c.V0 + 2676u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2676u, c.A0);
					c.RA = 0x80070FC8u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
					if (c.V0 != c.S0) {
						// No handle matched; the -1 result makes func_80070FEC try again.
						c.V0 = 4294967295u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 4294967295u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						// Only a match on the fourth handle has a side effect: func_80071564 runs
						// with A0 = 16 before V0 becomes 3.
						c.A0 = 16u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
						c.RA = 0x80070FD8u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_80071564(c, m);
						c.V0 = 3u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					}
				}
			}
		}
		c.RA = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		tv0 = c.SP;
		c.SP = (uint)(c.SP + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tv0);
		return;

	}

	/// <summary>
	/// Repeats func_80070F50 until it returns something other than 0xFFFFFFFF, leaving the matched
	/// index in V0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80070FEC(CpuContext c, IMemory m) {
		PSMemory ram = (PSMemory)m;

		uint tv0 = c.SP;
		c.SP = (uint)(c.SP - 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, tv0);
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		// S0 holds the "no match" value -1 for the loop test; its caller's value is saved at SP+16
		// first because S0 is callee-saved.
		c.S0 = 4294967295u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
		ram.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
		do {
			// Pending interrupts are polled on every pass of the wait. Each pass also reruns
			// func_80032160 with 999 inside func_80070F50. If no handle ever yields 1, this loop
			// does not end.
			RecompOne.Runtime.Interrupts.Poll(c, m);
			c.RA = 0x80071004u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80070F50(c, m);
		} while (c.V0 == c.S0);
		c.RA = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		tv0 = c.SP;
		c.SP = (uint)(c.SP + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tv0);
		return;

	}

	/// <summary>
	/// Passes each of the four handle words, from 0x80060A68 to 0x80060A74, to func_80048C08 in
	/// order and ignores every result.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007101C(CpuContext c, IMemory m) {
		PSMemory ram = (PSMemory)m;

		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// The first handle is loaded before the frame is reserved; the two steps are independent,
		// so their order has no effect.
		c.A0 = ram.ReadU32(c.V0 + 2664u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2664u, c.A0);
		uint tv0 = c.SP;
		c.SP = (uint)(c.SP - 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, tv0);
		// Only RA needs saving here, at SP+16, because this method uses no callee-saved register.
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		c.RA = 0x80071034u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A0 = ram.ReadU32(c.V0 + 2668u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2668u, c.A0);
		c.RA = 0x80071044u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A0 = ram.ReadU32(c.V0 + 2672u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2672u, c.A0);
		c.RA = 0x80071054u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A0 = ram.ReadU32(c.V0 + 2676u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 2676u, c.A0);
		c.RA = 0x80071064u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Crash_Bandicoot_3_Warped_main.func_80048C08(c, m);
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		tv0 = c.SP;
		c.SP = (uint)(c.SP + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tv0);
		return;

	}
}
