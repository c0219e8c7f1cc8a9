/*
 * Clamps a rectangle record's two halfword sizes in place, then writes the record and a word
 * buffer out through pointers held in globals. A0 points to the record: a word at offset 0, and
 * signed halfwords at +4 and +6. A1 points to the source words. func_8005E230 runs first. The
 * clamped area becomes a word count, two area units per word. That count is split into a remainder
 * of under 16 words, written one at a time, and whole 16-word blocks, which are handed off by
 * address and count. V0 returns 0 on success, or uint.MaxValue when the area yields no words or
 * when func_8005E264 reports nonzero during the status wait.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using _32 = System.UInt32;
using _16 = System.UInt16;
using _bool = System.Boolean;
using _s64 = System.Int64;
using _s32 = System.Int32;
using _s16 = System.Int16;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Context.CpuContext;
namespace Recompiled {
public static partial class Crash_Bandicoot_3_Warped_spyro {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8005D3D4(CpuContext c, IMemory m) {
	PSMemory @as = (PSMemory)m;
	unchecked {
		_32 oldSp = c.SP;
		// Opens an 80-byte frame. S0–S5 and RA are saved at SP+48..72 and restored from the same
		// slots before returning, so the caller keeps its values even though this function reuses
		// all of them.
		c.SP = c.SP - 80U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (_s16)(-80), c.SP, oldSp);
		@as.WriteU32(c.SP + 52U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52U, c.S1);
		// S1 keeps the record pointer and S2 the source pointer for the whole function, because A0
		// and A1 are overwritten by the call and by later steps.
		c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		@as.WriteU32(c.SP + 56U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56U, c.S2);
		c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
		@as.WriteU32(c.SP + 72U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72U, c.RA);
		@as.WriteU32(c.SP + 68U, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68U, c.S5);
		@as.WriteU32(c.SP + 64U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64U, c.S4);
		@as.WriteU32(c.SP + 60U, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60U, c.S3);
		@as.WriteU32(c.SP + 48U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48U, c.S0);
		c.RA = 2147865600U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Called before the record is read; nothing it leaves in V0 is read afterwards, since V0
		// is reassigned in every path below.
		func_8005E230(c, m);
		c.A1 = (_32)(_s16)@as.ReadU16(c.S1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 4U, c.A1);
		c.S5 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
		// Clamps the halfword at +4 against the signed halfword limit at the global: negative
		// becomes 0, a value above the limit becomes the limit, anything else is kept. For
		// example, with a limit of 640, the value 700 gives 640 and -5 gives 0.
		if ((_s32)c.A1 < 0) {
			c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
			c.V1 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
		} else {
			c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
			c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = (_32)(_s16)@as.ReadU16(c.V0 - 5996U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 5996U, c.V0);
			c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			_32 limitWidth = c.V0;
			_32 requestedWidth = c.A1;
			c.V0 = ((_s32)limitWidth < (_s32)requestedWidth) ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, limitWidth, requestedWidth);
			if (c.V0 != 0U) {
				c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
			}
		}
		c.A1 = (_32)(_s16)@as.ReadU16(c.S1 + 6U); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 6U, c.A1);
		// Stores the clamped value back as a halfword, so later reads of +4, and the whole-word
		// write of +4, see the corrected size.
		@as.WriteU16(c.S1 + 4U, (_16)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 4U, c.V1);
		// Same clamp for the halfword at +6, using the second limit two bytes further on. The
		// result ends in A0, and V0 holds it shifted left by 16.
		if ((_s32)c.A1 < 0) {
			c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
			c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			_32 heightBits = c.A0;
			c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, heightBits);
		} else {
			c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
			c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = (_32)(_s16)@as.ReadU16(c.V0 - 5994U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 5994U, c.V0);
			c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
			c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			_32 limitHeight = c.V0;
			_32 requestedHeight = c.A1;
			c.V0 = ((_s32)limitHeight < (_s32)requestedHeight) ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, limitHeight, requestedHeight);
			if (c.V0 == 0U) {
				_32 heightBits = c.A0;
				c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, heightBits);
			} else {
				// When the limit is exceeded, the shift of the unclamped value is discarded and
				// redone with the limit now in A0.
				_32 unclampedBits = c.A0;
				c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, unclampedBits);
				c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
				_32 heightBits = c.A0;
				c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, heightBits);
			}
		}
		// The +4 value is reread to get its clamped, sign-extended form. The +6 value is
		// sign-extended by the left shift of 16 followed by an arithmetic right shift of 16.
		c.V1 = (_32)(_s16)@as.ReadU16(c.S1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4U, c.V1);
		_32 shiftedHeight = c.V0;
		c.V0 = (_32)((_s32)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, shiftedHeight);
		_32 width = c.V1;
		_32 height = c.V0;
		// A signed 32×32 multiply into HI and LO, as MULT does. Only LO is used afterwards, so the
		// area wraps modulo 2^32.
		_s64 product = (_s64)(_s32)width * (_s64)(_s32)height;
		c.LO = (_32)product;
		c.HI = (_32)(product >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, width, height, true);
		// The clamped +6 value is stored as a halfword before the area is used.
		@as.WriteU16(c.S1 + 6U, (_16)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 6U, c.A0);
		c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
		_32 area = c.A2;
		// Computes words = (area + 1) / 2 rounded toward zero. Adding the sign bit makes the
		// arithmetic shift act like signed division. Area 9 gives 10, then 5 words; area 0 gives
		// 1, then 0 words.
		c.V1 = c.A2 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (_s16)1, c.V1, area);
		_32 rounded = c.V1;
		c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, rounded);
		_32 sum = c.V1;
		_32 sign = c.V0;
		c.V1 = sum + sign; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sum, sign);
		_32 halfSource = c.V1;
		c.A0 = (_32)((_s32)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 1, c.A0, halfSource);
		// Only a positive word count goes on to the writes; zero or negative falls to the else
		// branch, which returns uint.MaxValue.
		if ((_s32)c.A0 > 0) {
			_32 wordsSource = c.V1;
			// (area + 1) >> 5 equals words >> 4, which is the number of whole 16-word blocks. S0
			// keeps words minus blocks × 16, a remainder from 0 to 15. Area 100 gives 50 words, 3
			// blocks and S0 = 2.
			c.S0 = (_32)((_s32)c.V1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, wordsSource);
			c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
			_32 blocks = c.V1;
			c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, blocks);
			_32 words = c.A0;
			_32 blockWords = c.V0;
			c.S0 = words - blockWords; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 2, c.S0, words, blockWords);
			c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The global holds a pointer, and the word it points to is tested against bit 26
			// (67108864). S4 keeps the block count for the end of the function.
			c.V0 = @as.ReadU32(c.V0 - 5788U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5788U, c.V0);
			c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
			c.V0 = @as.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
			c.V1 = 67108864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			_32 status = c.V0;
			_32 readyMask = c.V1;
			c.V0 = status & readyMask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, status, readyMask);
			_bool timedOut = false;
			// If the bit is already set, A0 gets 2684354560 and the wait loop is skipped.
			if (c.V0 != 0U) {
				c.A0 = 2684354560U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			} else {
				c.A0 = 2684354560U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				c.S3 = 67108864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
				// Waits for the bit, polling interrupts on each pass. A nonzero V0 from
				// func_8005E264 sets V0 to uint.MaxValue and skips every write below.
				while (true) {
					Interrupts.Poll(c, m);
					c.RA = 2147865824U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_8005E264(c, m);
					if (c.V0 != 0U) {
						c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						timedOut = true;
						break;
					}
					c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = @as.ReadU32(c.V0 - 5788U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5788U, c.V0);
					c.V0 = @as.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
					_32 polledStatus = c.V0;
					_32 polledMask = c.S3;
					c.V0 = polledStatus & polledMask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, polledStatus, polledMask);
					if (c.V0 != 0U) {
						break;
					}
					c.A0 = 2684354560U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				}
				if (!timedOut) {
					c.A0 = 2684354560U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				}
			}
			// Writes 67108864 through the -5788 pointer. It then writes 16777216, then A0, through
			// the -5792 pointer. Last come the record's word at 0 and its word at +4, which now
			// packs both clamped halfwords.
			if (!timedOut) {
				c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V1 = @as.ReadU32(c.V1 - 5788U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5788U, c.V1);
				c.V0 = 67108864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				@as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
				c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V1 = @as.ReadU32(c.V1 - 5792U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5792U, c.V1);
				c.V0 = 16777216U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				@as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
				c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = @as.ReadU32(c.V0 - 5792U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5792U, c.V0);
				if (c.S5 != 0U) {
					c.A0 = 2952790016U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				}
				@as.WriteU32(c.V0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
				c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V1 = @as.ReadU32(c.V1 - 5792U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5792U, c.V1);
				c.V0 = @as.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
				@as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
				c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V1 = @as.ReadU32(c.V1 - 5792U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5792U, c.V1);
				c.V0 = @as.ReadU32(c.S1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4U, c.V0);
				_32 remaining = c.S0;
				// S0 is decremented before the check, so the loop runs exactly "remainder" times
				// and stops when S0 wraps to uint.MaxValue. S0 = 2 writes two words; S0 = 0 writes
				// none.
				c.S0 = c.S0 - 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (_s16)(-1), c.S0, remaining);
				@as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
				c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.S0 != c.V0) {
					c.A0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
					do {
						Interrupts.Poll(c, m);
						// Each pass copies one source word to the -5792 pointer's target and
						// advances S2 by 4. After the loop, S2 points at the first word of the
						// block part.
						c.V1 = @as.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
						_32 source = c.S2;
						c.S2 = c.S2 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (_s16)4, c.S2, source);
						c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V0 = @as.ReadU32(c.V0 - 5792U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5792U, c.V0);
						_32 count = c.S0;
						c.S0 = c.S0 - 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (_s16)(-1), c.S0, count);
						@as.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
					} while (c.S0 != c.A0);
				}
				// With no whole blocks, nothing more is written. Otherwise it writes 67108864 | 2
				// through -5788, then the next source address through -5784. Next comes blocks <<
				// 16 | 16 through -5780, then 16777216 | 513 through -5776. For example, 3 blocks
				// give the word 0x30010.
				if (c.S4 == 0U) {
					c.V1 = 67108864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				} else {
					c.V1 = 67108864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = @as.ReadU32(c.V0 - 5788U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5788U, c.V0);
					_32 control = c.V1;
					c.V1 = c.V1 | 2U; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (_16)2, c.V1, control);
					@as.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
					c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = @as.ReadU32(c.V0 - 5784U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5784U, c.V0);
					c.A0 = 16777216U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					@as.WriteU32(c.V0, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0, c.S2);
					_32 blockCount = c.S4;
					c.V0 = c.S4 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 16, c.V0, blockCount);
					c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.V1 = @as.ReadU32(c.V1 - 5780U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5780U, c.V1);
					_32 blockControl = c.V0;
					c.V0 = c.V0 | 16U; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (_16)16, c.V0, blockControl);
					@as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
					c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = @as.ReadU32(c.V0 - 5776U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5776U, c.V0);
					_32 channelControl = c.A0;
					c.A0 = c.A0 | 513U; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (_16)513, c.A0, channelControl);
					@as.WriteU32(c.V0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
				}
				// Reached only when the wait did not abort, so success returns 0.
				c.V0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			}
		} else {
			_32 wordsSource = c.V1;
			c.S0 = (_32)((_s32)c.V1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, wordsSource);
			c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		// Restores the saved registers in the slots used at entry, then releases the 80-byte
		// frame.
		c.RA = @as.ReadU32(c.SP + 72U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72U, c.RA);
		c.S5 = @as.ReadU32(c.SP + 68U); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68U, c.S5);
		c.S4 = @as.ReadU32(c.SP + 64U); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64U, c.S4);
		c.S3 = @as.ReadU32(c.SP + 60U); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60U, c.S3);
		c.S2 = @as.ReadU32(c.SP + 56U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56U, c.S2);
		c.S1 = @as.ReadU32(c.SP + 52U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52U, c.S1);
		c.S0 = @as.ReadU32(c.SP + 48U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48U, c.S0);
		_32 frameSp = c.SP;
		c.SP = c.SP + 80U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (_s16)80, c.SP, frameSp);
		return;
	}
}
}
}
