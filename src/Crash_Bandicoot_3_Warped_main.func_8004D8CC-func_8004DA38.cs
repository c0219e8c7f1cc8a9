/*
 * Builds packed 32-bit words in V0 from the argument registers A0 to A2, with a fixed top byte for
 * each function (0xE1, 0xE3, 0xE4, 0xE5 and 0xE2) and the lower bits filled from masked, clamped
 * or scaled fields. Each register write is followed by a matching PGXP call when Pgxp.CpuTracking
 * is on, using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 29 = SP), so a
 * changed write must keep its tracking call in step. The two clamping builders read signed 16-bit
 * limits from the halfwords at 0x8005F40C and 0x8005F40E. The last builder reads a record through
 * the pointer in A0 and returns zero when that pointer is zero. No function calls another, and
 * callers read the result from V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Memory.PSMemory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
	/// <summary>
	/// Returns 0xE1000000 with A2's bits 0-8 and 11 (mask 0x9FF), plus bit 9 when A1 is nonzero and
	/// bit 10 when A0 is nonzero. For example, A0=1, A1=0 and A2=0x123 give 0x123|0x400|0xE1000000
	/// = 0xE1000523. Any nonzero A0 or A1 counts as set, not just 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8004D8CC(CpuContext c, IMemory m)
	{
		uint t9;
		uint v0;
		uint v1;
		// Both branches load the same top byte, so the only choice made here is whether bit 9
		// (0x200) is added.
		if (c.A1 == 0)
		{
			c.V1 = 0xE1000000; // lui v1, 0xe100
			if (Pgxp.CpuTracking)
			{
				Lui(3, c.V1);
			}
		}
		else
		{
			c.V1 = 0xE1000000; // lui v1, 0xe100
			if (Pgxp.CpuTracking)
			{
				Lui(3, c.V1);
			}
			t9 = c.V1;
			c.V1 = c.V1 | 512;
			if (Pgxp.CpuTracking)
			{
				Ori(3, 3, 512, c.V1, t9);
			}
		}
		// The 0x9FF mask clears bits 9 and 10 of A2, so those two bits come only from A1 and A0
		// and never from A2.
		if (c.A0 == 0)
		{
			var t1 = c.A2;
			c.V0 = c.A2 & 0x9FF;
			if (Pgxp.CpuTracking)
			{
				Andi(2, 6, 0x9FF, c.V0, t1);
			}
		}
		else
		{
			var t1 = c.A2;
			c.V0 = c.A2 & 0x9FF;
			if (Pgxp.CpuTracking)
			{
				Andi(2, 6, 0x9FF, c.V0, t1);
			}
			var t2 = c.V0;
			c.V0 = c.V0 | 1024;
			if (Pgxp.CpuTracking)
			{
				Ori(2, 2, 1024, c.V0, t2);
			}
		}
		v1 = c.V1;
		v0 = c.V0;
		c.V0 = v1 | v0;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 3, 2, c.V0, v1, v0);
		}
	}

	/// <summary>
	/// Builds 0xE3000000 | (y &lt;&lt; 10) | x with x and y as 10-bit fields. Each coordinate is
	/// clamped first to the range 0 to limit-1, where x's limit is the halfword at 0x8005F40C and
	/// y's limit is the halfword at 0x8005F40E. If the x limit holds 320, then A0=400 becomes 319,
	/// A0=-5 becomes 0, and A0=100 stays 100.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8004D8EC(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint v0;
		uint v1;
		uint t8;
		// The shift left and then arithmetic shift right by 16 sign-extend the low halfword of A0,
		// so 0xFFFB reads as -5 and takes the negative branch.
		var t1 = c.A0;
		c.V0 = c.A0 << 16;
		if (Pgxp.CpuTracking)
		{
			Sll(2, 4, 16, c.V0, t1);
		}
		var t2 = c.V0;
		c.A2 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking)
		{
			Sra(6, 2, 16, c.A2, t2);
		}
		// Negative coordinates clamp to 0 without reading the limit.
		if ((int)c.A2 < 0)
		{
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(2, 0, c.V0);
			}
		}
		else
		{
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(2, 0, c.V0);
			}
			c.V0 = 0x80060000; // lui v0, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(2, c.V0);
			}
			// This is the limit minus one, compared as signed values: the result is 1 only when
			// the coordinate is greater than limit-1.
			c.V0 = (uint)(short)mem.ReadU16(c.V0 - 0xBF4); // lh v0, -0xbf4(v0)
			if (Pgxp.CpuTracking)
			{
				Lh(2, c.V0 - 0xBF4, c.V0);
			}
			v0 = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking)
			{
				Addi(2, 2, -1, c.V0, v0);
			}
			v0 = c.V0;
			v1 = c.A2;
			c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
			if (Pgxp.CpuTracking)
			{
				Slt(2, 2, 6, c.V0, v0, v1);
			}
			c.A2 = 0x80060000; // lui a2, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(6, c.A2);
			}
			c.A2 = mem.ReadU16(c.A2 - 0xBF4); // lh a2, -0xbf4(a2)
			if (Pgxp.CpuTracking)
			{
				Lh(6, c.A2 - 0xBF4, c.A2);
			}
			// When the coordinate is over the limit, it is replaced by limit-1, taken from the
			// second read of the same halfword.
			if (c.V0 != 0)
			{
				v0 = c.A2;
				c.V0 = c.A2 - 1;
				if (Pgxp.CpuTracking)
				{
					Addi(2, 6, -1, c.V0, v0);
				}
			}
			else
			{
				v0 = c.A2;
				c.V0 = c.A2 - 1;
				if (Pgxp.CpuTracking)
				{
					Addi(2, 6, -1, c.V0, v0);
				}
				// An in-range x keeps the whole unextended A0, and only the 0x3FF mask applied
				// later drops its upper bits.
				c.V0 = c.A0;
				if (Pgxp.CpuTracking)
				{
					Move(2, 4, c.V0);
				}
			}
		}
		c.A0 = c.V0;
		if (Pgxp.CpuTracking)
		{
			Move(4, 2, c.A0);
		}
		// The y coordinate follows the same sign-extend and clamp steps as x, but uses the limit
		// at offset -0xBF2 and leaves its 10-bit field in V1 instead of V0.
		var t3 = c.A1;
		c.V0 = c.A1 << 16;
		if (Pgxp.CpuTracking)
		{
			Sll(2, 5, 16, c.V0, t3);
		}
		var t4 = c.V0;
		c.A2 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking)
		{
			Sra(6, 2, 16, c.A2, t4);
		}
		if ((int)c.A2 >= 0)
		{
			c.V0 = 0x80060000; // lui v0, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(2, c.V0);
			}
			c.V0 = (uint)(short)mem.ReadU16(c.V0 - 0xBF2); // lh v0, -0xbf2(v0)
			if (Pgxp.CpuTracking)
			{
				Lh(2, c.V0 - 0xBF2, c.V0);
			}
			v0 = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking)
			{
				Addi(2, 2, -1, c.V0, v0);
			}
			v0 = c.V0;
			v1 = c.A2;
			c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
			if (Pgxp.CpuTracking)
			{
				Slt(2, 2, 6, c.V0, v0, v1);
			}
			c.A2 = 0x80060000; // lui a2, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(6, c.A2);
			}
			c.A2 = mem.ReadU16(c.A2 - 0xBF2); // lh a2, -0xbf2(a2)
			if (Pgxp.CpuTracking)
			{
				Lh(6, c.A2 - 0xBF2, c.A2);
			}
			// An in-range y is masked straight from A1. Otherwise A1 is overwritten with limit-1,
			// so after the call A1 holds the clamped y rather than the caller's value.
			if (c.V0 == 0)
			{
				var t5 = c.A1;
				c.V1 = c.A1 & 0x3FF;
				if (Pgxp.CpuTracking)
				{
					Andi(3, 5, 0x3FF, c.V1, t5);
				}
			}
			else
			{
				var t6 = c.A1;
				c.V1 = c.A1 & 0x3FF;
				if (Pgxp.CpuTracking)
				{
					Andi(3, 5, 0x3FF, c.V1, t6);
				}
				var t7 = c.A2;
				c.A1 = c.A2 - 1;
				if (Pgxp.CpuTracking)
				{
					Addi(5, 6, -1, c.A1, t7);
				}
				t8 = c.A1;
				c.V1 = c.A1 & 0x3FF;
				if (Pgxp.CpuTracking)
				{
					Andi(3, 5, 0x3FF, c.V1, t8);
				}
			}
		}
		else
		{
			// Negative y clamps to 0, so V1 becomes 0 and the y field stays clear.
			c.A1 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(5, 0, c.A1);
			}
			t8 = c.A1;
			c.V1 = c.A1 & 0x3FF;
			if (Pgxp.CpuTracking)
			{
				Andi(3, 5, 0x3FF, c.V1, t8);
			}
		}
		// Y goes to bits 10-19 and x to bits 0-9. Because both fields are masked to 10 bits, they
		// cannot overlap each other or the top byte.
		v0 = c.V1;
		c.V1 = c.V1 << 10;
		if (Pgxp.CpuTracking)
		{
			Sll(3, 3, 10, c.V1, v0);
		}
		v0 = c.A0;
		c.V0 = c.A0 & 0x3FF;
		if (Pgxp.CpuTracking)
		{
			Andi(2, 4, 0x3FF, c.V0, v0);
		}
		c.A0 = 0xE3000000; // lui a0, 0xe300
		if (Pgxp.CpuTracking)
		{
			Lui(4, c.A0);
		}
		v0 = c.V0;
		v1 = c.A0;
		c.V0 = v0 | v1;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 2, 4, c.V0, v0, v1);
		}
		v0 = c.V1;
		v1 = c.V0;
		c.V0 = v0 | v1;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 3, 2, c.V0, v0, v1);
		}
	}

	/// <summary>
	/// Same clamping and packing as func_8004D8EC, using the same two limits, but the top byte is
	/// 0xE4 instead of 0xE3. Any change to the clamping rule must be made in both functions to keep
	/// them matched.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8004D984(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint v0;
		uint v1;
		uint t8;
		var t1 = c.A0;
		c.V0 = c.A0 << 16;
		if (Pgxp.CpuTracking)
		{
			Sll(2, 4, 16, c.V0, t1);
		}
		var t2 = c.V0;
		c.A2 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking)
		{
			Sra(6, 2, 16, c.A2, t2);
		}
		if ((int)c.A2 < 0)
		{
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(2, 0, c.V0);
			}
		}
		else
		{
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(2, 0, c.V0);
			}
			c.V0 = 0x80060000; // lui v0, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(2, c.V0);
			}
			c.V0 = (uint)(short)mem.ReadU16(c.V0 - 0xBF4); // lh v0, -0xbf4(v0)
			if (Pgxp.CpuTracking)
			{
				Lh(2, c.V0 - 0xBF4, c.V0);
			}
			v0 = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking)
			{
				Addi(2, 2, -1, c.V0, v0);
			}
			v0 = c.V0;
			v1 = c.A2;
			c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
			if (Pgxp.CpuTracking)
			{
				Slt(2, 2, 6, c.V0, v0, v1);
			}
			c.A2 = 0x80060000; // lui a2, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(6, c.A2);
			}
			c.A2 = mem.ReadU16(c.A2 - 0xBF4); // lh a2, -0xbf4(a2)
			if (Pgxp.CpuTracking)
			{
				Lh(6, c.A2 - 0xBF4, c.A2);
			}
			if (c.V0 != 0)
			{
				v0 = c.A2;
				c.V0 = c.A2 - 1;
				if (Pgxp.CpuTracking)
				{
					Addi(2, 6, -1, c.V0, v0);
				}
			}
			else
			{
				v0 = c.A2;
				c.V0 = c.A2 - 1;
				if (Pgxp.CpuTracking)
				{
					Addi(2, 6, -1, c.V0, v0);
				}
				c.V0 = c.A0;
				if (Pgxp.CpuTracking)
				{
					Move(2, 4, c.V0);
				}
			}
		}
		c.A0 = c.V0;
		if (Pgxp.CpuTracking)
		{
			Move(4, 2, c.A0);
		}
		var t3 = c.A1;
		c.V0 = c.A1 << 16;
		if (Pgxp.CpuTracking)
		{
			Sll(2, 5, 16, c.V0, t3);
		}
		var t4 = c.V0;
		c.A2 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking)
		{
			Sra(6, 2, 16, c.A2, t4);
		}
		if ((int)c.A2 >= 0)
		{
			c.V0 = 0x80060000; // lui v0, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(2, c.V0);
			}
			c.V0 = (uint)(short)mem.ReadU16(c.V0 - 0xBF2); // lh v0, -0xbf2(v0)
			if (Pgxp.CpuTracking)
			{
				Lh(2, c.V0 - 0xBF2, c.V0);
			}
			v0 = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking)
			{
				Addi(2, 2, -1, c.V0, v0);
			}
			v0 = c.V0;
			v1 = c.A2;
			c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
			if (Pgxp.CpuTracking)
			{
				Slt(2, 2, 6, c.V0, v0, v1);
			}
			c.A2 = 0x80060000; // lui a2, 0x8006
			if (Pgxp.CpuTracking)
			{
				Lui(6, c.A2);
			}
			c.A2 = mem.ReadU16(c.A2 - 0xBF2); // lh a2, -0xbf2(a2)
			if (Pgxp.CpuTracking)
			{
				Lh(6, c.A2 - 0xBF2, c.A2);
			}
			if (c.V0 == 0)
			{
				var t5 = c.A1;
				c.V1 = c.A1 & 0x3FF;
				if (Pgxp.CpuTracking)
				{
					Andi(3, 5, 0x3FF, c.V1, t5);
				}
			}
			else
			{
				var t6 = c.A1;
				c.V1 = c.A1 & 0x3FF;
				if (Pgxp.CpuTracking)
				{
					Andi(3, 5, 0x3FF, c.V1, t6);
				}
				var t7 = c.A2;
				c.A1 = c.A2 - 1;
				if (Pgxp.CpuTracking)
				{
					Addi(5, 6, -1, c.A1, t7);
				}
				t8 = c.A1;
				c.V1 = c.A1 & 0x3FF;
				if (Pgxp.CpuTracking)
				{
					Andi(3, 5, 0x3FF, c.V1, t8);
				}
			}
		}
		else
		{
			c.A1 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(5, 0, c.A1);
			}
			t8 = c.A1;
			c.V1 = c.A1 & 0x3FF;
			if (Pgxp.CpuTracking)
			{
				Andi(3, 5, 0x3FF, c.V1, t8);
			}
		}
		v0 = c.V1;
		c.V1 = c.V1 << 10;
		if (Pgxp.CpuTracking)
		{
			Sll(3, 3, 10, c.V1, v0);
		}
		v0 = c.A0;
		c.V0 = c.A0 & 0x3FF;
		if (Pgxp.CpuTracking)
		{
			Andi(2, 4, 0x3FF, c.V0, v0);
		}
		c.A0 = 0xE4000000; // lui a0, 0xe400
		if (Pgxp.CpuTracking)
		{
			Lui(4, c.A0);
		}
		v0 = c.V0;
		v1 = c.A0;
		c.V0 = v0 | v1;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 2, 4, c.V0, v0, v1);
		}
		v0 = c.V1;
		v1 = c.V0;
		c.V0 = v0 | v1;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 3, 2, c.V0, v0, v1);
		}
	}

	/// <summary>
	/// Packs two 11-bit fields: 0xE5000000 | ((A1 &amp; 0x7FF) &lt;&lt; 11) | (A0 &amp; 0x7FF). For
	/// example, A0=10 and A1=20 give 0xA000|0xA|0xE5000000 = 0xE500A00A. There is no clamping, so
	/// negative inputs wrap into the 11-bit field: -1 becomes 0x7FF.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8004DA1C(CpuContext c, IMemory m)
	{
		uint v0;
		uint v1;
		uint t8;
		var t1 = c.A1;
		// A1 is overwritten with the shifted field, so the caller's A1 is lost after the call.
		c.A1 = c.A1 & 0x7FF;
		if (Pgxp.CpuTracking)
		{
			Andi(5, 5, 0x7FF, c.A1, t1);
		}
		var t2 = c.A1;
		c.A1 = c.A1 << 11;
		if (Pgxp.CpuTracking)
		{
			Sll(5, 5, 11, c.A1, t2);
		}
		var t3 = c.A0;
		c.V0 = c.A0 & 0x7FF;
		if (Pgxp.CpuTracking)
		{
			Andi(2, 4, 0x7FF, c.V0, t3);
		}
		c.V1 = 0xE5000000; // lui v1, 0xe500
		if (Pgxp.CpuTracking)
		{
			Lui(3, c.V1);
		}
		v0 = c.V0;
		v1 = c.V1;
		c.V0 = v0 | v1;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 2, 3, c.V0, v0, v1);
		}
		t8 = c.A1;
		v0 = c.V0;
		c.V0 = t8 | v0;
		if (Pgxp.CpuTracking)
		{
			Bitwise(2, 5, 2, c.V0, t8, v0);
		}
	}

	/// <summary>
	/// Reads a record at A0 and returns 0xE2000000 | (b2&gt;&gt;3)&lt;&lt;15 |
	/// (b0&gt;&gt;3)&lt;&lt;10 | ((-h6 &amp; 0xFF)&gt;&gt;3)&lt;&lt;5 | ((-h4 &amp;
	/// 0xFF)&gt;&gt;3). Here b0 and b2 are unsigned bytes at offsets 0 and 2, and h4 and h6 are
	/// signed halfwords at offsets 4 and 6. Each field holds 5 bits, so the four fields fill bits
	/// 0-19 without overlap.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8004DA38(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint t0;
		uint v0;
		uint t8;
		// A zero pointer skips every memory read and returns 0. Both branches still open and close
		// the same 16-byte frame, so SP is unchanged on return.
		if (c.A0 != 0)
		{
			t0 = c.SP;
			c.SP = c.SP - 16;
			if (Pgxp.CpuTracking)
			{
				Addi(29, 29, -16, c.SP, t0);
			}
			// b0>>3 is stored at SP and later shifted into bits 10-14. For example, b0=64 gives 8,
			// which becomes 0x2000.
			c.A1 = mem.ReadU8(c.A0);
			if (Pgxp.CpuTracking)
			{
				Invalidate(5);
			}
			var t1 = c.A1;
			c.A1 = c.A1 >> 3;
			if (Pgxp.CpuTracking)
			{
				Srl(5, 5, 3, c.A1, t1);
			}
			mem.WriteU32(c.SP, c.A1);
			if (Pgxp.CpuTracking)
			{
				Sw(5, c.SP, c.A1);
			}
			// The halfword is negated and then masked to 8 bits before the shift, so h4=64 gives
			// -64 & 0xFF = 192, and 192>>3 = 24 (0x18) goes in bits 0-4. Because of the mask, the
			// arithmetic shift always sees a non-negative value.
			c.A2 = (uint)(short)mem.ReadU16(c.A0 + 4); // lh a2, 4(a0)
			if (Pgxp.CpuTracking)
			{
				Lh(6, c.A0 + 4, c.A2);
			}
			uint t2 = 0;
			var t3 = c.A2;
			c.A2 = t2 - t3;
			if (Pgxp.CpuTracking)
			{
				Sub(6, 0, 6, c.A2, t2, t3);
			}
			var t4 = c.A2;
			c.A2 = c.A2 & 0xFF;
			if (Pgxp.CpuTracking)
			{
				Andi(6, 6, 0xFF, c.A2, t4);
			}
			var t5 = c.A2;
			c.A2 = (uint)((int)c.A2 >> 3);
			if (Pgxp.CpuTracking)
			{
				Sra(6, 6, 3, c.A2, t5);
			}
			mem.WriteU32(c.SP + 8, c.A2);
			if (Pgxp.CpuTracking)
			{
				Sw(6, c.SP + 8, c.A2);
			}
			c.V0 = mem.ReadU8(c.A0 + 2); // lbu v0, 2(a0)
			if (Pgxp.CpuTracking)
			{
				Invalidate(2);
			}
			var t6 = c.A1;
			// The field values are kept at SP, SP+4, SP+8 and SP+12 inside the frame, which is
			// released at the end of the function.
			c.A1 = c.A1 << 10;
			if (Pgxp.CpuTracking)
			{
				Sll(5, 5, 10, c.A1, t6);
			}
			var t7 = c.V0;
			c.V0 = c.V0 >> 3;
			if (Pgxp.CpuTracking)
			{
				Srl(2, 2, 3, c.V0, t7);
			}
			mem.WriteU32(c.SP + 4, c.V0);
			if (Pgxp.CpuTracking)
			{
				Sw(2, c.SP + 4, c.V0);
			}
			t7 = c.V0;
			// b2>>3 goes to bits 15-19. For example, b2=32 gives 4, which becomes 0x20000.
			c.V0 = c.V0 << 15;
			if (Pgxp.CpuTracking)
			{
				Sll(2, 2, 15, c.V0, t7);
			}
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 6); // lh v1, 6(a0)
			if (Pgxp.CpuTracking)
			{
				Lh(3, c.A0 + 6, c.V1);
			}
			c.A0 = 0xE2000000; // lui a0, 0xe200
			if (Pgxp.CpuTracking)
			{
				Lui(4, c.A0);
			}
			t8 = c.A1;
			v0 = c.A0;
			c.A1 = t8 | v0;
			if (Pgxp.CpuTracking)
			{
				Bitwise(5, 5, 4, c.A1, t8, v0);
			}
			t8 = c.V0;
			v0 = c.A1;
			c.V0 = t8 | v0;
			if (Pgxp.CpuTracking)
			{
				Bitwise(2, 2, 5, c.V0, t8, v0);
			}
			// h6 goes through the same negate, mask and shift as h4, then is shifted left by 5.
			// For example, h6=128 gives 0x80>>3 = 16, which becomes 0x200. With all four example
			// inputs the result is 0xE2022218.
			t8 = 0;
			v0 = c.V1;
			c.V1 = t8 - v0;
			if (Pgxp.CpuTracking)
			{
				Sub(3, 0, 3, c.V1, t8, v0);
			}
			t8 = c.V1;
			c.V1 = c.V1 & 0xFF;
			if (Pgxp.CpuTracking)
			{
				Andi(3, 3, 0xFF, c.V1, t8);
			}
			t8 = c.V1;
			c.V1 = (uint)((int)c.V1 >> 3);
			if (Pgxp.CpuTracking)
			{
				Sra(3, 3, 3, c.V1, t8);
			}
			t8 = c.V1;
			c.A0 = c.V1 << 5;
			if (Pgxp.CpuTracking)
			{
				Sll(4, 3, 5, c.A0, t8);
			}
			t8 = c.V0;
			v0 = c.A0;
			c.V0 = t8 | v0;
			if (Pgxp.CpuTracking)
			{
				Bitwise(2, 2, 4, c.V0, t8, v0);
			}
			t8 = c.V0;
			v0 = c.A2;
			c.V0 = t8 | v0;
			if (Pgxp.CpuTracking)
			{
				Bitwise(2, 2, 6, c.V0, t8, v0);
			}
			mem.WriteU32(c.SP + 12, c.V1);
			if (Pgxp.CpuTracking)
			{
				Sw(3, c.SP + 12, c.V1);
			}
		}
		else
		{
			// The null path still moves SP down so that the shared release step below restores it.
			v0 = c.SP;
			c.SP = c.SP - 16;
			if (Pgxp.CpuTracking)
			{
				Addi(29, 29, -16, c.SP, v0);
			}
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				Move(2, 0, c.V0);
			}
		}
		// This step releases the 16-byte frame on both paths.
		t8 = c.SP;
		c.SP = c.SP + 16;
		if (Pgxp.CpuTracking)
		{
			Addi(29, 29, 16, c.SP, t8);
		}
	}
}
