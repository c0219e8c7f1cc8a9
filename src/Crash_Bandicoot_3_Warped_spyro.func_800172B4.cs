/*
 * Finds a 12-byte record through a two-pointer chain that starts at a fixed global address, splits
 * each of the record's three words into bit fields, and writes nine 32-bit results at A1. For each
 * word, the low 14 bits form a base, two upper fields are each added to that base, and all three
 * values are multiplied by 16. Word n goes to A1 + 4n, A1 + 12 + 4n and A1 + 24 + 4n, which forms
 * a 36-byte block. On entry A0 is the record index.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800172B4(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		// Lui plus addi build the fixed address 0x80074810. Its word at offset 44 points to a
		// structure that holds the record table pointer at offset 16.
		c.At = 2147942400;
		if (CpuTracking) Lui(1, c.At);
		uint before = c.At;
		c.At = c.At + 18448;
		if (CpuTracking) Addi(1, 1, 18448, c.At, before);
		c.At = mem.ReadU32(c.At + 44);
		if (CpuTracking) Lw(1, c.At + 44, c.At);
		uint before_1 = c.A0;
		// A0 * 8 + A0 * 4 is the byte offset of record A0 in a table of 12-byte entries; index 3
		// gives 24 + 12 = 36.
		c.V1 = c.A0 << 3;
		if (CpuTracking) Sll(3, 4, 3, c.V1, before_1);
		uint before_2 = c.A0;
		c.A0 = c.A0 << 2;
		if (CpuTracking) Sll(4, 4, 2, c.A0, before_2);
		uint a_val = c.A0;
		uint b_val = c.V1;
		c.A0 = a_val + b_val;
		if (CpuTracking) Add(4, 4, 3, c.A0, a_val, b_val);
		c.At = mem.ReadU32(c.At + 16);
		if (CpuTracking) Lw(1, c.At + 16, c.At);
		uint a_val_1 = c.At;
		uint b_val_1 = c.A0;
		c.At = a_val_1 + b_val_1;
		if (CpuTracking) Add(1, 1, 4, c.At, a_val_1, b_val_1);
		// A0 is reused for the third word, so the record index is lost from here on.
		c.V0 = mem.ReadU32(c.At);
		if (CpuTracking) Lw(2, c.At, c.V0);
		c.V1 = mem.ReadU32(c.At + 4);
		if (CpuTracking) Lw(3, c.At + 4, c.V1);
		c.A0 = mem.ReadU32(c.At + 8);
		if (CpuTracking) Lw(4, c.At + 8, c.A0);
		uint before_3 = c.V0;
		// T0 gets bits 31..23 signed, A3 gets bits 22..14 signed by shifting them to the top and
		// back down, and A2 gets bits 13..0 unsigned; for 0x00FFC064 this gives T0 = 1, A3 = -1
		// and A2 = 100.
		c.T0 = (uint)((int)c.V0 >> 23);
		if (CpuTracking) Sra(8, 2, 23, c.T0, before_3);
		uint before_4 = c.V0;
		c.A3 = c.V0 << 9;
		if (CpuTracking) Sll(7, 2, 9, c.A3, before_4);
		uint before_5 = c.A3;
		c.A3 = (uint)((int)c.A3 >> 23);
		if (CpuTracking) Sra(7, 7, 23, c.A3, before_5);
		uint before_6 = c.V0;
		c.A2 = c.V0 & 16383;
		if (CpuTracking) Andi(6, 2, 16383, c.A2, before_6);
		uint a_val_2 = c.A3;
		uint b_val_2 = c.A2;
		// Continuing the example, A3 = 99 and T0 = 101, and after the shifts by 4 the stores write
		// 1600, 1584 and 1616 at offsets 0, 12 and 24.
		c.A3 = a_val_2 + b_val_2;
		if (CpuTracking) Add(7, 7, 6, c.A3, a_val_2, b_val_2);
		uint a_val_3 = c.T0;
		uint b_val_3 = c.A2;
		c.T0 = a_val_3 + b_val_3;
		if (CpuTracking) Add(8, 8, 6, c.T0, a_val_3, b_val_3);
		uint before_7 = c.A2;
		c.A2 = c.A2 << 4;
		if (CpuTracking) Sll(6, 6, 4, c.A2, before_7);
		uint before_8 = c.A3;
		c.A3 = c.A3 << 4;
		if (CpuTracking) Sll(7, 7, 4, c.A3, before_8);
		uint before_9 = c.T0;
		c.T0 = c.T0 << 4;
		if (CpuTracking) Sll(8, 8, 4, c.T0, before_9);
		mem.WriteU32(c.A1 + 0, c.A2);
		if (CpuTracking) Sw(6, c.A1 + 0, c.A2);
		mem.WriteU32(c.A1 + 12, c.A3);
		if (CpuTracking) Sw(7, c.A1 + 12, c.A3);
		mem.WriteU32(c.A1 + 24, c.T0);
		if (CpuTracking) Sw(8, c.A1 + 24, c.T0);
		uint before_10 = c.V1;
		// The second word is split the same way into offsets 4, 16 and 28.
		c.T0 = (uint)((int)c.V1 >> 23);
		if (CpuTracking) Sra(8, 3, 23, c.T0, before_10);
		uint before_11 = c.V1;
		c.A3 = c.V1 << 9;
		if (CpuTracking) Sll(7, 3, 9, c.A3, before_11);
		uint before_12 = c.A3;
		c.A3 = (uint)((int)c.A3 >> 23);
		if (CpuTracking) Sra(7, 7, 23, c.A3, before_12);
		uint before_13 = c.V1;
		c.A2 = c.V1 & 16383;
		if (CpuTracking) Andi(6, 3, 16383, c.A2, before_13);
		uint a_val_4 = c.A3;
		uint b_val_4 = c.A2;
		c.A3 = a_val_4 + b_val_4;
		if (CpuTracking) Add(7, 7, 6, c.A3, a_val_4, b_val_4);
		uint a_val_5 = c.T0;
		uint b_val_5 = c.A2;
		c.T0 = a_val_5 + b_val_5;
		if (CpuTracking) Add(8, 8, 6, c.T0, a_val_5, b_val_5);
		uint before_14 = c.A2;
		c.A2 = c.A2 << 4;
		if (CpuTracking) Sll(6, 6, 4, c.A2, before_14);
		uint before_15 = c.A3;
		c.A3 = c.A3 << 4;
		if (CpuTracking) Sll(7, 7, 4, c.A3, before_15);
		uint before_16 = c.T0;
		c.T0 = c.T0 << 4;
		if (CpuTracking) Sll(8, 8, 4, c.T0, before_16);
		mem.WriteU32(c.A1 + 4, c.A2);
		if (CpuTracking) Sw(6, c.A1 + 4, c.A2);
		mem.WriteU32(c.A1 + 16, c.A3);
		if (CpuTracking) Sw(7, c.A1 + 16, c.A3);
		mem.WriteU32(c.A1 + 28, c.T0);
		if (CpuTracking) Sw(8, c.A1 + 28, c.T0);
		uint before_17 = c.A0;
		// The third word uses logical shifts, so its upper fields are unsigned 8-bit values from
		// bits 31..24 and 23..16, and bits 15 and 14 are used nowhere. For 0x02030064, T0 = 2, A3
		// = 3 and A2 = 100, which are stored as 1600, 1648 and 1632 at offsets 8, 20 and 32.
		c.T0 = c.A0 >> 24;
		if (CpuTracking) Srl(8, 4, 24, c.T0, before_17);
		uint before_18 = c.A0;
		c.A3 = c.A0 << 8;
		if (CpuTracking) Sll(7, 4, 8, c.A3, before_18);
		uint before_19 = c.A3;
		c.A3 = c.A3 >> 24;
		if (CpuTracking) Srl(7, 7, 24, c.A3, before_19);
		uint before_20 = c.A0;
		c.A2 = c.A0 & 16383;
		if (CpuTracking) Andi(6, 4, 16383, c.A2, before_20);
		uint a_val_6 = c.A3;
		uint b_val_6 = c.A2;
		c.A3 = a_val_6 + b_val_6;
		if (CpuTracking) Add(7, 7, 6, c.A3, a_val_6, b_val_6);
		uint a_val_7 = c.T0;
		uint b_val_7 = c.A2;
		c.T0 = a_val_7 + b_val_7;
		if (CpuTracking) Add(8, 8, 6, c.T0, a_val_7, b_val_7);
		uint before_21 = c.A2;
		c.A2 = c.A2 << 4;
		if (CpuTracking) Sll(6, 6, 4, c.A2, before_21);
		uint before_22 = c.A3;
		c.A3 = c.A3 << 4;
		if (CpuTracking) Sll(7, 7, 4, c.A3, before_22);
		uint before_23 = c.T0;
		c.T0 = c.T0 << 4;
		if (CpuTracking) Sll(8, 8, 4, c.T0, before_23);
		mem.WriteU32(c.A1 + 8, c.A2);
		if (CpuTracking) Sw(6, c.A1 + 8, c.A2);
		mem.WriteU32(c.A1 + 20, c.A3);
		if (CpuTracking) Sw(7, c.A1 + 20, c.A3);
		mem.WriteU32(c.A1 + 32, c.T0);
		if (CpuTracking) Sw(8, c.A1 + 32, c.T0);
		return;
	}
}
