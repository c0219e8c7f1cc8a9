/*
 * Three per-frame style routines each call fixed helpers in order and then update or test words in
 * the block of memory that starts at 2147942400 (0x80070000). func_8002BF08 calls func_80014930
 * with A0 = 1 unless a signed counter is at least 11 and a second word is nonzero. func_8002BF6C
 * folds a 12-bit value into the signed range -2047..2048 and clears a word when the folded value
 * is below -512 or a pointer matches a fixed address. func_8002BFF0 steps a 0..31 counter, bumps a
 * second counter on each wrap, and starts follow-up calls at set counts.
 */
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8002BF08(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		// The cast throws InvalidCastException if m is not a PSMemory, so every caller must pass
		// that type.
		var masm = (RecompOne.Runtime.Memory.PSMemory)m;
		uint __tmp0;
		__tmp0 = c.SP;
		// Each method uses a 24-byte frame and saves RA at SP+16, then restores it at L_0 before
		// popping the frame.
		c.SP = c.SP - 24;
		// Each Pgxp line repeats the step before it for the tracker and runs only while
		// CpuTracking is on; register 29 is SP and 31 is RA.
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __tmp0);
		masm.WriteU32(c.SP + 16, c.RA);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
		// RA holds the address the callee returns to; it is set before each call.
		c.RA = 2147663640;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_800479E4(c, m);
		c.RA = 2147663648;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80034BBC(c, m);
		c.RA = 2147663656;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_8002BB94(c, m);
		c.V0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
		c.V0 = masm.ReadU32(c.V0 - 1924);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 1924, c.V0);
		__tmp0 = c.V0;
		// The compare is signed, so a negative stored value counts as below 11.
		c.V0 = (uint)((int)c.V0 < 11 ? 1 : 0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)11, c.V0, __tmp0);
		// The call below is skipped only when the counter is 11 or more and the word at
		// 2147942400-2368 is nonzero; a counter below 11 or a zero word leads to the call.
		if (c.V0 == 0)
		{
			c.V0 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
			c.V0 = masm.ReadU32(c.V0 - 2368);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 2368, c.V0);
			if (c.V0 != 0)
			{
				goto L_0;
			}
		}
		c.A0 = 1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
		c.RA = 2147663708;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80014930(c, m);
		// If the callee changed RA, this method returns at once and skips its own frame teardown.
		if (c.RA != 2147663708) { return; }
		L_0:
		c.RA = masm.ReadU32(c.SP + 16);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
		__tmp0 = c.SP;
		c.SP = c.SP + 24;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp0);
		return;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8002BF6C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		var masm = (RecompOne.Runtime.Memory.PSMemory)m;
		uint __tmp0;
		__tmp0 = c.SP;
		c.SP = c.SP - 24;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __tmp0);
		masm.WriteU32(c.SP + 16, c.RA);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
		c.RA = 2147663740;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_800473F8(c, m);
		c.RA = 2147663748;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80034BBC(c, m);
		c.A0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
		__tmp0 = c.A0;
		// A0 stays the address of the 16-bit value for every later read and write in this method.
		c.A0 = c.A0 + 12422;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)12422, c.A0, __tmp0);
		c.V0 = masm.ReadU16(c.A0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0, c.V0);
		__tmp0 = c.V0;
		// The mask keeps the low 12 bits, giving 0..4095.
		c.V1 = c.V0 & 4095;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, (ushort)4095, c.V1, __tmp0);
		__tmp0 = c.V1;
		c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)2049, c.V0, __tmp0);
		// Masked values up to 2048 are stored as they are; larger ones are stored and then stored
		// again less 4096, so the result falls in -2047..2048.
		if (c.V0 != 0)
		{
			masm.WriteU16(c.A0, (ushort)c.V1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0, c.V1);
		}
		else
		{
			masm.WriteU16(c.A0, (ushort)c.V1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0, c.V1);
			uint __tmp1;
			__tmp1 = c.V1;
			// For example, 3000 becomes 3000-4096 = -1096, stored as the halfword 0xFBB8.
			c.V0 = c.V1 - 4096;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)-4096), c.V0, __tmp1);
			masm.WriteU16(c.A0, (ushort)c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0, c.V0);
		}
		// This read is sign-extended, so the -1096 from the example is read back as negative.
		c.V0 = unchecked((uint)((short)masm.ReadU16(c.A0)));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0, c.V0);
		__tmp0 = c.V0;
		c.V0 = (uint)((int)c.V0 < -512 ? 1 : 0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)-512, c.V0, __tmp0);
		// A value of -512 or more skips the clear below unless the word at 2147942400+12560 equals
		// 2147903764 (2147876864+26900).
		if (c.V0 == 0)
		{
			c.V1 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
			c.V1 = masm.ReadU32(c.V1 + 12560);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 12560, c.V1);
			c.V0 = 2147876864;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
			__tmp0 = c.V0;
			c.V0 = c.V0 + 26900;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)26900, c.V0, __tmp0);
			if (c.V1 != c.V0)
			{
				goto L_0;
			}
		}
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		// This clear runs when the folded value is below -512 (as in the -1096 example) or when
		// that pointer matches.
		masm.WriteU32(c.At - 2068, 0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At - 2068, 0);
		L_0:
		c.RA = masm.ReadU32(c.SP + 16);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
		__tmp0 = c.SP;
		c.SP = c.SP + 24;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp0);
		return;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8002BFF0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		var masm = (RecompOne.Runtime.Memory.PSMemory)m;
		uint __tmp0;
		__tmp0 = c.SP;
		c.SP = c.SP - 24;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __tmp0);
		masm.WriteU32(c.SP + 16, c.RA);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
		c.RA = 2147663872;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80047C04(c, m);
		c.RA = 2147663880;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80034BBC(c, m);
		c.V0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
		c.V0 = masm.ReadU32(c.V0 - 2404);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 2404, c.V0);
		__tmp0 = c.V0;
		// V1 is the counter plus one, and it is written back before the branch, so the counter
		// always advances.
		c.V1 = c.V0 + 1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)1, c.V1, __tmp0);
		__tmp0 = c.V1;
		// A signed compare against 32, so the counter runs 0..31 and reaches 32 only for the wrap
		// below.
		c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)32, c.V0, __tmp0);
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		masm.WriteU32(c.At - 2404, c.V1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At - 2404, c.V1);
		uint __tmp2;
		if (c.V0 != 0)
		{
			c.V0 = 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
		}
		else
		{
			// The wrap path resets the counter to 0 and raises the word at 2147942400-1840 by one;
			// func_8002B188 is called only when that raise lands exactly on 2.
			c.V0 = 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
			c.V0 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
			c.V0 = masm.ReadU32(c.V0 - 1840);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 1840, c.V0);
			c.V1 = 2;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			masm.WriteU32(c.At - 2404, 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At - 2404, 0);
			__tmp2 = c.V0;
			c.V0 = c.V0 + 1;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, __tmp2);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			masm.WriteU32(c.At - 1840, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 1840, c.V0);
			// For example, a second counter of 1 becomes 2 and leads to the call; 2 becomes 3 and
			// skips it.
			if (c.V0 != c.V1)
			{
				goto L_0;
			}
			c.RA = 2147663964;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
			func_8002B188(c, m);
			goto L_0;
		}
		// V0 was set to 16, so this branch runs only on the step where the counter becomes 16.
		if (c.V1 == c.V0)
		{
			c.V0 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
			c.V0 = masm.ReadU32(c.V0 - 1840);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 1840, c.V0);
			// The dispatch below happens only while the second counter is still zero.
			if (c.V0 == 0)
			{
				c.A0 = 15;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
				c.RA = 2147664008;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				// The call goes through the runtime dispatcher with a target address and A0 = 15,
				// not through a direct method call. The same early return on a changed RA follows.
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147728368);
				if (c.RA != 2147664008) { return; }
			}
		}
		L_0:
		c.RA = masm.ReadU32(c.SP + 16);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
		__tmp0 = c.SP;
		c.SP = c.SP + 24;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp0);
		return;
	}
}
