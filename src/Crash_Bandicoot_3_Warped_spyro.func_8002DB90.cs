/*
 * Updates shared words and bytes at fixed offsets from 2147942400, working step by step on
 * CpuContext registers and PSMemory RAM, and calls a chain of helper routines in between. A test
 * of A0 against V0 on entry chooses between two paths. One resets state and writes 2 to the word
 * at base+12992. The other derives a new value for the byte at base+19662 from the words at
 * base+13056, base+13048, base+13012 and base+13016. When the word at base+12992 equals 1, three
 * 12-bit halfwords at base+12420, 12422 and 12424 are advanced using a scratch area at
 * SP+16..SP+36. The byte at base+19662 then feeds two weighted sums whose negated results land in
 * the bytes at base+19660 and 19661. An indirect call through Dispatcher and a walk over 88-byte
 * records, which ends at a 255 marker byte, finish the work.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled; 

public static partial class Crash_Bandicoot_3_Warped_spyro {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8002DB90(CpuContext c, IMemory m) {
		// The cast throws InvalidCastException if the memory passed in is not a PSMemory; every
		// load and store below goes through this typed view.
		var ram = (PSMemory)m;
		// Each operation first copies its source registers into these locals, so the PgxpCpu call
		// after it still receives the pre-update source value even when the destination register
		// is also a source (for example V0 = V0 >> 4).
		uint a0, v0, v1, a1, s1, s0;
		// Used for signed halfword loads: casting the 16-bit read to short and then to uint
		// sign-extends it, so 0xFFF0 becomes -16, that is 0xFFFFFFF0.
		short t;
		// Holds the full 64-bit signed product so it can be split into the LO (low 32 bits) and HI
		// (high 32 bits) registers, as each multiply below does.
		long mul;
		a0 = c.A0;
		v0 = c.V0;
		// This is a signed comparison. For A0 = 5 and V0 = 0xFFFFFFFF (-1), 5 < -1 is false, so V0
		// becomes 0 and the reset path at the next branch runs. An unsigned compare would have
		// picked the other path.
		c.V0 = (uint)((int)a0 < (int)v0 ? 1 : 0);  // slt
		// When Pgxp.CpuTracking is on, every step reports the same operation to PgxpCpu. The
		// leading integers match the operands' register numbers: 2 for V0, 3 for V1, 4 for A0, 29
		// for SP and 31 for RA. The values passed are the result followed by the original sources.
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
			RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, a0, v0);
		// Taken when A0 >= V0 (signed). This path writes fixed values into several state slots
		// instead of computing them.
		if (c.V0 == 0) {
			c.V0 = 2;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			// Setting the word at base+12992 to 2 makes the == 1 test further down skip the
			// halfword block. It also makes the later > 0 test call func_80014160.
			ram.WriteU32(c.At + 12992, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 12992, c.V0);
			c.V0 = 4;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU8(c.At + 19684, (byte)(c.V0));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19684, c.V0);
			c.V0 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
			// The word at base+13056 is loaded here but used only after the next few stores, where
			// it is shifted down into the byte at base+19662.
			c.V0 = ram.ReadU32(c.V0 + 13056);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 13056, c.V0);
			c.V1 = 4;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			// Zeroes the word at base+13012, which the other path and the halfword block read as a
			// multiplier or a threshold.
			ram.WriteU32(c.At + 13012, 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At + 13012, 0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU8(c.At + 19673, 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19673, 0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU8(c.At + 19679, 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19679, 0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			// The word at base+19736 is passed as A0 to func_80039C8C near the end. This path
			// leaves it at 4, and the other path sets it to 8.
			ram.WriteU32(c.At + 19736, c.V1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At + 19736, c.V1);
			v0 = c.V0;
			// An arithmetic shift divides by 16 and rounds toward negative infinity. For example,
			// 1000 >> 4 = 62. The byte store keeps only the low 8 bits, so a value of 4096 gives
			// 256, which is stored as 0.
			c.V0 = (uint)((int)v0 >> 4);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 4, c.V0, v0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU8(c.At + 19662, (byte)(c.V0));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19662, c.V0);
		}
		else {
			// Taken when A0 < V0. The 2 loaded first is replaced at once by the base value, and
			// the word at base-2340 is read as the value to subtract.
			c.V0 = 2;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
			c.V0 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
			// The offset -2340 is applied to a uint base, so the sum wraps to the location just
			// below base+0.
			c.V0 = ram.ReadU32(c.V0 - 2340);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
			a0 = c.A0;
			v0 = c.V0;
			// The difference wraps as a uint, but the following slt reads it as signed. For
			// example, A0 = 10 and a loaded word of 30 gives -20, which is less than any V1 of -19
			// or more.
			c.V0 = a0 - v0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 2, c.V0, a0, v0);
			v0 = c.V0;
			v1 = c.V1;
			c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);  // slt
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
			// Taken when A0 - word[base-2340] < V1 (signed). This block recomputes the words at
			// base+19648 and base+19652 and the pair at base+13048 and base+13056 before the
			// shared comparison below.
			if (c.V0 != 0) {
				c.A0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				// The word at base+13056 is the argument A0 for func_800162AC. Its result comes
				// back in V0.
				c.A0 = ram.ReadU32(c.A0 + 13056);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13056, c.A0);
				// Every direct call first sets RA to the return point expected after it, as the
				// callee would see it. The check after func_80014160 further down compares against
				// such a value.
				c.RA = 2147670984;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_800162AC(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13060);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13060, c.V1);
				v0 = c.V0;
				v1 = c.V1;
				// For example, V0 = 2048 and a word at base+13060 of 100 give LO = 204800 and HI =
				// 0. A negative product such as -1 gives LO = HI = 0xFFFFFFFF.
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				c.V0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				// The word at base+13096 is a pointer to a record. This method reads the record's
				// fields at offsets 0, 12, 16 and 20.
				c.V0 = ram.ReadU32(c.V0 + 13096);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 13096, c.V0);
				c.A0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				// A0 is reloaded from base+13056 because the call just made may have overwritten
				// it. func_80016254 needs the same input value that func_800162AC received.
				c.A0 = ram.ReadU32(c.A0 + 13056);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13056, c.A0);
				c.V0 = ram.ReadU32(c.V0 + 12);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12, c.V0);
				c.T0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
				v1 = c.T0;
				// Shifting by 12 divides the product by 4096 (rounding toward negative infinity).
				// For example, 204800 >> 12 = 50.
				c.V1 = (uint)((int)v1 >> 12);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 12, c.V1, v1);
				v0 = c.V0;
				v1 = c.V1;
				c.V0 = v0 + v1;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
				c.At = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				// The word at base+19648 becomes record field +12 plus (func_800162AC result ×
				// word at base+13060) >> 12. For example, a field of 1000 with the product above
				// gives 1050.
				ram.WriteU32(c.At + 19648, c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 19648, c.V0);
				c.RA = 2147671048;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				// Gets a second factor from the same base+13056 input. It is scaled the same way
				// and added to field +16 to form the word at base+19652.
				func_80016254(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13060);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13060, c.V1);
				v0 = c.V0;
				v1 = c.V1;
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				c.A1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				c.A1 = ram.ReadU32(c.A1 + 13096);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 13096, c.A1);
				// Loads field +16 now, while A1 still holds the record pointer. The pointer itself
				// is replaced at the load of field +0 further down.
				c.A0 = ram.ReadU32(c.A1 + 16);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 16, c.A0);
				c.V0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				// Reads the byte at base+19662. It was set by the reset path on an earlier run or
				// by the store after this block.
				c.V0 = ram.ReadU8(c.V0 + 19662);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13056);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13056, c.V1);
				v0 = c.V0;
				// Multiplying the byte by 16 gives the word stored at base+13048. With the byte 62
				// from the example above, this gives 992, which is the multiple of 16 at or below
				// 1000.
				c.V0 = v0 << 4;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, v0);
				v1 = c.V1;
				// Adding 2048 and masking with 4095 moves the value half of the 0..4095 range
				// forward and wraps it. For example, 3000 + 2048 = 5048, and 5048 & 4095 = 952.
				c.V1 = v1 + 2048;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 2048, c.V1, v1);
				s0 = c.V1;
				c.V1 = s0 & 4095;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 4095, c.V1, s0);
				c.At = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				ram.WriteU32(c.At + 13048, c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 13048, c.V0);
				c.At = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				// The wrapped value replaces the word at base+13056, which the comparison after
				// this block reads back.
				ram.WriteU32(c.At + 13056, c.V1);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At + 13056, c.V1);
				c.T0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
				v0 = c.T0;
				// The same divide-by-4096 scaling as for base+19648, applied to the second
				// product.
				c.V0 = (uint)((int)v0 >> 12);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 8, 12, c.V0, v0);
				a0 = c.A0;
				v0 = c.V0;
				c.A0 = a0 + v0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, a0, v0);
				c.At = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				// The word at base+19652 becomes record field +16 plus the scaled second product.
				ram.WriteU32(c.At + 19652, c.A0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.At + 19652, c.A0);
				// A1 now holds record field +0, and A0 points at base+12384. These are the two
				// arguments for func_80016CFC.
				c.A1 = ram.ReadU32(c.A1);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1, c.A1);
				c.A0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				s1 = c.A0;
				c.A0 = c.A0 + 12384;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 12384, c.A0, s1);
				c.RA = 2147671164;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_80016CFC(c, m);
			}
			// Both paths through the A0 < V0 branch reach this point. It measures how far the word
			// at base+13056 lies from the word at base+13048 within a 4096 range.
			c.A0 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
			c.A0 = ram.ReadU32(c.A0 + 13056);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13056, c.A0);
			c.A1 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
			c.A1 = ram.ReadU32(c.A1 + 13048);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 13048, c.A1);
			a0 = c.A0;
			a1 = c.A1;
			c.V0 = a0 - a1;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 5, c.V0, a0, a1);
			v0 = c.V0;
			// The mask turns the wrapped difference into 0..4095. For example, 100 - 4000 = -3900,
			// and -3900 & 4095 = 196.
			c.V0 = v0 & 4095;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v0);
			v0 = c.V0;
			// Being less than 2049 means the masked difference is at most 2048, half the range.
			// With 196, the first arm runs and the offset is added. With 3000, the second arm runs
			// and the offset is subtracted.
			c.V0 = (uint)((int)v0 < 2049 ? 1 : 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 2049, c.V0, v0);
			if (c.V0 != 0) {
				c.RA = 2147671212;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				// The result of func_80016F24 comes back in V0. It is multiplied by the word at
				// base+13012 minus the word at base+13016.
				func_80016F24(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13012);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
				c.A0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				c.A0 = ram.ReadU32(c.A0 + 13016);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
				v1 = c.V1;
				a0 = c.A0;
				c.V1 = v1 - a0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, v1, a0);
				v0 = c.V0;
				v1 = c.V1;
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				c.V0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
				// Adding 31 before an arithmetic shift by 5 makes the division by 32 round toward
				// zero for negative products. For example, -33 + 31 = -2, and -2 >> 5 = -1, which
				// matches -33 / 32. Without the bias, -33 >> 5 would be -2.
				if ((int)c.V0 < 0) {
					v0 = c.V0;
					c.V0 = v0 + 31;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 31, c.V0, v0);
				}
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13048);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13048, c.V1);
				v0 = c.V0;
				c.V0 = (uint)((int)v0 >> 5);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 5, c.V0, v0);
				v1 = c.V1;
				v0 = c.V0;
				// S1 = word at base+13048 + product / 32. For example, 992 + 64 = 1056.
				c.S1 = v1 + v0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, v1, v0);
			}
			else {
				// Computes the same scaled product as the first arm, but subtracts it from the
				// word at base+13048.
				c.RA = 2147671284;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_80016F24(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13012);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
				c.A0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				c.A0 = ram.ReadU32(c.A0 + 13016);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
				v1 = c.V1;
				a0 = c.A0;
				c.V1 = v1 - a0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, v1, a0);
				v0 = c.V0;
				v1 = c.V1;
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				c.V0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
				if ((int)c.V0 < 0) {
					v0 = c.V0;
					c.V0 = v0 + 31;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 31, c.V0, v0);
				}
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13048);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13048, c.V1);
				v0 = c.V0;
				c.V0 = (uint)((int)v0 >> 5);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 5, c.V0, v0);
				v1 = c.V1;
				v0 = c.V0;
				// S1 = word at base+13048 - product / 32.
				c.S1 = v1 - v0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 3, 2, c.S1, v1, v0);
			}
			// The byte at base+19662 receives S1 / 16, truncated to 8 bits. For example, 1056 >> 4
			// = 66.
			v0 = c.S1;
			c.V0 = (uint)((int)v0 >> 4);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 17, 4, c.V0, v0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU8(c.At + 19662, (byte)(c.V0));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19662, c.V0);
			// On this path the word at base+19736 is set to 8.
			c.V0 = 8;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU32(c.At + 19736, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 19736, c.V0);
		}
		// Both entry paths meet here. The halfword block below runs only when the word at
		// base+12992 is exactly 1, and the reset path never stores that value.
		c.V1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
		c.V1 = ram.ReadU32(c.V1 + 12992);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 12992, c.V1);
		c.V0 = 1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
		if (c.V1 != c.V0) {
			// In this case only A0 is pointed at the scratch area SP+16, and no call is made.
			a0 = c.SP;
			c.A0 = c.SP + 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
		}
		else {
			a0 = c.SP;
			c.A0 = c.SP + 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
			c.A2 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
			// Reloads the record pointer from base+13096. A2 then receives the location of its
			// field +12.
			c.A2 = ram.ReadU32(c.A2 + 13096);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2 + 13096, c.A2);
			c.A1 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
			a0 = c.A1;
			c.A1 = c.A1 + 19648;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 19648, c.A1, a0);
			a0 = c.A2;
			c.A2 = c.A2 + 12;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 12, c.A2, a0);
			c.RA = 2147671496;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
			// Arguments: A0 = SP+16, A1 = base+19648 and A2 = record field +12.
			func_80016D54(c, m);
			a0 = c.SP;
			c.A0 = c.SP + 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
			c.A1 = 1;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
			c.RA = 2147671508;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
			// Arguments: A0 = SP+16 and A1 = 1.
			func_80016CC4(c, m);
			a0 = c.SP;
			c.A0 = c.SP + 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
			c.A2 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
			a0 = c.A2;
			c.A2 = c.A2 + 12384;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 12384, c.A2, a0);
			// A0 and A1 both point at SP+16, and A2 points at base+12384.
			c.A1 = c.A0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
			c.RA = 2147671528;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
			func_80016D88(c, m);
			c.V1 = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
			// The word at base+13012 selects one of three cases. Below 16 goes to the low case.
			// From 16 up to, but not including, the word at base+13016 minus 32 goes to the middle
			// case. At or above that limit goes to the high case.
			c.V1 = ram.ReadU32(c.V1 + 13012);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
			v1 = c.V1;
			c.V0 = (uint)((int)v1 < 16 ? 1 : 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 16, c.V0, v1);
			if (c.V0 == 0) {
				a0 = c.SP;
				c.A0 = c.SP + 16;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
				c.V0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				c.V0 = ram.ReadU32(c.V0 + 13016);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 13016, c.V0);
				v1 = c.V0;
				// The limit is the word at base+13016 minus 32, compared as signed. For example,
				// 200 gives a limit of 168.
				c.V0 = v1 - 32;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -32, c.V0, v1);
				v1 = c.V1;
				v0 = c.V0;
				c.V0 = (uint)((int)v1 < (int)v0 ? 1 : 0);  // slt
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, v1, v0);
				if (c.V0 == 0) {
					// High case, where the word at base+13012 is at or above the limit. The three
					// halfwords at SP+32, 34 and 36 are each blended into base+12420, 12422 and
					// 12424 by a weight that grows with the excess over the limit.
					c.A1 = 0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
					c.V0 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
					c.V0 = ram.ReadU32(c.V0 + 13096);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 13096, c.V0);
					a0 = c.SP;
					c.A0 = c.SP + 16;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
					// S0 keeps record field +0 so that its fields at +12, +16 and +20 can be read
					// after the calls.
					c.S0 = ram.ReadU32(c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.V0, c.S0);
					// Zeroes the halfword at SP+32 before func_800167F8 runs, with A0 = SP+16 and
					// A1 = 0.
					ram.WriteU16(c.SP + 32, 0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 32, 0);
					c.RA = 2147671916;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_800167F8(c, m);
					c.A0 = c.V0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
					c.A1 = ram.ReadU32(c.SP + 24);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 24, c.A1);
					c.A2 = 1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
					a1 = 0;
					a0 = c.A1;
					// The word at SP+24 is negated here, so func_800160B0 receives its negative as
					// A1, with A2 = 1.
					c.A1 = a1 - a0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, a1, a0);
					c.RA = 2147671936;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_800160B0(c, m);
					c.A0 = ram.ReadU32(c.SP + 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 16, c.A0);
					c.A1 = ram.ReadU32(c.SP + 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 20, c.A1);
					c.A2 = 1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
					// The first func_800160B0 result goes to SP+34. A second call on the words at
					// SP+16 and SP+20 yields the halfword at SP+36.
					ram.WriteU16(c.SP + 34, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
					c.RA = 2147671956;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_800160B0(c, m);
					ram.WriteU16(c.SP + 36, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 36, c.V0);
					c.A0 = ram.ReadU32(c.S0 + 12);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 12, c.A0);
					// A1 is the halfword at SP+32, sign-extended. A0 is record field +12.
					t = (short)ram.ReadU16(c.SP + 32);
					c.A1 = (uint)(t);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.SP + 32, c.A1);
					c.RA = 2147671976;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_80016F68(c, m);
					c.V1 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
					c.V1 = ram.ReadU32(c.V1 + 13012);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
					c.A0 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
					c.A0 = ram.ReadU32(c.A0 + 13016);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
					v1 = c.V1;
					a0 = c.A0;
					c.V1 = v1 - a0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, v1, a0);
					v1 = c.V1;
					// The weight is word13012 - word13016 + 32, which is 0 at the limit and rises
					// by 1 per unit above it. For example, 200 and 184 give 16.
					c.V1 = v1 + 32;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 32, c.V1, v1);
					v0 = c.V0;
					v1 = c.V1;
					mul = (long)(int)v0 * (long)(int)v1;
					c.LO = (uint)mul;
					c.HI = (uint)(mul >> 32);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
					t = (short)ram.ReadU16(c.SP + 34);
					c.A1 = (uint)(t);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.SP + 34, c.A1);
					// This load zero-extends while the tracking call says Lh. Sign extension would
					// change the value only by a multiple of 65536, and the & 4095 below removes
					// any such difference.
					c.V0 = ram.ReadU16(c.SP + 32);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 32, c.V0);
					c.T0 = c.LO;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
					v1 = c.T0;
					// The new value is the halfword plus (result × weight) >> 6, masked to 12
					// bits. For example, 100 × 16 = 1600, and 1600 >> 6 = 25. Then 4090 + 25 =
					// 4115, and 4115 & 4095 = 20.
					c.V1 = (uint)((int)v1 >> 6);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 6, c.V1, v1);
					v0 = c.V0;
					v1 = c.V1;
					c.V0 = v0 + v1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
					v1 = c.V0;
					c.V0 = v1 & 4095;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v1);
					c.At = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
					// The first blended value goes to the halfword at base+12420.
					ram.WriteU16(c.At + 12420, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 12420, c.V0);
					// Repeats the blend for the second component, using record field +16 and the
					// halfword at SP+34.
					c.A0 = ram.ReadU32(c.S0 + 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 16, c.A0);
					c.RA = 2147672052;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_80016F68(c, m);
					c.V1 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
					c.V1 = ram.ReadU32(c.V1 + 13012);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
					c.A0 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
					c.A0 = ram.ReadU32(c.A0 + 13016);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
					v1 = c.V1;
					a0 = c.A0;
					c.V1 = v1 - a0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, v1, a0);
					v1 = c.V1;
					c.V1 = v1 + 32;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 32, c.V1, v1);
					v0 = c.V0;
					v1 = c.V1;
					mul = (long)(int)v0 * (long)(int)v1;
					c.LO = (uint)mul;
					c.HI = (uint)(mul >> 32);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
					t = (short)ram.ReadU16(c.SP + 36);
					c.A1 = (uint)(t);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.SP + 36, c.A1);
					c.V0 = ram.ReadU16(c.SP + 34);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 34, c.V0);
					c.T0 = c.LO;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
					v1 = c.T0;
					c.V1 = (uint)((int)v1 >> 6);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 6, c.V1, v1);
					v0 = c.V0;
					v1 = c.V1;
					c.V0 = v0 + v1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
					v1 = c.V0;
					c.V0 = v1 & 4095;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v1);
					c.At = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
					// The second blended value goes to the halfword at base+12422.
					ram.WriteU16(c.At + 12422, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 12422, c.V0);
					// The third component uses record field +20 and the halfword at SP+36. Its
					// masked result is stored at base+12424 by the shared store after the cases.
					c.A0 = ram.ReadU32(c.S0 + 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 20, c.A0);
					c.RA = 2147672128;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_80016F68(c, m);
					c.V1 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
					c.V1 = ram.ReadU32(c.V1 + 13012);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
					c.A0 = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
					c.A0 = ram.ReadU32(c.A0 + 13016);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
					v1 = c.V1;
					a0 = c.A0;
					c.V1 = v1 - a0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, v1, a0);
					v1 = c.V1;
					c.V1 = v1 + 32;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 32, c.V1, v1);
					v0 = c.V0;
					v1 = c.V1;
					mul = (long)(int)v0 * (long)(int)v1;
					c.LO = (uint)mul;
					c.HI = (uint)(mul >> 32);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
					c.V0 = ram.ReadU16(c.SP + 36);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 36, c.V0);
					c.T0 = c.LO;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
					v1 = c.T0;
					c.V1 = (uint)((int)v1 >> 6);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 6, c.V1, v1);
					v0 = c.V0;
					v1 = c.V1;
					c.V0 = v0 + v1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
					v1 = c.V0;
					c.V0 = v1 & 4095;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v1);
				}
				else {
					// Middle case, where the word at base+13012 is at least 16 but below the
					// limit. The halfword at base+12420 is zeroed, and the two func_800160B0
					// results are written to base+12422 and base+12424 without any blending.
					c.A1 = 0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
					c.At = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
					ram.WriteU16(c.At + 12420, 0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.At + 12420, 0);
					c.A1 = 0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
					c.RA = 2147671840;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					// A0 still points at SP+16 from the setup before the limit test, so
					// func_800167F8 gets the same arguments as in the other cases.
					func_800167F8(c, m);
					c.A0 = c.V0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
					c.A1 = ram.ReadU32(c.SP + 24);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 24, c.A1);
					c.A2 = 1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
					a1 = 0;
					a0 = c.A1;
					c.A1 = a1 - a0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, a1, a0);
					c.RA = 2147671860;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					func_800160B0(c, m);
					c.A0 = ram.ReadU32(c.SP + 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 16, c.A0);
					c.A1 = ram.ReadU32(c.SP + 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 20, c.A1);
					c.At = 2147942400;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
					ram.WriteU16(c.At + 12422, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 12422, c.V0);
					c.A2 = 1;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
					c.RA = 2147671884;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					// This result reaches the halfword at base+12424 through the shared store
					// after the cases.
					func_800160B0(c, m);
				}
			}
			else {
				// Low case, where the word at base+13012 is below 16. The scratch halfwords are
				// filled in the same way as in the high case.
				a0 = c.SP;
				c.A0 = c.SP + 16;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, a0);
				c.A1 = 0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
				ram.WriteU16(c.SP + 32, 0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 32, 0);
				c.RA = 2147671564;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_800167F8(c, m);
				c.A0 = c.V0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
				c.A1 = ram.ReadU32(c.SP + 24);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 24, c.A1);
				c.A2 = 1;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
				a1 = 0;
				a0 = c.A1;
				c.A1 = a1 - a0;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, a1, a0);
				c.RA = 2147671584;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_800160B0(c, m);
				c.A0 = ram.ReadU32(c.SP + 16);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 16, c.A0);
				c.A1 = ram.ReadU32(c.SP + 20);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 20, c.A1);
				c.A2 = 1;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
				ram.WriteU16(c.SP + 34, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
				c.RA = 2147671604;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_800160B0(c, m);
				// Each of the three steps calls func_80016F68 with the scratch halfword and the
				// matching global halfword, both sign-extended. The result then advances that
				// global.
				t = (short)ram.ReadU16(c.SP + 32);
				c.A0 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.SP + 32, c.A0);
				c.A1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				t = (short)ram.ReadU16(c.A1 + 12420);
				c.A1 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 + 12420, c.A1);
				ram.WriteU16(c.SP + 36, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 36, c.V0);
				c.RA = 2147671624;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_80016F68(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13012);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
				v0 = c.V0;
				v1 = c.V1;
				// The advance is (result × word at base+13012) >> 4, added to the old global and
				// masked to 12 bits. For example, 64 × 8 = 512, and 512 >> 4 = 32. Then 4080 + 32
				// = 4112, and 4112 & 4095 = 16.
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				t = (short)ram.ReadU16(c.SP + 34);
				c.A0 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.SP + 34, c.A0);
				c.A1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				t = (short)ram.ReadU16(c.A1 + 12422);
				c.A1 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 + 12422, c.A1);
				c.V0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				c.V0 = ram.ReadU16(c.V0 + 12420);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 12420, c.V0);
				c.T0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
				v1 = c.T0;
				c.V1 = (uint)((int)v1 >> 4);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 4, c.V1, v1);
				v0 = c.V0;
				v1 = c.V1;
				c.V0 = v0 + v1;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
				v1 = c.V0;
				c.V0 = v1 & 4095;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v1);
				c.At = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				// The updated halfword at base+12420 is stored before the next call, which reads
				// base+12422.
				ram.WriteU16(c.At + 12420, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 12420, c.V0);
				c.RA = 2147671692;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_80016F68(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13012);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
				v0 = c.V0;
				v1 = c.V1;
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				t = (short)ram.ReadU16(c.SP + 36);
				c.A0 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.SP + 36, c.A0);
				c.A1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				// The third step pairs the scratch halfword at SP+36 with the halfword at
				// base+12424.
				t = (short)ram.ReadU16(c.A1 + 12424);
				c.A1 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 + 12424, c.A1);
				c.V0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				c.V0 = ram.ReadU16(c.V0 + 12422);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 12422, c.V0);
				c.T0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
				v1 = c.T0;
				c.V1 = (uint)((int)v1 >> 4);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 4, c.V1, v1);
				v0 = c.V0;
				v1 = c.V1;
				c.V0 = v0 + v1;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
				v1 = c.V0;
				c.V0 = v1 & 4095;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v1);
				c.At = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				// The updated halfword at base+12422 is stored before the third step.
				ram.WriteU16(c.At + 12422, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 12422, c.V0);
				c.RA = 2147671760;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
				func_80016F68(c, m);
				c.V1 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 + 13012);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
				v0 = c.V0;
				v1 = c.V1;
				mul = (long)(int)v0 * (long)(int)v1;
				c.LO = (uint)mul;
				c.HI = (uint)(mul >> 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, true);
				c.V0 = 2147942400;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				c.V0 = ram.ReadU16(c.V0 + 12424);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 12424, c.V0);
				c.T0 = c.LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
				v1 = c.T0;
				c.V1 = (uint)((int)v1 >> 4);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 8, 4, c.V1, v1);
				v0 = c.V0;
				v1 = c.V1;
				c.V0 = v0 + v1;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
				v1 = c.V0;
				c.V0 = v1 & 4095;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4095, c.V0, v1);
			}
			// All three cases leave the value for base+12424 in V0, so this single store finishes
			// each of them.
			c.At = 2147942400;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
			ram.WriteU16(c.At + 12424, (ushort)c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 12424, c.V0);
		}
		// S1 holds the location of the byte at base+19662 for the rest of the method. The byte is
		// reread after each call because a callee may change it.
		c.S1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
		s1 = c.S1;
		c.S1 = c.S1 + 19662;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 19662, c.S1, s1);
		c.A0 = ram.ReadU8(c.S1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
		v0 = c.A0;
		// The byte times 16 is the argument for both func_800162AC and func_80016254. Their
		// results are kept in S0 and V0.
		c.A0 = v0 << 4;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, v0);
		c.RA = 2147672208;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_800162AC(c, m);
		c.A0 = ram.ReadU8(c.S1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
		c.S0 = c.V0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
		v0 = c.A0;
		c.A0 = v0 << 4;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, v0);
		c.RA = 2147672224;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80016254(c, m);
		c.V1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
		// The word at base+19812 is multiplied by the func_800162AC result. The product is held in
		// A1 while the next multiply runs.
		c.V1 = ram.ReadU32(c.V1 + 19812);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 19812, c.V1);
		v1 = c.V1;
		s0 = c.S0;
		mul = (long)(int)v1 * (long)(int)s0;
		c.LO = (uint)mul;
		c.HI = (uint)(mul >> 32);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 16, c.HI, c.LO, v1, s0, true);
		c.A1 = c.LO;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
		c.V1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
		c.V1 = ram.ReadU32(c.V1 + 19816);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 19816, c.V1);
		v1 = c.V1;
		v0 = c.V0;
		// The word at base+19816 is multiplied by the func_80016254 result.
		mul = (long)(int)v1 * (long)(int)v0;
		c.LO = (uint)mul;
		c.HI = (uint)(mul >> 32);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, v1, v0, true);
		c.A0 = ram.ReadU8(c.S1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
		v0 = c.A0;
		c.A0 = v0 << 4;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, v0);
		c.V1 = c.LO;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
		s1 = c.A1;
		v1 = c.V1;
		c.V0 = s1 + v1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 3, c.V0, s1, v1);
		v0 = c.V0;
		// The word at SP+16 becomes (w19812×f + w19816×g) >> 12. For example, if f = 4096 and g =
		// 0, the result equals the word at base+19812.
		c.V0 = (uint)((int)v0 >> 12);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, v0);
		ram.WriteU32(c.SP + 16, c.V0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
		c.RA = 2147672292;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		// Calls the same two helpers again with the same byte-derived argument, to form a second
		// weighted sum.
		func_800162AC(c, m);
		c.A0 = ram.ReadU8(c.S1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
		c.S0 = c.V0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
		v0 = c.A0;
		c.A0 = v0 << 4;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, v0);
		c.RA = 2147672308;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80016254(c, m);
		c.V1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
		c.V1 = ram.ReadU32(c.V1 + 19816);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 19816, c.V1);
		v1 = c.V1;
		s0 = c.S0;
		mul = (long)(int)v1 * (long)(int)s0;
		c.LO = (uint)mul;
		c.HI = (uint)(mul >> 32);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 16, c.HI, c.LO, v1, s0, true);
		// A3 holds the word at base+19816 times the new func_800162AC result.
		c.A3 = c.LO;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
		c.V1 = ram.ReadU32(c.SP + 16);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 16, c.V1);
		v1 = c.V1;
		v0 = c.V1;
		// A2 holds the square of the sum just stored at SP+16.
		mul = (long)(int)v1 * (long)(int)v0;
		c.LO = (uint)mul;
		c.HI = (uint)(mul >> 32);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 3, c.HI, c.LO, v1, v0, true);
		c.A2 = c.LO;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(6, c.A2, c.LO);
		c.V1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
		c.V1 = ram.ReadU32(c.V1 + 19820);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 19820, c.V1);
		v1 = c.V1;
		v0 = c.V1;
		// A1 holds the square of the word at base+19820. That word is also saved at SP+24 a few
		// steps below.
		mul = (long)(int)v1 * (long)(int)v0;
		c.LO = (uint)mul;
		c.HI = (uint)(mul >> 32);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 3, c.HI, c.LO, v1, v0, true);
		c.A1 = c.LO;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
		c.A0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
		c.A0 = ram.ReadU32(c.A0 + 19812);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 19812, c.A0);
		a0 = c.A0;
		v0 = c.V0;
		// The word at base+19812 is multiplied by the new func_80016254 result. A3 minus this
		// product forms the second sum.
		mul = (long)(int)a0 * (long)(int)v0;
		c.LO = (uint)mul;
		c.HI = (uint)(mul >> 32);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, c.HI, c.LO, a0, v0, true);
		ram.WriteU32(c.SP + 24, c.V1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 24, c.V1);
		s1 = c.A2;
		v1 = c.A1;
		// A0 is the sum of the two squares, the argument for func_80017034.
		c.A0 = s1 + v1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 6, 5, c.A0, s1, v1);
		c.T1 = c.LO;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
		s1 = c.A3;
		v1 = c.T1;
		c.V0 = s1 - v1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 7, 9, c.V0, s1, v1);
		v0 = c.V0;
		// The word at SP+20 becomes (w19816×f - w19812×g) >> 12. With f = 4096 and g = 0, it
		// equals the word at base+19816.
		c.V0 = (uint)((int)v0 >> 12);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, v0);
		ram.WriteU32(c.SP + 20, c.V0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
		c.RA = 2147672408;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80017034(c, m);
		c.A0 = c.V0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
		c.A1 = ram.ReadU32(c.SP + 20);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 20, c.A1);
		c.A2 = 1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
		c.RA = 2147672424;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		// Arguments: A0 = the func_80017034 result, A1 = the word at SP+20 and A2 = 1.
		func_800160B0(c, m);
		// A0 and A1 are loaded before the first result is negated, so that the second
		// func_800160B0 call gets the saved word at base+19820 and the SP+16 sum.
		c.A0 = ram.ReadU32(c.SP + 24);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 24, c.A0);
		c.A1 = ram.ReadU32(c.SP + 16);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 16, c.A1);
		a1 = 0;
		a0 = c.V0;
		c.V0 = a1 - a0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, a1, a0);
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		// The byte at base+19660 receives the low 8 bits of the negated result. For example, 5
		// becomes -5, which is stored as 251.
		ram.WriteU8(c.At + 19660, (byte)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19660, c.V0);
		c.A2 = 1;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
		c.RA = 2147672452;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_800160B0(c, m);
		c.A0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
		// A0 for func_80039C8C is the word at base+19736, which is 4 or 8 depending on the entry
		// path.
		c.A0 = ram.ReadU32(c.A0 + 19736);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 19736, c.A0);
		a1 = 0;
		a0 = c.V0;
		c.V0 = a1 - a0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, a1, a0);
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		// The byte at base+19661 receives the negated second result, truncated to 8 bits.
		ram.WriteU8(c.At + 19661, (byte)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 19661, c.V0);
		c.RA = 2147672480;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80039C8C(c, m);
		c.RA = 2147672488;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		// These two calls receive whatever values the registers hold at this point. No arguments
		// are set up for them.
		func_80046858(c, m);
		c.RA = 2147672496;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_80047084(c, m);
		c.V0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
		c.V0 = ram.ReadU32(c.V0 + 19656);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
		v0 = c.V0;
		// Adds 1024 to the word at base+19656. That value stands only while func_8004B11C runs,
		// because the word is replaced just after.
		c.V0 = v0 + 1024;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1024, c.V0, v0);
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		ram.WriteU32(c.At + 19656, c.V0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 19656, c.V0);
		s1 = c.S1;
		// S1 is base+19662, so subtracting 14 gives base+19648 as the argument.
		c.A0 = c.S1 - 14;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, -14, c.A0, s1);
		c.RA = 2147672528;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		func_8004B11C(c, m);
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		// The func_8004B11C result goes to the word at base+19808. That result plus 356 then
		// replaces the word at base+19656.
		ram.WriteU32(c.At + 19808, c.V0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 19808, c.V0);
		v0 = c.V0;
		c.V0 = v0 + 356;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 356, c.V0, v0);
		c.At = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
		ram.WriteU32(c.At + 19656, c.V0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 19656, c.V0);
		c.A0 = 0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
		c.RA = 2147672556;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		// func_800471A4 is called with A0 = 0.
		func_800471A4(c, m);
		c.A0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
		// A0 is the word at base-2340, the same word that was subtracted from A0 on the second
		// entry path.
		c.A0 = ram.ReadU32(c.A0 - 2340);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
		c.V0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
		// The call target is read from the word at base-2356 and reached through Dispatcher.Call,
		// so it can change between runs.
		c.V0 = ram.ReadU32(c.V0 - 2356);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 2356, c.V0);
		c.RA = 2147676732;
		Dispatcher.Call(c, m, c.V0);
		c.V0 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
		c.V0 = ram.ReadU32(c.V0 + 12992);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12992, c.V0);
		// Signed test. The reset path's value 2 always satisfies it, while zero or a negative word
		// skips the call.
		if ((int)c.V0 > 0) {
			c.RA = 2147676760;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
			func_80014160(c, m);
			// If func_80014160 returns with RA no longer equal to the expected return point, the
			// method returns at once. That skips the record walk, the reload of saved registers
			// and the release of the frame.
			if (c.RA != 2147676760) {
				return;
			}
		}
		c.S1 = 2147942400;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
		// S1 points at the first of a run of 88-byte records. A record whose byte at +72 is 255
		// ends the run.
		c.S1 = ram.ReadU32(c.S1 - 1984);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.S1 - 1984, c.S1);
		c.A0 = ram.ReadU8(c.S1 + 72);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
		c.V0 = 255;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
		v0 = c.A0;
		c.V1 = c.A0 & 255;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, 255, c.V1, v0);
		// If the first record already has 255 at +72, the list is empty and the walk is skipped.
		// S3 is set to 251 in both arms.
		if (c.V1 == c.V0) {
			c.S3 = 251;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
		}
		else {
			c.S3 = 251;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
			c.S2 = 255;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
			s1 = c.S1;
			// S0 tracks the +72 byte of the current record and S1 tracks the record's start. Both
			// advance by 88 bytes per pass.
			c.S0 = c.S1 + 72;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 17, 72, c.S0, s1);
			do {
				// Interrupts.Poll is called once for each record visited.
				Interrupts.Poll(c, m);
				// S0 - 18 is record offset +54, read as a signed halfword. Only a value of 251
				// leads toward the call.
				t = (short)ram.ReadU16(c.S0 - 18);
				c.V0 = (uint)(t);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 - 18, c.V0);
				if (c.V0 != c.S3) {
					v0 = c.A0;
					c.V0 = c.A0 & 255;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 255, c.V0, v0);
				}
				else {
					v0 = c.A0;
					c.V0 = c.A0 & 255;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 255, c.V0, v0);
					v0 = c.V0;
					// An unsigned compare against 128 checks that the top bit of the record's +72
					// byte is clear. For example, 127 leads to the call and 128 does not.
					c.V0 = (uint)(v0 < 128 ? 1 : 0);  // sltiu
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 128, c.V0, v0);
					if (c.V0 != 0) {
						// func_8003984C receives the start of the current record.
						c.A0 = c.S1;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
						c.RA = 2147676836;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
						func_8003984C(c, m);
					}
				}
				s1 = c.S0;
				c.S0 = c.S0 + 88;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 88, c.S0, s1);
				// Reads the next record's +72 byte. The value stays in A0 and is tested on the
				// next pass.
				c.A0 = ram.ReadU8(c.S0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
				// Reaching 255 ends the walk before S1 advances, so S1 still points at the last
				// record processed.
				if (c.A0 == c.S2) {
					break;
				}
				s1 = c.S1;
				c.S1 = c.S1 + 88;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 88, c.S1, s1);
			} while (true);
			s1 = c.S1;
			// Moves S1 onto the terminating record. This value is discarded when S1 is reloaded
			// from the frame below.
			c.S1 = c.S1 + 88;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 88, c.S1, s1);
		}
		// Restores RA and S0..S4 from the caller's frame at SP+88..SP+108 and then releases all
		// 112 bytes. Register values computed in the body do not survive this.
		c.RA = ram.ReadU32(c.SP + 108);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 108, c.RA);
		c.S4 = ram.ReadU32(c.SP + 104);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 104, c.S4);
		c.S3 = ram.ReadU32(c.SP + 100);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 100, c.S3);
		c.S2 = ram.ReadU32(c.SP + 96);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 96, c.S2);
		c.S1 = ram.ReadU32(c.SP + 92);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 92, c.S1);
		c.S0 = ram.ReadU32(c.SP + 88);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 88, c.S0);
		s1 = c.SP;
		c.SP = c.SP + 112;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 112, c.SP, s1);
	}
}
