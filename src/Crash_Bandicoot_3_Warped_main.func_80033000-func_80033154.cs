/*
 * Reads a word two pointer hops from a fixed RAM location and maps it to a small code in V0, then
 * packs that code into a flags word kept in RAM. The work runs on emulated MIPS registers in
 * CpuContext and on PSMemory, and every step is mirrored to PgxpCpu when CpuTracking is on.
 * func_80033000 maps the value to a code, and func_80033050 first resets a record at 0x8006CF78,
 * then calls func_80033000 and stores its code in bits 9 to 12 of that record's first word. The
 * last two functions do nothing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
	public static partial class Crash_Bandicoot_3_Warped_main {
		/// <summary>
		/// function @ 0x80033000
		/// Stack frame: 0 bytes
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80033000(CpuContext c, IMemory m) {
			// The cast throws InvalidCastException if m is not a PSMemory.
			PSMemory ram = (PSMemory)m;
			
			c.V0 = 2147876864u;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// Loads the pointer kept at 0x80061044, then the word 8 bytes past where it points.
			c.V0 = ram.ReadU32(c.V0 + 4164u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164u, 
				c.V0);
			c.V0 = ram.ReadU32(c.V0 + 8u);
			  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0)
				;
			// Subtracting 5 without sign lets one unsigned compare test for 5..39, because smaller
			// values wrap to huge numbers; for example, 3 becomes 0xFFFFFFFE and fails the test.
			c.V1 = c.V0 - 5u ;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-5), 
				c.V1, c.V0);
			
			c.V0 = c.V1 < 35u ? 1u : 0u;
			  if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 35, 
				c.V0, c.V1);
			// An out-of-range value falls through to the code 5 at the end.
			if (c.V0 == 0) {
			  c.V0 = 2147549184u;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
			  c.V0 = 2147549184u;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = c.V0 + 1404u;
			   if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1404,
				c.V0, c.V0 - 1404u);
			// Indexes a table of 4-byte entries at 0x8001057C; a value of 10 gives index 5 and
			// reads 0x80010590.
			c.V1 = c.V1 << 2;
			   if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, 
				c.V1, c.V1 >> 2);
			c.V1 = c.V1 + c.V0;
			   if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, 
				c.V1, c.V1 - c.V0, c.V0); 
			c.V0 = ram.ReadU32(c.V1);
			   if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0); 
			// A table entry equal to 0x80033040 yields 6 and one equal to 0x80033048 yields 5.
			switch (c.V0) {
				case 2147692608u: /* 80033040 */ {
					c.V0 = 6u;
					      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					return;
				}
				case 2147692616u: /* 80033048 */ {
					break;
				}
				default: {
					// Any other entry is run as code through the dispatcher, and whatever that
					// call leaves in the registers becomes the result, since the return skips the
					// default 5.
					Dispatcher.Call(c, m, c.V0);
					return;
				}
			}
			}
			
			c.V0 = 5u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}

		/// <summary>
		/// function @ 0x80033050
		/// Stack frame: 24 bytes
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80033050(CpuContext c, IMemory m) {
			PSMemory ram = (PSMemory)m;
			uint prev;
			
			// Opens a 24-byte stack frame, saving S0 at SP+16 and RA at SP+20; both are restored
			// at the end.
			c.SP = c.SP - 24u;
			    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), 
				c.SP, c.SP + 24u); 
			c.A0 = 1670774784u;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			c.A0 = c.A0 | 13439u /* 347f */;
			  if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 13439, 
				c.A0, c.A0 ^ 13439u);
			ram.WriteU32(c.SP + 16u, c.S0);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0)
				;
			c.S0 = 2147942400u;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			// V0 points at the record at 0x8006CF78 (0x80070000 minus 12424), whose fields are set
			// to fixed starting values below.
			c.V0 = c.S0 + unchecked((uint)-12424);
			    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)-12424), 
				c.V0, c.S0); 
			c.V1 = 1u /* 1 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			ram.WriteU32(c.SP + 20u, c.RA);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, 
				c.RA);
			ram.WriteU32(c.V0 + 8u, c.V1);
			     if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u,
				c.V1);
			ram.WriteU8(c.V0 + 24u, ((byte)c.V1));
			    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 24u,
				c.V1);
			c.V1 = 128u /* 80 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			ram.WriteU8(c.V0 + 25u, ((byte)c.V1));
			    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 25u,
				c.V1);
			c.V1 = 16383u /* 3fff */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			ram.WriteU16(c.V0 + 26u, ((ushort)c.V1));
			    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 26u, 
				c.V1);
			c.V1 = 4096u /* 1000 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			ram.WriteU32(c.V0 + 16u, c.A0);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 16u, 
				c.A0);
			ram.WriteU16(c.V0 + 30u, ((ushort)c.V1));
			    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 30u, 
				c.V1);
			ram.WriteU16(c.V0 + 28u, ((ushort)0));
			    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 28u, 0u)
				;
			ram.WriteU32(c.V0 + 20u, 0u);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20u, 0u)
				;
			ram.WriteU32(c.V0 + 32u, 0u);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 32u, 0u)
				;
			ram.WriteU32(c.V0 + 36u, 0u);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 36u, 0u)
				;
			ram.WriteU32(c.V0 + 40u, 0u);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 40u, 0u)
				;
			// Re-reads the record's first word and clears bits 0 through 8 one mask at a time, so
			// all of the lowest nine bits end up zero.
			c.V0 = ram.ReadU32(c.S0 - 12424u);
			   if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 12424u,
				c.V0);
			c.V1 = 4294967293u /* fffffffd */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967294u /* fffffffe */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967291u /* fffffffb */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967287u /* fffffff7 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967279u /* ffffffef */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967263u /* ffffffdf */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967231u /* ffffffbf */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967167u /* ffffff7f */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			c.V1 = 4294967039u /* fffffeff */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			prev = c.V0;
			c.V0 = c.V0 & c.V1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 
				3, c.V0, 
				prev, c.V1); 
			// The cleared flags must be stored before the call, because the word is read again
			// from memory afterward.
			ram.WriteU32(c.S0 + unchecked((uint)-12424), 
				c.V0);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 12424u, 
				c.V0);
			// RA is set to the address that follows the call site, so a check after the call can
			// tell whether the call returned normally.
			c.RA = 2147692796u /* 800330fc */;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80033000(c, m);
			// If the callee left a different RA, the method returns right away, skipping the flag
			// update and without restoring S0 or SP.
			if (c.RA != 2147692796u) {
				return;
			}
			c.A2 = 4294705152u /* fffc0000 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
			c.A2 = c.A2 | 32767u /* 7fff */;
			  if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 32767, 
				c.A2, c.A2 ^ 32767u);
			c.A1 = 4294639616u /* fffb0000 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
			c.A1 = c.A1 | 65535u /* ffff */;
			  if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, 
				c.A1, c.A1 ^ 65535u);
			c.A0 = 4294959615u /* ffffe1ff */;
			  if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			prev = c.V0;
			// Keeps the low 4 bits of the code and moves them to bits 9 through 12; a code of 5
			// becomes 0xA00 and 6 becomes 0xC00.
			c.V0 = c.V0 & 15u /* f */;
			  if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, 
				c.V0, prev);
			c.V0 = c.V0 << 9;
			  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, 
				c.V0, c.V0 >> 9);
			// Reloads the word that was stored before the call, so bits 0 through 8 are still
			// zero.
			c.V1 = ram.ReadU32(c.S0 - 12424u);
			  if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12424u, 
				c.V1);
			c.RA = ram.ReadU32(c.SP + 20u);
			    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, 
				c.RA);
			prev = c.V1;
			// Mask 0xFFFFE1FF clears bits 9 through 12 so that the new code replaces the old field
			// instead of being ORed into it.
			c.V1 = c.V1 & c.A0;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 
				4, c.V1, 
				prev, c.A0); 
			prev = c.V1;
			c.V1 = c.V1 | c.V0;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 
				2, c.V1, 
				prev, c.V0); 
			prev = c.V1;
			// Sets bit 13 and clears bit 14; A2 (0xFFFC7FFF) and A1 (0xFFFBFFFF) then clear bits
			// 15 through 18. With a code of 5, the low 19 bits end up as 0x2A00.
			c.V1 = c.V1 | 8192u /* 2000 */;
			  if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 8192, 
				c.V1, prev);
			c.V0 = 4294950911u /* ffffbfff */;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			prev = c.V1;
			c.V1 = c.V1 & c.V0;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 
				2, c.V1, 
				prev, c.V0); 
			prev = c.V1;
			c.V1 = c.V1 & c.A2;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 
				6, c.V1, 
				prev, c.A2); 
			prev = c.V1;
			c.V1 = c.V1 & c.A1;
			     if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 
				5, c.V1, 
				prev, c.A1); 
			ram.WriteU32(c.S0 - 12424u, c.V1);
			    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 - 12424u, 
				c.V1);
			// Restores the caller's S0 and frees the frame; RA was already reloaded above.
			c.S0 = ram.ReadU32(c.SP + 16u);
			  if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, 
				c.S0);
			c.SP = c.SP + 24u;
			   if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24,
				c.SP, c.SP - 24u);
		}

		/// <summary>
		/// function @ 0x8003314c
		/// Stack frame: 0 bytes
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8003314C(CpuContext c, IMemory m) {
			// Returns at once and leaves the context and memory unchanged.
			return;
		}

		/// <summary>
		/// function @ 0x80033154
		/// Stack frame: 0 bytes
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80033154(CpuContext c, IMemory m) {
			// Also returns at once with no effect on registers or memory.
			return;
		}

	}
}
