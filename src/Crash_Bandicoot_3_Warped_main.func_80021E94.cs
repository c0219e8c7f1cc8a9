/*
 * Fills fields of the block at 0x800676B0 (B below) and of a second block at 0x80068E98 (D below),
 * mostly under control of the flag word at B+0x378, which is read after func_80011F68 runs. When
 * Pgxp.CpuTracking is on, each step is also reported to PgxpCpu. Most sections pass two words from
 * 0x80065C90 (C below) and a value in c.A1 to func_80032710, treat a nonzero result as a record
 * and copy its fields into B or D. The bit 24 and final sections also call func_800120AC,
 * func_800142B4 and func_80019090 to fill tables and walk entry lists.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

/// <summary>This file contains the functions from PS1 file Crash_Bandicoot_3_Warped_main</summary>
public static unsafe partial class Crash_Bandicoot_3_Warped_main {
	/// <summary>
	/// Takes the whole register state in c and memory in m. Inputs and results travel through c's
	/// fields and through stack memory below c.SP, not through C# parameters or a return value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80021E94(CpuContext c, IMemory m) {
		// m is cast once, before any state changes, so passing another IMemory implementation
		// throws InvalidCastException with nothing written.
		PSMemory memory = (PSMemory)m;
		// local_0 keeps the entry c.SP so the tracker call gets both the old and the new value.
		// The other local_N copies serve the same purpose for later steps.
		var local_0 = c.SP;
		// Reserves a 0x78-byte frame, matching the -120 passed to the tracker. Offsets 0x10 to
		// 0x20 hold the five words written before each func_80032710 call. Offsets 0x28 to 0x5C
		// serve as buffers and lookup slots. Offsets 0x60 to 0x70 keep the caller's S0 to S3 and
		// RA.
		c.SP -= 0x78; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, local_0);
		// 0x307 stays in c.A1 untouched until the first func_80032710 call below. That call pairs
		// it with the words at C+0xD4 and C+0xE0.
		c.A1 = 0x307; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// The caller's S0 is saved before S0 is reused as a base address, and S1 to S3 and RA
		// follow. All five are reloaded from these slots at the end, but the early returns after
		// func_80032710 leave without reloading them.
		memory.WriteU32(c.SP + 0x60, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x60, c.S0);
		var local_1 = c.V0;
		// S0 = 0x80060000 + 0x76B0 = 0x800676B0 (B). Most fields below are offsets from B. Because
		// S0 is reassigned in between, B is rebuilt from the constant each time a later section
		// needs it.
		c.S0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30384, c.S0, local_1);
		var local_2 = c.S0;
		// T0 = B - 0x19C0 = 0x80065CF0, stored at B+0 (0x80060000 + 0x76B0 is B itself). The three
		// words from this address on are the bases subtracted below and again when B+0x50 to
		// B+0x5C are packed.
		c.T0 = c.S0 - 0x19C0; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 16, -6592, c.T0, local_2);
		memory.WriteU32(c.V0 + 0x76B0, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 0x76B0, c.T0);
		var local_3 = c.S0;
		// B+4, B+8 and B+0xC get the addresses B - 0x1990 = 0x80065D20, B - 0x18FC = 0x80065DB4
		// and B - 0x1A00 = 0x80065CB0.
		c.V0 = c.S0 - 0x1990; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6544, c.V0, local_3);
		memory.WriteU32(c.SP + 0x70, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x70, c.RA);
		memory.WriteU32(c.SP + 0x6C, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x6C, c.S3);
		memory.WriteU32(c.SP + 0x68, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x68, c.S2);
		memory.WriteU32(c.SP + 0x64, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x64, c.S1);
		memory.WriteU32(c.S0 + 0x4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x4, c.V0);
		var local_4 = c.S0;
		c.V0 = c.S0 - 0x18FC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6396, c.V0, local_4);
		memory.WriteU32(c.S0 + 0x8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8, c.V0);
		var local_5 = c.S0;
		c.V0 = c.S0 - 0x1A00; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6656, c.V0, local_5);
		var local_6 = c.S0;
		// A2 = B - 0x1A20 = 0x80065C90 (C), stored at B+0x10. Its words at +0xD4, +0xD8, +0xDC and
		// +0xE0 are the c.A0 and c.A2 values of the lookups that follow.
		c.A2 = c.S0 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -6688, c.A2, local_6);
		memory.WriteU32(c.S0 + 0xC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xC, c.V0);
		// Start values: B+0x384 = 3, B+0x380 = 4, B+0x37C = 4 and, through S1 = 6, B+0x36C = 6.
		// Later branches replace B+0x36C with 10 or 8 and B+0x37C with 5 when their flags are set.
		// S1 = 6 is also the fallback for B+0x30 after the first call.
		c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.S1 = 0x6; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
		memory.WriteU32(c.S0 + 0x384, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x384, c.V0);
		c.V0 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		memory.WriteU32(c.S0 + 0x380, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x380, c.V0);
		memory.WriteU32(c.S0 + 0x37C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x37C, c.V0);
		// B+0x14 gets 0x80040000 - 0xAE8 = 0x8003F518. Flag sections further down overwrite B+0x14
		// and the neighbouring words up to B+0x2C with other fixed addresses.
		c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A3 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
		// A3 becomes the pointer stored at 0x80060A90 (P). Its words at +0x60, +0x64 and +0x68 are
		// compared with the three base words at 0x80065CF0. P is read again from the same address
		// for the byte-map lookup near the end.
		c.A3 = memory.ReadU32(c.A3 + 0xA90); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0xA90, c.A3);
		c.V1 = memory.ReadU32(c.S0 - 0x19C0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 0x19C0, c.V1);
		var local_7 = c.V0;
		c.V0 = c.V0 - 0xAE8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2792, c.V0, local_7);
		memory.WriteU32(c.S0 + 0x10, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 0x10, c.A2);
		memory.WriteU32(c.S0 + 0x36C, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 0x36C, c.S1);
		memory.WriteU32(c.S0 + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14, c.V0);
		c.V0 = memory.ReadU32(c.A3 + 0x60); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x60, c.V0);
		c.A0 = memory.ReadU32(c.A2 + 0xD4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 0xD4, c.A0);
		var local_8 = c.V0;
		var local_9 = c.V1;
		// Each coordinate is reduced as (P word - base word) >> 8 with an arithmetic shift, so
		// negative differences stay negative. For example, 0x00012345 - 0x00002345 = 0x10000 gives
		// 0x100, while -0x200 gives 0xFFFFFFFE. The first two results are stored as halfwords at
		// B+0x340 and B+0x342, keeping only their low 16 bits.
		c.V0 = local_8 - local_9; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_8, local_9);
		var local_10 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_10);
		memory.WriteU16(c.S0 + 0x340, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x340, c.V0);
		c.V0 = memory.ReadU32(c.A3 + 0x64); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x64, c.V0);
		c.V1 = memory.ReadU32(c.T0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 0x4, c.V1);
		c.A2 = memory.ReadU32(c.A2 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 0xE0, c.A2);
		var local_11 = c.V0;
		var local_12 = c.V1;
		c.V0 = local_11 - local_12; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_11, local_12);
		var local_13 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_13);
		memory.WriteU16(c.S0 + 0x342, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x342, c.V0);
		c.V0 = memory.ReadU32(c.A3 + 0x68); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x68, c.V0);
		c.V1 = memory.ReadU32(c.T0 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 0x8, c.V1);
		// c.A3 and the five stack slots at c.SP+0x10 to +0x20 are cleared for the call. These
		// stores sit between the loads and the subtraction but use only c.SP, so their position
		// does not change the result.
		c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
		memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
		memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
		memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
		memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
		memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
		var local_14 = c.V0;
		var local_15 = c.V1;
		c.V0 = local_14 - local_15; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_14, local_15);
		var local_16 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_16);
		// The third difference, P+0x68 minus the base word at 0x80065CF0+8, is stored as a full
		// word, unlike the two halfwords above.
		memory.WriteU32(c.S0 + 0x344, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x344, c.V0);
		// c.RA is set to the address after the call. If func_80032710 leaves c.RA different, this
		// method returns at once, skipping all later steps and the reload of c.SP and the saved
		// registers. The same guard follows every func_80032710 call here, but not the calls to
		// func_80011F68, func_80032DF8, func_800120AC, func_800142B4 or func_80019090.
		c.RA = 0x80021F70; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_80032710(c, m); if (c.RA != 0x80021F70) return;
		// A zero result selects the fallback, and B+0x30 gets S1 = 6. Otherwise the result is used
		// as an address, and the 16-bit value there, widened to a word, goes to B+0x30.
		if (c.V0 != 0) {
			c.V0 = memory.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
			memory.WriteU32(c.S0 + 0x30, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x30, c.V0);
		} else {
			memory.WriteU32(c.S0 + 0x30, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 0x30, c.S1);
		}
		c.A1 = 0x185; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_17 = c.V0;
		// S0 switches to C for the 0x185 lookup, which passes C+0xDC and C+0xE0. Most later
		// lookups pass the same two C words and vary only the value in c.A1. The 0x2F9 and 0x2ED
		// lookups use C+0xD8 instead of C+0xDC.
		c.S0 = c.V0 + 0x5C90; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, local_17);
		c.A0 = memory.ReadU32(c.S0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0xDC, c.A0);
		c.A2 = memory.ReadU32(c.S0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0xE0, c.A2);
		c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
		memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
		memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
		memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
		memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
		memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
		c.RA = 0x80021FB8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_80032710(c, m); if (c.RA != 0x80021FB8) return;
		// For a nonzero result, its first word goes to C+0x1D98 = 0x80067A28; a zero result clears
		// that word. The final section tests bit 28 (0x10000000) of this same word, so this call
		// decides whether the last list walk runs.
		if (c.V0 != 0) {
			c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
			memory.WriteU32(c.S0 + 0x1D98, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x1D98, c.V0);
		} else {
			memory.WriteU32(c.S0 + 0x1D98, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x1D98, 0x0);
		}
		c.S0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		var local_18 = c.S0;
		c.S0 = c.S0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 30384, c.S0, local_18);
		// The flag word F at B+0x378 is copied to 0x800690D4 (0x80070000 - 0x6F2C) before
		// func_80011F68 is called.
		c.V1 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x378, c.V1);
		c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		memory.WriteU32(c.V0 - 0x6F2C, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 0x6F2C, c.V1);
		c.RA = 0x80021FE8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// No c.RA guard follows this call. F is then loaded again rather than reused from c.V1,
		// which this method does not carry across calls. Later flag tests likewise reread B+0x378
		// after each call.
		func_80011F68(c, m);
		c.V0 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x378, c.V0);
		// Bit 31 of F picks the address kept in c.V1: clear gives 0x80040000 + 0x1550 =
		// 0x80041550, and set gives 0x80041618. Both paths of the next test store it to B+0x28.
		if ((int)c.V0 >= 0) {
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_19 = c.V0;
			c.V1 = c.V0 + 0x1550; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 5456, c.V1, local_19);
		} else {
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_20 = c.V0;
			c.V1 = c.V0 + 0x1618; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 5656, c.V1, local_20);
		}
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_21 = c.V0;
		c.S1 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 30384, c.S1, local_21);
		c.V0 = memory.ReadU32(c.S1 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x378, c.V0);
		c.A0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
		var local_22 = c.V0;
		// F & 0x1001 tests bits 0 and 12 together. With both clear, c.A0 keeps the zero set just
		// above and no call is made, so the clearing branch below runs. With either bit set,
		// func_80032710 is called with 0x186 and its result replaces c.A0. Here S0 and S1 both
		// equal B.
		c.V0 = c.V0 & 0x1001; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4097, c.V0, local_22);
		if (c.V0 == 0) {
			memory.WriteU32(c.S0 + 0x28, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x28, c.V1);
		} else {
			memory.WriteU32(c.S0 + 0x28, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x28, c.V1);
			c.A1 = 0x186; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_23 = c.S1;
			c.V0 = c.S1 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -6688, c.V0, local_23);
			c.A0 = memory.ReadU32(c.V0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.V0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
			memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x80022050; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x80022050) return;
			c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
		}
		// A zero c.A0, from either path, clears B+0x370 and B+0x374 and stores 0x80000000 at
		// 0x800690D0 (0x80070000 - 0x6F30). The nonzero path instead copies the returned record's
		// fields into B and D.
		if (c.A0 == 0) {
			c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V0 = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			memory.WriteU32(c.S1 + 0x370, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x370, 0x0);
			memory.WriteU32(c.S1 + 0x374, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x374, 0x0);
			memory.WriteU32(c.V1 - 0x6F30, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6F30, c.V0);
		} else {
			c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.A2 = memory.ReadU32(c.S1 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 0x378, c.A2);
			var local_24 = c.A2;
			// With bit 0 of F set, B+0x36C becomes 10, replacing the 6 written at the start. c.V0
			// gets 10 on both paths but is stored only on this one.
			c.V0 = c.A2 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, (ushort)1, c.V0, local_24);
			if (c.V0 == 0) {
				c.V0 = 0xA; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 0xA; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1 + 0x36C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x36C, c.V0);
			}
			// Record words +8 and +4 go to B+0x38 and B+0x3C, in that crossed order.
			c.V0 = memory.ReadU32(c.A0 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x8, c.V0);
			memory.WriteU32(c.S1 + 0x38, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x38, c.V0);
			c.V0 = memory.ReadU32(c.A0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4, c.V0);
			memory.WriteU32(c.S1 + 0x3C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x3C, c.V0);
			c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = memory.ReadU32(c.A0 + 0xC); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0xC, c.V1);
			var local_25 = c.V0;
			// A1 = 0x80070000 - 0x7168 = 0x80068E98 (D). Record words +0xC and +0x10 are written
			// to offsets 0x370 and 0x374 of both B and D, so the two blocks end up holding equal
			// copies.
			c.A1 = c.V0 - 0x7168; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -29032, c.A1, local_25);
			memory.WriteU32(c.S1 + 0x370, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x370, c.V1);
			memory.WriteU32(c.A1 + 0x370, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 0x370, c.V1);
			c.V0 = memory.ReadU32(c.A0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10, c.V0);
			memory.WriteU32(c.S1 + 0x374, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x374, c.V0);
			memory.WriteU32(c.A1 + 0x374, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x374, c.V0);
			c.V0 = 0x40000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_26 = c.A2;
			var local_27 = c.V0;
			c.V0 = local_26 & local_27; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 2, c.V0, local_26, local_27);
			// Bit 30 of F, still in c.A2, picks the source of B+0x34. If clear, the record's first
			// word w is stored at D+0x238 and D+0x1D4, and w << 4 goes to B+0x34, so w = 0x20
			// gives 0x200. If set, B+0x34 is rebuilt from whatever D+0x238 already holds, and the
			// record's first word is not read.
			if (c.V0 == 0) {
				c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
				var local_28 = c.V0;
				c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, local_28);
				memory.WriteU32(c.S1 + 0x34, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x34, c.V0);
				c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
				memory.WriteU32(c.A1 + 0x238, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x238, c.V0);
				memory.WriteU32(c.A1 + 0x1D4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x1D4, c.V0);
			} else {
				c.V0 = memory.ReadU32(c.A1 + 0x238); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x238, c.V0);
				var local_29 = c.V0;
				c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, local_29);
				memory.WriteU32(c.S1 + 0x34, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x34, c.V0);
			}
		}
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_30 = c.V0;
		c.S0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30384, c.S0, local_30);
		c.V0 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x378, c.V0);
		// Bit 22 of F (0x400000) controls the 0x2AA lookup. When it is clear, only B+0x98 is
		// zeroed, and B+0x8C, B+0x90, B+0x94 and B+0x28 keep their values.
		c.V1 = 0x400000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		var local_31 = c.V0;
		var local_32 = c.V1;
		c.V0 = local_31 & local_32; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_31, local_32);
		if (c.V0 == 0) {
			c.A1 = 0x2AA; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			memory.WriteU32(c.S0 + 0x98, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x98, 0x0);
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.A1 = 0x2AA; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_33 = c.S0;
			c.V0 = c.S0 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6688, c.V0, local_33);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			c.A0 = memory.ReadU32(c.V0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.V0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
			c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// This call passes 3 in the c.SP+0x14 slot and, in the +0x18 slot, the address
			// c.SP+0x28 of a buffer inside this frame, instead of zeros.
			memory.WriteU32(c.SP + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
			var local_34 = c.SP;
			c.V0 = c.SP + 0x28; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, local_34);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x80022154; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x80022154) return;
			c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			// The word at 0x80061044 is taken as a pointer, and its +8 word is compared with 0x28
			// (40). On a match, B+0x28 becomes 0x800415A4, replacing the address picked by bit 31.
			// Only c.V0 and c.V1 are used for this check, so the call result held in c.A0 survives
			// it.
			c.V1 = memory.ReadU32(c.V1 + 0x1044); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x1044, c.V1);
			c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			c.V1 = memory.ReadU32(c.V1 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x8, c.V1);
			c.V0 = 0x28; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 != c.V0) {
				c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				var local_35 = c.V0;
				c.V0 = c.V0 + 0x15A4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5540, c.V0, local_35);
				memory.WriteU32(c.S0 + 0x28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x28, c.V0);
			}
			// For a nonzero 0x2AA result, the signed halfwords at +0, +2, +4 and +6 are
			// sign-extended and stored in B+0x98, B+0x8C, B+0x94 and B+0x90, in that order; 0xFFFF
			// becomes 0xFFFFFFFF. A zero result leaves all four fields as they were.
			if (c.A0 == 0) {
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
				memory.WriteU32(c.S0 + 0x98, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x98, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x2, c.V0);
				memory.WriteU32(c.S0 + 0x8C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x4, c.V0);
				memory.WriteU32(c.S0 + 0x94, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x6); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x6, c.V0);
				memory.WriteU32(c.S0 + 0x90, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
		}
		// Every path above leaves c.V0 = 0x80060000, so S0 becomes B again here.
		var local_36 = c.V0;
		c.S0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30384, c.S0, local_36);
		c.V0 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x378, c.V0);
		var local_37 = c.V0;
		// Bit 4 of F (0x10) controls the 0x1B5 and 0x1B6 lookups; when it is clear, only B+0x88 is
		// zeroed. The 0x80067738 written inside the branch is this same field, since 0x800676B0 +
		// 0x88 = 0x80067738.
		c.V0 = c.V0 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, local_37);
		if (c.V0 == 0) {
			c.A1 = 0x1B5; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			memory.WriteU32(c.S0 + 0x88, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x88, 0x0);
		} else {
			c.A1 = 0x1B5; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_38 = c.S0;
			c.V0 = c.S0 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6688, c.V0, local_38);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			c.A0 = memory.ReadU32(c.V0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.V0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
			c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.SP + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
			var local_39 = c.SP;
			// The argument layout matches the 0x2AA call, with the buffer at c.SP+0x38 instead.
			c.V0 = c.SP + 0x38; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 56, c.V0, local_39);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x80022200; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x80022200) return;
			c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
			// The 0x1B5 result, kept in c.A2, is the record read from here on. A zero result goes
			// straight to the 0x1B6 lookup, leaving B+0x64 to B+0x88 unchanged.
			if (c.A2 == 0) {
				c.A1 = 0x1B6; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			} else {
				c.A1 = 0x1B6; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				// The word at 0x8006087C gates this update. When it is zero, the halfwords at
				// B+0x6C and B+0x6E and the word at B+0x70 are first copied to B+0x64, B+0x66 and
				// B+0x68, and then each original is reduced by an offset. When it is nonzero, both
				// steps are skipped.
				c.V0 = memory.ReadU32(c.V0 + 0x87C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x87C, c.V0);
				if (c.V0 != 0) {
					c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				} else {
					c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					// ReadU16 leaves c.A0 and c.A3 zero-extended. The 32-bit subtraction then
					// writes back only the low 16 bits, which is the same halfword a signed
					// subtraction would give.
					c.A0 = memory.ReadU16(c.S0 + 0x6C); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 0x6C, c.A0);
					c.A3 = memory.ReadU16(c.S0 + 0x6E); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 0x6E, c.A3);
					c.T0 = memory.ReadU32(c.S0 + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 0x70, c.T0);
					var local_40 = c.V0;
					c.A1 = c.V0 - 0x7168; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -29032, c.A1, local_40);
					memory.WriteU16(c.S0 + 0x64, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 0x64, c.A0);
					memory.WriteU16(c.S0 + 0x66, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S0 + 0x66, c.A3);
					memory.WriteU32(c.S0 + 0x68, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 0x68, c.T0);
					c.V0 = memory.ReadU32(c.A1 + 0x84); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x84, c.V0);
					c.V1 = 0x10000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					var local_41 = c.V0;
					var local_42 = c.V1;
					c.V0 = local_41 & local_42; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_41, local_42);
					// Bit 28 (0x10000000) of D+0x84 picks the offsets. If set, they come from
					// D+0x1B4 (halfword), D+0x1B8 (halfword) and D+0x1BC (word). If clear, they
					// come from the 0x1B5 record at +0, +2 and +4, the last sign-extended first.
					// For example, B+0x6C = 0x0100 minus an offset of 0x0180 leaves 0xFF80.
					if (c.V0 != 0) {
						c.V0 = memory.ReadU16(c.A1 + 0x1B4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x1B4, c.V0);
						var local_43 = c.A0;
						var local_44 = c.V0;
						c.V0 = local_43 - local_44; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, local_43, local_44);
						memory.WriteU16(c.S0 + 0x6C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x6C, c.V0);
						c.V0 = memory.ReadU16(c.A1 + 0x1B8); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x1B8, c.V0);
						c.V1 = memory.ReadU32(c.A1 + 0x1BC); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x1BC, c.V1);
						var local_45 = c.A3;
						var local_46 = c.V0;
						c.V0 = local_45 - local_46; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, local_45, local_46);
						var local_47 = c.T0;
						var local_48 = c.V1;
						c.V1 = local_47 - local_48; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, local_47, local_48);
						memory.WriteU16(c.S0 + 0x6E, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x6E, c.V0);
						memory.WriteU32(c.S0 + 0x70, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x70, c.V1);
					} else {
						c.V0 = memory.ReadU16(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
						var local_49 = c.A0;
						var local_50 = c.V0;
						c.V0 = local_49 - local_50; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, local_49, local_50);
						memory.WriteU16(c.S0 + 0x6C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x6C, c.V0);
						c.V0 = memory.ReadU16(c.A2 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 0x2, c.V0);
						var local_51 = c.A3;
						var local_52 = c.V0;
						c.V0 = local_51 - local_52; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, local_51, local_52);
						memory.WriteU16(c.S0 + 0x6E, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x6E, c.V0);
						c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 0x4, c.V0);
						var local_53 = c.T0;
						var local_54 = c.V0;
						c.V0 = local_53 - local_54; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, local_53, local_54);
						memory.WriteU32(c.S0 + 0x70, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x70, c.V0);
					}
					c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				}
				var local_55 = c.V0;
				// The same bit of D+0x84 is tested again, whether or not the update above ran. If
				// clear, the record's signed halfword at +6 is stored to B+0x88 (as 0x80067738)
				// and copied to D+0x1C0. If set, B+0x88 takes the value already at D+0x1C0.
				c.A0 = c.V0 - 0x7168; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29032, c.A0, local_55);
				c.V0 = memory.ReadU32(c.A0 + 0x84); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x84, c.V0);
				c.V1 = 0x10000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				var local_56 = c.V0;
				var local_57 = c.V1;
				c.V0 = local_56 & local_57; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_56, local_57);
				if (c.V0 == 0) {
					c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V1 = (uint)(short)memory.ReadU16(c.A2 + 0x6); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 0x6, c.V1);
					memory.WriteU32(c.V0 + 0x7738, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x7738, c.V1);
					memory.WriteU32(c.A0 + 0x1C0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x1C0, c.V1);
				} else {
					c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V1 = memory.ReadU32(c.A0 + 0x1C0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x1C0, c.V1);
					memory.WriteU32(c.V0 + 0x7738, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x7738, c.V1);
				}
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				// The record's signed halfwords at +8 and +0xA are widened and stored at B+0x80
				// and B+0x84.
				c.V1 = (uint)(short)memory.ReadU16(c.A2 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 0x8, c.V1);
				var local_58 = c.V0;
				c.V0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30384, c.V0, local_58);
				memory.WriteU32(c.V0 + 0x80, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x80, c.V1);
				c.V1 = (uint)(short)memory.ReadU16(c.A2 + 0xA); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 0xA, c.V1);
				memory.WriteU32(c.V0 + 0x84, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x84, c.V1);
				// c.A1 = 0x1B6 is set on both paths, so the next call gets the same value whether
				// or not the 0x1B5 record existed.
				c.A1 = 0x1B6; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			}
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_59 = c.V0;
			// S0 switches to C for the 0x1B6 call, which passes zeros in all five stack slots.
			c.S0 = c.V0 + 0x5C90; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, local_59);
			c.A0 = memory.ReadU32(c.S0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.S0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0xE0, c.A2);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
			memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x80022330; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x80022330) return;
			c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			// V1 = C + 0x1A20 = B on both paths. A nonzero result's words at +0, +4 and +8 are
			// copied to B+0x74, B+0x78 and B+0x7C; a zero result leaves them as they were.
			if (c.A0 == 0) {
				var local_60 = c.S0;
				c.V1 = c.S0 + 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 6688, c.V1, local_60);
			} else {
				var local_61 = c.S0;
				c.V1 = c.S0 + 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 6688, c.V1, local_61);
				c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
				memory.WriteU32(c.V1 + 0x74, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x74, c.V0);
				c.V0 = memory.ReadU32(c.A0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4, c.V0);
				memory.WriteU32(c.V1 + 0x78, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x78, c.V0);
				c.V0 = memory.ReadU32(c.A0 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x8, c.V0);
				memory.WriteU32(c.V1 + 0x7C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x7C, c.V0);
			}
		}
		c.V1 = 0x800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_62 = c.V0;
		c.S0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30384, c.S0, local_62);
		c.V0 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x378, c.V0);
		var local_63 = c.V1;
		// V1 = 0x800000 | 4 = 0x800004, so this section runs when bit 23 or bit 2 of F is set. Its
		// writes come from fixed constants, the pointers at 0x800690D8 and 0x80068FD0, and the
		// base words at 0x80065CF0.
		c.V1 = c.V1 | 0x4; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)4, c.V1, local_63);
		var local_64 = c.V0;
		var local_65 = c.V1;
		c.V0 = local_64 & local_65; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_64, local_65);
		if (c.V0 == 0) {
			c.A1 = 0x1B7; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		} else {
			c.A1 = 0x1B7; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_66 = c.S0;
			// S1 = B - 0x1A20 = C, so S1+0x60 = 0x80065CF0 is the same base word the first section
			// subtracted.
			c.S1 = c.S0 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -6688, c.S1, local_66);
			c.A0 = memory.ReadU32(c.S1 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.S1 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 0xE0, c.A2);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
			memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x800223AC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x800223AC) return;
			c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// A3 is the word at 0x800690D8 (0x80070000 - 0x6F28). Whether it is zero decides how
			// B+0x58 and B+0x5C are filled.
			c.A3 = memory.ReadU32(c.V0 - 0x6F28); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 - 0x6F28, c.A3);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_67 = c.V0;
			// Six addresses are written: B+0x14 = 0x80041E88, B+0x18 = 0x80041648, B+0x1C =
			// 0x800418C4, B+0x20 = 0x80042EF8, B+0x24 = 0x80042F70 and B+0x2C = 0x8003E520
			// (0x80040000 - 0x1AE0). B+0x28 is not among them, so it keeps its earlier value.
			c.V0 = c.V0 + 0x1E88; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7816, c.V0, local_67);
			memory.WriteU32(c.S0 + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_68 = c.V0;
			c.V0 = c.V0 + 0x1648; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5704, c.V0, local_68);
			memory.WriteU32(c.S0 + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x18, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_69 = c.V0;
			c.V0 = c.V0 + 0x18C4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6340, c.V0, local_69);
			memory.WriteU32(c.S0 + 0x1C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x1C, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_70 = c.V0;
			c.V0 = c.V0 + 0x2EF8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12024, c.V0, local_70);
			memory.WriteU32(c.S0 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x20, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_71 = c.V0;
			c.V0 = c.V0 + 0x2F70; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12144, c.V0, local_71);
			memory.WriteU32(c.S0 + 0x24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x24, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_72 = c.V0;
			c.V0 = c.V0 - 0x1AE0; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6880, c.V0, local_72);
			memory.WriteU32(c.S0 + 0x2C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x2C, c.V0);
			// B+0x36C becomes 8, and on both paths below B+0x37C becomes 5. The 5 waits in c.V0,
			// and its store is repeated in each branch.
			c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.S0 + 0x36C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x36C, c.V0);
			c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// For a zero pointer, B+0x58 = 0x80008000, which holds 0x8000 in each 16-bit half.
			// c.V0 = 0xFFFF8000 is then stored at B+0x5C after the branch.
			if (c.A3 == 0) {
				memory.WriteU32(c.S0 + 0x37C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x37C, c.V0);
				c.V0 = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				var local_73 = c.V0;
				c.V0 = c.V0 | 0x8000; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, local_73);
				memory.WriteU32(c.S0 + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x58, c.V0);
				c.V0 = 0xFFFF8000; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				memory.WriteU32(c.S0 + 0x37C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x37C, c.V0);
				var local_74 = c.S0;
				// For a nonzero pointer, B+0x58 packs two reduced differences. The high half is
				// (ptr+0x64 - base+4) >> 8 with bit 0 cleared by & 0xFFFE. The low half is
				// (ptr+0x60 - base) >> 8 & 0xFFFF. For example, differences 0x1300 and 0x5600 give
				// 0x13 & 0xFFFE = 0x12, which packs to 0x00120056.
				c.A1 = c.S0 - 0x19C0; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -6592, c.A1, local_74);
				c.V1 = memory.ReadU32(c.A3 + 0x64); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 0x64, c.V1);
				c.V0 = memory.ReadU32(c.A1 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x4, c.V0);
				c.A0 = memory.ReadU32(c.S1 + 0x60); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x60, c.A0);
				var local_75 = c.V1;
				var local_76 = c.V0;
				c.V1 = local_75 - local_76; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, local_75, local_76);
				var local_77 = c.V1;
				c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, local_77);
				var local_78 = c.V1;
				c.V1 = c.V1 & 0xFFFE; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65534, c.V1, local_78);
				c.V0 = memory.ReadU32(c.A3 + 0x60); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x60, c.V0);
				var local_79 = c.V1;
				c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, local_79);
				var local_80 = c.V0;
				var local_81 = c.A0;
				c.V0 = local_80 - local_81; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, local_80, local_81);
				var local_82 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_82);
				var local_83 = c.V0;
				c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, local_83);
				var local_84 = c.V1;
				var local_85 = c.V0;
				c.V1 = local_84 | local_85; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, local_84, local_85);
				memory.WriteU32(c.S0 + 0x58, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x58, c.V1);
				// B+0x5C gets the third difference, (ptr+0x68 - base+8) >> 8. It is unmasked and
				// stored as a full word, like B+0x344 in the first section.
				c.V0 = memory.ReadU32(c.A3 + 0x68); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x68, c.V0);
				c.V1 = memory.ReadU32(c.A1 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x8, c.V1);
				var local_86 = c.V0;
				var local_87 = c.V1;
				c.V0 = local_86 - local_87; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_86, local_87);
				var local_88 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_88);
			}
			memory.WriteU32(c.S0 + 0x5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x5C, c.V0);
			c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The same reduction is repeated for the pointer at 0x80068FD0 (0x80070000 - 0x7030),
			// writing B+0x50 and B+0x54. A zero pointer stores 0x80008000 and 0xFFFF8000 there.
			c.A3 = memory.ReadU32(c.V0 - 0x7030); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 - 0x7030, c.A3);
			if (c.A3 == 0) {
				c.A1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
				c.V0 = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				var local_89 = c.V0;
				c.V0 = c.V0 | 0x8000; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, local_89);
				c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				var local_90 = c.V1;
				c.V1 = c.V1 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 30384, c.V1, local_90);
				memory.WriteU32(c.V1 + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x50, c.V0);
				c.V0 = 0xFFFF8000; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.V1 + 0x54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x54, c.V0);
			} else {
				c.A1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
				var local_91 = c.A1;
				// Here A1 is B and A2 = B - 0x19C0 = 0x80065CF0, so A1 - 0x19C0 reads the same
				// base word as A2+0. All three subtrahends match those used for B+0x58.
				c.A1 = c.A1 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 30384, c.A1, local_91);
				var local_92 = c.A1;
				c.A2 = c.A1 - 0x19C0; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, -6592, c.A2, local_92);
				c.V1 = memory.ReadU32(c.A3 + 0x64); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 0x64, c.V1);
				c.V0 = memory.ReadU32(c.A2 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 0x4, c.V0);
				c.A0 = memory.ReadU32(c.A1 - 0x19C0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 - 0x19C0, c.A0);
				var local_93 = c.V1;
				var local_94 = c.V0;
				c.V1 = local_93 - local_94; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, local_93, local_94);
				var local_95 = c.V1;
				c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, local_95);
				var local_96 = c.V1;
				c.V1 = c.V1 & 0xFFFE; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65534, c.V1, local_96);
				c.V0 = memory.ReadU32(c.A3 + 0x60); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x60, c.V0);
				var local_97 = c.V1;
				c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, local_97);
				var local_98 = c.V0;
				var local_99 = c.A0;
				c.V0 = local_98 - local_99; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, local_98, local_99);
				var local_100 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_100);
				var local_101 = c.V0;
				c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, local_101);
				var local_102 = c.V1;
				var local_103 = c.V0;
				c.V1 = local_102 | local_103; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, local_102, local_103);
				memory.WriteU32(c.A1 + 0x50, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 0x50, c.V1);
				c.V0 = memory.ReadU32(c.A3 + 0x68); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x68, c.V0);
				c.V1 = memory.ReadU32(c.A2 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 0x8, c.V1);
				var local_104 = c.V0;
				var local_105 = c.V1;
				c.V0 = local_104 - local_105; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_104, local_105);
				var local_106 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, local_106);
				memory.WriteU32(c.A1 + 0x54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x54, c.V0);
			}
		}
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_107 = c.V0;
		c.S0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30384, c.S0, local_107);
		c.V0 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x378, c.V0);
		var local_108 = c.V0;
		// Bit 3 of F (0x8) controls the first of two 0x1B8 lookups. The bit 27 lookup below passes
		// the same value and writes the same B+0x40 and B+0x44, so when both bits are set a
		// nonzero later result overrides the earlier one.
		c.V0 = c.V0 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8, c.V0, local_108);
		if (c.V0 == 0) {
			c.A1 = 0x1B8; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		} else {
			c.A1 = 0x1B8; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_109 = c.S0;
			c.V0 = c.S0 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6688, c.V0, local_109);
			c.A0 = memory.ReadU32(c.V0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.V0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
			memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x80022540; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x80022540) return;
			c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			// A nonzero result's first two words go to B+0x40 and B+0x44. The address set after
			// the branch is written either way.
			if (c.V1 == 0) {
				c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
				memory.WriteU32(c.S0 + 0x40, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x40, c.V0);
				c.V0 = memory.ReadU32(c.V1 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x4, c.V0);
				memory.WriteU32(c.S0 + 0x44, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x44, c.V0);
				c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			var local_110 = c.V0;
			// B+0x14 to B+0x24 get 0x80041E1C, 0x80041C64, 0x80041D28, 0x80041CF0 and 0x80041DD8.
			// B+0x2C, B+0x36C and B+0x37C are not touched here, unlike in the bit 23/bit 2 and bit
			// 27 sections.
			c.V0 = c.V0 + 0x1E1C; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7708, c.V0, local_110);
			memory.WriteU32(c.S0 + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_111 = c.V0;
			c.V0 = c.V0 + 0x1C64; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7268, c.V0, local_111);
			memory.WriteU32(c.S0 + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x18, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_112 = c.V0;
			c.V0 = c.V0 + 0x1D28; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7464, c.V0, local_112);
			memory.WriteU32(c.S0 + 0x1C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x1C, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_113 = c.V0;
			c.V0 = c.V0 + 0x1CF0; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7408, c.V0, local_113);
			memory.WriteU32(c.S0 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x20, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			// B+0x360 receives the word at 0x80069118 (0x80070000 - 0x6EE8).
			c.V1 = memory.ReadU32(c.V1 - 0x6EE8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x6EE8, c.V1);
			var local_114 = c.V0;
			c.V0 = c.V0 + 0x1DD8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7640, c.V0, local_114);
			memory.WriteU32(c.S0 + 0x24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x24, c.V0);
			memory.WriteU32(c.S0 + 0x360, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x360, c.V1);
		}
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_115 = c.V0;
		c.S0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30384, c.S0, local_115);
		c.V0 = memory.ReadU32(c.S0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x378, c.V0);
		c.V1 = 0x8000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		var local_116 = c.V0;
		var local_117 = c.V1;
		// Bit 27 of F (0x8000000) runs a second 0x1B8 lookup and then writes its own address set.
		// Being later, these stores replace any B+0x14 to B+0x2C, B+0x360, B+0x36C and B+0x37C
		// values written by the bit 23/bit 2 and bit 3 sections.
		c.V0 = local_116 & local_117; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_116, local_117);
		if (c.V0 == 0) {
			c.A1 = 0x1B8; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		} else {
			c.A1 = 0x1B8; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_118 = c.S0;
			c.V0 = c.S0 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -6688, c.V0, local_118);
			c.A0 = memory.ReadU32(c.V0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xDC, c.A0);
			c.A2 = memory.ReadU32(c.V0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x14, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
			memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x800225F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x800225F0) return;
			c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			if (c.V1 != 0) {
				c.V0 = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
				memory.WriteU32(c.S0 + 0x40, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x40, c.V0);
				c.V0 = memory.ReadU32(c.V1 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x4, c.V0);
				memory.WriteU32(c.S0 + 0x44, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x44, c.V0);
			}
			c.V1 = 0x2820000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			var local_119 = c.V1;
			// V1 = 0x2820000 | 0xC300 = 0x0282C300, stored at B+0x360 further down.
			c.V1 = c.V1 | 0xC300; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)49920, c.V1, local_119);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_120 = c.V0;
			// B+0x14 to B+0x24 get 0x80043004, 0x800428D0, 0x800429E4, 0x80042994 and 0x80042ADC.
			// B+0x2C gets 0x80040000 - 0x600 = 0x8003FA00. B+0x36C = 8 and B+0x37C = 5, as in the
			// bit 23/bit 2 section.
			c.V0 = c.V0 + 0x3004; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12292, c.V0, local_120);
			memory.WriteU32(c.S0 + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_121 = c.V0;
			c.V0 = c.V0 + 0x28D0; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10448, c.V0, local_121);
			memory.WriteU32(c.S0 + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x18, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_122 = c.V0;
			c.V0 = c.V0 + 0x29E4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10724, c.V0, local_122);
			memory.WriteU32(c.S0 + 0x1C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x1C, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_123 = c.V0;
			c.V0 = c.V0 + 0x2994; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10644, c.V0, local_123);
			memory.WriteU32(c.S0 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x20, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_124 = c.V0;
			c.V0 = c.V0 + 0x2ADC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10972, c.V0, local_124);
			memory.WriteU32(c.S0 + 0x24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x24, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_125 = c.V0;
			c.V0 = c.V0 - 0x600; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1536, c.V0, local_125);
			memory.WriteU32(c.S0 + 0x2C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x2C, c.V0);
			c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.S0 + 0x36C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x36C, c.V0);
			c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.S0 + 0x360, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x360, c.V1);
			memory.WriteU32(c.S0 + 0x37C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x37C, c.V0);
		}
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_126 = c.V0;
		// S1 = B and V1 = F. V1 is reused for the bit 26 test after this block, which holds
		// because no call runs in between.
		c.S1 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 30384, c.S1, local_126);
		c.V1 = memory.ReadU32(c.S1 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x378, c.V1);
		var local_127 = c.V1;
		// Bit 6 (0x40) rewrites B+0x14 to B+0x24 with 0x80041E58, 0x80041648, 0x800418CC,
		// 0x80042648 and 0x80042764, overriding all earlier sections. B+0x2C, B+0x36C and B+0x37C
		// are left unchanged.
		c.V0 = c.V1 & 0x40; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)64, c.V0, local_127);
		if (c.V0 == 0) {
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_128 = c.V0;
			c.V0 = c.V0 + 0x1E58; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7768, c.V0, local_128);
			memory.WriteU32(c.S1 + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x14, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_129 = c.V0;
			c.V0 = c.V0 + 0x1648; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5704, c.V0, local_129);
			memory.WriteU32(c.S1 + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x18, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_130 = c.V0;
			c.V0 = c.V0 + 0x18CC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6348, c.V0, local_130);
			memory.WriteU32(c.S1 + 0x1C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x1C, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_131 = c.V0;
			c.V0 = c.V0 + 0x2648; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 9800, c.V0, local_131);
			memory.WriteU32(c.S1 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x20, c.V0);
			c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_132 = c.V0;
			c.V0 = c.V0 + 0x2764; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10084, c.V0, local_132);
			memory.WriteU32(c.S1 + 0x24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x24, c.V0);
		}
		c.V0 = 0x4000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var local_133 = c.V1;
		var local_134 = c.V0;
		// Bit 26 (0x4000000) requests the 0x2F9 lookup. It passes C+0xD8 rather than C+0xDC, plus
		// 3 and the buffer c.SP+0x48 in the stack slots.
		c.V0 = local_133 & local_134; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, local_133, local_134);
		if (c.V0 == 0) {
			c.A1 = 0x2F9; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		} else {
			c.A1 = 0x2F9; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			var local_135 = c.S1;
			c.V0 = c.S1 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -6688, c.V0, local_135);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			c.A0 = memory.ReadU32(c.V0 + 0xD8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xD8, c.A0);
			c.A2 = memory.ReadU32(c.V0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
			c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.SP + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
			var local_136 = c.SP;
			c.V0 = c.SP + 0x48; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 72, c.V0, local_136);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x8002270C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x8002270C) return;
			c.A0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			// The signed halfwords at the result's +0, +2, +4 and +6 are multiplied by 256 (<< 8)
			// and stored to D+0x2F0, D+0x2F4, D+0x2F8 and D+0x2FC. For example, 0x0010 becomes
			// 0x1000 and 0xFFFF (-1) becomes 0xFFFFFF00.
			c.V1 = (uint)(short)memory.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
			var local_137 = c.A0;
			c.A0 = c.A0 - 0x7168; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -29032, c.A0, local_137);
			var local_138 = c.V1;
			c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, local_138);
			memory.WriteU32(c.A0 + 0x2F0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x2F0, c.V1);
			c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0x2, c.V1);
			var local_139 = c.V1;
			c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, local_139);
			memory.WriteU32(c.A0 + 0x2F4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x2F4, c.V1);
			c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0x4, c.V1);
			var local_140 = c.V1;
			c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, local_140);
			memory.WriteU32(c.A0 + 0x2F8, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x2F8, c.V1);
			c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x6); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x6, c.V0);
			var local_141 = c.V0;
			c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, local_141);
			memory.WriteU32(c.A0 + 0x2FC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x2FC, c.V0);
		}
		// This lookup runs whatever the flags. S0 = C, c.A1 = 0x345, and the +0x14 slot holds 3.
		// It calls func_80032DF8 rather than func_80032710, with no c.RA guard, and only the +0x10
		// to +0x18 slots are rewritten for it.
		c.A1 = 0x345; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		var local_142 = c.S1;
		c.S0 = c.S1 - 0x1A20; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, -6688, c.S0, local_142);
		c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
		c.A0 = memory.ReadU32(c.S0 + 0xDC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0xDC, c.A0);
		c.A2 = memory.ReadU32(c.S0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0xE0, c.A2);
		c.S2 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
		memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
		memory.WriteU32(c.SP + 0x14, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x14, c.S2);
		memory.WriteU32(c.SP + 0x18, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
		c.RA = 0x80022778; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_80032DF8(c, m);
		c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// The returned c.V0 is stored at 0x800691F8 (0x80070000 - 0x6E08) without a zero test.
		memory.WriteU32(c.V1 - 0x6E08, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6E08, c.V0);
		c.V0 = memory.ReadU32(c.S1 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x378, c.V0);
		// Bit 24 (0x1000000), read fresh from B+0x378, gates the largest section. It covers the
		// 0x2ED lookup and two 14-word table copies. Depending on bit 27, it then does either
		// three more lookups, list walks and a byte-map read, or a single list walk.
		c.V1 = 0x1000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		var local_143 = c.V0;
		var local_144 = c.V1;
		c.V0 = local_143 & local_144; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_143, local_144);
		if (c.V0 == 0) {
			c.A1 = 0x2ED; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		} else {
			c.A1 = 0x2ED; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.A3 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			c.A0 = memory.ReadU32(c.S0 + 0xD8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0xD8, c.A0);
			c.A2 = memory.ReadU32(c.S0 + 0xE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0xE0, c.A2);
			// S0 is zeroed here through A3 and is the index of the first copy loop after the next
			// three calls.
			c.S0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
			var local_145 = c.SP;
			c.V0 = c.SP + 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 48, c.V0, local_145);
			memory.WriteU32(c.SP + 0x10, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
			memory.WriteU32(c.SP + 0x14, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x14, c.S2);
			memory.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
			memory.WriteU32(c.SP + 0x1C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0x0);
			memory.WriteU32(c.SP + 0x20, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0x0);
			c.RA = 0x800227C0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80032710(c, m); if (c.RA != 0x800227C0) return;
			c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			var local_146 = c.A0;
			// func_800120AC is called with c.A0 = 0x80060930, and its c.V0 is stored in the frame
			// slot c.SP+0x50. func_800142B4 is then given that slot's address, with c.A1 = 1 and
			// c.A2 = 0. The same pattern recurs below, and each func_800142B4 result serves as a
			// base whose words from +0x10 on are read.
			c.A0 = c.A0 + 0x930; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2352, c.A0, local_146);
			c.RA = 0x800227CC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800120AC(c, m);
			var local_147 = c.SP;
			c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_147);
			c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.A2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
			memory.WriteU32(c.SP + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50, c.V0);
			c.RA = 0x800227E0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800142B4(c, m);
			c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			c.V1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
			// Copies 14 words from result+0x10 to result+0x4C into B+0xB8 to B+0xEC. S0 is
			// incremented before the test, so the loop ends when it reaches 14. V1 starts at B and
			// advances only when another pass follows. Interrupts.Poll runs at the top of every
			// pass.
			while (true) {
				Interrupts.Poll(c, m);
				c.V0 = memory.ReadU32(c.A0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10, c.V0);
				var local_148 = c.A0;
				c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_148);
				var local_149 = c.S0;
				c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_149);
				memory.WriteU32(c.V1 + 0xB8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0xB8, c.V0);
				var local_150 = c.S0;
				c.V0 = (uint)((int)c.S0 < 14 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 14, c.V0, local_150);
				if (c.V0 == 0) break;
				var local_151 = c.V1;
				c.V1 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, local_151);
			}
			var local_152 = c.V1;
			c.V1 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, local_152);
			c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			var local_153 = c.A0;
			c.A0 = c.A0 + 0x938; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2360, c.A0, local_153);
			c.RA = 0x80022810; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800120AC(c, m);
			memory.WriteU32(c.SP + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50, c.V0);
			var local_154 = c.SP;
			c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_154);
			c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.A2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
			c.RA = 0x80022824; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800142B4(c, m);
			c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
			// The second table uses the same 14-word copy from the func_800142B4 result kept in
			// S3. The destination offset runs in A0 from 0x38, so word i lands at B+0x38+4i+0xB8,
			// which covers B+0xF0 to B+0x124, directly after the first table.
			c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_155 = c.V0;
			c.A2 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 30384, c.A2, local_155);
			c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
			c.A0 = 0x38; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			while (true) {
				Interrupts.Poll(c, m);
				c.V1 = memory.ReadU32(c.A1 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x10, c.V1);
				var local_156 = c.A1;
				c.A1 = c.A1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, local_156);
				var local_157 = c.A0;
				var local_158 = c.A2;
				c.V0 = local_157 + local_158; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 6, c.V0, local_157, local_158);
				var local_159 = c.S0;
				c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_159);
				memory.WriteU32(c.V0 + 0xB8, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0xB8, c.V1);
				var local_160 = c.S0;
				c.V0 = (uint)((int)c.S0 < 14 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 14, c.V0, local_160);
				if (c.V0 == 0) break;
				var local_161 = c.A0;
				c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_161);
			}
			var local_162 = c.A0;
			c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_162);
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_163 = c.V0;
			c.A0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 30384, c.A0, local_163);
			c.V0 = memory.ReadU32(c.A0 + 0xB8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xB8, c.V0);
			// B+0x128, just past the second table, receives a copy of the first table's word at
			// B+0xB8.
			memory.WriteU32(c.A0 + 0x128, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x128, c.V0);
			c.V0 = memory.ReadU32(c.A0 + 0x378); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x378, c.V0);
			c.V1 = 0x8000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			var local_164 = c.V0;
			var local_165 = c.V1;
			// Bit 27 of F is tested again. If clear, the section runs the three-slot lookups, the
			// three list walks and the byte-map read. If set, it writes fixed values and walks one
			// list taken from the second table's result.
			c.V0 = local_164 & local_165; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_164, local_165);
			if (c.V0 == 0) {
				c.V0 = 0xFFFFED40; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = memory.ReadU32(c.V0 + 0x1044); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1044, c.V0);
				memory.WriteU32(c.A0 + 0x9C, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x9C, 0x0);
				// B+0x9C is zeroed, then the +8 word of the pointer at 0x80061044 picks three
				// addresses for func_800120AC: 25 gives 0x80060940/948/950, 13 gives
				// 0x80060958/960/968, 33 gives 0x80060970/978/980, and 39 gives
				// 0x80060988/990/998. The comparisons with 26 split these tests into two ranges.
				// Any other value makes no call, and c.A0 just becomes c.SP+0x50.
				c.V1 = memory.ReadU32(c.V0 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x8, c.V1);
				c.V0 = 0x19; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 == c.V0) {
					var local_166 = c.V1;
					c.V0 = (uint)(c.V1 < 26 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)26, c.V0, local_166);
					c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					var local_167 = c.A0;
					c.A0 = c.A0 + 0x940; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2368, c.A0, local_167);
					c.RA = 0x80022948; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_800120AC(c, m);
					c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					var local_168 = c.A0;
					c.A0 = c.A0 + 0x948; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2376, c.A0, local_168);
					// Each of the three func_800120AC results is stored at c.SP+0x50, +0x54 and
					// +0x58 in turn, and c.A0 is left pointing at the first slot for the calls
					// after the switch.
					memory.WriteU32(c.SP + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50, c.V0);
					c.RA = 0x80022958; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_800120AC(c, m);
					c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					var local_169 = c.A0;
					c.A0 = c.A0 + 0x950; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2384, c.A0, local_169);
					memory.WriteU32(c.SP + 0x54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x54, c.V0);
					c.RA = 0x800229D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_800120AC(c, m);
					memory.WriteU32(c.SP + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x58, c.V0);
					var local_170 = c.SP;
					c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_170);
				} else {
					var local_171 = c.V1;
					c.V0 = (uint)(c.V1 < 26 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)26, c.V0, local_171);
					if (c.V0 == 0) {
						c.V0 = 0xD; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.V0 = 0x21; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						if (c.V1 == c.V0) {
							c.V0 = 0x27; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_172 = c.A0;
							c.A0 = c.A0 + 0x970; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2416, c.A0, local_172);
							c.RA = 0x80022994; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_173 = c.A0;
							c.A0 = c.A0 + 0x978; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2424, c.A0, local_173);
							memory.WriteU32(c.SP + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50, c.V0);
							c.RA = 0x800229A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_174 = c.A0;
							c.A0 = c.A0 + 0x980; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2432, c.A0, local_174);
							memory.WriteU32(c.SP + 0x54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x54, c.V0);
							c.RA = 0x800229D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							memory.WriteU32(c.SP + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x58, c.V0);
							var local_175 = c.SP;
							c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_175);
						} else {
							c.V0 = 0x27; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							if (c.V1 == c.V0) {
								c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
								var local_176 = c.A0;
								c.A0 = c.A0 + 0x988; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2440, c.A0, local_176);
								c.RA = 0x800229B8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								func_800120AC(c, m);
								c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
								var local_177 = c.A0;
								c.A0 = c.A0 + 0x990; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2448, c.A0, local_177);
								memory.WriteU32(c.SP + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50, c.V0);
								c.RA = 0x800229C8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								func_800120AC(c, m);
								c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
								var local_178 = c.A0;
								c.A0 = c.A0 + 0x998; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2456, c.A0, local_178);
								memory.WriteU32(c.SP + 0x54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x54, c.V0);
								c.RA = 0x800229D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								func_800120AC(c, m);
								memory.WriteU32(c.SP + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x58, c.V0);
								var local_179 = c.SP;
								c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_179);
							} else {
								c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
								var local_180 = c.SP;
								c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_180);
							}
						}
					} else {
						c.V0 = 0xD; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						if (c.V1 == c.V0) {
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_181 = c.A0;
							c.A0 = c.A0 + 0x958; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2392, c.A0, local_181);
							c.RA = 0x8002296C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_182 = c.A0;
							c.A0 = c.A0 + 0x960; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2400, c.A0, local_182);
							memory.WriteU32(c.SP + 0x50, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50, c.V0);
							c.RA = 0x8002297C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_183 = c.A0;
							c.A0 = c.A0 + 0x968; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2408, c.A0, local_183);
							memory.WriteU32(c.SP + 0x54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x54, c.V0);
							c.RA = 0x800229D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							memory.WriteU32(c.SP + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x58, c.V0);
							var local_184 = c.SP;
							c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_184);
						} else {
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_185 = c.SP;
							c.A0 = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, local_185);
						}
					}
				}
				c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.A2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				c.RA = 0x800229EC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				// func_800142B4 runs once per slot. The +0x10 words of the first two results go to
				// B+0xAC and B+0xB0. The third result is kept in S3, and its +0x10 word is stored
				// at B+0x130.
				func_800142B4(c, m);
				var local_186 = c.SP;
				c.A0 = c.SP + 0x54; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 84, c.A0, local_186);
				c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.A2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				c.S0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
				c.V0 = memory.ReadU32(c.V0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10, c.V0);
				var local_187 = c.S0;
				c.S0 = c.S0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 30384, c.S0, local_187);
				memory.WriteU32(c.S0 + 0xAC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xAC, c.V0);
				c.RA = 0x80022A0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800142B4(c, m);
				var local_188 = c.SP;
				c.A0 = c.SP + 0x58; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, local_188);
				c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.V0 = memory.ReadU32(c.V0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10, c.V0);
				c.A2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				memory.WriteU32(c.S0 + 0xB0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xB0, c.V0);
				c.RA = 0x80022A24; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800142B4(c, m);
				c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
				c.V0 = memory.ReadU32(c.S3 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x10, c.V0);
				memory.WriteU32(c.S0 + 0x130, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x130, c.V0);
				// S3+0x14 points to a list with a 16-bit count at +2, read zero-extended, and
				// 16-byte entries from +8. For i from 0 to count-1, func_80019090 gets c.A0 = list
				// + 0x0C + 16*i and c.A1 = list + 4, so a count of 3 gives +0x0C, +0x1C and +0x2C.
				// The count is reread after each call, and a count of 0 makes no call.
				c.S1 = memory.ReadU32(c.S3 + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 0x14, c.S1);
				c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
				if (c.V0 == 0) {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				} else {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					c.S2 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
					while (true) {
						Interrupts.Poll(c, m);
						var local_189 = c.S1;
						var local_190 = c.S2;
						c.A0 = local_189 + local_190; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 18, c.A0, local_189, local_190);
						var local_191 = c.A0;
						c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_191);
						var local_192 = c.S1;
						c.A1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 4, c.A1, local_192);
						c.RA = 0x80022A60; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_80019090(c, m);
						c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
						var local_193 = c.S0;
						c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_193);
						var local_194 = c.S0;
						var local_195 = c.V0;
						c.V0 = (uint)((int)local_194 < (int)local_195 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, local_194, local_195);
						if (c.V0 == 0) break;
						var local_196 = c.S2;
						c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_196);
					}
					var local_197 = c.S2;
					c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_197);
				}
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				var local_198 = c.S1;
				c.V1 = c.S1 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 8, c.V1, local_198);
				// list + 8, the first entry's address, is saved at 0x800677E4 (B+0x134). The
				// S3+0x18 and S3+0x1C lists below are walked the same way and save theirs at
				// 0x800677EC (B+0x13C) and at B+0xB4.
				memory.WriteU32(c.V0 + 0x77E4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x77E4, c.V1);
				c.S1 = memory.ReadU32(c.S3 + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 0x18, c.S1);
				c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
				if (c.V0 == 0) {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				} else {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					c.S2 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
					while (true) {
						Interrupts.Poll(c, m);
						var local_199 = c.S1;
						var local_200 = c.S2;
						c.A0 = local_199 + local_200; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 18, c.A0, local_199, local_200);
						var local_201 = c.A0;
						c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_201);
						var local_202 = c.S1;
						c.A1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 4, c.A1, local_202);
						c.RA = 0x80022AAC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_80019090(c, m);
						c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
						var local_203 = c.S0;
						c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_203);
						var local_204 = c.S0;
						var local_205 = c.V0;
						c.V0 = (uint)((int)local_204 < (int)local_205 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, local_204, local_205);
						if (c.V0 == 0) break;
						var local_206 = c.S2;
						c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_206);
					}
					var local_207 = c.S2;
					c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_207);
				}
				c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				var local_208 = c.S1;
				c.V1 = c.S1 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 8, c.V1, local_208);
				memory.WriteU32(c.V0 + 0x77EC, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x77EC, c.V1);
				c.S1 = memory.ReadU32(c.S3 + 0x1C); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 0x1C, c.S1);
				c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
				if (c.V0 == 0) {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				} else {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					c.S2 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
					while (true) {
						Interrupts.Poll(c, m);
						var local_209 = c.S1;
						var local_210 = c.S2;
						c.A0 = local_209 + local_210; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 18, c.A0, local_209, local_210);
						var local_211 = c.A0;
						c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_211);
						var local_212 = c.S1;
						c.A1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 4, c.A1, local_212);
						c.RA = 0x80022AF8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_80019090(c, m);
						c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
						var local_213 = c.S0;
						c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_213);
						var local_214 = c.S0;
						var local_215 = c.V0;
						c.V0 = (uint)((int)local_214 < (int)local_215 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, local_214, local_215);
						if (c.V0 == 0) break;
						var local_216 = c.S2;
						c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_216);
					}
					var local_217 = c.S2;
					c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_217);
				}
				c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				var local_218 = c.V1;
				c.V1 = c.V1 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 30384, c.V1, local_218);
				var local_219 = c.S1;
				c.V0 = c.S1 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 8, c.V0, local_219);
				memory.WriteU32(c.V1 + 0xB4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0xB4, c.V0);
				// S3+0x20 is a byte map, and its address is kept at B+0x12C. The pointer at
				// 0x80060A90 is read again, and its +0x60 and +0x68 words select one byte. The row
				// offset is (+0x68 >> 19) * 64 and the column is +0x60 >> 20, both arithmetic
				// shifts.
				c.A0 = memory.ReadU32(c.S3 + 0x20); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x20, c.A0);
				c.A1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
				c.A1 = memory.ReadU32(c.A1 + 0xA90); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0xA90, c.A1);
				memory.WriteU32(c.V1 + 0x12C, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x12C, c.A0);
				c.V0 = memory.ReadU32(c.A1 + 0x68); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x68, c.V0);
				c.V1 = memory.ReadU32(c.A1 + 0x60); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x60, c.V1);
				var local_220 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 19, c.V0, local_220);
				var local_221 = c.V1;
				c.A1 = (uint)((int)c.V1 >> 20); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 20, c.A1, local_221);
				var local_222 = c.V0;
				c.V0 = c.V0 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, local_222);
				var local_223 = c.V0;
				var local_224 = c.A1;
				c.V0 = local_223 + local_224; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, local_223, local_224);
				var local_225 = c.A0;
				var local_226 = c.V0;
				c.A0 = local_225 + local_226; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, local_225, local_226);
				var local_227 = c.V1;
				// Bit 19 of +0x60 picks the half of that byte: set takes the high 4 bits, clear
				// the low 4. For example, +0x60 = 0x00380000 and +0x68 = 0x00100000 give column 3
				// and row offset 128, so byte 131. Since 0x380000 >> 19 = 7 is odd, a byte of 0xA5
				// yields 0xA.
				c.V1 = (uint)((int)c.V1 >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 19, c.V1, local_227);
				var local_228 = c.V1;
				c.V1 = c.V1 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)1, c.V1, local_228);
				c.V0 = memory.ReadU8(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				if (c.V1 != 0) {
					var local_229 = c.V0;
					c.V0 = c.V0 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, local_229);
				} else {
					var local_230 = c.V0;
					c.V0 = c.V0 & 0xF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, local_230);
				}
				c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				var local_231 = c.V0;
				// The 4-bit value is multiplied by 256 and negated, then stored at 0x80069188
				// (0x80070000 - 0x6E78). For example, 0xA becomes 0xA00 and then 0xFFFFF600.
				c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, local_231);
				var local_232 = 0u;
				var local_233 = c.V0;
				c.V0 = local_232 - local_233; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, local_232, local_233);
				memory.WriteU32(c.V1 - 0x6E78, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6E78, c.V0);
			} else {
				// With bit 27 set, B+0x9C = 0xFFFFED40 (-4800 as a signed word), B+0x28 =
				// 0x800415A4, and B+0xAC and B+0xB0 are cleared. Here c.A0 is B, from the load
				// before the test.
				c.V0 = 0xFFFFED40; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.A0 + 0x9C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x9C, c.V0);
				c.V0 = 0x80040000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				var local_234 = c.V0;
				c.V0 = c.V0 + 0x15A4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5540, c.V0, local_234);
				memory.WriteU32(c.A0 + 0x28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x28, c.V0);
				memory.WriteU32(c.A0 + 0xAC, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0xAC, 0x0);
				memory.WriteU32(c.A0 + 0xB0, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0xB0, 0x0);
				// The list walked comes from +0x48 of the second table's func_800142B4 result,
				// still in S3, and uses the same entry layout and call pattern as the other walks.
				// Its first-entry address is saved at 0x80067764 (B+0xB4).
				c.S1 = memory.ReadU32(c.S3 + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 0x48, c.S1);
				c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
				if (c.V0 == 0) {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				} else {
					c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					c.S2 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
					while (true) {
						Interrupts.Poll(c, m);
						var local_235 = c.S1;
						var local_236 = c.S2;
						c.A0 = local_235 + local_236; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 18, c.A0, local_235, local_236);
						var local_237 = c.A0;
						c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_237);
						var local_238 = c.S1;
						c.A1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 4, c.A1, local_238);
						c.RA = 0x800228C8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_80019090(c, m);
						c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
						var local_239 = c.S0;
						c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_239);
						var local_240 = c.S0;
						var local_241 = c.V0;
						c.V0 = (uint)((int)local_240 < (int)local_241 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, local_240, local_241);
						if (c.V0 == 0) break;
						var local_242 = c.S2;
						c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_242);
					}
					var local_243 = c.S2;
					c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_243);
				}
				c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				var local_244 = c.S1;
				c.V0 = c.S1 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 8, c.V0, local_244);
				memory.WriteU32(c.V1 + 0x7764, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x7764, c.V0);
			}
		}
		c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// The word at 0x80067A28 was written by the 0x185 lookup at the start. Its bit 28
		// (0x10000000) enables a last lookup.
		c.V0 = memory.ReadU32(c.V0 + 0x7A28); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7A28, c.V0);
		c.V1 = 0x10000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		var local_245 = c.V0;
		var local_246 = c.V1;
		c.V0 = local_245 & local_246; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, local_245, local_246);
		if (c.V0 == 0) {
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The +8 word of the pointer at 0x80061044 picks the address for func_800120AC: 19
			// gives 0x800609A0, 23 gives 0x800609A8, 31 gives 0x800609B0, and 5 gives 0x800609B8,
			// with the comparisons splitting at 20. Any other value makes no func_800120AC call,
			// and c.A0 just becomes c.SP+0x5C.
			c.V0 = memory.ReadU32(c.V0 + 0x1044); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1044, c.V0);
			c.V1 = memory.ReadU32(c.V0 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x8, c.V1);
			c.V0 = 0x13; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0) {
				var local_247 = c.V1;
				c.V0 = (uint)(c.V1 < 20 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)20, c.V0, local_247);
				c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				var local_248 = c.A0;
				c.A0 = c.A0 + 0x9A0; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2464, c.A0, local_248);
				c.RA = 0x80022C0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800120AC(c, m);
				// The func_800120AC result goes to the frame slot c.SP+0x5C, whose address is then
				// passed to func_800142B4 with c.A1 = 1 and c.A2 = 0.
				memory.WriteU32(c.SP + 0x5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x5C, c.V0);
				var local_249 = c.SP;
				c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_249);
			} else {
				var local_250 = c.V1;
				c.V0 = (uint)(c.V1 < 20 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)20, c.V0, local_250);
				if (c.V0 == 0) {
					c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V0 = 0x17; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					if (c.V1 == c.V0) {
						c.V0 = 0x1F; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
						var local_251 = c.A0;
						c.A0 = c.A0 + 0x9A8; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2472, c.A0, local_251);
						c.RA = 0x80022C0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_800120AC(c, m);
						memory.WriteU32(c.SP + 0x5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x5C, c.V0);
						var local_252 = c.SP;
						c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_252);
					} else {
						c.V0 = 0x1F; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						if (c.V1 == c.V0) {
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_253 = c.A0;
							c.A0 = c.A0 + 0x9B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2480, c.A0, local_253);
							c.RA = 0x80022C0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800120AC(c, m);
							memory.WriteU32(c.SP + 0x5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x5C, c.V0);
							var local_254 = c.SP;
							c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_254);
						} else {
							c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							var local_255 = c.SP;
							c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_255);
						}
					}
				} else {
					c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					if (c.V1 == c.V0) {
						var local_256 = c.SP;
						c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_256);
						c.A0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
						var local_257 = c.A0;
						c.A0 = c.A0 + 0x9B8; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2488, c.A0, local_257);
						c.RA = 0x80022C0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_800120AC(c, m);
						memory.WriteU32(c.SP + 0x5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x5C, c.V0);
						var local_258 = c.SP;
						c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_258);
					} else {
						var local_259 = c.SP;
						c.A0 = c.SP + 0x5C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, local_259);
					}
				}
			}
			c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.A2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
			c.RA = 0x80022C20; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800142B4(c, m);
			// The +0x10 list of the func_800142B4 result is walked like the others. B+0xB4 then
			// gets its first-entry address, and B+0xB8 gets the result's +0x14 word, replacing
			// values the bit 24 section may have written to both.
			c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
			c.S1 = memory.ReadU32(c.S3 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 0x10, c.S1);
			c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
			if (c.V0 == 0) {
				c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
			} else {
				c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				c.S2 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
				while (true) {
					Interrupts.Poll(c, m);
					var local_260 = c.S1;
					var local_261 = c.S2;
					c.A0 = local_260 + local_261; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 18, c.A0, local_260, local_261);
					var local_262 = c.A0;
					c.A0 = c.A0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, local_262);
					var local_263 = c.S1;
					c.A1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 4, c.A1, local_263);
					c.RA = 0x80022C50; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_80019090(c, m);
					c.V0 = memory.ReadU16(c.S1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x2, c.V0);
					var local_264 = c.S0;
					c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_264);
					var local_265 = c.S0;
					var local_266 = c.V0;
					c.V0 = (uint)((int)local_265 < (int)local_266 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, local_265, local_266);
					if (c.V0 == 0) break;
					var local_267 = c.S2;
					c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_267);
				}
				var local_268 = c.S2;
				c.S2 = c.S2 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, local_268);
			}
			c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var local_269 = c.V0;
			c.V0 = c.V0 + 0x76B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30384, c.V0, local_269);
			var local_270 = c.S1;
			c.V1 = c.S1 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 8, c.V1, local_270);
			memory.WriteU32(c.V0 + 0xB4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0xB4, c.V1);
			c.V1 = memory.ReadU32(c.S3 + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 0x14, c.V1);
			memory.WriteU32(c.V0 + 0xB8, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0xB8, c.V1);
		}
		// On the normal exit, RA and S0 to S3 are reloaded from the frame and c.SP is raised by
		// 0x78 to its entry value. Only paths that reach here restore them; the guarded early
		// returns do not.
		c.RA = memory.ReadU32(c.SP + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x70, c.RA);
		c.S3 = memory.ReadU32(c.SP + 0x6C); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x6C, c.S3);
		c.S2 = memory.ReadU32(c.SP + 0x68); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x68, c.S2);
		c.S1 = memory.ReadU32(c.SP + 0x64); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x64, c.S1);
		c.S0 = memory.ReadU32(c.SP + 0x60); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x60, c.S0);
		var local_271 = c.SP;
		c.SP = c.SP + 0x78; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, local_271);
	}
}
