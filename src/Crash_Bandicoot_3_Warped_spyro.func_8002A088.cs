/*
 * Walks seven record lists, each found through a (count, pointer array) pair in a header at
 * 0x800747C8, and uses the records to rewrite tables reached through a second header at
 * 0x80074810. The first list copies 16-byte entries and 168-byte blocks from one index to another.
 * The second list writes derived byte values into those same entries and blocks. The next four
 * lists write each record's position into per-object bytes at 0x18 to 0x1B. The last list repacks
 * 12-byte items of three packed words into a destination array. The lists run strictly in header
 * order, so each pass works on memory as the earlier passes left it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
	/// <summary>
	/// The only output is in emulated memory; on return T9 still holds the list header address, and
	/// the other registers keep whatever the final pass left in them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8002A088(CpuContext c, IMemory m)
	{
		// The cast throws InvalidCastException for any other IMemory, so callers must pass a
		// PSMemory; every read and write below goes through it.
		var ms = (PSMemory)m;
		// T9 becomes 0x80070000 + 0x47C8 = 0x800747C8 and is never changed afterwards; each list
		// below reads its count from an offset of T9 and its array pointer from the next word.
		c.T9 = 0x80070000u;
		// Each register or memory update below is followed by the matching PgxpCpu call when
		// Pgxp.CpuTracking is on. The call gets the new value and the operands as they were before
		// the update, which is why "before" copies are taken when source and destination are the
		// same register. Byte loads call Invalidate and byte stores call InvalidateMem instead.
		if (Pgxp.CpuTracking)
			PgxpCpu.Lui(Reg.T9, c.T9);
		{
			var before = c.T9;
			c.T9 = c.T9 + 0x47C8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(Reg.T9, Reg.T9, unchecked((short)0x47C8), c.T9, before);
		}
		// Count is at +0 and the pointer array at +4. The end address is pointer + count*4, so
		// count 3 with an array at 0x80100000 gives an end of 0x8010000C.
		c.T7 = ms.ReadU32(c.T9);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0x4);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0x4, c.T6);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		// The end test comes before each record, so a count of 0 processes no records.
		while (true) {
			// Interrupts.Poll runs at the top of every pass of every loop in this method, with the
			// live context and memory.
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				// Reached when T6 equals the end address; the word just past the array is still
				// loaded into T5 before the loop is left.
				c.T5 = ms.ReadU32(c.T6);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.T5, c.T6, c.T5);
				break;
			}
			// Takes the record pointer, then moves the slot pointer on by 4 before any field of
			// the record is used.
			c.T5 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T5, c.T6, c.T5);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			// The selector byte at record+2 picks a 4-byte slot after the record's 8-byte head, at
			// record + 8 + sel*4. The source index is the byte at +3 of that slot, so sel 2 reads
			// record+0x13.
			c.T3 = ms.ReadU8(c.T5 + 0x2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(Reg.T3);
			{
				var rs = c.T5;
				c.T4 = (uint)((int)rs + 0x8);
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T4, Reg.T5, unchecked((short)0x8), c.T4, rs);
			}
			{
				var before = c.T3;
				c.T3 = c.T3 << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.T3, Reg.T3, unchecked((byte)2), c.T3, before);
			}
			{
				var rs = c.T4;
				var rt = c.T3;
				c.T4 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.T4, Reg.T4, Reg.T3, c.T4, rs, rt);
			}
			c.V1 = ms.ReadU8(c.T4 + 0x3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(Reg.V1);
			// The destination index is the full word at record+4, not a byte like the source
			// index.
			c.A0 = ms.ReadU32(c.T5 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.A0, c.T5 + 0x4, c.A0);
			// In the second header at 0x80074810, +0x1C holds the base of the 168-byte block table
			// and +0x18 the base of the 16-byte entry table. +0x1C must be read first because the
			// +0x18 load overwrites At, the register holding the header address.
			c.At = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.At, c.At);
			{
				var before = c.At;
				c.At = c.At + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.At, Reg.At, unchecked((short)0x4810), c.At, before);
			}
			c.V0 = ms.ReadU32(c.At + 0x1C);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.V0, c.At + 0x1C, c.V0);
			c.At = ms.ReadU32(c.At + 0x18);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.At + 0x18, c.At);
			{
				// Both indices are scaled by 16 into the entry table, giving source A1 = base +
				// src*16 and destination A2 = base + dst*16. For src 3 and dst 5 these are
				// base+0x30 and base+0x50.
				var before = c.V1;
				c.A1 = c.V1 << 4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.A1, Reg.V1, unchecked((byte)4), c.A1, before);
			}
			{
				var before = c.A0;
				c.A2 = c.A0 << 4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.A2, Reg.A0, unchecked((byte)4), c.A2, before);
			}
			{
				var rs = c.A1;
				var rt = c.At;
				c.A1 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.A1, Reg.A1, Reg.At, c.A1, rs, rt);
			}
			{
				var rs = c.A2;
				var rt = c.At;
				c.A2 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.A2, Reg.A2, Reg.At, c.A2, rs, rt);
			}
			// 0xA8 (168) is the block size in the second table. The signed 64-bit product is split
			// into HI and LO, and only LO is read later.
			c.At = 0xA8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Reg.At, c.At);
			{
				var rs = c.At;
				var rt = c.V1;
				var product = (long)(int)rs * (long)(int)rt;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				if (Pgxp.CpuTracking)
					PgxpCpu.Mult(Reg.At, Reg.V1, c.HI, c.LO, rs, rt, true);
			}
			// All four words of the source entry are loaded before any of them is stored, so the
			// 16-byte copy is correct even when source and destination are the same entry.
			c.A3 = ms.ReadU32(c.A1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.A3, c.A1, c.A3);
			c.T0 = ms.ReadU32(c.A1 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T0, c.A1 + 0x4, c.T0);
			c.T1 = ms.ReadU32(c.A1 + 0x8);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T1, c.A1 + 0x8, c.T1);
			c.T2 = ms.ReadU32(c.A1 + 0xC);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T2, c.A1 + 0xC, c.T2);
			// src*168 is saved in V1 here because the next multiply overwrites LO with dst*168.
			c.V1 = c.LO;
			if (Pgxp.CpuTracking)
				PgxpCpu.Mflo(Reg.V1, c.V1, c.LO);
			ms.WriteU32(c.A2, c.A3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Reg.A3, c.A2, c.A3);
			ms.WriteU32(c.A2 + 0x4, c.T0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Reg.T0, c.A2 + 0x4, c.T0);
			{
				var rs = c.At;
				var rt = c.A0;
				var product = (long)(int)rs * (long)(int)rt;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				if (Pgxp.CpuTracking)
					PgxpCpu.Mult(Reg.At, Reg.A0, c.HI, c.LO, rs, rt, true);
			}
			ms.WriteU32(c.A2 + 0x8, c.T1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Reg.T1, c.A2 + 0x8, c.T1);
			ms.WriteU32(c.A2 + 0xC, c.T2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Reg.T2, c.A2 + 0xC, c.T2);
			{
				// The source block is blockBase + src*168 and the destination block is blockBase +
				// dst*168, with the source end at source + 168. For src 2 the start is
				// blockBase+0x150 and the end blockBase+0x1F8.
				var rs = c.V0;
				var rt = c.V1;
				c.At = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.At, Reg.V0, Reg.V1, c.At, rs, rt);
			}
			c.V1 = c.LO;
			if (Pgxp.CpuTracking)
				PgxpCpu.Mflo(Reg.V1, c.V1, c.LO);
			{
				var rs = c.V0;
				var rt = c.V1;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, rs, rt);
			}
			{
				var rs = c.At;
				c.V1 = (uint)((int)rs + 0xA8);
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.V1, Reg.At, unchecked((short)0xA8), c.V1, rs);
			}
			// Copies the block 8 bytes per pass, front to back, for 21 passes. At is compared with
			// the source end after each step. V0 advances only when another pass follows.
			while (true) {
				Interrupts.Poll(c, m);
				c.A0 = ms.ReadU32(c.At);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.A0, c.At, c.A0);
				c.A1 = ms.ReadU32(c.At + 0x4);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.A1, c.At + 0x4, c.A1);
				ms.WriteU32(c.V0, c.A0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(Reg.A0, c.V0, c.A0);
				ms.WriteU32(c.V0 + 0x4, c.A1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(Reg.A1, c.V0 + 0x4, c.A1);
				{
					var before = c.At;
					c.At = c.At + 0x8;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.At, Reg.At, unchecked((short)0x8), c.At, before);
				}
				if (c.At == c.V1)
				{
					break;
				}
				{
					var before = c.V0;
					c.V0 = c.V0 + 0x8;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0x8), c.V0, before);
				}
			}
			{
				// Makes up the destination step skipped on the last copy pass, so V0 ends at the
				// destination block's end.
				var before = c.V0;
				c.V0 = c.V0 + 0x8;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0x8), c.V0, before);
			}
		}
		// The second list, at header +0x8/+0xC, has the same end calculation and the same
		// top-of-loop end test.
		c.T7 = ms.ReadU32(c.T9 + 0x8);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9 + 0x8, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0xC);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0xC, c.T6);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		while (true) {
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				c.T5 = ms.ReadU32(c.T6);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.T5, c.T6, c.T5);
				break;
			}
			c.T5 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T5, c.T6, c.T5);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			// The entry and block index is the 16-bit value at record+4. The value the written
			// bytes are derived from is the 16-bit value at record+6, read a few steps later into
			// V1.
			c.A0 = ms.ReadU16(c.T5 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(Reg.A0, c.T5 + 0x4, c.A0);
			// Using the same second header, At becomes entryBase + idx*16 and V0 becomes blockBase
			// + idx*168. These are the same entry and block that the first list reaches by index.
			c.At = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.At, c.At);
			{
				var before = c.At;
				c.At = c.At + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.At, Reg.At, unchecked((short)0x4810), c.At, before);
			}
			c.V0 = 0xA8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Reg.V0, c.V0);
			{
				var rs = c.V0;
				var rt = c.A0;
				var product = (long)(int)rs * (long)(int)rt;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				if (Pgxp.CpuTracking)
					PgxpCpu.Mult(Reg.V0, Reg.A0, c.HI, c.LO, rs, rt, true);
			}
			c.V0 = ms.ReadU32(c.At + 0x1C);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.V0, c.At + 0x1C, c.V0);
			c.At = ms.ReadU32(c.At + 0x18);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.At + 0x18, c.At);
			c.V1 = ms.ReadU16(c.T5 + 0x6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(Reg.V1, c.T5 + 0x6, c.V1);
			{
				var before = c.A0;
				c.A0 = c.A0 << 4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.A0, Reg.A0, unchecked((byte)4), c.A0, before);
			}
			{
				var rs = c.At;
				var rt = c.A0;
				c.At = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.At, Reg.At, Reg.A0, c.At, rs, rt);
			}
			c.A0 = c.LO;
			if (Pgxp.CpuTracking)
				PgxpCpu.Mflo(Reg.A0, c.A0, c.LO);
			{
				var rs = c.V0;
				var rt = c.A0;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.A0, c.V0, rs, rt);
			}
			{
				// Each store below writes byte 1 of a 4-byte word. The entry gets V1>>2 in all
				// four of its words, and the block gets a byte in each of its 42 words (42*4 =
				// 168).
				var rs = c.V1;
				c.A0 = rs >> 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Srl(Reg.A0, Reg.V1, 2, c.A0, rs);
			}
			ms.WriteU8(c.At + 0x1, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x1, (uint)c.A0);
			ms.WriteU8(c.At + 0x5, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x5, (uint)c.A0);
			ms.WriteU8(c.At + 0x9, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x9, (uint)c.A0);
			ms.WriteU8(c.At + 0xD, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0xD, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x1, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x1, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x5, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x5, (uint)c.A0);
			{
				// The rest of the block's words get a running value. It is V1>>1 for four words,
				// then (prev+0x20)&0x3F for four, then V1>>1 again and three steps of
				// (prev+0x10)&0x3F, with eight words each. For V1 = 100 the groups are 25 (entry
				// and first two block words), 50, 18, 50, 2, 18 and 34.
				var rs = c.V1;
				c.A0 = rs >> 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Srl(Reg.A0, Reg.V1, 1, c.A0, rs);
			}
			ms.WriteU8(c.V0 + 0x9, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x9, (uint)c.A0);
			ms.WriteU8(c.V0 + 0xD, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0xD, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x11, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x11, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x15, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x15, (uint)c.A0);
			{
				var before = c.A0;
				c.A0 = c.A0 + 0x20;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.A0, Reg.A0, unchecked((short)0x20), c.A0, before);
			}
			{
				// The 0x3F mask keeps the stepped values in 0..63. The unmasked V1>>2 and V1>>1
				// values are only cut to their low byte by the cast, so V1 = 600 stores 300 as 44.
				var before = c.A0;
				c.A0 = c.A0 & 0x3F;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(Reg.A0, Reg.A0, unchecked((ushort)0x3F), c.A0, before);
			}
			ms.WriteU8(c.V0 + 0x19, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x19, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x1D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x1D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x21, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x21, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x25, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x25, (uint)c.A0);
			{
				var rs = c.V1;
				c.A0 = rs >> 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Srl(Reg.A0, Reg.V1, 1, c.A0, rs);
			}
			ms.WriteU8(c.V0 + 0x29, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x29, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x2D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x2D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x31, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x31, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x35, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x35, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x39, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x39, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x3D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x3D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x41, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x41, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x45, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x45, (uint)c.A0);
			{
				var before = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.A0, Reg.A0, unchecked((short)0x10), c.A0, before);
			}
			{
				var before = c.A0;
				c.A0 = c.A0 & 0x3F;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(Reg.A0, Reg.A0, unchecked((ushort)0x3F), c.A0, before);
			}
			ms.WriteU8(c.V0 + 0x49, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x49, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x4D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x4D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x51, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x51, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x55, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x55, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x59, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x59, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x5D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x5D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x61, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x61, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x65, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x65, (uint)c.A0);
			{
				var before = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.A0, Reg.A0, unchecked((short)0x10), c.A0, before);
			}
			{
				var before = c.A0;
				c.A0 = c.A0 & 0x3F;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(Reg.A0, Reg.A0, unchecked((ushort)0x3F), c.A0, before);
			}
			ms.WriteU8(c.V0 + 0x69, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x69, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x6D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x6D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x71, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x71, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x75, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x75, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x79, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x79, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x7D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x7D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x81, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x81, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x85, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x85, (uint)c.A0);
			{
				var before = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.A0, Reg.A0, unchecked((short)0x10), c.A0, before);
			}
			{
				var before = c.A0;
				c.A0 = c.A0 & 0x3F;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(Reg.A0, Reg.A0, unchecked((ushort)0x3F), c.A0, before);
			}
			ms.WriteU8(c.V0 + 0x89, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x89, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x8D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x8D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x91, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x91, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x95, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x95, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x99, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x99, (uint)c.A0);
			ms.WriteU8(c.V0 + 0x9D, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0x9D, (uint)c.A0);
			ms.WriteU8(c.V0 + 0xA1, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0xA1, (uint)c.A0);
			ms.WriteU8(c.V0 + 0xA5, (byte)c.A0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0 + 0xA5, (uint)c.A0);
		}
		// Lists three to six share one pattern. T5 starts at 0xFFFFFFFF and is increased before
		// each record, so the first record gets 0 and the n-th gets n-1. The extra increase on
		// exit leaves T5 equal to the count: 3 records write 0, 1 and 2 and leave 3, and an empty
		// list leaves 0.
		c.T7 = ms.ReadU32(c.T9 + 0x10);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9 + 0x10, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0x14);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0x14, c.T6);
		c.T5 = 0xFFFFFFFF;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const(Reg.T5, c.T5);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		// The end test comes before each record, as in the first two lists, so an empty pointer
		// array writes nothing.
		while (true) {
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				{
					var before = c.T5;
					c.T5 = c.T5 + 1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
				}
				break;
			}
			{
				var before = c.T5;
				c.T5 = c.T5 + 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
			}
			c.T4 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T4, c.T6, c.T4);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			// The object index is the 16-bit value at record+4. The word at 0x80074810 is the base
			// of an array of 4-byte object pointers, so the object pointer is read from base +
			// idx*4; index 6 reads base+0x18.
			c.At = ms.ReadU16(c.T4 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(Reg.At, c.T4 + 0x4, c.At);
			c.V0 = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.V0, c.V0);
			{
				var before = c.V0;
				c.V0 = c.V0 + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0x4810), c.V0, before);
			}
			c.V0 = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.V0, c.V0, c.V0);
			{
				var before = c.At;
				c.At = c.At << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.At, Reg.At, unchecked((byte)2), c.At, before);
			}
			{
				var rs = c.V0;
				var rt = c.At;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.At, c.V0, rs, rt);
			}
			c.At = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.V0, c.At);
			// Stores the position's low byte at object+0x18, so positions above 255 wrap. If an
			// object appears twice in the list, the later position overwrites the earlier one.
			// Objects not in the list keep their old byte.
			ms.WriteU8(c.At + 0x18, (byte)c.T5);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x18, c.T5);
		}
		// The fourth list, at header +0x18/+0x1C, follows the same steps but writes the position
		// to object+0x19.
		c.T7 = ms.ReadU32(c.T9 + 0x18);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9 + 0x18, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0x1C);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0x1C, c.T6);
		c.T5 = 0xFFFFFFFF;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const(Reg.T5, c.T5);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		while (true) {
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				{
					var before = c.T5;
					c.T5 = c.T5 + 1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
				}
				break;
			}
			{
				var before = c.T5;
				c.T5 = c.T5 + 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
			}
			c.T4 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T4, c.T6, c.T4);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			c.At = ms.ReadU16(c.T4 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(Reg.At, c.T4 + 0x4, c.At);
			c.V0 = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.V0, c.V0);
			{
				var before = c.V0;
				c.V0 = c.V0 + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0x4810), c.V0, before);
			}
			c.V0 = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.V0, c.V0, c.V0);
			{
				var before = c.At;
				c.At = c.At << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.At, Reg.At, unchecked((byte)2), c.At, before);
			}
			{
				var rs = c.V0;
				var rt = c.At;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.At, c.V0, rs, rt);
			}
			c.At = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.V0, c.At);
			// Byte +0x19 sits next to the +0x18 byte from the previous list, so an object can
			// carry its position in up to four lists in consecutive bytes.
			ms.WriteU8(c.At + 0x19, (byte)c.T5);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x19, c.T5);
		}
		// The fifth list, at header +0x20/+0x24, writes its positions to object+0x1A.
		c.T7 = ms.ReadU32(c.T9 + 0x20);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9 + 0x20, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0x24);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0x24, c.T6);
		c.T5 = 0xFFFFFFFF;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const(Reg.T5, c.T5);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		while (true) {
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				{
					var before = c.T5;
					c.T5 = c.T5 + 1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
				}
				break;
			}
			{
				var before = c.T5;
				c.T5 = c.T5 + 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
			}
			c.T4 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T4, c.T6, c.T4);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			c.At = ms.ReadU16(c.T4 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(Reg.At, c.T4 + 0x4, c.At);
			c.V0 = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.V0, c.V0);
			{
				var before = c.V0;
				c.V0 = c.V0 + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0x4810), c.V0, before);
			}
			c.V0 = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.V0, c.V0, c.V0);
			{
				var before = c.At;
				c.At = c.At << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.At, Reg.At, unchecked((byte)2), c.At, before);
			}
			{
				var rs = c.V0;
				var rt = c.At;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.At, c.V0, rs, rt);
			}
			c.At = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.V0, c.At);
			ms.WriteU8(c.At + 0x1A, (byte)c.T5);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x1A, c.T5);
		}
		// The sixth list, at header +0x28/+0x2C, writes its positions to object+0x1B.
		c.T7 = ms.ReadU32(c.T9 + 0x28);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9 + 0x28, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0x2C);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0x2C, c.T6);
		c.T5 = 0xFFFFFFFF;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const(Reg.T5, c.T5);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		while (true) {
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				{
					var before = c.T5;
					c.T5 = c.T5 + 1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
				}
				break;
			}
			{
				var before = c.T5;
				c.T5 = c.T5 + 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T5, Reg.T5, unchecked((short)0x1), c.T5, before);
			}
			c.T4 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T4, c.T6, c.T4);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			c.At = ms.ReadU16(c.T4 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(Reg.At, c.T4 + 0x4, c.At);
			c.V0 = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.V0, c.V0);
			{
				var before = c.V0;
				c.V0 = c.V0 + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0x4810), c.V0, before);
			}
			c.V0 = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.V0, c.V0, c.V0);
			{
				var before = c.At;
				c.At = c.At << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.At, Reg.At, unchecked((byte)2), c.At, before);
			}
			{
				var rs = c.V0;
				var rt = c.At;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.At, c.V0, rs, rt);
			}
			c.At = ms.ReadU32(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.V0, c.At);
			ms.WriteU8(c.At + 0x1B, (byte)c.T5);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.At + 0x1B, c.T5);
		}
		// The last list, at header +0x40/+0x44, repacks items. Offsets 0x30 to 0x3C of the header
		// are not read by this method.
		c.T7 = ms.ReadU32(c.T9 + 0x40);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T7, c.T9 + 0x40, c.T7);
		c.T6 = ms.ReadU32(c.T9 + 0x44);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Reg.T6, c.T9 + 0x44, c.T6);
		{
			var before = c.T7;
			c.T7 = c.T7 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(Reg.T7, Reg.T7, unchecked((byte)2), c.T7, before);
		}
		{
			var rs = c.T7;
			var rt = c.T6;
			c.T7 = (uint)((int)rs + (int)rt);
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(Reg.T7, Reg.T7, Reg.T6, c.T7, rs, rt);
		}
		while (true) {
			Interrupts.Poll(c, m);
			if (c.T6 == c.T7)
			{
				// When T6 reaches the end address, the word just past the array is loaded and the
				// method returns directly, with no further work.
				c.T5 = ms.ReadU32(c.T6);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.T5, c.T6, c.T5);
				return;
			}
			c.T5 = ms.ReadU32(c.T6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T5, c.T6, c.T5);
			{
				var before = c.T6;
				c.T6 = c.T6 + 0x4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T6, Reg.T6, unchecked((short)0x4), c.T6, before);
			}
			// The selector byte at record+2 picks an 8-byte slot after a 12-byte head, at record +
			// 0xC + sel*8. Bits 8..15 of the slot's second word become the group number G, so sel
			// 1 reads that word at record+0x18.
			c.T3 = ms.ReadU8(c.T5 + 0x2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(Reg.T3);
			{
				var rs = c.T5;
				c.T4 = (uint)((int)rs + 0xC);
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.T4, Reg.T5, unchecked((short)0xC), c.T4, rs);
			}
			{
				var before = c.T3;
				c.T3 = c.T3 << 3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.T3, Reg.T3, unchecked((byte)3), c.T3, before);
			}
			{
				var rs = c.T4;
				var rt = c.T3;
				c.T4 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.T4, Reg.T4, Reg.T3, c.T4, rs, rt);
			}
			c.T2 = ms.ReadU32(c.T4 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.T2, c.T4 + 0x4, c.T2);
			// The word at record+4 packs two 16-bit values. The low half N is the number of
			// 12-byte items to process, and the high half H is the destination item index.
			c.At = ms.ReadU32(c.T5 + 0x4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.At, c.T5 + 0x4, c.At);
			{
				var rs = c.T2;
				c.T3 = rs >> 8;
				if (Pgxp.CpuTracking)
					PgxpCpu.Srl(Reg.T3, Reg.T2, 8, c.T3, rs);
			}
			{
				var before = c.T3;
				c.T3 = c.T3 & 0xFF;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(Reg.T3, Reg.T3, unchecked((ushort)0xFF), c.T3, before);
			}
			// The source data is located relative to the record: S = record + the word at
			// record+8.
			c.A1 = ms.ReadU32(c.T5 + 0x8);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.A1, c.T5 + 0x8, c.A1);
			{
				var rs = c.At;
				c.V0 = (uint)((int)rs & 0xFFFF);
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(Reg.V0, Reg.At, unchecked((ushort)0xFFFF), c.V0, rs);
			}
			{
				var rs = c.At;
				c.At = rs >> 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Srl(Reg.At, Reg.At, 16, c.At, rs);
			}
			{
				// 12*x is formed as (x<<3) + (x<<2), so N = 5 gives 40 + 20 = 60 bytes. The same
				// form gives H*12 a few steps later.
				var before = c.V0;
				c.V1 = c.V0 << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.V1, Reg.V0, unchecked((byte)2), c.V1, before);
			}
			{
				var before = c.V0;
				c.V0 = c.V0 << 3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.V0, Reg.V0, unchecked((byte)3), c.V0, before);
			}
			{
				var rs = c.V0;
				var rt = c.V1;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, rs, rt);
			}
			c.A2 = 0x80070000u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(Reg.A2, c.A2);
			{
				var before = c.A2;
				c.A2 = c.A2 + 0x4810;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.A2, Reg.A2, unchecked((short)0x4810), c.A2, before);
			}
			{
				var rs = c.A1;
				var rt = c.T5;
				c.A1 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.A1, Reg.A1, Reg.T5, c.A1, rs, rt);
			}
			// The destination base D comes from two loads: first the pointer at 0x80074810+0x2C,
			// then the word at +0x10 of the memory it points to.
			c.A2 = ms.ReadU32(c.A2 + 0x2C);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.A2, c.A2 + 0x2C, c.A2);
			{
				// LO = N*12*G is the byte offset of group G when each group holds N items. It is
				// read into T3 only after the shifts that follow.
				var rs = c.V0;
				var rt = c.T3;
				var product = (long)(int)rs * (long)(int)rt;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				if (Pgxp.CpuTracking)
					PgxpCpu.Mult(Reg.V0, Reg.T3, c.HI, c.LO, rs, rt, true);
			}
			{
				var before = c.At;
				c.V1 = c.At << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.V1, Reg.At, unchecked((byte)2), c.V1, before);
			}
			{
				var before = c.At;
				c.At = c.At << 3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(Reg.At, Reg.At, unchecked((byte)3), c.At, before);
			}
			{
				var rs = c.At;
				var rt = c.V1;
				c.At = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.At, Reg.At, Reg.V1, c.At, rs, rt);
			}
			c.T3 = c.LO;
			if (Pgxp.CpuTracking)
				PgxpCpu.Mflo(Reg.T3, c.T3, c.LO);
			c.A2 = ms.ReadU32(c.A2 + 0x10);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Reg.A2, c.A2 + 0x10, c.A2);
			{
				// The source start is V0 = S + G*N*12, the end is A0 = start + N*12, and the
				// destination is At = D + H*12. With N 5, G 2 and H 7 these are S+120, S+180 and
				// D+84.
				var rs = c.A1;
				var rt = c.T3;
				c.A0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.A0, Reg.A1, Reg.T3, c.A0, rs, rt);
			}
			{
				var rs = c.A0;
				var rt = c.V0;
				c.A0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.A0, Reg.A0, Reg.V0, c.A0, rs, rt);
			}
			{
				var rs = c.A1;
				var rt = c.T3;
				c.V0 = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.V0, Reg.A1, Reg.T3, c.V0, rs, rt);
			}
			{
				var rs = c.At;
				var rt = c.A2;
				c.At = (uint)((int)rs + (int)rt);
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(Reg.At, Reg.At, Reg.A2, c.At, rs, rt);
			}
			// Handles one 12-byte item per pass, and the end test follows the body, so a record's
			// first item is always processed. Each item holds three words. Each word packs a
			// 14-bit base in bits 0..13 and two signed 9-bit deltas in bits 14..22 and 23..31.
			while (true) {
				Interrupts.Poll(c, m);
				c.T3 = ms.ReadU32(c.V0 + 0x8);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.T3, c.V0 + 0x8, c.T3);
				c.T0 = ms.ReadU32(c.V0 + 0x4);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.T0, c.V0 + 0x4, c.T0);
				c.A1 = ms.ReadU32(c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(Reg.A1, c.V0, c.A1);
				{
					// T4 is the signed delta in bits 14..22 of the third word, taken by shifting
					// left 9 and then arithmetic right 23. T5 is the signed delta in bits 23..31.
					// A field value of 0x1FB decodes to -5.
					var rs = c.T3;
					c.T4 = rs << 9;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sll(Reg.T4, Reg.T3, unchecked((byte)9), c.T4, rs);
				}
				{
					var rs = c.T4;
					c.T4 = (uint)((int)rs >> 23);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sra(Reg.T4, Reg.T4, unchecked((byte)23), c.T4, rs);
				}
				// stored is set once the fast path has written the item, so the rebasing code
				// below runs only when one of the third word's deltas is negative.
				var stored = false;
				if ((int)c.T4 < 0)
				{
					{
						var rs = c.T3;
						c.T5 = (uint)((int)rs >> 23);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sra(Reg.T5, Reg.T3, unchecked((byte)23), c.T5, rs);
					}
				}
				else
				{
					{
						var rs = c.T3;
						c.T5 = (uint)((int)rs >> 23);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sra(Reg.T5, Reg.T3, unchecked((byte)23), c.T5, rs);
					}
					if ((int)c.T5 < 0)
					{
						{
							var before = c.T3;
							c.T3 = c.T3 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T3, Reg.T3, unchecked((ushort)0x3FFF), c.T3, before);
						}
					}
					else
					{
						{
							var before = c.T3;
							c.T3 = c.T3 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T3, Reg.T3, unchecked((ushort)0x3FFF), c.T3, before);
						}
						// Both deltas are non-negative, so the base is already the smallest of the
						// three values. The first two words are copied unchanged. The third word
						// is rewritten with its deltas, each at most 255, moved to bits 16..23 and
						// 24..31.
						ms.WriteU32(c.At, c.A1);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.A1, c.At, c.A1);
						ms.WriteU32(c.At + 0x4, c.T0);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.T0, c.At + 0x4, c.T0);
						{
							var before = c.T4;
							c.T4 = c.T4 << 16;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T4, Reg.T4, unchecked((byte)16), c.T4, before);
						}
						{
							var before = c.T5;
							c.T5 = c.T5 << 24;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T5, Reg.T5, unchecked((byte)24), c.T5, before);
						}
						{
							var rs = c.T3;
							var rt = c.T4;
							c.T3 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T3, Reg.T3, Reg.T4, c.T3, rs, rt);
						}
						{
							var rs = c.T3;
							var rt = c.T5;
							c.T3 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T3, Reg.T3, Reg.T5, c.T3, rs, rt);
						}
						ms.WriteU32(c.At + 0x8, c.T3);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.T3, c.At + 0x8, c.T3);
						stored = true;
					}
				}
				if (!stored)
				{
					{
						// V1 = top delta minus middle delta of the third word. It is taken before
						// the deltas become absolute values, and its sign picks which value
						// becomes the new base for all three words.
						var rs = c.T5;
						var rt = c.T4;
						c.V1 = rs - rt;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sub(Reg.V1, Reg.T5, Reg.T4, c.V1, rs, rt);
					}
					{
						var before = c.T3;
						c.T3 = c.T3 & 0x3FFF;
						if (Pgxp.CpuTracking)
							PgxpCpu.Andi(Reg.T3, Reg.T3, unchecked((ushort)0x3FFF), c.T3, before);
					}
					{
						// Each delta is turned into an absolute value by adding its word's 14-bit
						// base. This gives T4 and T5 for the third word, A2 and A3 for the first,
						// and T1 and T2 for the second; T1 gets its base added inside each branch.
						var rs = c.T5;
						var rt = c.T3;
						c.T5 = (uint)((int)rs + (int)rt);
						if (Pgxp.CpuTracking)
							PgxpCpu.Add(Reg.T5, Reg.T5, Reg.T3, c.T5, rs, rt);
					}
					{
						var rs = c.T4;
						var rt = c.T3;
						c.T4 = (uint)((int)rs + (int)rt);
						if (Pgxp.CpuTracking)
							PgxpCpu.Add(Reg.T4, Reg.T4, Reg.T3, c.T4, rs, rt);
					}
					{
						var rs = c.A1;
						c.A3 = (uint)((int)rs >> 23);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sra(Reg.A3, Reg.A1, unchecked((byte)23), c.A3, rs);
					}
					{
						var before = c.A1;
						c.A2 = c.A1 << 9;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sll(Reg.A2, Reg.A1, unchecked((byte)9), c.A2, before);
					}
					{
						var rs = c.A2;
						c.A2 = (uint)((int)rs >> 23);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sra(Reg.A2, Reg.A2, unchecked((byte)23), c.A2, rs);
					}
					{
						var before = c.A1;
						c.A1 = c.A1 & 0x3FFF;
						if (Pgxp.CpuTracking)
							PgxpCpu.Andi(Reg.A1, Reg.A1, unchecked((ushort)0x3FFF), c.A1, before);
					}
					{
						var rs = c.A3;
						var rt = c.A1;
						c.A3 = (uint)((int)rs + (int)rt);
						if (Pgxp.CpuTracking)
							PgxpCpu.Add(Reg.A3, Reg.A3, Reg.A1, c.A3, rs, rt);
					}
					{
						var rs = c.A2;
						var rt = c.A1;
						c.A2 = (uint)((int)rs + (int)rt);
						if (Pgxp.CpuTracking)
							PgxpCpu.Add(Reg.A2, Reg.A2, Reg.A1, c.A2, rs, rt);
					}
					{
						var rs = c.T0;
						c.T2 = (uint)((int)rs >> 23);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sra(Reg.T2, Reg.T0, unchecked((byte)23), c.T2, rs);
					}
					{
						var before = c.T0;
						c.T1 = c.T0 << 9;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sll(Reg.T1, Reg.T0, unchecked((byte)9), c.T1, before);
					}
					{
						var rs = c.T1;
						c.T1 = (uint)((int)rs >> 23);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sra(Reg.T1, Reg.T1, unchecked((byte)23), c.T1, rs);
					}
					{
						var before = c.T0;
						c.T0 = c.T0 & 0x3FFF;
						if (Pgxp.CpuTracking)
							PgxpCpu.Andi(Reg.T0, Reg.T0, unchecked((ushort)0x3FFF), c.T0, before);
					}
					{
						var rs = c.T2;
						var rt = c.T0;
						c.T2 = (uint)((int)rs + (int)rt);
						if (Pgxp.CpuTracking)
							PgxpCpu.Add(Reg.T2, Reg.T2, Reg.T0, c.T2, rs, rt);
					}
					// V1 < 0 means the top value is the smallest, since the fast path was skipped
					// and the top delta is then the negative one and below the middle one. Each
					// word is rebased on its top value. The top field gets the middle value minus
					// the base, and the middle field gets the old base minus the new base, cut to
					// 9 bits.
					if ((int)c.V1 < 0)
					{
						{
							var rs = c.T1;
							var rt = c.T0;
							c.T1 = (uint)((int)rs + (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Add(Reg.T1, Reg.T1, Reg.T0, c.T1, rs, rt);
						}
						{
							var rs = c.A2;
							var rt = c.A3;
							c.A2 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.A2, Reg.A2, Reg.A3, c.A2, rs, rt);
						}
						{
							var before = c.A2;
							c.A2 = c.A2 << 23;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.A2, Reg.A2, unchecked((byte)23), c.A2, before);
						}
						{
							var rs = c.A1;
							var rt = c.A3;
							c.A1 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.A1, Reg.A1, Reg.A3, c.A1, rs, rt);
						}
						{
							var rs = c.A1;
							c.A1 = c.A1 & 0x1FF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.A1, Reg.A1, unchecked((ushort)0x1FF), c.A1, rs);
						}
						{
							var before = c.A1;
							c.A1 = c.A1 << 14;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.A1, Reg.A1, unchecked((byte)14), c.A1, before);
						}
						{
							var before = c.A3;
							c.A3 = c.A3 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.A3, Reg.A3, unchecked((ushort)0x3FFF), c.A3, before);
						}
						{
							var rs = c.A3;
							var rt = c.A2;
							c.A3 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.A3, Reg.A3, Reg.A2, c.A3, rs, rt);
						}
						{
							var rs = c.A3;
							var rt = c.A1;
							c.A3 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.A3, Reg.A3, Reg.A1, c.A3, rs, rt);
						}
						// The new first word is stored before the second word is rebuilt, because
						// At is the only pointer kept into the destination item.
						ms.WriteU32(c.At, c.A3);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.A3, c.At, c.A3);
						{
							var rs = c.T1;
							var rt = c.T2;
							c.T1 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T1, Reg.T1, Reg.T2, c.T1, rs, rt);
						}
						{
							var before = c.T1;
							c.T1 = c.T1 << 23;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T1, Reg.T1, unchecked((byte)23), c.T1, before);
						}
						{
							var rs = c.T0;
							var rt = c.T2;
							c.T0 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T0, Reg.T0, Reg.T2, c.T0, rs, rt);
						}
						{
							var rs = c.T0;
							c.T0 = c.T0 & 0x1FF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T0, Reg.T0, unchecked((ushort)0x1FF), c.T0, rs);
						}
						{
							var before = c.T0;
							c.T0 = c.T0 << 14;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T0, Reg.T0, unchecked((byte)14), c.T0, before);
						}
						{
							var before = c.T2;
							c.T2 = c.T2 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T2, Reg.T2, unchecked((ushort)0x3FFF), c.T2, before);
						}
						{
							var rs = c.T2;
							var rt = c.T1;
							c.T2 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T2, Reg.T2, Reg.T1, c.T2, rs, rt);
						}
						{
							var rs = c.T2;
							var rt = c.T0;
							c.T2 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T2, Reg.T2, Reg.T0, c.T2, rs, rt);
						}
						ms.WriteU32(c.At + 0x4, c.T2);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.T2, c.At + 0x4, c.T2);
						{
							// The third word uses bits 24 and 16 for its two non-negative offsets
							// instead of 23 and 14. With base 100, middle delta 4 and top delta
							// -6, V1 is -10 and the word becomes 94 | 6<<16 | 10<<24.
							var rs = c.T4;
							var rt = c.T5;
							c.T4 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T4, Reg.T4, Reg.T5, c.T4, rs, rt);
						}
						{
							var before = c.T4;
							c.T4 = c.T4 << 24;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T4, Reg.T4, unchecked((byte)24), c.T4, before);
						}
						{
							var rs = c.T3;
							var rt = c.T5;
							c.T3 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T3, Reg.T3, Reg.T5, c.T3, rs, rt);
						}
						{
							var rs = c.T3;
							c.T3 = c.T3 & 0x1FF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T3, Reg.T3, unchecked((ushort)0x1FF), c.T3, rs);
						}
						{
							var before = c.T3;
							c.T3 = c.T3 << 16;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T3, Reg.T3, unchecked((byte)16), c.T3, before);
						}
						{
							var before = c.T5;
							c.T5 = c.T5 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T5, Reg.T5, unchecked((ushort)0x3FFF), c.T5, before);
						}
						{
							var rs = c.T5;
							var rt = c.T4;
							c.T5 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T5, Reg.T5, Reg.T4, c.T5, rs, rt);
						}
						{
							var rs = c.T5;
							var rt = c.T3;
							c.T5 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T5, Reg.T5, Reg.T3, c.T5, rs, rt);
						}
						ms.WriteU32(c.At + 0x8, c.T5);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.T5, c.At + 0x8, c.T5);
					}
					else
					{
						{
							// Otherwise the middle value is the smallest: the top delta is not
							// below the middle one, and the fast path was skipped, which leaves
							// the middle delta negative. The top field gets the old base minus the
							// new base, and the middle field gets the top value minus the new
							// base, cut to 9 bits.
							var rs = c.T1;
							var rt = c.T0;
							c.T1 = (uint)((int)rs + (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Add(Reg.T1, Reg.T1, Reg.T0, c.T1, rs, rt);
						}
						{
							var rs = c.A1;
							var rt = c.A2;
							c.A1 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.A1, Reg.A1, Reg.A2, c.A1, rs, rt);
						}
						{
							var before = c.A1;
							c.A1 = c.A1 << 23;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.A1, Reg.A1, unchecked((byte)23), c.A1, before);
						}
						{
							var rs = c.A3;
							var rt = c.A2;
							c.A3 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.A3, Reg.A3, Reg.A2, c.A3, rs, rt);
						}
						{
							var rs = c.A3;
							c.A3 = c.A3 & 0x1FF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.A3, Reg.A3, unchecked((ushort)0x1FF), c.A3, rs);
						}
						{
							var before = c.A3;
							c.A3 = c.A3 << 14;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.A3, Reg.A3, unchecked((byte)14), c.A3, before);
						}
						{
							var before = c.A2;
							c.A2 = c.A2 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.A2, Reg.A2, unchecked((ushort)0x3FFF), c.A2, before);
						}
						{
							var rs = c.A2;
							var rt = c.A1;
							c.A2 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.A2, Reg.A2, Reg.A1, c.A2, rs, rt);
						}
						{
							var rs = c.A2;
							var rt = c.A3;
							c.A2 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.A2, Reg.A2, Reg.A3, c.A2, rs, rt);
						}
						ms.WriteU32(c.At, c.A2);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.A2, c.At, c.A2);
						{
							var rs = c.T0;
							var rt = c.T1;
							c.T0 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T0, Reg.T0, Reg.T1, c.T0, rs, rt);
						}
						{
							var before = c.T0;
							c.T0 = c.T0 << 23;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T0, Reg.T0, unchecked((byte)23), c.T0, before);
						}
						{
							var rs = c.T2;
							var rt = c.T1;
							c.T2 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T2, Reg.T2, Reg.T1, c.T2, rs, rt);
						}
						{
							var rs = c.T2;
							c.T2 = c.T2 & 0x1FF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T2, Reg.T2, unchecked((ushort)0x1FF), c.T2, rs);
						}
						{
							var before = c.T2;
							c.T2 = c.T2 << 14;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T2, Reg.T2, unchecked((byte)14), c.T2, before);
						}
						{
							var before = c.T1;
							c.T1 = c.T1 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T1, Reg.T1, unchecked((ushort)0x3FFF), c.T1, before);
						}
						{
							var rs = c.T1;
							var rt = c.T0;
							c.T1 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T1, Reg.T1, Reg.T0, c.T1, rs, rt);
						}
						{
							var rs = c.T1;
							var rt = c.T2;
							c.T1 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T1, Reg.T1, Reg.T2, c.T1, rs, rt);
						}
						ms.WriteU32(c.At + 0x4, c.T1);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.T1, c.At + 0x4, c.T1);
						{
							// With base 100, middle delta -5 and top delta 3, V1 is 8 and the
							// third word becomes 95 | 8<<16 | 5<<24.
							var rs = c.T3;
							var rt = c.T4;
							c.T3 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T3, Reg.T3, Reg.T4, c.T3, rs, rt);
						}
						{
							var before = c.T3;
							c.T3 = c.T3 << 24;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T3, Reg.T3, unchecked((byte)24), c.T3, before);
						}
						{
							var rs = c.T5;
							var rt = c.T4;
							c.T5 = (uint)((int)rs - (int)rt);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Reg.T5, Reg.T5, Reg.T4, c.T5, rs, rt);
						}
						{
							var rs = c.T5;
							c.T5 = c.T5 & 0x1FF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T5, Reg.T5, unchecked((ushort)0x1FF), c.T5, rs);
						}
						{
							var before = c.T5;
							c.T5 = c.T5 << 16;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sll(Reg.T5, Reg.T5, unchecked((byte)16), c.T5, before);
						}
						{
							var before = c.T4;
							c.T4 = c.T4 & 0x3FFF;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Reg.T4, Reg.T4, unchecked((ushort)0x3FFF), c.T4, before);
						}
						{
							var rs = c.T4;
							var rt = c.T3;
							c.T4 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T4, Reg.T4, Reg.T3, c.T4, rs, rt);
						}
						{
							var rs = c.T4;
							var rt = c.T5;
							c.T4 = rs | rt;
							if (Pgxp.CpuTracking)
								PgxpCpu.Bitwise(Reg.T4, Reg.T4, Reg.T5, c.T4, rs, rt);
						}
						ms.WriteU32(c.At + 0x8, c.T4);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Reg.T4, c.At + 0x8, c.T4);
					}
				}
				{
					// The source moves on by 12 each pass and is compared with the end for exact
					// equality. The destination At advances only when another pass follows.
					var before = c.V0;
					c.V0 = c.V0 + 0xC;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.V0, Reg.V0, unchecked((short)0xC), c.V0, before);
				}
				if (c.V0 == c.A0)
				{
					break;
				}
				{
					var before = c.At;
					c.At = c.At + 0xC;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Reg.At, Reg.At, unchecked((short)0xC), c.At, before);
				}
			}
			{
				// Makes up the skipped destination step, leaving At just past the last item
				// written for this record; At is computed again for the next record.
				var before = c.At;
				c.At = c.At + 0xC;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(Reg.At, Reg.At, unchecked((short)0xC), c.At, before);
			}
		}
	}
}
