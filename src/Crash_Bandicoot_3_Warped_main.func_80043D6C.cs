/*
 * Builds packets from a four-word record, picked by two summed register values, and links them
 * into a table of slot words at FP. Each packet is chained as a singly linked list: the slot
 * receives the packet's address with its top byte cleared, and the packet's header word keeps the
 * slot's previous value. S7 is the write cursor and advances past each packet. Inputs come from
 * CPU registers, words reached through V1, and GTE registers 12, 13, 14 and 24. One 13-word packet
 * is written, or a 13-word, a 9-word and a 3-word packet, or none, depending on two tests of
 * register values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;

namespace Recompiled;

#pragma warning disable CS0164


public static partial class Crash_Bandicoot_3_Warped_main {

/// <summary>
/// Reads T0, T2, T6, T7, A1, V1, FP, S0 to S5 and S7. On return, S7 points past the last packet
/// written and is unchanged when none is; T8, T9, A0 to A3, V0, and on some paths S0 and S3, are
/// changed. Each step reports to the Pgxp tracker only while CpuTracking is set.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public static void func_80043D6C(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;{
		var uOldT6 = c.T6;
		var uOldT0 = c.T0;
		// The signed sum wraps on overflow. Only bits 2 to 4 of this sum and bits 8 to 10 of the
		// next one are kept.
		c.T8 = (uint)((int)c.T6 + (int)c.T0);
		if(CpuTracking) Add(24, 14, 8, c.T8, uOldT6, uOldT0);
}
{
		var uOldT7 = c.T7;
		var uOldT2 = c.T2;
		c.T9 = (uint)((int)c.T7 + (int)c.T2);
		if(CpuTracking) Add(25, 15, 10, c.T9, uOldT7, uOldT2);
}
{
		var uOldT8 = c.T8;
		c.T8 = (uint)(c.T8 & 28U);
		if(CpuTracking) Andi(24, 24, 28, c.T8, uOldT8);
}
{
		var uOldT9 = c.T9;
		c.T9 = (uint)(c.T9 & 1792U);
		if(CpuTracking) Andi(25, 25, 1792, c.T9, uOldT9);
}
{
		var uOldT9 = c.T9;
		c.T9 = (uint)(c.T9 >> 3);
		if(CpuTracking) Srl(25, 25, 3, c.T9, uOldT9);
}
{
		var uOldT8 = c.T8;
		var uOldT9 = c.T9;
		// The shift by 3 moves bits 8 to 10 down to bits 5 to 7, so the merged index lies in
		// 0..0xFC in steps of 4. For example, sums 0x14 and 0x300 give 0x14 | 0x60 = 0x74.
		c.T8 = (uint)(c.T8 | c.T9);
		if(CpuTracking) Bitwise(24, 24, 25, c.T8, uOldT8, uOldT9);
}
{
		c.A0 = ps.ReadU32((uint)(c.V1 + 880));
		if(CpuTracking) Lw(4, (uint)(c.V1 + 880), c.A0);
}
{
		var uOldT8 = c.T8;
		// Multiplying by four gives a 16-byte record offset, so 0x74 becomes 0x1D0 and records lie
		// from table+0 to table+0x3F0.
		c.T8 = (uint)(c.T8 << 2);
		if(CpuTracking) Sll(24, 24, 2, c.T8, uOldT8);
}
{
		var uOldA0 = c.A0;
		var uOldT8 = c.T8;
		c.A0 = (uint)((int)c.A0 + (int)c.T8);
		if(CpuTracking) Add(4, 4, 24, c.A0, uOldA0, uOldT8);
}
{
		// The words at +4, +8 and +12 are loaded in this order because the last load overwrites
		// the base pointer held in A0.
		c.T8 = ps.ReadU32(c.A0 + 4);
		if(CpuTracking) Lw(24, c.A0 + 4, c.T8);
}
{
		c.T9 = ps.ReadU32(c.A0 + 8);
		if(CpuTracking) Lw(25, c.A0 + 8, c.T9);
}
{
		c.A0 = ps.ReadU32(c.A0 + 12);
		if(CpuTracking) Lw(4, c.A0 + 12, c.A0);
}
{
		c.V0 = Gte.Read(24);
		if(CpuTracking) Mfc2(2, 24, c.V0);
}
{
		c.A3 = ps.ReadU32((uint)(c.V1 + 900));
		if(CpuTracking) Lw(7, (uint)(c.V1 + 900), c.A3);
}
{
		var uOldV0 = c.V0;
		// The logical shift keeps the top 17 bits of GTE register 24 as an unsigned value before
		// it is subtracted from A1.
		c.V0 = (uint)(c.V0 >> 15);
		if(CpuTracking) Srl(2, 2, 15, c.V0, uOldV0);
}
{
		var uOldA1 = c.A1;
		var uOldV0 = c.V0;
		c.V0 = (uint)((int)c.A1 - (int)c.V0);
		if(CpuTracking) Sub(2, 5, 2, c.V0, uOldA1, uOldV0);
}
{
		// A negative difference is clamped to 0, and the shift in the else branch is overwritten.
		// So V0 = max(A1 - v, 0) * 4; for example, A1 = 100 and v = 40 give 240.
		if((int)c.V0 >= 0) {
		{
		var uOldV0 = c.V0;
		c.V0 = (uint)(c.V0 << 2);
		if(CpuTracking) Sll(2, 2, 2, c.V0, uOldV0);
}
		} else {
		{
		var uOldV0 = c.V0;
		c.V0 = (uint)(c.V0 << 2);
		if(CpuTracking) Sll(2, 2, 2, c.V0, uOldV0);
}
		{
		c.V0 = (uint)(0);
		if(CpuTracking) Const(2, c.V0);
}

		}
}
{
		var uOldV0 = c.V0;
		// Offsets above 8188 (index 2047) are clamped. V0 ends as FP + min(offset, 8188): 240
		// gives FP+240 and 9000 gives FP+8188. The slot word itself sits at V0+32.
		c.A1 = (uint)((int)c.V0 + -8188);
		if(CpuTracking) Addi(5, 2, -8188, c.A1, uOldV0);
}
{
		if((int)c.A1 <= 0) {
		{
		var uOldV0 = c.V0;
		var uOldFP = c.FP;
		c.V0 = (uint)((int)c.V0 + (int)c.FP);
		if(CpuTracking) Add(2, 2, 30, c.V0, uOldV0, uOldFP);
}
		} else {
		{
		var uOldV0 = c.V0;
		var uOldFP = c.FP;
		c.V0 = (uint)((int)c.V0 + (int)c.FP);
		if(CpuTracking) Add(2, 2, 30, c.V0, uOldV0, uOldFP);
}
		{
		var uOldFP = c.FP;
		c.V0 = (uint)((int)c.FP + 8188);
		if(CpuTracking) Addi(2, 30, 8188, c.V0, uOldFP);
}

		}
}
{
		c.A1 = ps.ReadU32((uint)(c.V1 + 908));
		if(CpuTracking) Lw(5, (uint)(c.V1 + 908), c.A1);
}
{
		var uOldS3 = c.S3;
		var uOldS4 = c.S4;
		c.A2 = (uint)(c.S3 & c.S4);
		if(CpuTracking) Bitwise(6, 19, 20, c.A2, uOldS3, uOldS4);
}
{
		var uOldA2 = c.A2;
		var uOldS5 = c.S5;
		c.A2 = (uint)(c.A2 & c.S5);
		if(CpuTracking) Bitwise(6, 6, 21, c.A2, uOldA2, uOldS5);
}
{
		var uOldA2 = c.A2;
		var uOldA1 = c.A1;
		// After the add and shift below, A2 is zero exactly when the low byte of S3&S4&S5&[V1+908]
		// equals 0x80, because 0x80 + 0x80 = 0x100 clears that byte. Carries into higher bits are
		// shifted out.
		c.A2 = (uint)(c.A2 & c.A1);
		if(CpuTracking) Bitwise(6, 6, 5, c.A2, uOldA2, uOldA1);
}
{
		var uOldA2 = c.A2;
		c.A2 = (uint)(c.A2 + 128);
		if(CpuTracking) Addi(6, 6, 128, c.A2, uOldA2);
}
{
		var uOldA2 = c.A2;
		c.A2 = (uint)(c.A2 << 24);
		if(CpuTracking) Sll(6, 6, 24, c.A2, uOldA2);
}
{
		// Both branches load the same constant, but only the zero case writes a packet and returns
		// here. The nonzero case continues after this block.
		if(c.A2 != (uint)0) {
		{
		c.A2 = (uint)(1006632960);
		if(CpuTracking) Lui(6, c.A2);
}

		} else {
		{
		c.A2 = (uint)(1006632960);
		if(CpuTracking) Lui(6, c.A2);
}
		{
		var uOldA2 = c.A2;
		var uOldS0 = c.S0;
		// Sets bits in the top byte of the first body word.
		c.S0 = (uint)(c.A2 | c.S0);
		if(CpuTracking) Bitwise(16, 6, 16, c.S0, uOldA2, uOldS0);
}
		{
		// Body words +4 to +48 are, in order: S0, [V1+900], record+4, S1, GTE 12, record+8, S2,
		// GTE 13, record+12, [V1+904], GTE 14, and the upper half of record+12.
		ps.WriteU32((uint)(c.S7 + 4), c.S0);
		if(CpuTracking) Sw(16, c.S7 + 4, c.S0);
}
		{
		ps.WriteU32((uint)(c.S7 + 8), c.A3);
		if(CpuTracking) Sw(7, c.S7 + 8, c.A3);
}
		{
		ps.WriteU32((uint)(c.S7 + 12), c.T8);
		if(CpuTracking) Sw(24, c.S7 + 12, c.T8);
}
		{
		ps.WriteU32((uint)(c.S7 + 16), c.S1);
		if(CpuTracking) Sw(17, c.S7 + 16, c.S1);
}
		uint vCr12 = Gte.Read(12);
		ps.WriteU32((uint)(c.S7 + 20), vCr12);
		// Swc2 is called without the CpuTracking check, unlike the other tracker calls.
		Swc2(12, c.S7 + 20, vCr12);
		{
		ps.WriteU32((uint)(c.S7 + 24), c.T9);
		if(CpuTracking) Sw(25, c.S7 + 24, c.T9);
}
		{
		ps.WriteU32((uint)(c.S7 + 28), c.S2);
		if(CpuTracking) Sw(18, c.S7 + 28, c.S2);
}
		uint vCr13 = Gte.Read(13);
		ps.WriteU32((uint)(c.S7 + 32), vCr13);
		Swc2(13, c.S7 + 32, vCr13);
		{
		c.A2 = ps.ReadU32((uint)(c.V1 + 904));
		if(CpuTracking) Lw(6, (uint)(c.V1 + 904), c.A2);
}
		{
		ps.WriteU32((uint)(c.S7 + 36), c.A0);
		if(CpuTracking) Sw(4, c.S7 + 36, c.A0);
}
		{
		ps.WriteU32((uint)(c.S7 + 40), c.A2);
		if(CpuTracking) Sw(6, c.S7 + 40, c.A2);
}
		uint vCr14 = Gte.Read(14);
		ps.WriteU32((uint)(c.S7 + 44), vCr14);
		Swc2(14, c.S7 + 44, vCr14);
		{
		var uOldA0 = c.A0;
		c.A0 = (uint)(c.A0 >> 16);
		if(CpuTracking) Srl(4, 4, 16, c.A0, uOldA0);
}
		{
		ps.WriteU32((uint)(c.S7 + 48), c.A0);
		if(CpuTracking) Sw(4, c.S7 + 48, c.A0);
}
		{
		// The slot's current word, with 0x0C ORed into its top byte, becomes the header; 0x0C
		// equals the 12 body words written above. The slot then receives this packet's address.
		c.T8 = ps.ReadU32((uint)(c.V0 + 32));
		if(CpuTracking) Lw(24, (uint)(c.V0 + 32), c.T8);
}
		{
		var uOldS7 = c.S7;
		// Shifting left and then right by 8 clears the top byte; for example, 0x801F0A40 becomes
		// 0x001F0A40.
		c.A1 = (uint)(c.S7 << 8);
		if(CpuTracking) Sll(5, 23, 8, c.A1, uOldS7);
}
		{
		c.T9 = (uint)(201326592);
		if(CpuTracking) Lui(25, c.T9);
}
		{
		var uOldT8 = c.T8;
		var uOldT9 = c.T9;
		c.T8 = (uint)(c.T8 | c.T9);
		if(CpuTracking) Bitwise(24, 24, 25, c.T8, uOldT8, uOldT9);
}
		{
		ps.WriteU32((uint)c.S7, c.T8);
		if(CpuTracking) Sw(24, c.S7, c.T8);
}
		{
		var uOldA1 = c.A1;
		c.A1 = (uint)(c.A1 >> 8);
		if(CpuTracking) Srl(5, 5, 8, c.A1, uOldA1);
}
		{
		ps.WriteU32((uint)(c.V0 + 32), c.A1);
		if(CpuTracking) Sw(5, c.V0 + 32, c.A1);
}
		{
		var uOldS7 = c.S7;
		// Moves the cursor past the 13-word packet, which is 52 bytes.
		c.S7 = (uint)((int)c.S7 + 52);
		if(CpuTracking) Addi(23, 23, 52, c.S7, uOldS7);
}
		return;
		}
}
{
		// Reached when the low-byte test fails. If S0, S1, S2 and [V1+904] are all zero, the
		// method ends with only A2 set and nothing written.
		c.A1 = ps.ReadU32((uint)(c.V1 + 904));
		if(CpuTracking) Lw(5, (uint)(c.V1 + 904), c.A1);
}
{
		var uOldS0 = c.S0;
		var uOldS1 = c.S1;
		c.A2 = (uint)(c.S0 | c.S1);
		if(CpuTracking) Bitwise(6, 16, 17, c.A2, uOldS0, uOldS1);
}
{
		var uOldA2 = c.A2;
		var uOldS2 = c.S2;
		c.A2 = (uint)(c.A2 | c.S2);
		if(CpuTracking) Bitwise(6, 6, 18, c.A2, uOldA2, uOldS2);
}
{
		var uOldA2 = c.A2;
		var uOldA1 = c.A1;
		c.A2 = (uint)(c.A2 | c.A1);
		if(CpuTracking) Bitwise(6, 6, 5, c.A2, uOldA2, uOldA1);
}
{
		if(c.A2 == (uint)0) {
		{
		c.A2 = (uint)(1040187392);
		if(CpuTracking) Lui(6, c.A2);
}
		} else {
		{
		c.A2 = (uint)(1040187392);
		if(CpuTracking) Lui(6, c.A2);
}
		{
		var uOldS0 = c.S0;
		var uOldA2 = c.A2;
		c.S0 = (uint)(c.S0 | c.A2);
		if(CpuTracking) Bitwise(16, 16, 6, c.S0, uOldS0, uOldA2);
}
		{
		c.A1 = (uint)(4194304);
		if(CpuTracking) Lui(5, c.A1);
}
		{
		var uOldT9 = c.T9;
		var uOldA1 = c.A1;
		// Flips bit 22 of the record+8 word before it is stored.
		c.T9 = (uint)(c.T9 ^ c.A1);
		if(CpuTracking) Bitwise(25, 25, 5, c.T9, uOldT9, uOldA1);
}
		{
		// Uses the same 13-word layout as the single-packet case, but with the changed S0 and T9.
		ps.WriteU32((uint)(c.S7 + 4), c.S0);
		if(CpuTracking) Sw(16, c.S7 + 4, c.S0);
}
		{
		ps.WriteU32((uint)(c.S7 + 8), c.A3);
		if(CpuTracking) Sw(7, c.S7 + 8, c.A3);
}
		{
		ps.WriteU32((uint)(c.S7 + 12), c.T8);
		if(CpuTracking) Sw(24, c.S7 + 12, c.T8);
}
		{
		ps.WriteU32((uint)(c.S7 + 16), c.S1);
		if(CpuTracking) Sw(17, c.S7 + 16, c.S1);
}
		uint vCr12 = Gte.Read(12);
		ps.WriteU32((uint)(c.S7 + 20), vCr12);
		Swc2(12, c.S7 + 20, vCr12);
		{
		ps.WriteU32((uint)(c.S7 + 24), c.T9);
		if(CpuTracking) Sw(25, c.S7 + 24, c.T9);
}
		{
		ps.WriteU32((uint)(c.S7 + 28), c.S2);
		if(CpuTracking) Sw(18, c.S7 + 28, c.S2);
}
		uint vCr13 = Gte.Read(13);
		ps.WriteU32((uint)(c.S7 + 32), vCr13);
		Swc2(13, c.S7 + 32, vCr13);
		{
		c.A2 = ps.ReadU32((uint)(c.V1 + 904));
		if(CpuTracking) Lw(6, (uint)(c.V1 + 904), c.A2);
}
		{
		ps.WriteU32((uint)(c.S7 + 36), c.A0);
		if(CpuTracking) Sw(4, c.S7 + 36, c.A0);
}
		{
		ps.WriteU32((uint)(c.S7 + 40), c.A2);
		if(CpuTracking) Sw(6, c.S7 + 40, c.A2);
}
		uint vCr14 = Gte.Read(14);
		ps.WriteU32((uint)(c.S7 + 44), vCr14);
		Swc2(14, c.S7 + 44, vCr14);
		{
		var uOldA0 = c.A0;
		c.A0 = (uint)(c.A0 >> 16);
		if(CpuTracking) Srl(4, 4, 16, c.A0, uOldA0);
}
		{
		ps.WriteU32((uint)(c.S7 + 48), c.A0);
		if(CpuTracking) Sw(4, c.S7 + 48, c.A0);
}
		{
		// The slot still holds its previous value here, so this first packet links to whatever the
		// slot pointed at before.
		c.T8 = ps.ReadU32((uint)(c.V0 + 32));
		if(CpuTracking) Lw(24, (uint)(c.V0 + 32), c.T8);
}
		{
		var uOldS7 = c.S7;
		c.A1 = (uint)(c.S7 << 8);
		if(CpuTracking) Sll(5, 23, 8, c.A1, uOldS7);
}
		{
		c.T9 = (uint)(201326592);
		if(CpuTracking) Lui(25, c.T9);
}
		{
		var uOldT8 = c.T8;
		var uOldT9 = c.T9;
		c.T8 = (uint)(c.T8 | c.T9);
		if(CpuTracking) Bitwise(24, 24, 25, c.T8, uOldT8, uOldT9);
}
		{
		ps.WriteU32((uint)c.S7, c.T8);
		if(CpuTracking) Sw(24, c.S7, c.T8);
}
		{
		var uOldA1 = c.A1;
		c.A1 = (uint)(c.A1 >> 8);
		if(CpuTracking) Srl(5, 5, 8, c.A1, uOldA1);
}
		{
		ps.WriteU32((uint)(c.V0 + 32), c.A1);
		if(CpuTracking) Sw(5, c.V0 + 32, c.A1);
}
		{
		var uOldS7 = c.S7;
		c.S7 = (uint)((int)c.S7 + 52);
		if(CpuTracking) Addi(23, 23, 52, c.S7, uOldS7);
}
		{
		// The second packet has 9 words: the header, then S3 with top-byte bits set, [V1+900], S4,
		// GTE 12, S5, GTE 13, [V1+908] and GTE 14.
		c.A2 = (uint)(973078528);
		if(CpuTracking) Lui(6, c.A2);
}
		{
		var uOldS3 = c.S3;
		var uOldA2 = c.A2;
		c.S3 = (uint)(c.S3 | c.A2);
		if(CpuTracking) Bitwise(19, 19, 6, c.S3, uOldS3, uOldA2);
}
		{
		ps.WriteU32((uint)(c.S7 + 4), c.S3);
		if(CpuTracking) Sw(19, c.S7 + 4, c.S3);
}
		{
		ps.WriteU32((uint)(c.S7 + 8), c.A3);
		if(CpuTracking) Sw(7, c.S7 + 8, c.A3);
}
		{
		ps.WriteU32((uint)(c.S7 + 12), c.S4);
		if(CpuTracking) Sw(20, c.S7 + 12, c.S4);
}
		uint vCr12_2 = Gte.Read(12);
		ps.WriteU32((uint)(c.S7 + 16), vCr12_2);
		Swc2(12, c.S7 + 16, vCr12_2);
		{
		ps.WriteU32((uint)(c.S7 + 20), c.S5);
		if(CpuTracking) Sw(21, c.S7 + 20, c.S5);
}
		{
		c.A2 = ps.ReadU32((uint)(c.V1 + 908));
		if(CpuTracking) Lw(6, (uint)(c.V1 + 908), c.A2);
}
		uint vCr13_2 = Gte.Read(13);
		ps.WriteU32((uint)(c.S7 + 24), vCr13_2);
		Swc2(13, c.S7 + 24, vCr13_2);
		{
		ps.WriteU32((uint)(c.S7 + 28), c.A2);
		if(CpuTracking) Sw(6, c.S7 + 28, c.A2);
}
		uint vCr14_2 = Gte.Read(14);
		ps.WriteU32((uint)(c.S7 + 32), vCr14_2);
		Swc2(14, c.S7 + 32, vCr14_2);
		{
		// The slot now holds the first packet's address, so the second packet's header, with count
		// 8, points at the first packet.
		c.T8 = ps.ReadU32((uint)(c.V0 + 32));
		if(CpuTracking) Lw(24, (uint)(c.V0 + 32), c.T8);
}
		{
		var uOldS7 = c.S7;
		c.A1 = (uint)(c.S7 << 8);
		if(CpuTracking) Sll(5, 23, 8, c.A1, uOldS7);
}
		{
		c.T9 = (uint)(134217728);
		if(CpuTracking) Lui(25, c.T9);
}
		{
		var uOldT8 = c.T8;
		var uOldT9 = c.T9;
		c.T8 = (uint)(c.T8 | c.T9);
		if(CpuTracking) Bitwise(24, 24, 25, c.T8, uOldT8, uOldT9);
}
		{
		ps.WriteU32((uint)c.S7, c.T8);
		if(CpuTracking) Sw(24, c.S7, c.T8);
}
		{
		var uOldA1 = c.A1;
		c.A1 = (uint)(c.A1 >> 8);
		if(CpuTracking) Srl(5, 5, 8, c.A1, uOldA1);
}
		{
		ps.WriteU32((uint)(c.V0 + 32), c.A1);
		if(CpuTracking) Sw(5, c.V0 + 32, c.A1);
}
		{
		var uOldS7 = c.S7;
		// A1 is taken before S7 advances by 36, so it holds the second packet's address for use in
		// the third header.
		c.A1 = (uint)(c.S7 << 8);
		if(CpuTracking) Sll(5, 23, 8, c.A1, uOldS7);
}
		{
		var uOldS7 = c.S7;
		c.S7 = (uint)((int)c.S7 + 36);
		if(CpuTracking) Addi(23, 23, 36, c.S7, uOldS7);
}
		{
		var uOldA1 = c.A1;
		c.A1 = (uint)(c.A1 >> 8);
		if(CpuTracking) Srl(5, 5, 8, c.A1, uOldA1);
}
		{
		// The third packet holds a fixed word 0xE1000A40 and a zero word. Its header has count 2
		// and links to the second packet rather than reading the slot.
		c.T9 = (uint)(3774873600);
		if(CpuTracking) Lui(25, c.T9);
}
		{
		var uOldT9 = c.T9;
		c.T9 = (uint)(c.T9 | 2624);
		if(CpuTracking) Ori(25, 25, 2624, c.T9, uOldT9);
}
		{
		ps.WriteU32((uint)(c.S7 + 4), c.T9);
		if(CpuTracking) Sw(25, c.S7 + 4, c.T9);
}
		{
		ps.WriteU32((uint)(c.S7 + 8), (uint)(0));
		if(CpuTracking) Sw(0, c.S7 + 8, 0);
}
		{
		c.T9 = (uint)(33554432);
		if(CpuTracking) Lui(25, c.T9);
}
		{
		var uOldT9 = c.T9;
		var uOldA1 = c.A1;
		c.T9 = (uint)(c.T9 | c.A1);
		if(CpuTracking) Bitwise(25, 25, 5, c.T9, uOldT9, uOldA1);
}
		{
		ps.WriteU32((uint)c.S7, c.T9);
		if(CpuTracking) Sw(25, c.S7, c.T9);
}
		{
		var uOldS7 = c.S7;
		// Points the slot at the third packet, giving the chain slot -> third -> second -> first
		// -> previous slot value.
		c.A1 = (uint)(c.S7 << 8);
		if(CpuTracking) Sll(5, 23, 8, c.A1, uOldS7);
}
		{
		var uOldA1 = c.A1;
		c.A1 = (uint)(c.A1 >> 8);
		if(CpuTracking) Srl(5, 5, 8, c.A1, uOldA1);
}
		{
		ps.WriteU32((uint)(c.V0 + 32), c.A1);
		if(CpuTracking) Sw(5, c.V0 + 32, c.A1);
}
		{
		var uOldS7 = c.S7;
		// Moves the cursor past the third packet; this path writes 52 + 36 + 12 = 100 bytes in
		// total.
		c.S7 = (uint)((int)c.S7 + 12);
		if(CpuTracking) Addi(23, 23, 12, c.S7, uOldS7);
}
		return;
}
}
}
}
