/*
 * Three routines work on a shared register context and emulated memory. func_80061AE0 calls
 * func_800603EC repeatedly and, for each nonzero bitmask it returns, runs up to two optional
 * handlers whose pointers are stored in memory. When the loop ends, it writes a saved two-bit
 * field back to a status byte. CdSearchFile hands its work to the CD library, and func_80061E90
 * turns a 12-character strncmp into a boolean. When CpuTracking is on, register and memory steps
 * are mirrored to the Pgxp tracker.
 */
#nullable disable
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80061AE0(CpuContext c, IMemory m) { PSMemory mm = (PSMemory)m; unchecked {
	 c.V0 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
	 // Loads the pointer to a status byte, stored 4312 bytes below the base constant; the same
	 // slot is read again after the loop.
	 c.V0 = mm.ReadU32(c.V0 - 4312u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 4312u, c.V0);
	uint by = c.SP; c.SP = c.SP - 40u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, by);
	mm.WriteU32(c.SP + 20u, c.S1);
	if (Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 20u, c.S1);
	 c.S1 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(17, c.S1);
	uint two = c.S1; c.S1 = c.S1 - 4287u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(17, 17, unchecked((short)(-4287)), c.S1, two);
	mm.WriteU32(c.SP + 32u, c.RA);
	if (Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 32u, c.RA);
	mm.WriteU32(c.SP + 28u, c.S3);
	if (Pgxp.CpuTracking)PgxpCpu.Sw(19, c.SP + 28u, c.S3);
	mm.WriteU32(c.SP + 24u, c.S2);
	if (Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 24u, c.S2);
	mm.WriteU32(c.SP + 16u, c.S0);
	if (Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 16u, c.S0);
	 c.V0 = mm.ReadU8(c.V0);
	if (Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
	// S1 is base minus 4287 and S3 is the byte below it; these two bytes become A0 for the two
	// handlers.
	uint four = c.S1; c.S3 = c.S1 - 1u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(19, 17, unchecked((short)(-1)), c.S3, four);
	// Keeps only the low two bits of the status byte, e.g. a byte of 13 leaves 1, which is written
	// back after the loop.
	uint six = c.V0; c.S2 = c.V0 & 3u;
	if (Pgxp.CpuTracking)PgxpCpu.Andi(18, 2, unchecked((ushort)(3)), c.S2, six);
	do {
	Interrupts.Poll(c,m);
	 c.RA = 2147883804u;
	if (Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
	func_800603EC(c,m);
	// If the callee replaced the return address, the method returns here without restoring the
	// saved registers or the status byte.
	if (c.RA != 2147883804u) return;
	 c.S0 = c.V0;
	if (Pgxp.CpuTracking)PgxpCpu.Move(16, 2, c.S0);
	// A zero result ends the loop, and any nonzero result is tested as a bitmask.
	if (c.S0 != 0u) {
	uint eight = c.S0; c.V0 = c.S0 & 4u;
	if (Pgxp.CpuTracking)PgxpCpu.Andi(2, 16, unchecked((ushort)(4)), c.V0, eight);
	if (c.V0 == 0u) {
	uint ten = c.S0; c.V0 = c.S0 & 2u;
	if (Pgxp.CpuTracking)PgxpCpu.Andi(2, 16, unchecked((ushort)(2)), c.V0, ten);
	}
	else {
	// Bit 4 is set, so the handler pointer at base minus 5020 is called if nonzero, with the byte
	// at S1 and base minus 1312 as arguments.
	uint twelve = c.S0; c.V0 = c.S0 & 2u;
	if (Pgxp.CpuTracking)PgxpCpu.Andi(2, 16, unchecked((ushort)(2)), c.V0, twelve);
	 c.V0 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
	 c.V0 = mm.ReadU32(c.V0 - 5020u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 5020u, c.V0);
	if (c.V0 != 0u) {
	 c.A0 = mm.ReadU8(c.S1);
	if (Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
	 c.A1 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
	uint sixteen = c.A1; c.A1 = c.A1 - 1312u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, unchecked((short)(-1312)), c.A1, sixteen);
	 c.RA = 2147883864u;
	Dispatcher.Call(c,m, c.V0);
	}
	uint eighteen = c.S0; c.V0 = c.S0 & 2u;
	if (Pgxp.CpuTracking)PgxpCpu.Andi(2, 16, unchecked((ushort)(2)), c.V0, eighteen);
	}
	// Bit 2 is tested on both paths and calls the handler at base minus 5024 with the byte at S3;
	// a result of 6 runs both handlers in order.
	if (c.V0 != 0u) {
	 c.V0 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
	 c.V0 = mm.ReadU32(c.V0 - 5024u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 5024u, c.V0);
	if (c.V0 != 0u) {
	 c.A0 = mm.ReadU8(c.S3);
	if (Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
	 c.A1 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
	uint twenty = c.A1; c.A1 = c.A1 - 1320u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, unchecked((short)(-1320)), c.A1, twenty);
	 c.RA = 2147883916u;
	Dispatcher.Call(c,m, c.V0);
	}
	}
	}
	else {
	uint twenty_two = c.S0; c.V0 = c.S0 & 4u;
	if (Pgxp.CpuTracking)PgxpCpu.Andi(2, 16, unchecked((ushort)(4)), c.V0, twenty_two);
	break;
	}
	} while(true);
	 c.V0 = 2147942400u;
	if (Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
	 // The pointer is read again, so if a handler changed that slot, this write goes to the new
	 // byte.
	 c.V0 = mm.ReadU32(c.V0 - 4312u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 4312u, c.V0);
	mm.WriteU8(c.V0, (byte)c.S2);
	if (Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V0, c.S2);
	 c.RA = mm.ReadU32(c.SP + 32u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 32u, c.RA);
	 c.S3 = mm.ReadU32(c.SP + 28u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 28u, c.S3);
	 c.S2 = mm.ReadU32(c.SP + 24u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 24u, c.S2);
	 c.S1 = mm.ReadU32(c.SP + 20u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 20u, c.S1);
	 c.S0 = mm.ReadU32(c.SP + 16u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 16u, c.S0);
	uint hundred = c.SP; c.SP = c.SP + 40u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, hundred);
	return;
}}

        /// <summary>
        /// Passes the same context straight to the CD library's file search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdSearchFile(CpuContext c, IMemory m) { LibCd.CdSearchFile(c, m); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80061E90(CpuContext c, IMemory m) { PSMemory mm = (PSMemory)m; unchecked {
	uint by = c.SP; c.SP = c.SP - 24u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, by);
	mm.WriteU32(c.SP + 16u, c.RA);
	if (Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 16u, c.RA);
	 // Compares at most 12 characters; A0 and A1 are passed on from the caller unchanged.
	 c.A2 = 12u;
	if (Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
	 c.RA = 2147884704u;
	if (Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
	 strncmp(c,m);
	 c.RA = mm.ReadU32(c.SP + 16u);
	if (Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 16u, c.RA);
	// Maps strncmp's result to 1 when the strings match (result 0) and to 0 otherwise.
	uint nin = c.V0; c.V0 = (uint)((c.V0 < 1u) ? 1 : 0);
	if (Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 2, unchecked((ushort)(1)), c.V0, nin);
	uint two = c.SP; c.SP = c.SP + 24u;
	if (Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, two);
	return;
}}
    }
}
