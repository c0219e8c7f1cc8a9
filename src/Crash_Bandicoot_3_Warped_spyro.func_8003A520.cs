/*
 * Computes two values from a structure reached through the pointer word at 0x8006F7F4 and the
 * caller's A0, and writes them to the globals at 0x80074D88 and 0x80074D8C. When the structure's
 * word at +16 is non-zero and the top half of its word at +20 isn't 0x7F7F, the bytes at +22 and
 * +23 are centred on 127. Those centred bytes are passed to func_800160B0, whose result plus a
 * halfword offset becomes the second value, while their summed distance from 127 scales A0 for the
 * first. Otherwise bits 12–15 of the word at +4 pick an entry from a halfword table, or, when
 * those bits are clear, a byte global times 16 is used and two globals are zeroed. RA, S1 and S0
 * are saved in a 32-byte stack frame and restored at the end, and each step is mirrored to PGXP
 * when CPU tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8003A520(CpuContext c, IMemory m)
	{
		var ps = (PSMemory)m;

		c.A1 = 0x80070000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

		// 0x80070000 - 2060 is 0x8006F7F4, and the word read there is used as a structure pointer
		// whose fields at +4, +16, +20, +22 and +23 decide every branch below.
		c.A1 = ps.ReadU32(c.A1 - 2060);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2060, c.A1);

		var v0 = c.SP;
		// The frame keeps RA, S1 and S0 at +24, +20 and +16, so func_800160B0 may clobber them;
		// the epilogue reads them back from the same slots.
		c.SP -= 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, v0);

		ps.WriteU32((uint)(c.SP + 24), c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);

		ps.WriteU32((uint)(c.SP + 20), c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);

		ps.WriteU32((uint)(c.SP + 16), c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

		c.V0 = ps.ReadU32(c.A1 + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16, c.V0);

		var done = false;

		// A zero word at +16 skips the computed path and goes straight to the fallback under
		// !done.
		if (c.V0 == 0)
		{
			// S1 holds the caller's A0 on both paths, because A0 is reused as a call argument
			// while S1 is saved across the call.
			c.S1 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		}
		else
		{
			c.S1 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

			c.V0 = ps.ReadU32(c.A1 + 20);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20, c.V0);

			c.V1 = 0xFFFF0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

			var t4_v0 = c.V0;
			var t5_v1 = c.V1;
			c.V0 = t4_v0 & t5_v1;
			if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t4_v0, t5_v1);

			c.V1 = 0x7F7F0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

			// An upper half of exactly 0x7F7F also sends control to the fallback; the low half of
			// the word at +20 plays no part.
			if (c.V0 == c.V1)
			{
				c.S0 = 127;
				if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
			}
			else
			{
				c.S0 = 127;
				if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

				c.A2 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

				c.A0 = ps.ReadU8(c.A1 + 23);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

				c.A1 = ps.ReadU8(c.A1 + 22);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);

				var t6_s0 = c.S0;
				var t7_a0 = c.A0;
				// Each argument is 127 minus an unsigned byte, so it lies in -128..127; for
				// example, bytes 200 and 50 give A0 = -73 and A1 = 77.
				c.A0 = t6_s0 - t7_a0;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 4, c.A0, t6_s0, t7_a0);

				var t8_s0 = c.S0;
				var t9_a1 = c.A1;
				c.A1 = t8_s0 - t9_a1;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 16, 5, c.A1, t8_s0, t9_a1);

				c.RA = 0x8003A578;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800160B0(c, m);

				c.V1 = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

				c.V1 = (uint)(short)ps.ReadU16((uint)(c.V1 + 12424));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 12424, c.V1);

				c.A0 = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

				var t0_lui = c.A0;
				c.A0 = c.A0 + 19852;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 19852, c.A0, t0_lui);

				// The call's result is stored at 0x80074D8C, then replaced below by the wrapped
				// sum with the halfword at 0x80073088.
				ps.WriteU32((uint)(c.A0), c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);

				var t1_v0 = c.V0;
				var t2_v1 = c.V1;
				c.V0 = t1_v0 + t2_v1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1_v0, t2_v1);

				c.V1 = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

				// The structure pointer is read again because A1 was overwritten with the call
				// arguments.
				c.V1 = ps.ReadU32((uint)(c.V1 - 2060));
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2060, c.V1);

				var t3_v0 = c.V0;
				// Masking with 4095 wraps the sum into 0..4095, e.g. 4000 + 200 = 4200 becomes
				// 104, and -10 becomes 4086.
				c.V0 = c.V0 & 4095;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, t3_v0);

				ps.WriteU32((uint)(c.A0), c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);

				c.V0 = ps.ReadU8((uint)(c.V1 + 23));
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

				c.V1 = ps.ReadU8((uint)(c.V1 + 22));
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

				var t4_s0 = c.S0;
				var t5_v0 = c.V0;
				c.V0 = t4_s0 - t5_v0;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, t4_s0, t5_v0);

				// V0 and S0 end up as the absolute distance of each byte from 127, so each is
				// 0..128 and their sum is 0..256.
				if ((int)c.V0 < 0)
				{
					var t0_zero = 0u;
					var t1_neg = c.V0;
					c.V0 = t0_zero - t1_neg;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t0_zero, t1_neg);
				}

				var t1_s0 = c.S0;
				var t2_sub_v1 = c.V1;
				c.S0 = t1_s0 - t2_sub_v1;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, t1_s0, t2_sub_v1);

				if ((int)c.S0 < 0)
				{
					var t2_zero = 0u;
					var t3_s0 = c.S0;
					c.S0 = t2_zero - t3_s0;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, t2_zero, t3_s0);
				}

				var t4_sum_v0 = c.V0;
				var t5_s0 = c.S0;
				c.V0 = t4_sum_v0 + t5_s0;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t4_sum_v0, t5_s0);

				var t6_s1 = c.S1;
				var t7_v0 = c.V0;
				// The sum scales the input in units of 1/128: input 100 with bytes 127 and 63
				// gives 100 × 64 = 6400, and shifting right by 7 leaves 50.
				var t6_long = unchecked((long)(int)t6_s1 * (int)t7_v0);
				c.LO = (uint)t6_long;
				c.HI = (uint)(t6_long >> 32);
				if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, t6_s1, t7_v0, true);

				c.A3 = c.LO;
				if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);

				var t9_a3 = c.A3;
				c.V0 = (uint)((int)c.A3 >> 7);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 7, c.V0, t9_a3);

				c.At = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

				ps.WriteU32((uint)(c.At + 19848), c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19848, c.V0);

				var t1_s1 = c.S1;
				var t2_v0 = c.V0;
				c.V0 = (uint)((int)t1_s1 < (int)t2_v0 ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t1_s1, t2_v0);

				// The stored result is capped at the input: with bytes 0 and 255 the sum is 255,
				// and 100 × 255 >> 7 = 199, so 100 is stored instead.
				if (c.V0 != 0)
				{
					c.At = 0x80070000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

					ps.WriteU32((uint)(c.At + 19848), c.S1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 19848, c.S1);
				}

				// Setting done skips the fallback, so the computed path writes nothing more.
				done = true;
			}
		}

		if (!done)
		{
			c.V1 = 0x80070000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

			c.V1 = ps.ReadU32((uint)(c.V1 - 2060));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2060, c.V1);

			c.V0 = ps.ReadU32((uint)(c.V1 + 4));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);

			var t5_v0 = c.V0;
			// 61440 is 0xF000, so this tests bits 12–15 of the word at +4.
			c.V0 = c.V0 & 61440;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 61440, c.V0, t5_v0);

			if (c.V0 != 0)
			{
				c.At = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

				// On this path the first value is the input itself, with no scaling or cap.
				ps.WriteU32((uint)(c.At + 19848), c.S1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 19848, c.S1);

				c.V0 = ps.ReadU32((uint)(c.V1 + 4));
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);

				c.V1 = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

				c.V1 = (uint)(short)ps.ReadU16((uint)(c.V1 + 12424));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 12424, c.V1);

				var t6_v0 = c.V0;
				// Shifting right 11 and masking with 30 turns bits 12–15 into an even byte offset
				// 0..30 into 16 signed halfwords at 0x80066460; for example, 0x3000 gives offset
				// 6, the fourth entry.
				c.V0 = (uint)((int)c.V0 >> 11);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, t6_v0);

				var t7_v0 = c.V0;
				c.V0 = c.V0 & 30;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 30, c.V0, t7_v0);

				c.At = 0x80060000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

				var t8_at = c.At;
				var t9_v0 = c.V0;
				c.At = t8_at + t9_v0;
				if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t8_at, t9_v0);

				c.V0 = (uint)(short)ps.ReadU16((uint)(c.At + 25696));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 25696, c.V0);

				c.At = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

				// This table value is later replaced by the common store after the branches, which
				// writes the wrapped sum.
				ps.WriteU32((uint)(c.At + 19852), c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19852, c.V0);

				var t1_v0 = c.V0;
				var t2_v1 = c.V1;
				c.V0 = t1_v0 + t2_v1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1_v0, t2_v1);

				var t3_v0 = c.V0;
				c.V0 = c.V0 & 4095;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, t3_v0);
			}
			else
			{
				// With bits 12–15 clear, the byte at 0x80074CCE times 16 becomes the second value,
				// and the globals at 0x80074D88 and 0x80074E08 are set to zero.
				c.V0 = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

				c.V0 = ps.ReadU8((uint)(c.V0 + 19662));
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

				c.At = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

				ps.WriteU32((uint)(c.At + 19848), 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19848, 0);

				c.At = 0x80070000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

				ps.WriteU32((uint)(c.At + 19976), 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19976, 0);

				var t4_v0 = c.V0;
				c.V0 = c.V0 << 4;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t4_v0);
			}

			c.At = 0x80070000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

			// This store of the second value is shared by both fallback branches.
			ps.WriteU32((uint)(c.At + 19852), c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19852, c.V0);
		}

		// The saved registers are restored and the 32-byte frame is released, matching the
		// prologue.
		c.RA = ps.ReadU32((uint)(c.SP + 24));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);

		c.S1 = ps.ReadU32((uint)(c.SP + 20));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);

		c.S0 = ps.ReadU32((uint)(c.SP + 16));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

		var t0_sp = c.SP;
		c.SP += 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t0_sp);
	}
}
