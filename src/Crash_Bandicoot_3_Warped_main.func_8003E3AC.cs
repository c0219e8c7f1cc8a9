/*
 * Turns a run of 24-byte records into 40-byte four-corner packets with the GTE and links each
 * packet into a depth-sorted bucket table. Each record holds two X and two Y halfwords, which give
 * four corners at model z = 0. RTPT projects three corners and RTPS the fourth, and the screen
 * coordinates are interleaved with three words copied from the record. AVSZ4's averaged depth
 * picks a bucket at FP+32 plus an offset, and a nonzero low half at SP+28 makes DPCS depth-cue the
 * record's colour first. The output cursor comes from V1+20 and is written back there after
 * advancing 40 bytes per packet, and PGXP mirrors every step when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8003E3AC(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		// When T7 is zero or negative as a signed value, VZ0 is cleared and control passes to
		// func_8003D670; otherwise the packet loop runs.
		if ((int)c.T7 <= 0)
		{
			Gte.Write(1, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
			func_8003D670(c, m);
			return;
		}
		// VZ0, VZ1 and VZ2 are zeroed once and are not rewritten in the loop, so every projected
		// corner sits at model z = 0 and only the XY registers change per corner.
		Gte.Write(1, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
		c.T4 = mem.ReadU32(c.SP + 36u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 36u, c.T4);
		Gte.Write(3, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 0, 0u);
		// T6 is the record count read from the list header at T4+8; it both scales the start
		// offset and counts the loop down.
		c.T6 = mem.ReadU32(c.T4 + 8u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T4 + 8u, c.T6);
		Gte.Write(5, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 0, 0u);
		c.T7 = mem.ReadU32(c.SP + 40u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 40u, c.T7);
		c.S7 = mem.ReadU32(c.V1 + 20u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 20u, c.S7);
		c.T8 = mem.ReadU32(c.SP + 44u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 44u, c.T8);
		// Start address = list + 12 + [SP+44] * 24 * count, keeping only the low 32 bits of each
		// product from LO; e.g. [SP+44] = 2 and count = 3 give list + 12 + 144.
		c.T9 = 24u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
		{
			var a = c.T8;
			var b = c.T9;
			var full = (ulong)a * (ulong)b;
			c.LO = (uint)full;
			c.HI = (uint)(full >> 32);
			if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 25, c.HI, c.LO, a, b, false);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);

		{
			var a = c.T8;
			var b = c.T6;
			var full = (ulong)a * (ulong)b;
			c.LO = (uint)full;
			c.HI = (uint)(full >> 32);
			if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 14, c.HI, c.LO, a, b, false);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);

		var tmp0 = c.T4;
		c.T4 = c.T4+12u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)12, c.T4, tmp0);

		{
			var lhs = c.T4;
			var rhs = c.T8;
			c.T4 = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, lhs, rhs);
		}
		// Do-while: one packet per 24-byte record, executed at least once even for a zero or
		// negative count, with interrupts polled at the top of each pass.
		while (true)
		{
			Interrupts.Poll(c, m);
			// Halfwords +16 and +20 are X values and +18 and +22 are Y values, forming corners
			// (x16,y22), (x20,y22), (x16,y18) and a fourth (x20,y18) held in A2 until RTPT has
			// consumed VXY0.
			c.T8 = mem.ReadU16(c.T4 + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.T4 + 16u, c.T8);
			c.T9 = mem.ReadU16(c.T4 + 18u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.T4 + 18u, c.T9);
			c.A0 = mem.ReadU16(c.T4 + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T4 + 20u, c.A0);
			c.A1 = mem.ReadU16(c.T4 + 22u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T4 + 22u, c.A1);
			{
				var orig = c.T9;
				c.T9 = c.T9 << 16;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, orig);
			}
			{
				var orig = c.A1;
				c.A1 = c.A1 << 16;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, orig);
			}
			{
				var lhs = c.A1;
				var rhs = c.T8;
				c.A2 = lhs | rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 5, 24, c.A2, lhs, rhs);
			}
			Gte.Write(0, c.A2);
			if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
			{
				var lhs = c.A0;
				var rhs = c.A1;
				c.A2 = lhs | rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 4, 5, c.A2, lhs, rhs);
			}
			Gte.Write(2, c.A2);
			if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 6, c.A2);
			{
				var lhs = c.T8;
				var rhs = c.T9;
				c.A2 = lhs | rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, lhs, rhs);
			}
			Gte.Write(4, c.A2);
			if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 6, c.A2);
			{
				var lhs = c.A0;
				var rhs = c.T9;
				c.A2 = lhs | rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 4, 25, c.A2, lhs, rhs);
			}
			// RTPT projects the three loaded corners; the record words at +4, +8 and +12 are
			// fetched afterwards, and screen XY0 goes to packet +8.
			Gte.Rtpt(12, false);
			c.S4 = mem.ReadU32(c.T4 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.T4 + 4u, c.S4);
			c.S5 = mem.ReadU32(c.T4 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T4 + 8u, c.S5);
			c.S6 = mem.ReadU32(c.T4 + 12u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.T4 + 12u, c.S6);
			{
				var tmp = Gte.Read(12);
				mem.WriteU32(c.S7 + 8u, tmp);
				PgxpCpu.Swc2(12, c.S7 + 8u, tmp);
			}
			// The fourth corner replaces VXY0 only after the first projection, and SXY1 and SXY2
			// are saved to +16 and +24 before RTPS pushes the fourth result into SXY2, which is
			// stored at +32.
			Gte.Write(0, c.A2);
			if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
			{
				var tmp = Gte.Read(13);
				mem.WriteU32(c.S7 + 16u, tmp);
				PgxpCpu.Swc2(13, c.S7 + 16u, tmp);
			}
			{
				var tmp = Gte.Read(14);
				mem.WriteU32(c.S7 + 24u, tmp);
				PgxpCpu.Swc2(14, c.S7 + 24u, tmp);
			}
			Gte.Rtps(12, false);
			// Packet words +12, +20 and +28 take the record words between the coordinates, and +36
			// gets the upper half of the +12 word shifted down.
			mem.WriteU32(c.S7 + 12u, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 12u, c.S4);
			mem.WriteU32(c.S7 + 20u, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S7 + 20u, c.S5);
			mem.WriteU32(c.S7 + 28u, c.S6);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S7 + 28u, c.S6);
			{
				var orig = c.S6;
				c.S6 = c.S6 >> 16;
				if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 16, c.S6, orig);
			}
			mem.WriteU32(c.S7 + 36u, c.S6);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S7 + 36u, c.S6);
			{
				var tmp = Gte.Read(14);
				mem.WriteU32(c.S7 + 32u, tmp);
				PgxpCpu.Swc2(14, c.S7 + 32u, tmp);
			}
			// AVSZ4 averages the four screen depths into MAC0; MAC0 >> 17 is subtracted from the
			// word at V1+240 to form a bucket index.
			Gte.Avsz4();
			c.V0 = Gte.Read(24);
			if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
			c.T8 = mem.ReadU32(c.V1 + 240u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 240u, c.T8);
			{
				var orig = c.V0;
				c.V0 = c.V0 >> 17;
				if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 17, c.V0, orig);
			}
			{
				var lhs = c.T8;
				var rhs = c.V0;
				c.V0 = lhs - rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, lhs, rhs);
			}
			// The index becomes a byte offset into 4-byte entries: a negative difference clamps to
			// 0 and anything above 8188 clamps to 8188. E.g. 100 - 10 = 90 gives offset 360, and
			// an offset of 12000 becomes 8188.
			if ((int)c.V0 >= 0)
			{
				var orig = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig);
			}
			else
			{
				var orig = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig);
				c.V0 = 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			{
				var orig = c.V0;
				c.T8 = c.V0-8188u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, (short)(-8188), c.T8, orig);
			}
			if ((int)c.T8 <= 0)
			{
				var lhs = c.V0;
				var rhs = c.FP;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
			}
			else
			{
				{
					var lhs = c.V0;
					var rhs = c.FP;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
				}
				{
					var orig = c.FP;
					c.V0 = c.FP+8188u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)8188, c.V0, orig);
				}
			}
			c.T8 = mem.ReadU32(c.V0 + 32u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32u, c.T8);
			// The header word is 0x09000000 OR'd with the bucket's current content, so the packet
			// links to whatever the bucket held. The bucket then receives the packet address with
			// its top byte cleared, making this packet the new head.
			c.T9 = 150994944u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
			{
				var lhs = c.T9;
				var rhs = c.T8;
				c.T9 = lhs | rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, lhs, rhs);
			}
			mem.WriteU32(c.S7, c.T9);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7, c.T9);
			{
				var orig = c.S7;
				c.T8 = c.S7 << 8;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 23, 8, c.T8, orig);
			}
			{
				var orig = c.T8;
				c.T8 = c.T8 >> 8;
				if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 8, c.T8, orig);
			}
			// Zero in the low 16 bits of SP+28 copies the record's first word into packet +4
			// unchanged.
			c.T5 = mem.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 28u, c.T5);
			mem.WriteU32(c.V0 + 32u, c.T8);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V0 + 32u, c.T8);
			{
				var orig = c.T5;
				c.T8 = c.T5 & 65535u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 13, (ushort)65535, c.T8, orig);
			}
			if (c.T8 == 0u)
			{
				c.T0 = mem.ReadU32(c.T4);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T4, c.T0);
			}
			else
			{
				// Otherwise that word goes to RGBC and the factor to IR0, and the far colour comes
				// from SP+32 shifted by 16, 8 and 0 and masked with 0xFF0. DPCS interpolates
				// toward that colour, and the result is read from RGB2.
				c.T0 = mem.ReadU32(c.T4);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T4, c.T0);
				c.A0 = mem.ReadU32(c.SP + 32u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
				Gte.Write(6, c.T0);
				if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 8, c.T0);
				Gte.Write(8, c.T8);
				if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 24, c.T8);
				{
					var orig = c.A0;
					c.T1 = c.A0 >> 16;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 4, 16, c.T1, orig);
				}
				{
					var orig = c.A0;
					c.T2 = c.A0 >> 8;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 4, 8, c.T2, orig);
				}
				{
					var orig = c.T1;
					c.T1 = c.T1 & 4080u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, (ushort)4080, c.T1, orig);
				}
				{
					var orig = c.T2;
					c.T2 = c.T2 & 4080u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, (ushort)4080, c.T2, orig);
				}
				{
					var orig = c.A0;
					c.T3 = c.A0 & 4080u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 4, (ushort)4080, c.T3, orig);
				}
				Gte.WriteControl(21, c.T1);
				Gte.WriteControl(22, c.T2);
				Gte.WriteControl(23, c.T3);
				Gte.Dpcs(12, false);
				c.T0 = Gte.Read(22);
				if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 22, c.T0);
			}
			{
				// S7 advances a full 40-byte packet before the colour store, so S7-36 addresses
				// word +4 of the packet just built.
				var orig = c.S7;
				c.S7 = c.S7+40u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)40, c.S7, orig);
			}
			mem.WriteU32(c.S7 - 36u, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S7 - 36u, c.T0);
			{
				var orig = c.T6;
				c.T6 = c.T6-1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)(-1), c.T6, orig);
			}
			// The count is decremented before the test, so a count of N ≥ 1 yields N packets.
			if ((int)c.T6 <= 0)
			{
				break;
			}
			{
				var orig = c.T4;
				c.T4 = c.T4+24u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)24, c.T4, orig);
			}
		}
		// T4 steps past the last record, and the advanced output cursor is stored back at V1+20.
		var tmp1 = c.T4;
		c.T4 = c.T4+24u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)24, c.T4, tmp1);
		mem.WriteU32(c.V1 + 20u, c.S7);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.V1 + 20u, c.S7);
	}
}
