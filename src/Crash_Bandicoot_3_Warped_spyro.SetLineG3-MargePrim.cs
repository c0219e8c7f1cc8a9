/*
 * Builds and edits packets in memory the way MIPS code would. Each method takes the packet address
 * in A0 and further inputs in A1 to A3, stores a word count in the byte at offset 3 followed by
 * header words, and leaves any result in V0 or V1. Whenever Pgxp.CpuTracking is on, every register
 * change and store is echoed to PgxpCpu with its MIPS register number (2 for V0, 3 for V1, 4 for
 * A0, 8 for T0) so the shadow state stays in step. Byte stores are reported as InvalidateMem
 * instead of being tracked.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
	/// <summary>
	/// Writes count 7 at A0+3, code byte 0x58 at A0+7 and 0x55555555 at A0+0x1C. That offset is
	/// word 7 (4 × 7 = 0x1C), the last word the count covers. No other word is written, so the
	/// caller fills the words in between.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetLineG3(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		// 0x55555555 is built in two steps, upper half and then an OR with the lower half, and
		// each step is reported separately so the Lui/Ori pair matches the register history.
		c.V1 = 0x55550000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		uint prevV1 = c.V1;
		c.V1 |= 0x5555u;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x5555, c.V1, prevV1);
		c.V0 = 7;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 3u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3u), c.V0);
		c.V0 = 0x58;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 7u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7u), c.V0);
		r.WriteU32((uint)(c.A0 + 0x1Cu), c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 0x1Cu), c.V1);
	}
	/// <summary>
	/// Same pattern as SetLineG3, with count 6 and code 0x4C. The 0x55555555 word goes to offset
	/// 0x18, which is word 6 (4 × 6).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetLineF4(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		c.V1 = 0x55550000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		uint prevV1 = c.V1;
		c.V1 |= 0x5555u;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x5555, c.V1, prevV1);
		c.V0 = 6;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 3u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3u), c.V0);
		c.V0 = 0x4C;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 7u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7u), c.V0);
		r.WriteU32((uint)(c.A0 + 0x18u), c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 0x18u), c.V1);
	}
	/// <summary>
	/// Same pattern, with count 9 and code 0x5C. The closing word lands at offset 0x24, which is
	/// word 9 (4 × 9).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetLineG4(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		c.V1 = 0x55550000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		uint prevV1 = c.V1;
		c.V1 |= 0x5555u;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x5555, c.V1, prevV1);
		c.V0 = 9;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 3u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3u), c.V0);
		c.V0 = 0x5C;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 7u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7u), c.V0);
		r.WriteU32((uint)(c.A0 + 0x24u), c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 0x24u), c.V1);
	}
	/// <summary>
	/// Writes a one-word packet: count 1 at A0+3, and at A0+4 the word 0xE1000000 ORed with 0x200
	/// when A2 is nonzero, with A3 &amp; 0x9FF, and with 0x400 when A1 is nonzero. Example: A1 = 1,
	/// A2 = 0, A3 = 0x12 gives 0xE1000412.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetDrawTPage(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		r.WriteU8((uint)(c.A0 + 3u), (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3u), c.V0);
		uint prevV1;
		if (c.A2 == 0) {
			c.V1 = 0xE1000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		} else {
			c.V1 = 0xE1000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			prevV1 = c.V1;
			c.V1 |= 0x200;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x0200, c.V1, prevV1);
		}
		uint pageSrc;
		uint pageSrcAlt;
		uint maskedPage;
		if (c.A1 == 0) {
			pageSrc = c.A3;
			// Masking with 0x9FF clears bits 9 and 10 of A3 (and everything above bit 11), so the
			// 0x200 and 0x400 bits can come only from A2 and A1.
			c.V0 = c.A3 & 0x9ff;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0x9ff, c.V0, pageSrc);
		} else {
			pageSrcAlt = c.A3;
			c.V0 = c.A3 & 0x9ff;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0x9ff, c.V0, pageSrcAlt);
			maskedPage = c.V0;
			c.V0 |= 0x400;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x0400, c.V0, maskedPage);
		}
		uint modeBits = c.V1;
		uint pageBits = c.V0;
		c.V0 = modeBits | pageBits;
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, modeBits, pageBits);
		r.WriteU32((uint)(c.A0 + 4u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4u), c.V0);
	}
	/// <summary>
	/// Fills a packet at A0, copied to T0 because A0 is reused. The inputs are a rectangle at A1
	/// and a position in A2/A3. The words written are +4 = 0x01000000, +8 = 0x80000000, +0xC = the
	/// rectangle's first word, +0x10 = (A3 &lt;&lt; 16) | (A2 &amp; 0xFFFF), and +0x14 = the
	/// rectangle's second word.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetDrawMove_spyro(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		c.T0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
		// The halfwords at A1+4 and A1+6 are read sign-extended, and the one at +6 is read only
		// when +4 is nonzero. If either is zero, the count byte becomes 0 instead of 5, but all
		// five words are still written.
		c.V0 = (uint)(short)r.ReadU16((uint)(c.A1 + 4u));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 4u), c.V0);
		if (c.V0 == 0) {
			c.A0 = 5;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.V0 = 0x1000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.A0 = 5;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.V0 = (uint)(short)r.ReadU16((uint)(c.A1 + 6u));
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 6u), c.V0);
			if (c.V0 != 0) {
				c.V0 = 0x1000000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 0x1000000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.V0 = 0x1000000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
		}
		r.WriteU32((uint)(c.T0 + 4u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T0 + 4u), c.V0);
		c.V0 = 0x80000000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		r.WriteU32((uint)(c.T0 + 8u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T0 + 8u), c.V0);
		uint srcY = c.A3;
		// Example: A2 = 0x20 and A3 = 0x40 give 0x00400020 at +0x10. The AND drops any upper bits
		// of A2.
		c.V0 = c.A3 << 0x10;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 0x10, c.V0, srcY);
		uint srcX = c.A2;
		c.V1 = c.A2 & 0xffff;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 0xffff, c.V1, srcX);
		// A0 still holds the count here, and the next load overwrites it, so this store must stay
		// before that load.
		r.WriteU8((uint)(c.T0 + 3u), (byte)c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.T0 + 3u), c.A0);
		c.A0 = r.ReadU32(c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
		uint highHalf = c.V0;
		uint lowHalf = c.V1;
		c.V0 = highHalf | lowHalf;
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, highHalf, lowHalf);
		r.WriteU32((uint)(c.T0 + 0x10u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T0 + 0x10u), c.V0);
		r.WriteU32((uint)(c.T0 + 0xCu), c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.T0 + 0xCu), c.A0);
		c.V0 = r.ReadU32((uint)(c.A1 + 4u));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4u), c.V0);
		r.WriteU32((uint)(c.T0 + 0x14u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T0 + 0x14u), c.V0);
	}
	/// <summary>
	/// Builds a packet from a rectangle at A1. It writes 0xA0000000 at +4, copies the rectangle's
	/// two words to +8 and +0xC, and stores 0x01000000 in the word at A0 + 4 × count.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetDrawLoad(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		c.V1 = (uint)(short)r.ReadU16((uint)(c.A1 + 4u));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.A1 + 4u), c.V1);
		c.V0 = (uint)(short)r.ReadU16((uint)(c.A1 + 6u));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 6u), c.V0);
		uint width = c.V1;
		uint height = c.V0;
		// Width times height is formed as a signed 64-bit product and split into HI and LO like a
		// MIPS mult. Only LO is used afterwards.
		long product = (long)(int)width * (long)(int)height;
		c.LO = (uint)product;
		c.HI = (uint)(product >> 0x20);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, width, height, true);
		c.A2 = c.LO;
		if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
		uint area = c.A2;
		// (area + 1 + sign bit) >> 1 halves area + 1, rounding negative values toward zero.
		// Example: width 4 and height 5 give area 20, and (21 + 0) >> 1 = 10.
		c.V0 = c.A2 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 1, c.V0, area);
		uint areaPlusOne = c.V0;
		c.V1 = c.V0 >> 0x1f;
		if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 0x1f, c.V1, areaPlusOne);
		uint sumBase = c.V0;
		uint signBit = c.V1;
		c.V0 = sumBase + signBit;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sumBase, signBit);
		uint beforeShift = c.V0;
		c.V0 = (uint)((int)c.V0 >> 1);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, beforeShift);
		uint wordCount = c.V0;
		c.V1 = c.V0 + 4;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 4, c.V1, wordCount);
		uint countToCheck = c.V0;
		// This compare is unsigned. Counts 0 to 12 give a length of count + 4, so 4 to 16. Larger
		// counts, and negative counts that wrap to large unsigned values, leave the length byte at
		// 0. In the example, 10 < 13, so the length is 14.
		c.V0 = c.V0 < 0xD ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0xD, c.V0, countToCheck);
		if (c.V0 != 0) {
			c.V0 = 0xA0000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.V0 = 0xA0000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
		}
		r.WriteU8((uint)(c.A0 + 3u), (byte)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3u), c.V1);
		r.WriteU32((uint)(c.A0 + 4u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4u), c.V0);
		c.V0 = r.ReadU32(c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
		r.WriteU32((uint)(c.A0 + 8u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 8u), c.V0);
		c.V0 = r.ReadU32((uint)(c.A1 + 4u));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4u), c.V0);
		r.WriteU32((uint)(c.A0 + 0xCu), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 0xCu), c.V0);
		// The closing word goes to A0 + 4 × length, so length 14 puts it at A0+0x38. Length 0 puts
		// it on word 0 itself, replacing the tag and count written above.
		uint packetLen = c.V1;
		c.V0 = c.V1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, packetLen);
		uint packetBase = c.A0;
		uint byteOffset = c.V0;
		c.V0 = packetBase + byteOffset;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, packetBase, byteOffset);
		c.V1 = 0x1000000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		r.WriteU32(c.V0, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
	}
	/// <summary>
	/// Merges packet A1 into packet A0. It reads both count bytes, and when count0 + count1 + 1 is
	/// at most 16 it writes that sum into A0's count byte, zeroes A1's first word and returns 0 in
	/// V0. Otherwise nothing is written and V0 is 0xFFFFFFFF. Example: counts 5 and 6 give 12 and
	/// are merged, while 10 and 8 give 19 and are refused.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MargePrim(CpuContext c, IMemory m) {
		PSMemory r = (PSMemory)m;
		c.V0 = r.ReadU8((uint)(c.A0 + 3u));
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		c.V1 = r.ReadU8((uint)(c.A1 + 3u));
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		uint firstLen = c.V0;
		uint secondLen = c.V1;
		c.V0 = firstLen + secondLen;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, firstLen, secondLen);
		uint lenSum = c.V0;
		c.V1 = c.V0 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, lenSum);
		uint mergedLen = c.V1;
		// The compare is signed against 0x11 (17). Both counts are bytes, so the sum is never
		// negative and the limit is effectively 16.
		c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x11, c.V0, mergedLen);
		if (c.V0 == 0) {
			c.V0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		} else {
			c.V0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			// Only the count byte of A0 changes. Bytes 0 to 2 of its first word keep their
			// previous value.
			r.WriteU8((uint)(c.A0 + 3u), (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3u), c.V1);
			r.WriteU32(c.A1, 0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
			return;
		}
		c.V0 = 0xFFFFFFFF;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	}
}
