/*
 * Culls a list of models against depth and screen bounds on the GTE, then sends each visible
 * triangle of the first model that passes on to func_8004D818. The first pass loads a rotation
 * matrix from A1 with zero translation and runs RTPS on one point per entry of the pointer array
 * described at A0. It keeps the entries whose transformed Z exceeds the entry's own limit, writing
 * their pointers to a zero-terminated list at 0x80069BDC. The second pass loads a matrix from A2
 * and, for each listed entry, depth-cues its colour words with DPCS into 0x8006C3DC. It also
 * transforms the entry's packed vertices, storing each screen coordinate with four bounds flags in
 * the scratchpad, and skips an entry whose vertices all share a flag. The third pass walks that
 * entry's 8-byte triangle records and drops those whose three vertices share a flag; the end of
 * the list or of the records hands off to func_8004DD40 or func_8004DCC8. When PGXP CPU tracking
 * is on, each register step is mirrored to PgxpCpu.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using PSMemory = RecompOne.Runtime.Memory.PSMemory;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
	/// <summary>
	/// Inputs are registers. A0 points to a two-word header holding a count and an array base. A1
	/// and A2 each point to five words loaded as a rotation matrix. The routine writes no result
	/// register and always ends by calling another routine.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004D44C(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m) {
		// The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
		PSMemory ms = (PSMemory)m;
		// The save block starts at 0x80070000 + 16448 = 0x80074040. Offsets 0 to 44 hold S0–S7,
		// GP, SP, FP and RA in that order, and offset 84 later receives the list cursor.
		c.At = 0x80070000u;
		if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		{ uint old = c.At; c.At += 16448u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 16448, c.At, old); }
		ms.WriteU32(c.At, c.S0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
		ms.WriteU32(c.At + 4, c.S1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4, c.S1);
		ms.WriteU32(c.At + 8, c.S2); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8, c.S2);
		ms.WriteU32(c.At + 12, c.S3); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12, c.S3);
		ms.WriteU32(c.At + 16, c.S4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16, c.S4);
		ms.WriteU32(c.At + 20, c.S5); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20, c.S5);
		ms.WriteU32(c.At + 24, c.S6); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24, c.S6);
		ms.WriteU32(c.At + 28, c.S7); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28, c.S7);
		ms.WriteU32(c.At + 32, c.GP); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 32, c.GP);
		ms.WriteU32(c.At + 36, c.SP); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 36, c.SP);
		ms.WriteU32(c.At + 40, c.FP); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 40, c.FP);
		// FP, RA, GP and SP are reassigned further down, and every S register is reused as
		// scratch, so the caller's values survive only in this block.
		ms.WriteU32(c.At + 44, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 44, c.RA);
		// The five words at A1 go to GTE control registers 0–4, the rotation matrix, which packs
		// nine 16-bit elements into five words.
		c.T3 = ms.ReadU32(c.A1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1, c.T3);
		c.T4 = ms.ReadU32(c.A1 + 4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 4, c.T4);
		c.T5 = ms.ReadU32(c.A1 + 8); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 8, c.T5);
		c.T6 = ms.ReadU32(c.A1 + 12); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 12, c.T6);
		c.T7 = ms.ReadU32(c.A1 + 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A1 + 16, c.T7);
		Gte.WriteControl(0, c.T3);
		Gte.WriteControl(1, c.T4);
		Gte.WriteControl(2, c.T5);
		Gte.WriteControl(3, c.T6);
		Gte.WriteControl(4, c.T7);
		// Zeroing control registers 5–7, the translation vector, makes RTPS a pure rotation, so
		// MAC3 below is the rotated Z alone.
		Gte.WriteControl(5, 0);
		Gte.WriteControl(6, 0);
		Gte.WriteControl(7, 0);
		// The header at A0 holds the entry count in word 0 and the base of an array of entry
		// pointers in word 1.
		c.T3 = ms.ReadU32(c.A0 + 4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 4, c.T3);
		c.At = ms.ReadU32(c.A0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0, c.At);
		// T5 is the write cursor for the accepted-entry list at 0x80070000 − 25636 = 0x80069BDC.
		// The second pass later reads the same address through RA.
		c.T5 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
		{ uint old = c.T5; c.T5 -= 25636u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, -25636, c.T5, old); }
		{ uint old = c.T5; c.T5 += 0u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 0, c.T5, old); }
		{ uint old = c.At; c.At <<= 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, old); }
		{ uint rs = c.T3, rt = c.At; c.T4 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, rs, rt); }
		// T4 is base + count·4, the end of the pointer array. For example, count 3 with base
		// 0x80100000 gives 0x8010000C, and a count of 0 breaks on the first pass, leaving only the
		// terminator.
		do {
			Interrupts.Poll(c, m);
			// The end test comes before the pointer is consumed, so the word loaded here on exit
			// is not used as an entry.
			if (c.T3 == c.T4) {
				c.T6 = ms.ReadU32(c.T3); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3, c.T6);
				break;
			}
			c.T6 = ms.ReadU32(c.T3); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3, c.T6);
			{ uint old = c.T3; c.T3 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, old); }
			// Word 0 of an entry goes straight to VXY0, with X in the low half and Y in the high
			// half. The high half of word 1 is the Z coordinate, and its low half is a signed
			// depth limit.
			c.At = ms.ReadU32(c.T6); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6, c.At);
			c.V0 = ms.ReadU32(c.T6 + 4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T6 + 4, c.V0);
			Gte.Write(0, c.At); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 1, c.At);
			{ uint rt = c.V0; c.At = (uint)((int)rt >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(1, 2, 16, c.At, rt); }
			// The following shift left and arithmetic shift right by 16 sign-extend the low half
			// of word 1 into At. For example, 0x0003FFF0 gives −16.
			Gte.Write(1, c.At); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
			{ uint rt = c.V0; c.At = rt << 16; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(1, 2, 16, c.At, rt); }
			{ uint rt = c.At; c.At = (uint)((int)rt >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 16, c.At, rt); }
			// RTPS transforms VXY0/VZ0 by the matrix with fraction shift 12. The word at entry+20
			// is read into V1 but only feeds the value that is added to it below.
			Gte.Rtps(12, false);
			c.V1 = ms.ReadU32(c.T6 + 20); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T6 + 20, c.V1);
			// The register 19 read is replaced at once, so V0 ends up holding MAC3, the
			// transformed Z.
			c.V0 = Gte.Read(19); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 19, c.V0);
			c.V0 = Gte.Read(27); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 27, c.V0);
			{ uint rs = c.V0, rt = c.At; c.V0 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 1, c.V0, rs, rt); }
			// An entry is kept only when MAC3 − limit > 0. For example, MAC3 100 with limit 120
			// gives −20, so the entry is skipped and its pointer is not written.
			if ((int)c.V0 <= (int)0u) {
				{ uint old = c.V1; c.A0 = c.V1 + 1u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 1, c.A0, old); }
				continue;
			}
			{ uint old = c.V1; c.A0 = c.V1 + 1u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 1, c.A0, old); }
			// Stores the accepted entry's pointer at the list cursor.
			ms.WriteU32(c.T5, c.T6); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T5, c.T6);
			// Both branches advance the cursor one word, so each accepted pointer gets its own
			// slot whatever V1 + 1 turns out to be.
			if (c.A0 == 0) {
				{ uint old = c.T5; c.T5 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 4, c.T5, old); }
				continue;
			}
			{ uint old = c.T5; c.T5 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 4, c.T5, old); }
		} while (true);
		// A zero word terminates the accepted list. The second pass stops when it reads it.
		ms.WriteU32(c.T5, 0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T5, 0);
		// The second matrix comes from A2 and replaces the first one in control registers 0–4,
		// with translation still zero.
		c.At = ms.ReadU32(c.A2); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A2, c.At);
		c.V0 = ms.ReadU32(c.A2 + 4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
		c.V1 = ms.ReadU32(c.A2 + 8); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
		c.A0 = ms.ReadU32(c.A2 + 12); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 12, c.A0);
		c.A1 = ms.ReadU32(c.A2 + 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 16, c.A1);
		Gte.WriteControl(0, c.At);
		Gte.WriteControl(1, c.V0);
		Gte.WriteControl(2, c.V1);
		Gte.WriteControl(3, c.A0);
		Gte.WriteControl(4, c.A1);
		// FP is loaded from 0x8006F7C4. GP becomes that value + 4 and SP the value itself, and
		// this function does not read the three again.
		c.FP = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
		{ uint old = c.FP; c.FP -= 2108u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, -2108, c.FP, old); }
		c.FP = ms.ReadU32(c.FP); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(30, c.FP, c.FP);
		// RA is reused as a cursor over the accepted list at 0x80069BDC rather than as a return
		// address.
		c.RA = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
		{ uint old = c.RA; c.RA -= 25636u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, -25636, c.RA, old); }
		{ uint old = c.RA; c.RA += 0u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 0, c.RA, old); }
		{ uint old = c.FP; c.FP += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 4, c.FP, old); }
		{ uint old = c.FP; c.GP = c.FP + 0u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(28, 30, 0, c.GP, old); }
		{ uint old = c.FP; c.SP = c.FP - 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, -4, c.SP, old); }
		c.T9 = 0; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
		// Four bounds are loaded from 0x80076BA8. A3 and T0 are compared with the whole SXY2 word,
		// where the Y half dominates the signed compare. A2 and T1 are compared with SXY2 << 16,
		// which is X alone.
		c.V1 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		{ uint old = c.V1; c.V1 += 27560u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 27560, c.V1, old); }
		c.A3 = ms.ReadU32(c.V1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
		c.T0 = ms.ReadU32(c.V1 + 4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 4, c.T0);
		c.T1 = ms.ReadU32(c.V1 + 8); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 8, c.T1);
		c.A2 = ms.ReadU32(c.V1 + 12); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 12, c.A2);
		// One pass per accepted entry. Each pass resets the scratchpad cursor and colour cursor,
		// so only the last entry processed leaves its data for the triangle pass.
		do {
			Interrupts.Poll(c, m);
			c.S3 = ms.ReadU32(c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.RA, c.S3);
			{ uint old = c.RA; c.RA += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 4, c.RA, old); }
			// A zero pointer means the list is exhausted. Control passes to func_8004DD40, and
			// this routine returns when it does.
			if (c.S3 == 0) {
				c.At = ms.ReadU32(c.S3 + 8); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8, c.At);
				func_8004DD40(c, m);
				return;
			}
			// The header gives a Y offset in the high half and an X offset in the low half of +8.
			// At +12 the high half is a Z offset and the low half is the vertex count. T8 is read
			// from +16, and vertex words start at +24.
			c.At = ms.ReadU32(c.S3 + 8); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8, c.At);
			c.V0 = ms.ReadU32(c.S3 + 12); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12, c.V0);
			{ uint rt = c.At; c.S6 = (uint)((int)rt >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(22, 1, 16, c.S6, rt); }
			{ uint rt = c.At; c.S5 = rt << 16; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(21, 1, 16, c.S5, rt); }
			{ uint rt = c.S5; c.S5 = (uint)((int)rt >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 16, c.S5, rt); }
			{ uint rt = c.V0; c.S4 = (uint)((int)rt >> 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, rt); }
			{ uint old = c.S3; c.S1 = c.S3 + 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, 24, c.S1, old); }
			{ uint imm = c.V0; c.S2 = imm & 0xFFFFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 0xFFFF, c.S2, imm); }
			{ uint rt = c.S2; c.S2 = rt << 2; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 2, c.S2, rt); }
			{ uint rs = c.S2, rt = c.S1; c.S2 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 17, c.S2, rs, rt); }
			{ uint old = c.S2; c.S2 = c.S2 + 8u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, old); }
			// S2 is S1 + count·4 + 8, the cursor value at which the vertex loop stops. For
			// example, count 5 at S3 = 0x80100000 gives S1 0x80100018 and S2 0x80100034. T8 >> 14
			// is the byte span of the colour words, and T8 & 0x1FFF is the triangle count.
			c.T8 = ms.ReadU32(c.S3 + 16); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S3 + 16, c.T8);
			// S7 walks the scratchpad at 0x1F800000, one word per vertex. S0 starts with all bits
			// set so that the AND over vertices keeps only flags shared by every vertex.
			c.S7 = 0x1F800000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
			c.S0 = unchecked((uint)(-1)); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
			// The word at 0x8006F7E8 holds three bytes, each scaled by 16. For example, 0x00102030
			// yields 0x300 from byte 0, 0x200 from byte 1 and 0x100 from byte 2.
			c.At = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			{ uint old = c.At; c.At -= 2072u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -2072, c.At, old); }
			c.At = ms.ReadU32(c.At); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
			// A0 is the colour output cursor at 0x80069BDC + 10240 = 0x8006C3DC, the buffer that
			// triangle records index into later.
			c.A0 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			{ uint old = c.A0; c.A0 -= 25636u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -25636, c.A0, old); }
			{ uint old = c.A0; c.A0 += 10240u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 10240, c.A0, old); }
			{ uint imm = c.At; c.V0 = imm & 0xFFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 1, 0xFF, c.V0, imm); }
			{ uint rt = c.V0; c.V0 = rt << 4; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, rt); }
			{ uint rt = c.At; c.At = rt >> 8; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, rt); }
			{ uint imm = c.At; c.V1 = imm & 0xFFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 1, 0xFF, c.V1, imm); }
			{ uint rt = c.V1; c.V1 = rt << 4; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, rt); }
			{ uint rt = c.At; c.At = rt >> 8; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, rt); }
			{ uint imm = c.At; c.At = imm & 0xFFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 0xFF, c.At, imm); }
			{ uint rt = c.At; c.At = rt << 4; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 4, c.At, rt); }
			// Control registers 21–23 are the far colour that DPCS interpolates toward: byte 2
			// goes to 23, byte 0 to 21 and byte 1 to 22.
			Gte.WriteControl(23, c.At);
			Gte.WriteControl(21, c.V0);
			Gte.WriteControl(22, c.V1);
			// The word at 0x8006F770 becomes IR0, the DPCS interpolation factor.
			c.V0 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			{ uint old = c.V0; c.V0 -= 2192u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2192, c.V0, old); }
			c.V0 = ms.ReadU32(c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
			{ uint old = c.S2; c.T3 = c.S2 - 8u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(11, 18, -8, c.T3, old); }
			{ uint rt = c.T8; c.T2 = rt >> 14; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(10, 24, 14, c.T2, rt); }
			{ uint rs = c.T2, rt = c.T3; c.T2 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 11, c.T2, rs, rt); }
			// T3 starts at S2 − 8, the first colour word right after the vertex words. T2 is T3 +
			// (T8 >> 14) + 4, matching T3 once it has run one word ahead.
			Gte.Write(8, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 2, c.V0);
			// Primes RGBC with the first colour so that the loop can fetch the next word while
			// DPCS works on the current one.
			c.At = ms.ReadU32(c.T3); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
			{ uint old = c.T3; c.T3 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, old); }
			Gte.Write(6, c.At); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 1, c.At);
			{ uint old = c.T2; c.T2 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 4, c.T2, old); }
			// Trace with a span of 8 from X: colours at X and X+4 are depth-cued and stored. The
			// word at X+8 is loaded into RGBC but not processed, and the loop exits with T3 = T2 =
			// X+12.
			do {
				Interrupts.Poll(c, m);
				// DPCS blends RGBC toward the far colour by IR0 and pushes the result into the
				// colour FIFO, read back from register 22.
				Gte.Dpcs(12, false);
				c.At = ms.ReadU32(c.T3); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
				c.A1 = Gte.Read(22); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, c.A1);
				{ uint old = c.T3; c.T3 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, old); }
				ms.WriteU32(c.A0, c.A1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
				Gte.Write(6, c.At); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 1, c.At);
				// This equality is the only exit, so the colour span must be a positive multiple
				// of 4. Any other value makes T3 step past T2.
				if (c.T2 == c.T3) {
					break;
				}
				{ uint old = c.A0; c.A0 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, old); }
			} while (true);
			{ uint old = c.A0; c.A0 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, old); }
			// A vertex word packs Z in bits 21–31, X in bits 10–20 and Y in bits 0–9. Z is offset
			// by adding S4, and X and Y by subtracting from S5 and S6. For example, 5/100/7 with
			// S4 50, S5 200, S6 300 gives Z 55, X 100, Y 293. A0 is reused as scratch from here
			// on.
			c.At = ms.ReadU32(c.S1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
			{ uint old = c.S1; c.S1 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, old); }
			{ uint rt = c.At; c.V0 = rt >> 21; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, rt); }
			{ uint rt = c.At; c.V1 = rt >> 10; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, rt); }
			{ uint imm = c.V1; c.V1 = imm & 0x7FFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x7FF, c.V1, imm); }
			{ uint imm = c.At; c.A0 = imm & 0x3FFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, 0x3FF, c.A0, imm); }
			{ uint rs = c.V0, rt = c.S4; c.V0 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, rs, rt); }
			{ uint rs = c.S5, rt = c.V1; c.V1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, rs, rt); }
			{ uint rs = c.S6, rt = c.A0; c.A0 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, rs, rt); }
			{ uint rt = c.A0; c.A0 = rt << 16; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, rt); }
			{ uint rs = c.V1, rt = c.A0; c.V1 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, rs, rt); }
			Gte.Write(1, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
			Gte.Write(0, c.V1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
			// Prefetches the next vertex word. Each pass of the following loop transforms the
			// vertex already in the GTE while unpacking this one.
			c.At = ms.ReadU32(c.S1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
			{ uint old = c.S1; c.S1 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, old); }
			// Runs once per vertex. The cursor starts at S1 + 8 and ends at S2 = start + 4·count +
			// 8, giving count passes.
			do {
				Interrupts.Poll(c, m);
				Gte.Rtps(12, false);
				{ uint rt = c.At; c.V0 = rt >> 21; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, rt); }
				{ uint rt = c.At; c.V1 = rt >> 10; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, rt); }
				{ uint imm = c.V1; c.V1 = imm & 0x7FFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x7FF, c.V1, imm); }
				{ uint imm = c.At; c.A0 = imm & 0x3FFu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, 0x3FF, c.A0, imm); }
				{ uint rs = c.V0, rt = c.S4; c.V0 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, rs, rt); }
				{ uint rs = c.S5, rt = c.V1; c.V1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, rs, rt); }
				{ uint rs = c.S6, rt = c.A0; c.A0 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, rs, rt); }
				{ uint rt = c.A0; c.A0 = rt << 16; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, rt); }
				{ uint rs = c.V1, rt = c.A0; c.V1 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, rs, rt); }
				c.At = ms.ReadU32(c.S1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
				Gte.Write(1, c.V0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
				// SXY2 is the screen position from the RTPS just issued. Loading the next vertex
				// into VXY0/VZ0 around this read does not disturb it.
				c.V0 = Gte.Read(14); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
				Gte.Write(0, c.V1); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
				{ uint rt = c.V0; c.A0 = rt << 5; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 5, c.A0, rt); }
				{ uint rs = c.V0, rt = c.A3; c.A1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 7, c.A1, rs, rt); }
				// Flag bit 0 is set when SXY2 ≤ A3 in a signed compare. The base value SXY2 << 5
				// has its low five bits clear, so adding the flags equals ORing them.
				if ((int)c.A1 > (int)0u) {
					{ uint rs = c.V0, rt = c.T0; c.A1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, rs, rt); }
				} else {
					{ uint rs = c.V0, rt = c.T0; c.A1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, rs, rt); }
					{ uint old = c.A0; c.A0 += 1u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, old); }
				}
				// Flag bit 1 is set when SXY2 ≥ T0.
				if ((int)c.A1 < (int)0u) {
					{ uint rt = c.V0; c.A1 = rt << 16; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, rt); }
				} else {
					{ uint rt = c.V0; c.A1 = rt << 16; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, rt); }
					{ uint old = c.A0; c.A0 += 2u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, old); }
				}
				{ uint rs = c.A1, rt = c.A2; c.V1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 6, c.V1, rs, rt); }
				// Flag bit 2 is set when the X half shifted up (SXY2 << 16) ≤ A2.
				if ((int)c.V1 > (int)0u) {
					{ uint rs = c.A1, rt = c.T1; c.A1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, rs, rt); }
				} else {
					{ uint rs = c.A1, rt = c.T1; c.A1 = rs - rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, rs, rt); }
					{ uint old = c.A0; c.A0 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, old); }
				}
				// Flag bit 3 is set when SXY2 << 16 ≥ T1. The vertex cursor advances one word on
				// both paths.
				if ((int)c.A1 < (int)0u) {
					{ uint old = c.S1; c.S1 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, old); }
				} else {
					{ uint old = c.S1; c.S1 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, old); }
					{ uint old = c.A0; c.A0 += 8u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8, c.A0, old); }
				}
				{ uint rs = c.S0, rt = c.A0; c.S0 = rs & rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 4, c.S0, rs, rt); }
				// Each scratchpad word is (SXY2 << 5) | flags. S0 accumulates the AND of these
				// words, so its low bits end up holding the flags every vertex shares.
				ms.WriteU32(c.S7, c.A0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7, c.A0);
				// Ends after the last vertex. Only when no flag bit survives the AND across all
				// vertices (S0 & 15 == 0) does the outer loop stop and fall through to the
				// triangle pass; otherwise it moves to the next entry.
				if (c.S1 == c.S2) {
					break;
				}
				{ uint old = c.S7; c.S7 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 4, c.S7, old); }
			} while (true);
			{ uint old = c.S7; c.S7 += 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 4, c.S7, old); }
			{ uint imm = c.S0; c.S0 = imm & 15u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 15, c.S0, imm); }
		} while (c.S0 != 0);
		// Triangle pass for the entry that survived. S5 is the first 8-byte record, right after
		// the colour span, and S6 is S5 + (T8 & 0x1FFF)·8. For example, T8 = (8 << 14) | 3 places
		// three records after an 8-byte colour span.
		c.S7 = 0x1F800000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
		{ uint old = c.S2; c.S4 = c.S2 - 8u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, -8, c.S4, old); }
		{ uint rt = c.T8; c.S5 = rt >> 14; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(21, 24, 14, c.S5, rt); }
		{ uint rs = c.S5, rt = c.S4; c.S5 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 20, c.S5, rs, rt); }
		// S4 is the base of the depth-cued colour buffer written earlier at 0x8006C3DC.
		c.S4 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
		{ uint old = c.S4; c.S4 -= 25636u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -25636, c.S4, old); }
		{ uint old = c.S4; c.S4 += 10240u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 10240, c.S4, old); }
		{ uint rt = c.T8; c.S6 = rt << 3; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(22, 24, 3, c.S6, rt); }
		{ uint imm = c.S6; c.S6 = imm & 0xFFF8u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, 0xFFF8, c.S6, imm); }
		{ uint rs = c.S6, rt = c.S5; c.S6 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 21, c.S6, rs, rt); }
		// S3, S2 and S1 are set once here and not changed inside the loop below.
		c.S3 = 0x86000000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
		c.S2 = 0x84000000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
		c.S1 = 0x10000000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
		c.A0 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		{ uint old = c.A0; c.A0 += 16448u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16448, c.A0, old); }
		// Stores the list cursor RA at 0x80074094, offset 84 of the save block, since RA is
		// overwritten with 0x8004D810 before each call below.
		ms.WriteU32(c.A0 + 84, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.A0 + 84, c.RA);
		do {
			Interrupts.Poll(c, m);
			// After the last record, control passes to func_8004DCC8 and this routine returns.
			if (c.S5 == c.S6) {
				c.T4 = ms.ReadU32(c.S5); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
				func_8004DCC8(c, m);
				return;
			}
			// Record word 0 gives three byte offsets into the scratchpad vertex words: bits 20 and
			// up, (word >> 10) & 0x3FC, and word & 0x3FC. For example, (8 << 20) | (4 << 10) gives
			// offsets 8, 4 and 0. Word 1 indexes the colour buffer the same way.
			c.T4 = ms.ReadU32(c.S5); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
			{ uint old = c.S5; c.S5 += 8u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 8, c.S5, old); }
			{ uint rt = c.T4; c.T6 = rt >> 20; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(14, 12, 20, c.T6, rt); }
			{ uint rt = c.T4; c.T7 = rt >> 10; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(15, 12, 10, c.T7, rt); }
			{ uint imm = c.T7; c.T7 = imm & 0x3FCu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 0x3FC, c.T7, imm); }
			{ uint imm = c.T4; c.S0 = imm & 0x3FCu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(16, 12, 0x3FC, c.S0, imm); }
			{ uint rs = c.T6, rt = c.S7; c.T6 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 23, c.T6, rs, rt); }
			{ uint rs = c.T7, rt = c.S7; c.T7 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 23, c.T7, rs, rt); }
			{ uint rs = c.S0, rt = c.S7; c.S0 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, rs, rt); }
			// Loads the three vertex words for the triangle.
			c.At = ms.ReadU32(c.T6); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6, c.At);
			c.V0 = ms.ReadU32(c.T7); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T7, c.V0);
			c.V1 = ms.ReadU32(c.S0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
			c.T5 = ms.ReadU32(c.S5 - 4); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S5 - 4, c.T5);
			{ uint rs = c.At, rt = c.V0; c.A0 = rs & rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 1, 2, c.A0, rs, rt); }
			{ uint rs = c.A0, rt = c.V1; c.A0 = rs & rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, rs, rt); }
			{ uint imm = c.A0; c.A0 = imm & 31u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 31, c.A0, imm); }
			// A nonzero AND of the three flag sets means all three vertices lie past the same
			// bound, so the triangle is dropped. The masked value is 0–31, so > 0 here just means
			// nonzero.
			if ((int)c.A0 > (int)0U) {
				{ uint rt = c.T5; c.T6 = rt >> 20; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, rt); }
			} else {
				{ uint rt = c.T5; c.T6 = rt >> 20; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, rt); }
				{ uint rs = c.T6, rt = c.S4; c.T6 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, rs, rt); }
				// Fetches the three depth-cued colours, using the offsets in record word 1 from
				// the buffer base.
				c.T6 = ms.ReadU32(c.T6); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
				{ uint rt = c.T5; c.T7 = rt >> 10; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(15, 13, 10, c.T7, rt); }
				{ uint imm = c.T7; c.T7 = imm & 0x3FCu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 0x3FC, c.T7, imm); }
				{ uint rs = c.T7, rt = c.S4; c.T7 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 20, c.T7, rs, rt); }
				c.T7 = ms.ReadU32(c.T7); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
				{ uint imm = c.T5; c.S0 = imm & 0x3FCu; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(16, 13, 0x3FC, c.S0, imm); }
				{ uint rs = c.S0, rt = c.S4; c.S0 = rs + rt; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, rs, rt); }
				c.S0 = ms.ReadU32(c.S0); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
				{ uint rt = c.At; c.At = (uint)((int)rt >> 5); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 5, c.At, rt); }
				{ uint rt = c.V0; c.V0 = (uint)((int)rt >> 5); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, rt); }
				{ uint rt = c.V1; c.V1 = (uint)((int)rt >> 5); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, rt); }
				// The arithmetic shifts by 5 above undo the << 5 and drop the flags, but Y
				// survives only within −1024..1023 because its top five bits were shifted out. T2
				// is set to 0x80074108.
				c.T2 = 0x80070000u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
				{ uint old = c.T2; c.T2 += 16648u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 16648, c.T2, old); }
				// RA is set to 0x8004D810 before calling func_8004D818. When that call returns,
				// the loop moves on to the next record.
				c.RA = 0x8004D810u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_8004D818(c, m);
			}
		} while (true);
	}
}
