/*
 * Updates one 176-byte record chosen by two indices. The low half of A0 picks a 32-bit pointer in
 * a word table at 0x80070000 minus 10256, and the record sits at that pointer plus 176 times the
 * low half of A1. A countdown word at +160 is decremented, and a signed step at +76 drives changes
 * to the halfword at +74 and to the two halfwords that _SsVmGetSeqVol reports for the packed id
 * (A0 | A1 << 8); the changed pair is handed to func_80059C54. Bit 0x20 of the word at +152 is
 * cleared on several of the paths. The local functions are tail jumps that share the registers in
 * c, and every path ends in ReadSeqVolumeAndReturn, which undoes the 72-byte frame.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
	/// <summary>
	/// A0 and A1 are read as sign-extended 16-bit indices. On exit only SP, RA and S0–S5 are
	/// restored; A, V and T registers and HI/LO keep whatever they last held.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80055AE4(CpuContext c, IMemory m) {
		// The cast throws InvalidCastException if m is not a PSMemory.
		var ps = (PSMemory)m;
		// The 72-byte frame holds the saved registers at SP+40 to SP+64, and two scratch halfwords
		// at SP+16 and SP+18 that receive _SsVmGetSeqVol results.
		uint oldAddr = c.SP;
		c.SP = c.SP - 72;
		// Each Pgxp.CpuTracking block mirrors the step just done into PgxpCpu, passing register
		// indices (29 is SP, 4 is A0, 0 is the zero register) with the new and old values.
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi((29), (29), (short)(-72), c.SP, oldAddr);
		c.A3 = c.A0;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move((7), (4), c.A3);
		uint oldVal1299 = c.A3;
		// The shift left by 16 and then right by 14 gives the sign-extended low half of A0 times
		// 4, a byte offset into the word table. For example, A0 = 3 gives 12 and A0 = 0xFFFF gives
		// -4.
		c.V0 = c.A3 << 16;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (7), (16), c.V0, oldVal1299);
		c.V1 = 2147942400u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Lui((3), c.V1);
		uint oldVal1308 = c.V1;
		// V1 becomes the table base 0x80070000 - 10256, so S3 below is the address of the table
		// entry for A0.
		c.V1 = c.V1 - 10256u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi((3), (3), (short)(-10256), c.V1, oldVal1308);
		uint oldVal1317 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 14);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sra((2), (2), (14), c.V0, oldVal1317);
		ps.WriteU32(c.SP + 52u, c.S3);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((19), c.SP + 52u, c.S3);
		uint oldVal1328 = c.V0;
		uint oldVal1330 = c.V1;
		c.S3 = oldVal1328 + oldVal1330;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((19), (2), (3), c.S3, oldVal1328, oldVal1330);
		uint oldVal1339 = c.A1;
		// This sequence multiplies the sign-extended A1 by 176: j*2 + j = 3j, times 4 = 12j, minus
		// j = 11j, shifted left by 4 = 176j. For example, j = 2 gives 6, 24, 22 and finally S2 =
		// 352.
		c.V1 = c.A1 << 16;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((3), (5), (16), c.V1, oldVal1339);
		uint oldVal1348 = c.V1;
		c.V1 = (uint)((int)c.V1 >> 16);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sra((3), (3), (16), c.V1, oldVal1348);
		uint oldVal1357 = c.V1;
		c.V0 = c.V1 << 1;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (3), (1), c.V0, oldVal1357);
		uint oldVal1366 = c.V0;
		uint oldVal1368 = c.V1;
		c.V0 = oldVal1366 + oldVal1368;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((2), (2), (3), c.V0, oldVal1366, oldVal1368);
		uint oldVal1377 = c.V0;
		c.V0 = c.V0 << 2;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (2), (2), c.V0, oldVal1377);
		uint oldVal1386 = c.V0;
		uint oldVal1388 = c.V1;
		c.V0 = oldVal1386 - oldVal1388;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sub((2), (2), (3), c.V0, oldVal1386, oldVal1388);
		ps.WriteU32(c.SP + 48u, c.S2);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((18), c.SP + 48u, c.S2);
		uint oldVal1397 = c.V0;
		c.S2 = c.V0 << 4;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((18), (2), (4), c.S2, oldVal1397);
		ps.WriteU32(c.SP + 64u, c.RA);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((31), c.SP + 64u, c.RA);
		ps.WriteU32(c.SP + 60u, c.S5);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((21), c.SP + 60u, c.S5);
		ps.WriteU32(c.SP + 56u, c.S4);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((20), c.SP + 56u, c.S4);
		ps.WriteU32(c.SP + 44u, c.S1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((17), c.SP + 44u, c.S1);
		ps.WriteU32(c.SP + 40u, c.S0);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw((16), c.SP + 40u, c.S0);
		// S0 = table entry + 176j, the record address. S3, S2, S4 (record index) and S5 (table
		// index) live in callee-saved registers so they survive the calls below.
		c.V1 = ps.ReadU32(c.S3);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw((3), c.S3, c.V1);
		c.S5 = c.A3;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move((21), (7), c.S5);
		uint oldVal1412 = c.V1;
		uint oldVal1413 = c.S2;
		c.S0 = oldVal1412 + oldVal1413;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((16), (3), (18), c.S0, oldVal1412, oldVal1413);
		c.V0 = ps.ReadU32(c.S0 + 160u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw((2), c.S0 + 160u, c.V0);
		c.S4 = c.A1;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move((20), (5), c.S4);
		uint oldVal1422 = c.V0;
		// The counter at +160 is decremented and written back in both branches. A negative result
		// (the old value was 0 or below, e.g. 0 becomes -1) clears bit 0x20 and exits without any
		// stepping.
		c.V0 = c.V0 - 1u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi((2), (2), (short)(-1), c.V0, oldVal1422);
		if ((int)c.V0 >= 0) {
			ps.WriteU32(c.S0 + 160u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw((2), c.S0 + 160u, c.V0);
		} else {
			ps.WriteU32(c.S0 + 160u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw((2), c.S0 + 160u, c.V0);
			c.V0 = ps.ReadU32(c.S3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((2), c.S3, c.V0);
			uint oldVal1436 = c.S2;
			uint oldVal1437 = c.V0;
			// ClearPlayingFlag expects the record address in V0, so V0 is rebuilt from the table
			// entry plus 176j.
			c.V0 = oldVal1436 + oldVal1437;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((2), (18), (2), c.V0, oldVal1436, oldVal1437);
			ClearPlayingFlag();
			return;
		}
		c.A2 = (uint)(short)ps.ReadU16(c.S0 + 76u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((6), c.S0 + 76u, c.A2);
		if ((int)c.A2 <= 0) {
			c.V1 = c.A2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move((3), (6), c.V1);
		} else {
			c.V1 = c.A2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move((3), (6), c.V1);
			uint oldVal1456 = c.V0;
			uint oldVal1457 = c.A2;
			// This emulates the CPU divide. A zero divisor leaves LO and HI unchanged, and
			// MinValue / -1 gives LO = MinValue with HI = 0. Both cases would otherwise throw in
			// C#.
			if (oldVal1457 != 0)
			{
				if (oldVal1456 == 0x80000000 && oldVal1457 == unchecked((uint)-1))
				{
					c.LO = 0x80000000;
					c.HI = 0;
				}
				else
				{
					c.LO = (uint)((int)oldVal1456 / (int)oldVal1457);
					c.HI = (uint)((int)oldVal1456 % (int)oldVal1457);
				}
			}
			if (Pgxp.CpuTracking)
				PgxpCpu.Div((2), (6), c.HI, c.LO, oldVal1456, oldVal1457, true);
			// Bios.Break is raised for a zero divisor and for the MinValue / -1 pair, the same two
			// cases guarded above.
			if (c.A2 == 0u) {
				Bios.Break(c, m);
			}
			c.At = 0xFFFFFFFF;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((1), c.At);
			if (c.A2 != c.At) {
				c.At = 0x80000000;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui((1), c.At);
			} else {
				c.At = 0x80000000;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui((1), c.At);
				if (c.V0 == c.At) {
					Bios.Break(c, m);
				}
			}
			c.V0 = c.HI;
			if (Pgxp.CpuTracking)
				PgxpCpu.Mfhi((2), c.V0, c.HI);
			// A nonzero remainder of the decremented counter divided by the step exits at once.
			// For example, with step 5 a counter of 10 gives remainder 0 and continues, while 9
			// gives 4 and exits.
			if (c.V0 != 0u) {
				uint oldVal1481 = c.S4;
				c.A0 = c.S4 << 8;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((4), (20), (8), c.A0, oldVal1481);
				ReadSeqVolumeAndReturn();
				return;
			}
			uint oldVal1485 = c.S4;
			c.A0 = c.S4 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (20), (8), c.A0, oldVal1485);
			// The halfword at +74 is decremented and stored as 16 bits. Shifting it left by 16
			// moves bit 15 into the sign bit, so 0 becomes 0xFFFF and takes the
			// SilenceAndClearFlag path.
			c.V0 = ps.ReadU16(c.S0 + 74u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh((2), c.S0 + 74u, c.V0);
			uint oldVal1494 = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((2), (2), (short)(-1), c.V0, oldVal1494);
			ps.WriteU16(c.S0 + 74u, (ushort)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh((2), c.S0 + 74u, c.V0);
			uint oldVal1503 = c.V0;
			c.V0 = c.V0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (2), (16), c.V0, oldVal1503);
			if ((int)c.V0 < 0) {
				uint oldVal1514 = c.A1;
				c.V0 = c.A1 << 8;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((2), (5), (8), c.V0, oldVal1514);
				SilenceAndClearFlag();
				return;
			}
			uint oldVal1518 = c.A1;
			c.V0 = c.A1 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (5), (8), c.V0, oldVal1518);
			// S1 = (short)(A0 | A1 << 8), the packed id used by the later calls. For example,
			// indices 3 and 2 give 0x0203 = 515.
			uint oldVal1525 = c.A3;
			uint oldVal1526 = c.V0;
			c.V0 = oldVal1525 | oldVal1526;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((2), (7), (2), c.V0, oldVal1525, oldVal1526);
			uint oldVal1529 = c.V0;
			c.V0 = c.V0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (2), (16), c.V0, oldVal1529);
			uint oldVal1540 = c.V0;
			c.S1 = (uint)((int)c.V0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra((17), (2), (16), c.S1, oldVal1540);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move((4), (17), c.A0);
			uint oldVal1542 = c.SP;
			// The addresses SP+16 and SP+18 are passed in A1 and A2, and the two halfwords are
			// read back from them after the call. RA is loaded first because it is overwritten
			// here, which is why the entry RA was saved at SP+64.
			c.A1 = c.SP + 16u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((5), (29), (short)16, c.A1, oldVal1542);
			uint oldVal1546 = c.SP;
			c.A2 = c.SP + 18u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((6), (29), (short)18, c.A2, oldVal1546);
			c.RA = 0x80055BE4;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((31), c.RA);
			_SsVmGetSeqVol(c, m);
			// The first halfword is taken zero-extended, and masking with 0xFFFF keeps it in the
			// range 0 to 65535.
			c.A1 = ps.ReadU16(c.SP + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh((5), c.SP + 16u, c.A1);
			c.A2 = (uint)(short)ps.ReadU16(c.S0 + 74u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh((6), c.S0 + 74u, c.A2);
			uint oldVal1567 = c.A1;
			c.A0 = c.A1 & 65535u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi((4), (5), (ushort)65535, c.A0, oldVal1567);
			uint oldVal1577 = c.A0;
			c.V0 = c.A0 - 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((2), (4), (short)(-1), c.V0, oldVal1577);
			uint oldVal1584 = c.A0;
			uint oldVal1585 = c.A2;
			c.V1 = oldVal1584 - oldVal1585;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sub((3), (4), (6), c.V1, oldVal1584, oldVal1585);
			uint oldVal1594 = c.V0;
			uint oldVal1595 = c.V1;
			c.V0 = (uint)((int)oldVal1594 < (int)oldVal1595 ? 1 : 0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Slt((2), (2), (3), c.V0, oldVal1594, oldVal1595);
			if (c.V0 != 0u) {
				c.V0 = ps.ReadU16(c.SP + 18u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh((2), c.SP + 18u, c.V0);
				uint oldVal1603 = c.V0;
				c.V1 = c.V0 - 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi((3), (2), (short)(-1), c.V1, oldVal1603);
				uint oldVal1611 = c.V0;
				uint oldVal1612 = c.A2;
				c.V0 = oldVal1611 - oldVal1612;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub((2), (2), (6), c.V0, oldVal1611, oldVal1612);
				uint oldVal1621 = c.V1;
				uint oldVal1622 = c.V0;
				c.V1 = (uint)((int)oldVal1621 < (int)oldVal1622 ? 1 : 0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Slt((3), (3), (2), c.V1, oldVal1621, oldVal1622);
				if (c.V1 != 0u) {
					CheckFadeDone();
					return;
				}
			}
			// When both reported halfwords are nonzero, each is decremented by 1 and passed on
			// through SetVolume (e.g. 50 and 40 become 49 and 39). If either one is zero, bit 0x20
			// is cleared through ClearFlagThenCheck.
			if (c.A0 != 0u) {
				c.A2 = ps.ReadU16(c.SP + 18u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh((6), c.SP + 18u, c.A2);
				if (c.A2 != 0u) {
					c.A0 = c.S1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move((4), (17), c.A0);
					uint oldVal1651 = c.A1;
					c.A1 = c.A1 - 1u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi((5), (5), (short)(-1), c.A1, oldVal1651);
					uint oldVal1655 = c.A1;
					c.A1 = c.A1 & 65535u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Andi((5), (5), (ushort)65535, c.A1, oldVal1655);
					uint oldVal1599 = c.A2;
					c.A2 = c.A2 - 1u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi((6), (6), (short)(-1), c.A2, oldVal1599);
					SetVolume();
					return;
				}
				c.A0 = c.S1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move((4), (17), c.A0);
			}
			c.V0 = ps.ReadU32(c.S3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((2), c.S3, c.V0);
			uint oldVal1644 = c.S2;
			uint oldVal1645 = c.V0;
			// V0 is rebuilt as the record address, which ClearFlagThenCheck expects.
			c.V0 = oldVal1644 + oldVal1645;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((2), (18), (2), c.V0, oldVal1644, oldVal1645);
			ClearFlagThenCheck();
			return;
		}

		// Reached only when the step is 0 or negative. A zero step exits with no change.
		if ((int)c.A2 >= 0) {
			uint oldVal1661 = c.S4;
			c.A0 = c.S4 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (20), (8), c.A0, oldVal1661);
			ReadSeqVolumeAndReturn();
			return;
		}

		uint oldVal148 = c.S4;
		c.A0 = c.S4 << 8;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((4), (20), (8), c.A0, oldVal148);
		c.V0 = ps.ReadU16(c.S0 + 74u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((2), c.S0 + 74u, c.V0);

		uint oldVal188 = c.V0;
		uint oldVal189 = c.V1;
		// The halfword at +74 grows by the negative step, e.g. 10 + (-3) = 7. A value of 2 would
		// give -1, set bit 15 and go to SilenceAndClearFlag.
		c.V0 = oldVal188 + oldVal189;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((2), (2), (3), c.V0, oldVal188, oldVal189);
		ps.WriteU16(c.S0 + 74u, (ushort)c.V0);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sh((2), c.S0 + 74u, c.V0);
		uint oldVal1666 = c.V0;
		c.V0 = c.V0 << 16;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (2), (16), c.V0, oldVal1666);
		if ((int)c.V0 < 0) {
			uint oldVal1677 = c.A1;
			c.V0 = c.A1 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (5), (8), c.V0, oldVal1677);
			SilenceAndClearFlag();
			return;
		}
		uint oldVal1681 = c.A1;
		c.V0 = c.A1 << 8;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (5), (8), c.V0, oldVal1681);
		uint oldVal1688 = c.A3;
		uint oldVal1689 = c.V0;
		c.V0 = oldVal1688 | oldVal1689;
		if (Pgxp.CpuTracking)
			PgxpCpu.Bitwise((2), (7), (2), c.V0, oldVal1688, oldVal1689);
		uint oldVal1692 = c.V0;
		c.V0 = c.V0 << 16;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (2), (16), c.V0, oldVal1692);
		uint oldVal1703 = c.V0;
		c.S1 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sra((17), (2), (16), c.S1, oldVal1703);
		c.A0 = c.S1;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move((4), (17), c.A0);
		uint oldVal1705 = c.SP;
		c.A1 = c.SP + 16u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi((5), (29), (short)16, c.A1, oldVal1705);
		uint oldVal1709 = c.SP;
		c.A2 = c.SP + 18u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi((6), (29), (short)18, c.A2, oldVal1709);
		c.RA = 0x80055C94;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const((31), c.RA);
		_SsVmGetSeqVol(c, m);
		c.V0 = ps.ReadU16(c.SP + 16u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((2), c.SP + 16u, c.V0);
		c.V1 = (uint)(short)ps.ReadU16(c.S0 + 76u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((3), c.S0 + 76u, c.V1);
		uint oldVal1730 = c.V0;
		uint oldVal1731 = c.V1;
		c.V0 = oldVal1730 + oldVal1731;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((2), (2), (3), c.V0, oldVal1730, oldVal1731);
		if ((int)c.V0 <= 0) {
			c.V0 = ps.ReadU16(c.SP + 18u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh((2), c.SP + 18u, c.V0);
			uint oldVal1738 = c.V0;
			uint oldVal1739 = c.V1;
			c.V0 = oldVal1738 + oldVal1739;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((2), (2), (3), c.V0, oldVal1738, oldVal1739);
			if ((int)c.V0 > 0) {
				c.A0 = c.S1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move((4), (17), c.A0);
			} else {
				c.A0 = c.S1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move((4), (17), c.A0);
				c.A1 = 0u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move((5), (0), c.A1);
				c.A2 = 0u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move((6), (0), c.A2);
				c.A3 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const((7), c.A3);
				c.RA = 0x80055CD0;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const((31), c.RA);
				func_80059C54(c, m);
				c.V0 = ps.ReadU32(c.S3);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw((2), c.S3, c.V0);
				uint oldVal1763 = c.S2;
				uint oldVal1764 = c.V0;
				c.V0 = oldVal1763 + oldVal1764;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add((2), (18), (2), c.V0, oldVal1763, oldVal1764);
				c.V1 = ps.ReadU32(c.V0 + 152u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw((3), c.V0 + 152u, c.V1);
				c.A0 = 0xFFFFFFDF;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const((4), c.A0);
				uint oldVal1775 = c.V1;
				uint oldVal1776 = c.A0;
				c.V1 = oldVal1775 & oldVal1776;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise((3), (3), (4), c.V1, oldVal1775, oldVal1776);
				ps.WriteU32(c.V0 + 152u, c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw((3), c.V0 + 152u, c.V1);
		}}
		c.V1 = ps.ReadU32(c.S0 + 156u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw((3), c.S0 + 156u, c.V1);
		c.V0 = ps.ReadU32(c.S0 + 160u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw((2), c.S0 + 160u, c.V0);
		c.A0 = (uint)(short)ps.ReadU16(c.S0 + 76u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((4), c.S0 + 76u, c.A0);
		uint oldVal1792 = c.V1;
		uint oldVal1793 = c.V0;
		// T0 is the low 32 bits of (word +156 - word +160) times (-step). For example, 100, 40 and
		// a step of -3 give 60 * 3 = 180.
		c.V1 = oldVal1792 - oldVal1793;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sub((3), (3), (2), c.V1, oldVal1792, oldVal1793);
		uint oldVal1802 = 0;
		uint oldVal1803 = c.A0;
		c.V0 = oldVal1802 - oldVal1803;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sub((2), (0), (4), c.V0, oldVal1802, oldVal1803);
		uint oldVal1812 = c.V1;
		uint oldVal1813 = c.V0;
		Int64 _full_mult_result = (Int64)(Int32)oldVal1812 * (Int64)(Int32)oldVal1813;
		c.LO = (uint)(_full_mult_result);
		c.HI = (uint)((UInt64)_full_mult_result >> 32);
		if (Pgxp.CpuTracking)
			PgxpCpu.Mult((3), (2), c.HI, c.LO, oldVal1812, oldVal1813, true);
		c.V0 = (uint)(short)ps.ReadU16(c.S0 + 72u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((2), c.S0 + 72u, c.V0);
		c.T0 = c.LO;
		if (Pgxp.CpuTracking)
			PgxpCpu.Mflo((8), c.T0, c.LO);
		uint oldVal1823 = c.T0;
		uint oldVal1824 = c.V0;
		c.V0 = (uint)((int)oldVal1823 < (int)oldVal1824 ? 1 : 0);
		if (Pgxp.CpuTracking)
			PgxpCpu.Slt((2), (8), (2), c.V0, oldVal1823, oldVal1824);
		// If T0 is not below the signed halfword at +72, control goes to CheckFadeDone; otherwise
		// both reported halfwords are stepped. V1 carries the step into StepVolume.
		if (c.V0 == 0u) {
			c.V1 = c.A0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move((3), (4), c.V1);
			CheckFadeDone();
			return;
		}
		c.V1 = c.A0;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move((3), (4), c.V1);
		c.A1 = ps.ReadU16(c.SP + 16u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh((5), c.SP + 16u, c.A1);
		// The halfwords read back from SP+16 and SP+18 must both be nonzero for StepVolume to run.
		if (c.A1 != 0u) {
			c.A2 = ps.ReadU16(c.SP + 18u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh((6), c.SP + 18u, c.A2);
			if (c.A2 != 0u) {
				uint oldVal1844 = c.S4;
				c.A0 = c.S4 << 8;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((4), (20), (8), c.A0, oldVal1844);
				StepVolume();
				return;
			}
			uint oldVal1848 = c.S4;
			c.A0 = c.S4 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (20), (8), c.A0, oldVal1848);
		}
		uint oldVal1851 = c.S5;
		// The table entry address is recomputed here from S5 exactly as S3 was, and the entry is
		// reread; plus 176j it gives the record address that ClearFlagThenCheck needs in V0.
		c.A0 = c.S5 << 16;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((4), (21), (16), c.A0, oldVal1851);
		uint oldVal1860 = c.A0;
		c.A0 = (uint)((int)c.A0 >> 14);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sra((4), (4), (14), c.A0, oldVal1860);
		uint oldVal1869 = c.S4;
		c.V1 = c.S4 << 16;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((3), (20), (16), c.V1, oldVal1869);
		uint oldVal1878 = c.V1;
		c.V1 = (uint)((int)c.V1 >> 16);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sra((3), (3), (16), c.V1, oldVal1878);
		uint oldVal1887 = c.V1;
		c.V0 = c.V1 << 1;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (3), (1), c.V0, oldVal1887);
		uint oldVal1896 = c.V0;
		uint oldVal1898 = c.V1;
		c.V0 = oldVal1896 + oldVal1898;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((2), (2), (3), c.V0, oldVal1896, oldVal1898);
		uint oldVal1907 = c.V0;
		c.V0 = c.V0 << 2;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (2), (2), c.V0, oldVal1907);
		uint oldVal1916 = c.V0;
		uint oldVal1918 = c.V1;
		c.V0 = oldVal1916 - oldVal1918;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sub((2), (2), (3), c.V0, oldVal1916, oldVal1918);
		c.At = 0x80070000;
		if (Pgxp.CpuTracking)
			PgxpCpu.Lui((1), c.At);
		uint oldVal1927 = c.At;
		uint oldVal1928 = c.A0;
		c.At = oldVal1927 + oldVal1928;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((1), (1), (4), c.At, oldVal1927, oldVal1928);
		c.V1 = ps.ReadU32(c.At - 10256u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw((3), c.At - 10256u, c.V1);
		uint oldVal1942 = c.V0;
		c.V0 = c.V0 << 4;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll((2), (2), (4), c.V0, oldVal1942);
		uint oldVal1951 = c.V0;
		uint oldVal1953 = c.V1;
		c.V0 = oldVal1951 + oldVal1953;
		if (Pgxp.CpuTracking)
			PgxpCpu.Add((2), (2), (3), c.V0, oldVal1951, oldVal1953);
		ClearFlagThenCheck();

		// Expects the record address in V0. It ANDs the word at +152 with 0xFFFFFFDF, which clears
		// only bit 0x20, and then goes on to CheckFadeDone.
		void ClearFlagThenCheck() {
			c.V1 = ps.ReadU32(c.V0 + 152u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((3), c.V0 + 152u, c.V1);
			c.A0 = 0xFFFFFFDF;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((4), c.A0);
			uint oldVal1973 = c.V1;
			uint oldVal1974 = c.A0;
			c.V1 = oldVal1973 & oldVal1974;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((3), (3), (4), c.V1, oldVal1973, oldVal1974);
			ps.WriteU32(c.V0 + 152u, c.V1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw((3), c.V0 + 152u, c.V1);
			CheckFadeDone();
		}

		// Expects A0 = record index << 8, V1 = step, and the two halfwords in A1 and A2. It packs
		// the id into A0 and adds the step to each halfword, e.g. 50, 40 and -3 give 47 and 37. A1
		// is masked here and A2 in SetVolume.
		void StepVolume() {
			uint oldVal1990 = c.S5;
			uint oldVal1991 = c.A0;
			c.A0 = oldVal1990 | oldVal1991;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((4), (21), (4), c.A0, oldVal1990, oldVal1991);
			uint oldVal1995 = c.A0;
			c.A0 = c.A0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (4), (16), c.A0, oldVal1995);
			uint oldVal2004 = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra((4), (4), (16), c.A0, oldVal2004);
			uint oldVal2021 = c.A1;
			uint oldVal2022 = c.V1;
			c.A1 = oldVal2021 + oldVal2022;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((5), (5), (3), c.A1, oldVal2021, oldVal2022);
			uint oldVal2031 = c.A1;
			c.A1 = c.A1 & 65535u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi((5), (5), (ushort)65535, c.A1, oldVal2031);
			uint oldVal2038 = c.A2;
			uint oldVal2039 = c.V1;
			c.A2 = oldVal2038 + oldVal2039;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((6), (6), (3), c.A2, oldVal2038, oldVal2039);
			SetVolume();
		}

		// The masked A2 and A3 = 1 complete the four arguments (id, A1, A2, 1) for func_80059C54,
		// and CheckFadeDone always follows.
		void SetVolume() {
			uint oldVal2041 = c.A2;
			c.A2 = c.A2 & 65535u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi((6), (6), (ushort)65535, c.A2, oldVal2041);
			c.A3 = 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((7), c.A3);
			c.RA = 0x80055DA4;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((31), c.RA);
			func_80059C54(c, m);
			CheckFadeDone();
		}

		// Packs the id from A1 and A3, which still hold their entry values on both paths that lead
		// here. func_80059C54 is called with 0, 0 and 1, and bit 0x20 is cleared in the record
		// found through the reread table entry.
		void SilenceAndClearFlag() {
			uint oldVal2050 = c.A1;
			c.A0 = c.A1 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (5), (8), c.A0, oldVal2050);
			uint oldVal2059 = c.A3;
			uint oldVal2060 = c.A0;
			c.A0 = oldVal2059 | oldVal2060;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((4), (7), (4), c.A0, oldVal2059, oldVal2060);
			uint oldVal2064 = c.A0;
			c.A0 = c.A0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (4), (16), c.A0, oldVal2064);
			uint oldVal2073 = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra((4), (4), (16), c.A0, oldVal2073);
			c.A1 = 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move((5), (0), c.A1);
			c.A2 = 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move((6), (0), c.A2);
			c.A3 = 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((7), c.A3);
			c.RA = 0x80055DCC;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((31), c.RA);
			func_80059C54(c, m);
			c.V1 = ps.ReadU32(c.S3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((3), c.S3, c.V1);
			uint oldVal2100 = c.S2;
			uint oldVal2101 = c.V1;
			c.V1 = oldVal2100 + oldVal2101;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((3), (18), (3), c.V1, oldVal2100, oldVal2101);
			c.V0 = ps.ReadU32(c.V1 + 152u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((2), c.V1 + 152u, c.V0);
			c.A0 = 0xFFFFFFDF;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((4), c.A0);
			uint oldVal2112 = c.V0;
			uint oldVal2113 = c.A0;
			c.V0 = oldVal2112 & oldVal2113;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((2), (2), (4), c.V0, oldVal2112, oldVal2113);
			ps.WriteU32(c.V1 + 152u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw((2), c.V1 + 152u, c.V0);
			CheckFadeDone();
		}

		// Rereads the counter at +160. If the counter is nonzero and the +74 halfword is positive,
		// control goes straight to the exit. If the counter is zero or +74 is 0 or below, the
		// record address is rebuilt and bit 0x20 is cleared first.
		void CheckFadeDone() {
			c.V0 = ps.ReadU32(c.S0 + 160u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((2), c.S0 + 160u, c.V0);
			if (c.V0 == 0u) {
				uint oldVal2125 = c.S5;
				c.A0 = c.S5 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((4), (21), (16), c.A0, oldVal2125);
			} else {
				uint oldVal2129 = c.S5;
				c.A0 = c.S5 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((4), (21), (16), c.A0, oldVal2129);
				c.V0 = (uint)(short)ps.ReadU16(c.S0 + 74u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh((2), c.S0 + 74u, c.V0);
				if ((int)c.V0 > 0) {
					uint oldVal2143 = c.S4;
					c.A0 = c.S4 << 8;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sll((4), (20), (8), c.A0, oldVal2143);
					ReadSeqVolumeAndReturn();
					return;
				}
				uint oldVal2147 = c.S4;
				c.A0 = c.S4 << 8;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((4), (20), (8), c.A0, oldVal2147);
				uint oldVal2153 = c.S5;
				c.A0 = c.S5 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll((4), (21), (16), c.A0, oldVal2153);
			}
			// A0 holds the table index shifted left by 16 on both branches, so the shift right by
			// 14 gives the same 4-byte offset as at entry.
			uint oldVal2162 = c.A0;
			c.A0 = (uint)((int)c.A0 >> 14);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra((4), (4), (14), c.A0, oldVal2162);
			uint oldVal2171 = c.S4;
			c.V1 = c.S4 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((3), (20), (16), c.V1, oldVal2171);
			uint oldVal2180 = c.V1;
			c.V1 = (uint)((int)c.V1 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra((3), (3), (16), c.V1, oldVal2180);
			uint oldVal2189 = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (3), (1), c.V0, oldVal2189);
			uint oldVal2198 = c.V0;
			uint oldVal2200 = c.V1;
			c.V0 = oldVal2198 + oldVal2200;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((2), (2), (3), c.V0, oldVal2198, oldVal2200);
			uint oldVal2209 = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (2), (2), c.V0, oldVal2209);
			uint oldVal2218 = c.V0;
			uint oldVal2220 = c.V1;
			c.V0 = oldVal2218 - oldVal2220;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sub((2), (2), (3), c.V0, oldVal2218, oldVal2220);
			c.At = 0x80070000;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui((1), c.At);
			uint oldVal2229 = c.At;
			uint oldVal2230 = c.A0;
			c.At = oldVal2229 + oldVal2230;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((1), (1), (4), c.At, oldVal2229, oldVal2230);
			// The table entry is reread rather than taken from S0, so V0 reflects that entry as it
			// stands after any calls made above.
			c.V1 = ps.ReadU32(c.At - 10256u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((3), c.At - 10256u, c.V1);
			uint oldVal2244 = c.V0;
			c.V0 = c.V0 << 4;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((2), (2), (4), c.V0, oldVal2244);
			uint oldVal2253 = c.V0;
			uint oldVal2255 = c.V1;
			c.V0 = oldVal2253 + oldVal2255;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add((2), (2), (3), c.V0, oldVal2253, oldVal2255);
			ClearPlayingFlag();
		}

		// Expects the record address in V0. After clearing bit 0x20 at +152, it sets A0 = record
		// index << 8, which ReadSeqVolumeAndReturn requires.
		void ClearPlayingFlag() {
			c.V1 = ps.ReadU32(c.V0 + 152u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((3), c.V0 + 152u, c.V1);
			c.A0 = 0xFFFFFFDF;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((4), c.A0);
			uint oldVal2275 = c.V1;
			uint oldVal2276 = c.A0;
			c.V1 = oldVal2275 & oldVal2276;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((3), (3), (4), c.V1, oldVal2275, oldVal2276);
			ps.WriteU32(c.V0 + 152u, c.V1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw((3), c.V0 + 152u, c.V1);
			uint oldVal2280 = c.S4;
			c.A0 = c.S4 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (20), (8), c.A0, oldVal2280);
			ReadSeqVolumeAndReturn();
		}

		// Expects A0 = record index << 8. It packs the id with the table index and passes the
		// record fields +92 and +94 as the two addresses. This is the only place that undoes the
		// prologue, so every path must end here.
		void ReadSeqVolumeAndReturn() {
			uint oldVal2289 = c.S5;
			uint oldVal2290 = c.A0;
			c.A0 = oldVal2289 | oldVal2290;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise((4), (21), (4), c.A0, oldVal2289, oldVal2290);
			uint oldVal2294 = c.A0;
			c.A0 = c.A0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll((4), (4), (16), c.A0, oldVal2294);
			uint oldVal2303 = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra((4), (4), (16), c.A0, oldVal2303);
			uint oldVal2310 = c.S0;
			c.A1 = c.S0 + 92u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((5), (16), (short)92, c.A1, oldVal2310);
			uint oldVal2314 = c.S0;
			c.A2 = c.S0 + 94u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((6), (16), (short)94, c.A2, oldVal2314);
			c.RA = 0x80055E68;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const((31), c.RA);
			_SsVmGetSeqVol(c, m);
			// The saved registers are reloaded from the same slots written at entry, and then the
			// 72-byte frame is released.
			c.RA = ps.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((31), c.SP + 64u, c.RA);
			c.S5 = ps.ReadU32(c.SP + 60u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((21), c.SP + 60u, c.S5);
			c.S4 = ps.ReadU32(c.SP + 56u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((20), c.SP + 56u, c.S4);
			c.S3 = ps.ReadU32(c.SP + 52u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((19), c.SP + 52u, c.S3);
			c.S2 = ps.ReadU32(c.SP + 48u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((18), c.SP + 48u, c.S2);
			c.S1 = ps.ReadU32(c.SP + 44u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((17), c.SP + 44u, c.S1);
			c.S0 = ps.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw((16), c.SP + 40u, c.S0);
			uint oldVal2319 = c.SP;
			c.SP = c.SP + 72u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi((29), (29), (short)72, c.SP, oldVal2319);
		}
	}
}
