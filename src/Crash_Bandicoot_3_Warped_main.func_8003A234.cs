/*
 * Edits a list of 16-bit values in two passes driven by a command block at A0. The first pass
 * walks a range of commands backward and applies swaps and bit toggles in place to the halfword
 * array at A1+4. The second pass merges that array with a deletion stream and an insertion stream
 * from the same block, writing the result to A2+4 and its length to the halfword at A2. Sixteen
 * registers, including SP, FP, GP, K0 and K1, are saved to a fixed block at 0x1F800000 so they can
 * serve as working registers, and are reloaded before the normal return. Long stretches are copied
 * by one of three word-copy loops chosen by the 4-byte alignment of source and destination, and
 * what remains goes to code reached through Dispatcher.Call at a computed address, with RA holding
 * a continuation address checked afterwards; when Pgxp.CpuTracking is set, each step is also
 * reported to PgxpCpu with its register numbers.
 */
namespace Recompiled
{
	using System.Runtime.CompilerServices;
	using RecompOne.Runtime.Context;
	using RecompOne.Runtime.Dispatch;
	using RecompOne.Runtime.Memory;
	using RecompOne.Runtime.Pgxp;

	public static partial class Crash_Bandicoot_3_Warped_main
	{
		/// <summary>
		/// Inputs are the addresses in A0 (command block), A1 (source array: halfword count at
		/// offset 0, elements from offset 4) and A2 (output array, same layout); the first pass
		/// changes A1's elements in place before the second pass reads them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8003A234(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			// lhs, rhs and src keep an operation's inputs so they can still be passed to PgxpCpu
			// after the destination register has been overwritten.
			uint src, lhs, rhs;
			// S0 to S7, T8, T9, K0, K1, GP, SP, FP and RA go to consecutive words from 0x1F800000;
			// the body uses SP, FP and GP as plain data registers, so they are saved to this fixed
			// block rather than to the stack, and the same offsets are read back on exit.
			c.At = 0x1F800000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			mem.WriteU32(c.At + 0x0000, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + 0x0000, c.S0);
			mem.WriteU32(c.At + 0x0004, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 0x0004, c.S1);
			mem.WriteU32(c.At + 0x0008, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 0x0008, c.S2);
			mem.WriteU32(c.At + 0x000c, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 0x000c, c.S3);
			mem.WriteU32(c.At + 0x0010, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 0x0010, c.S4);
			mem.WriteU32(c.At + 0x0014, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 0x0014, c.S5);
			mem.WriteU32(c.At + 0x0018, c.S6);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 0x0018, c.S6);
			mem.WriteU32(c.At + 0x001c, c.S7);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 0x001c, c.S7);
			mem.WriteU32(c.At + 0x0020, c.T8);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.At + 0x0020, c.T8);
			mem.WriteU32(c.At + 0x0024, c.T9);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.At + 0x0024, c.T9);
			mem.WriteU32(c.At + 0x0028, c.K0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(26, c.At + 0x0028, c.K0);
			mem.WriteU32(c.At + 0x002c, c.K1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(27, c.At + 0x002c, c.K1);
			mem.WriteU32(c.At + 0x0030, c.GP);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 0x0030, c.GP);
			mem.WriteU32(c.At + 0x0034, c.SP);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 0x0034, c.SP);
			mem.WriteU32(c.At + 0x0038, c.FP);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 0x0038, c.FP);
			mem.WriteU32(c.At + 0x003c, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 0x003c, c.RA);
			// S6 stays 0xFFFF for the whole body as the end marker that entries are compared
			// against, and S6 << 8 = 0xFFFF00 becomes the position of an exhausted stream.
			src = 0x0;
			c.S6 = 0xffff;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 0, 0xffff, c.S6, src);
			// RA becomes 0x80040000 - 0x5A0C = 0x8003A5F4, the continuation address tested after
			// the computed tail call and again after the registers are reloaded.
			c.RA = 0x80040000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
			src = c.RA;
			c.RA = c.RA - 0x5a0c;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, -23052, c.RA, src);
			// T6 points at the last command: with n the halfword at A0, T6 = A0 + 4 + 2*(n - 1);
			// for n = 0 the subtraction wraps and T6 = A0 + 2, which lies below T7, so the first
			// pass does nothing.
			c.At = mem.ReadU16(c.A0 + 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0 + 0x0000, c.At);
			src = c.At;
			c.At = c.At - 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -1, c.At, src);
			src = c.At;
			c.At = c.At << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, src);
			src = c.At;
			c.At = c.At + 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, src);
			lhs = c.A0;
			rhs = c.At;
			c.T6 = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(14, 4, 1, c.T6, lhs, rhs);
			// T7 = A0 + 4 + 2*k, with k the halfword at A0+6, is the lowest command the backward
			// walk handles; the same k later marks the end of the deletion stream.
			c.At = mem.ReadU16(c.A0 + 0x0006);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0 + 0x0006, c.At);
			src = c.At;
			c.At = c.At << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, src);
			src = c.At;
			c.At = c.At + 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, src);
			lhs = c.A0;
			rhs = c.At;
			c.T7 = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(15, 4, 1, c.T7, lhs, rhs);
			// First pass: commands are taken from T6 downward, and the loop ends once T6 falls
			// below T7 by signed comparison.
			while (true)
			{
				// Interrupts.Poll runs once per round here and in each of the other loops.
				RecompOne.Runtime.Interrupts.Poll(c, m);
				lhs = c.T6;
				rhs = c.T7;
				c.A3 = (uint)((int)lhs < (int)rhs ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slt(7, 14, 15, c.A3, lhs, rhs);
				if (c.A3 != 0x0) break;
				// T6 moves back as soon as a command is read, so the two-halfword form below finds
				// its second halfword at the new T6.
				c.At = mem.ReadU16(c.T6 + 0x0000);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.T6 + 0x0000, c.At);
				src = c.T6;
				c.T6 = c.T6 - 2;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, -2, c.T6, src);
				// A command equal to 0xFFFF changes nothing, and the walk moves on to the next
				// one.
				if (c.At == c.S6)
				{
					src = c.At;
					c.A3 = c.At & 0x8000;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, 0x8000, c.A3, src);
				}
				else
				{
					src = c.At;
					c.A3 = c.At & 0x8000;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, 0x8000, c.A3, src);
					// Bit 15 clear: bit 14 selects the shifted-swap form, and when it is clear,
					// bit 13 separates the bit toggle from the two-halfword swap.
					if (c.A3 == 0x0)
					{
						src = c.At;
						c.S3 = c.At & 0x7800;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 1, 0x7800, c.S3, src);
						src = c.At;
						c.A3 = c.At & 0x4000;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, 0x4000, c.A3, src);
						if (c.A3 == 0x0)
						{
							src = c.At;
							c.A3 = c.At & 0x2000;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, 0x2000, c.A3, src);
							if (c.A3 == 0x0)
							{
								// Bits 15, 14 and 13 all clear: the low 12 bits give the gap, and
								// the next command down, consumed here, gives the first index in
								// its low 12 bits; 0x0002 followed by 0x0010 swaps elements 16 and
								// 16 + 2 + 1 = 19.
								src = c.At;
								c.S4 = c.At & 0x7ff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 1, 0x7ff, c.S4, src);
								src = c.At;
								c.S3 = c.At & 0xfff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 1, 0xfff, c.S3, src);
								c.At = mem.ReadU16(c.T6 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.T6 + 0x0000, c.At);
								src = c.T6;
								c.T6 = c.T6 - 2;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, -2, c.T6, src);
								src = c.At;
								c.S4 = c.At & 0xfff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 1, 0xfff, c.S4, src);
							}
							else
							{
								// Bit 13 set: the element at index At & 0x7FF of the array at A1+4
								// has bits 11 and 12 flipped by XOR with At & 0x1800; for 0x2805,
								// element 5 is XORed with 0x0800. No swap follows, so the loop
								// continues at once.
								src = c.At;
								c.S4 = c.At & 0x7ff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 1, 0x7ff, c.S4, src);
								src = c.S4;
								c.S4 = c.S4 << 1;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 1, c.S4, src);
								src = c.A1;
								c.A3 = c.A1 + 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, 4, c.A3, src);
								lhs = c.S4;
								rhs = c.A3;
								c.S4 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 7, c.S4, lhs, rhs);
								c.A3 = mem.ReadU16(c.S4 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 0x0000, c.A3);
								src = c.At;
								c.T9 = c.At & 0x1800;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 1, 0x1800, c.T9, src);
								lhs = c.A3;
								rhs = c.T9;
								c.A3 = lhs ^ rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 25, c.A3, lhs, rhs);
								mem.WriteU16(c.S4 + 0x0000, (ushort)c.A3);
								if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S4 + 0x0000, c.A3);
								continue;
							}
						}
						else
						{
							// Bit 14 set: the next command is only peeked at, because T6 is not
							// moved, so it is still handled as its own command later. If its top
							// three bits are nonzero, its low 11 bits are the base index; if they
							// are all zero, the base is the low 12 bits of the command below it.
							src = c.At;
							c.A3 = c.At & 0x2000;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, 0x2000, c.A3, src);
							c.A3 = mem.ReadU16(c.T6 + 0x0000);
							if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T6 + 0x0000, c.A3);
							src = c.A3;
							c.T9 = c.A3 & 0xe000;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 7, 0xe000, c.T9, src);
							if (c.T9 != 0x0)
							{
								src = c.A3;
								c.S4 = c.A3 & 0x7ff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 7, 0x7ff, c.S4, src);
							}
							else
							{
								src = c.A3;
								c.S4 = c.A3 & 0x7ff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 7, 0x7ff, c.S4, src);
								// This read, two bytes below T6, also leaves T6 unchanged.
								c.A3 = mem.ReadU16(c.T6 - 2);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T6 - 2, c.A3);
								src = c.A3;
								c.S4 = c.A3 & 0xfff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 7, 0xfff, c.S4, src);
							}
							// The gap is (At & 0x1F) + 16, and (At & 0x3FE0) >> 5 is added to the
							// base; 0x4061 with base 4 pairs index 4 + 3 = 7 with 7 + 17 + 1 = 25.
							src = c.At;
							c.S3 = c.At & 0x1f;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 1, 0x1f, c.S3, src);
							src = c.S3;
							c.S3 = c.S3 + 16;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, src);
							src = c.At;
							c.A3 = c.At & 0x3fe0;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 1, 0x3fe0, c.A3, src);
							src = c.A3;
							c.A3 = c.A3 >> 5;
							if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 5, c.A3, src);
							lhs = c.S4;
							rhs = c.A3;
							c.S4 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 7, c.S4, lhs, rhs);
						}
					}
					else
					{
						// Bit 15 set: the index is At & 0x7FF and the gap is bits 11 to 14; for
						// 0x9803 both are 3, so elements 3 and 7 are swapped.
						src = c.At;
						c.S3 = c.At & 0x7800;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 1, 0x7800, c.S3, src);
						src = c.S3;
						c.S3 = c.S3 >> 11;
						if (Pgxp.CpuTracking) PgxpCpu.Srl(19, 19, 11, c.S3, src);
						src = c.At;
						c.S4 = c.At & 0x7ff;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 1, 0x7ff, c.S4, src);
					}
					// Swap tail shared by every form except the toggle: the second index is first
					// + gap + 1, and both indices are turned into byte addresses in the array at
					// A1+4.
					src = c.S3;
					c.S3 = c.S3 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, src);
					lhs = c.S3;
					rhs = c.S4;
					c.S3 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 20, c.S3, lhs, rhs);
					src = c.S3;
					c.S3 = c.S3 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 1, c.S3, src);
					src = c.S4;
					c.S4 = c.S4 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 1, c.S4, src);
					// Index n becomes address A1 + 4 + 2n; in the 0x9803 case the two elements sit
					// at A1+10 and A1+18.
					src = c.A1;
					c.At = c.A1 + 0x4;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 5, 4, c.At, src);
					lhs = c.S4;
					rhs = c.At;
					c.S4 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 1, c.S4, lhs, rhs);
					lhs = c.S3;
					rhs = c.At;
					c.S3 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 1, c.S3, lhs, rhs);
					// Both halfwords are read before either is written, so the two values are
					// exchanged without loss.
					c.At = mem.ReadU16(c.S4 + 0x0000);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.S4 + 0x0000, c.At);
					c.A3 = mem.ReadU16(c.S3 + 0x0000);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 0x0000, c.A3);
					mem.WriteU16(c.S3 + 0x0000, (ushort)c.At);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(1, c.S3 + 0x0000, c.At);
					mem.WriteU16(c.S4 + 0x0000, (ushort)c.A3);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S4 + 0x0000, c.A3);
				}
			}
			// Second pass setup: V0 counts output elements, T5 counts source elements dropped so
			// far and T4 counts values inserted so far; the two counters keep stream positions
			// aligned with the source index V1.
			c.V0 = 0x0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			c.T5 = 0x0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(13, 0, c.T5);
			c.T4 = 0x0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
			// The insertion stream runs from T7 = A0+8 up to FP = A0 + 4 + 2*(halfword at A0+4),
			// and the deletion stream runs from that same address, held in S0, up to SP = A0 + 4 +
			// 2*(halfword at A0+6).
			src = c.A0;
			c.T7 = c.A0 + 0x8;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 4, 8, c.T7, src);
			c.At = mem.ReadU16(c.A0 + 0x0004);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0 + 0x0004, c.At);
			src = c.At;
			c.At = c.At << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, src);
			src = c.At;
			c.At = c.At + 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, src);
			lhs = c.A0;
			rhs = c.At;
			c.FP = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(30, 4, 1, c.FP, lhs, rhs);
			c.S0 = c.FP;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 30, c.S0);
			c.At = mem.ReadU16(c.A0 + 0x0006);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0 + 0x0006, c.At);
			src = c.At;
			c.At = c.At << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, src);
			src = c.At;
			c.At = c.At + 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, src);
			lhs = c.A0;
			rhs = c.At;
			c.SP = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(29, 4, 1, c.SP, lhs, rhs);
			// T6 walks the source elements at A1+4, GP holds their count from A1+0, and S1 walks
			// the output slots at A2+4.
			src = c.A1;
			c.T6 = c.A1 + 0x4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 5, 4, c.T6, src);
			c.GP = mem.ReadU16(c.A1 + 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(28, c.A1 + 0x0000, c.GP);
			src = c.A2;
			c.S1 = c.A2 + 0x4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 6, 4, c.S1, src);
			// A deletion header is read and S0 advanced; if S0 has then reached SP, the stream
			// counts as empty, with T3 = 0 to switch its check off and T1 = 0xFFFF00.
			c.At = mem.ReadU16(c.S0 + 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.S0 + 0x0000, c.At);
			src = c.S0;
			c.S0 = c.S0 + 2;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
			lhs = c.S0;
			rhs = c.SP;
			c.T9 = (uint)((int)lhs < (int)rhs ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slt(25, 16, 29, c.T9, lhs, rhs);
			if (c.T9 == 0x0)
			{
				c.T3 = 0x0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
				src = c.S6;
				c.T1 = c.S6 << 8;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 22, 8, c.T1, src);
			}
			else
			{
				c.T3 = 0x0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
				c.T8 = c.At;
				if (Pgxp.CpuTracking) PgxpCpu.Move(24, 1, c.T8);
				// A header equal to 0xFFFF ends the stream in the same way.
				if (c.T8 == c.S6)
				{
					src = c.T8;
					c.T1 = c.T8 & 0xfff;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 24, 0xfff, c.T1, src);
					src = c.S6;
					c.T1 = c.S6 << 8;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 22, 8, c.T1, src);
				}
				else
				{
					// The low 12 bits give the position and the top 4 bits plus one give the run
					// length: 0x1005 gives T1 = 5 and T3 = 2, dropping source elements 5 and 6,
					// because the check compares V1 with T1 + T5 and both grow by one per drop.
					src = c.T8;
					c.T1 = c.T8 & 0xfff;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 24, 0xfff, c.T1, src);
					src = c.T8;
					c.T3 = c.T8 & 0xf000;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 24, 0xf000, c.T3, src);
					src = c.T3;
					c.T3 = c.T3 >> 12;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 11, 12, c.T3, src);
					src = c.T3;
					c.T3 = c.T3 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, src);
				}
			}
			// For a live run, one more halfword is consumed into T8, and the run handling consumes
			// another per dropped element while the run lasts, so each header is followed by as
			// many halfwords as its run length.
			if ((int)c.T3 > 0)
			{
				c.T8 = mem.ReadU16(c.S0 + 0x0000);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.S0 + 0x0000, c.T8);
				src = c.S0;
				c.S0 = c.S0 + 2;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
			}
			// The insertion stream is decoded the same way into position T0 and count T2, except
			// that the halfword after the header is kept in S7 as the value to insert.
			c.At = mem.ReadU16(c.T7 + 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.T7 + 0x0000, c.At);
			src = c.T7;
			c.T7 = c.T7 + 2;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 2, c.T7, src);
			lhs = c.T7;
			rhs = c.FP;
			c.T9 = (uint)((int)lhs < (int)rhs ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slt(25, 15, 30, c.T9, lhs, rhs);
			if (c.T9 == 0x0)
			{
				c.T2 = 0x0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
				src = c.S6;
				c.T0 = c.S6 << 8;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 22, 8, c.T0, src);
			}
			else
			{
				c.T2 = 0x0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
				c.S7 = c.At;
				if (Pgxp.CpuTracking) PgxpCpu.Move(23, 1, c.S7);
				if (c.S7 == c.S6)
				{
					src = c.S7;
					c.T0 = c.S7 & 0xfff;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 23, 0xfff, c.T0, src);
					src = c.S6;
					c.T0 = c.S6 << 8;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 22, 8, c.T0, src);
				}
				else
				{
					src = c.S7;
					c.T0 = c.S7 & 0xfff;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 23, 0xfff, c.T0, src);
					src = c.S7;
					c.T2 = c.S7 & 0xf000;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 23, 0xf000, c.T2, src);
					src = c.T2;
					c.T2 = c.T2 >> 12;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 10, 12, c.T2, src);
					src = c.T2;
					c.T2 = c.T2 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, src);
				}
			}
			if ((int)c.T2 > 0)
			{
				c.S7 = mem.ReadU16(c.T7 + 0x0000);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(23, c.T7 + 0x0000, c.S7);
				src = c.T7;
				c.T7 = c.T7 + 2;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 2, c.T7, src);
			}
			// V1 is the index of the next source element, and T6 moves in step with it.
			c.V1 = 0x0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
			// When true, resumeAtCheck skips all three checks and goes straight to the exit test;
			// it is set after the computed tail call and after a reload that brings the
			// continuation address back into RA.
			var resumeAtCheck = false;
			while (true)
			{
				// copyRun is set when a stretch of at least two elements is to be copied in bulk
				// this round.
				var copyRun = false;
				if (!resumeAtCheck)
				{
					RecompOne.Runtime.Interrupts.Poll(c, m);
					// Deletion check, made only while V1 < GP and a deletion run is active (T3 >
					// 0).
					lhs = c.V1;
					rhs = c.GP;
					c.At = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 3, 28, c.At, lhs, rhs);
					lhs = 0x0;
					rhs = c.T3;
					c.A3 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Slt(7, 0, 11, c.A3, lhs, rhs);
					lhs = c.At;
					rhs = c.A3;
					c.At = lhs & rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 7, c.At, lhs, rhs);
					var runAdvanced = false;
					if (c.At == 0x0)
					{
						lhs = c.T1;
						rhs = c.T5;
						c.At = lhs + rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Add(1, 9, 13, c.At, lhs, rhs);
					}
					else
					{
						// The element at V1 is dropped when T1 + T5 - V1 is zero: T3 falls by one,
						// T5, V1 and T6 advance, and nothing is written.
						lhs = c.T1;
						rhs = c.T5;
						c.At = lhs + rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Add(1, 9, 13, c.At, lhs, rhs);
						lhs = c.At;
						rhs = c.V1;
						c.At = lhs - rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 3, c.At, lhs, rhs);
						if (c.At == 0x0)
						{
							runAdvanced = true;
							src = c.T3;
							c.T3 = c.T3 - 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, -1, c.T3, src);
							src = c.T5;
							c.T5 = c.T5 + 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 1, c.T5, src);
							src = c.V1;
							c.V1 = c.V1 + 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, src);
							src = c.T6;
							c.T6 = c.T6 + 2;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 2, c.T6, src);
							// While the run lasts, its next halfword is consumed; when it ends,
							// the next header is decoded exactly as before the loop.
							if ((int)c.T3 > 0)
							{
								c.T8 = mem.ReadU16(c.S0 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.S0 + 0x0000, c.T8);
								src = c.S0;
								c.S0 = c.S0 + 2;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
							}
							else
							{
								c.At = mem.ReadU16(c.S0 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.S0 + 0x0000, c.At);
								src = c.S0;
								c.S0 = c.S0 + 2;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
								lhs = c.S0;
								rhs = c.SP;
								c.T9 = (uint)((int)lhs < (int)rhs ? 1 : 0);
								if (Pgxp.CpuTracking) PgxpCpu.Slt(25, 16, 29, c.T9, lhs, rhs);
								if (c.T9 == 0x0)
								{
									c.T3 = 0x0;
									if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
									src = c.S6;
									c.T1 = c.S6 << 8;
									if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 22, 8, c.T1, src);
								}
								else
								{
									c.T3 = 0x0;
									if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
									c.T8 = c.At;
									if (Pgxp.CpuTracking) PgxpCpu.Move(24, 1, c.T8);
									if (c.T8 == c.S6)
									{
										src = c.T8;
										c.T1 = c.T8 & 0xfff;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 24, 0xfff, c.T1, src);
										src = c.S6;
										c.T1 = c.S6 << 8;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 22, 8, c.T1, src);
									}
									else
									{
										src = c.T8;
										c.T1 = c.T8 & 0xfff;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 24, 0xfff, c.T1, src);
										src = c.T8;
										c.T3 = c.T8 & 0xf000;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 24, 0xf000, c.T3, src);
										src = c.T3;
										c.T3 = c.T3 >> 12;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 11, 12, c.T3, src);
										src = c.T3;
										c.T3 = c.T3 + 1;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, src);
									}
								}
								if ((int)c.T3 > 0)
								{
									c.T8 = mem.ReadU16(c.S0 + 0x0000);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.S0 + 0x0000, c.T8);
									src = c.S0;
									c.S0 = c.S0 + 2;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
								}
							}
						}
					}
					// Insertion check, made only if nothing was dropped this round and an
					// insertion run is active (T2 > 0).
					if (!runAdvanced)
					{
						if ((int)c.T2 <= 0)
						{
							lhs = c.T0;
							rhs = c.T5;
							c.At = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(1, 8, 13, c.At, lhs, rhs);
						}
						else
						{
							// S7 is written when T0 + T5 - T4 - 1 equals V1; with header 0x0003
							// and no earlier drops or insertions, this happens at V1 = 2, so the
							// value becomes output element 2.
							lhs = c.T0;
							rhs = c.T5;
							c.At = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(1, 8, 13, c.At, lhs, rhs);
							lhs = c.At;
							rhs = c.T4;
							c.At = lhs - rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 12, c.At, lhs, rhs);
							src = c.At;
							c.At = c.At - 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -1, c.At, src);
							lhs = c.At;
							rhs = c.V1;
							c.At = lhs - rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 3, c.At, lhs, rhs);
							if (c.At != 0x0)
							{
								src = c.S7;
								c.At = c.S7 & 0xffff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 23, 0xffff, c.At, src);
							}
							else
							{
								// On insertion, S1, V0 and T4 advance and T2 falls by one, while
								// V1 and T6 stay where they are.
								runAdvanced = true;
								src = c.S7;
								c.At = c.S7 & 0xffff;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 23, 0xffff, c.At, src);
								mem.WriteU16(c.S1 + 0x0000, (ushort)c.At);
								if (Pgxp.CpuTracking) PgxpCpu.Sh(1, c.S1 + 0x0000, c.At);
								src = c.S1;
								c.S1 = c.S1 + 2;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, src);
								src = c.V0;
								c.V0 = c.V0 + 1;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
								src = c.T2;
								c.T2 = c.T2 - 1;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -1, c.T2, src);
								src = c.T4;
								c.T4 = c.T4 + 1;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 1, c.T4, src);
								// While the run lasts, the next value is loaded into S7; when it
								// ends, the next header is decoded as before the loop.
								if ((int)c.T2 > 0)
								{
									c.S7 = mem.ReadU16(c.T7 + 0x0000);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(23, c.T7 + 0x0000, c.S7);
									src = c.T7;
									c.T7 = c.T7 + 2;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 2, c.T7, src);
								}
								else
								{
									c.At = mem.ReadU16(c.T7 + 0x0000);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.T7 + 0x0000, c.At);
									src = c.T7;
									c.T7 = c.T7 + 2;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 2, c.T7, src);
									lhs = c.T7;
									rhs = c.FP;
									c.T9 = (uint)((int)lhs < (int)rhs ? 1 : 0);
									if (Pgxp.CpuTracking) PgxpCpu.Slt(25, 15, 30, c.T9, lhs, rhs);
									if (c.T9 == 0x0)
									{
										c.T2 = 0x0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
										src = c.S6;
										c.T0 = c.S6 << 8;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 22, 8, c.T0, src);
									}
									else
									{
										c.T2 = 0x0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
										c.S7 = c.At;
										if (Pgxp.CpuTracking) PgxpCpu.Move(23, 1, c.S7);
										if (c.S7 == c.S6)
										{
											src = c.S7;
											c.T0 = c.S7 & 0xfff;
											if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 23, 0xfff, c.T0, src);
											src = c.S6;
											c.T0 = c.S6 << 8;
											if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 22, 8, c.T0, src);
										}
										else
										{
											src = c.S7;
											c.T0 = c.S7 & 0xfff;
											if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 23, 0xfff, c.T0, src);
											src = c.S7;
											c.T2 = c.S7 & 0xf000;
											if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 23, 0xf000, c.T2, src);
											src = c.T2;
											c.T2 = c.T2 >> 12;
											if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 10, 12, c.T2, src);
											src = c.T2;
											c.T2 = c.T2 + 1;
											if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, src);
										}
									}
									if ((int)c.T2 > 0)
									{
										c.S7 = mem.ReadU16(c.T7 + 0x0000);
										if (Pgxp.CpuTracking) PgxpCpu.Lh(23, c.T7 + 0x0000, c.S7);
										src = c.T7;
										c.T7 = c.T7 + 2;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 2, c.T7, src);
									}
								}
							}
						}
					}
					// Copy step, reached only when nothing was dropped or inserted this round and
					// source elements remain (V1 < GP).
					if (!runAdvanced)
					{
						lhs = c.V1;
						rhs = c.GP;
						c.At = (uint)((int)lhs < (int)rhs ? 1 : 0);
						if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 3, 28, c.At, lhs, rhs);
						if (c.At == 0x0)
						{
							lhs = c.T1;
							rhs = c.T5;
							c.At = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(1, 9, 13, c.At, lhs, rhs);
						}
						else
						{
							// The stretch is the smallest of three signed distances: to the next
							// drop (T1 + T5 - V1), to the next insertion (T0 + T5 - T4 - 1 - V1)
							// and to the last source element (GP - V1 - 1). With both streams
							// empty, GP = 3 and V1 = 0, this gives 2.
							lhs = c.T1;
							rhs = c.T5;
							c.At = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(1, 9, 13, c.At, lhs, rhs);
							lhs = c.At;
							rhs = c.V1;
							c.At = lhs - rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 3, c.At, lhs, rhs);
							lhs = c.T0;
							rhs = c.T5;
							c.A3 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(7, 8, 13, c.A3, lhs, rhs);
							lhs = c.A3;
							rhs = c.T4;
							c.A3 = lhs - rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 12, c.A3, lhs, rhs);
							src = c.A3;
							c.A3 = c.A3 - 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, src);
							lhs = c.A3;
							rhs = c.V1;
							c.A3 = lhs - rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, lhs, rhs);
							lhs = c.At;
							rhs = c.A3;
							c.T9 = (uint)((int)lhs < (int)rhs ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Slt(25, 1, 7, c.T9, lhs, rhs);
							// Signed minimum: At keeps its value only when it is already below A3.
							if (c.T9 == 0x0)
							{
								c.At = c.A3;
								if (Pgxp.CpuTracking) PgxpCpu.Move(1, 7, c.At);
							}
							lhs = c.GP;
							rhs = c.V1;
							c.A3 = lhs - rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 28, 3, c.A3, lhs, rhs);
							src = c.A3;
							c.A3 = c.A3 - 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, src);
							lhs = c.At;
							rhs = c.A3;
							c.T9 = (uint)((int)lhs < (int)rhs ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Slt(25, 1, 7, c.T9, lhs, rhs);
							if (c.T9 == 0x0)
							{
								c.At = c.A3;
								if (Pgxp.CpuTracking) PgxpCpu.Move(1, 7, c.At);
							}
							// A stretch under 2 copies just the element at V1 here; otherwise
							// copyRun sends the stretch to the bulk copy.
							src = c.At;
							c.A3 = (uint)((int)c.At < 2 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Slti(7, 1, 2, c.A3, src);
							if (c.A3 == 0x0)
							{
								copyRun = true;
							}
							else
							{
								// Single-element copy: the source halfword goes to the output, and
								// T6, S1, V0 and V1 each advance by one element.
								c.At = mem.ReadU16(c.T6 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.T6 + 0x0000, c.At);
								src = c.T6;
								c.T6 = c.T6 + 2;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 2, c.T6, src);
								mem.WriteU16(c.S1 + 0x0000, (ushort)c.At);
								if (Pgxp.CpuTracking) PgxpCpu.Sh(1, c.S1 + 0x0000, c.At);
								src = c.S1;
								c.S1 = c.S1 + 2;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, src);
								src = c.V0;
								c.V0 = c.V0 + 1;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
								src = c.V1;
								c.V1 = c.V1 + 1;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, src);
							}
						}
					}
				}
				// The resume flag applies to one round only.
				resumeAtCheck = false;
				if (!copyRun)
				{
					// The merge goes on while source elements remain or either stream still has an
					// active run.
					lhs = c.V1;
					rhs = c.GP;
					c.At = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 3, 28, c.At, lhs, rhs);
					lhs = 0x0;
					rhs = c.T2;
					c.A3 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Slt(7, 0, 10, c.A3, lhs, rhs);
					lhs = c.At;
					rhs = c.A3;
					c.At = lhs | rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 7, c.At, lhs, rhs);
					lhs = 0x0;
					rhs = c.T3;
					c.A3 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Slt(7, 0, 11, c.A3, lhs, rhs);
					lhs = c.At;
					rhs = c.A3;
					c.At = lhs | rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 7, c.At, lhs, rhs);
					if (c.At != 0x0) continue;
					// The output count is stored as a halfword at A2+0, in front of the elements
					// written from A2+4.
					mem.WriteU16(c.A2 + 0x0000, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 0x0000, c.V0);
					// Reloads the sixteen words saved on entry, from the same offsets.
					c.At = 0x1F800000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
					c.S0 = mem.ReadU32(c.At + 0x0000);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At + 0x0000, c.S0);
					c.S1 = mem.ReadU32(c.At + 0x0004);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 0x0004, c.S1);
					c.S2 = mem.ReadU32(c.At + 0x0008);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 0x0008, c.S2);
					c.S3 = mem.ReadU32(c.At + 0x000c);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 0x000c, c.S3);
					c.S4 = mem.ReadU32(c.At + 0x0010);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 0x0010, c.S4);
					c.S5 = mem.ReadU32(c.At + 0x0014);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 0x0014, c.S5);
					c.S6 = mem.ReadU32(c.At + 0x0018);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 0x0018, c.S6);
					c.S7 = mem.ReadU32(c.At + 0x001c);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 0x001c, c.S7);
					c.T8 = mem.ReadU32(c.At + 0x0020);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.At + 0x0020, c.T8);
					c.T9 = mem.ReadU32(c.At + 0x0024);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.At + 0x0024, c.T9);
					c.K0 = mem.ReadU32(c.At + 0x0028);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(26, c.At + 0x0028, c.K0);
					c.K1 = mem.ReadU32(c.At + 0x002c);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(27, c.At + 0x002c, c.K1);
					c.GP = mem.ReadU32(c.At + 0x0030);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 0x0030, c.GP);
					c.SP = mem.ReadU32(c.At + 0x0034);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 0x0034, c.SP);
					c.RA = mem.ReadU32(c.At + 0x003c);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 0x003c, c.RA);
					c.FP = mem.ReadU32(c.At + 0x0038);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 0x0038, c.FP);
					// If the reloaded RA equals the continuation address, control goes back to the
					// exit test instead of returning; with any other caller address the method
					// returns here.
					if (c.RA == 0x8003A5F4)
					{
						resumeAtCheck = true;
						continue;
					}
					return;
				}
				// Bulk copy of At elements: V0 and V1 advance by the whole stretch up front, while
				// T6 and S1 move as the copying proceeds.
				lhs = c.V0;
				rhs = c.At;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 1, c.V0, lhs, rhs);
				lhs = c.V1;
				rhs = c.At;
				c.V1 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 1, c.V1, lhs, rhs);
				// Stretches of 2 to 4 elements go straight to the computed tail; longer ones first
				// choose a loop by the low two bits of the source and destination addresses.
				src = c.At;
				c.S2 = (uint)((int)c.At < 0x5 ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slti(18, 1, 5, c.S2, src);
				if (c.S2 != 0x0)
				{
					src = c.T6;
					c.S2 = c.T6 & 0x3;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 14, 0x3, c.S2, src);
				}
				else
				{
					src = c.T6;
					c.S2 = c.T6 & 0x3;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 14, 0x3, c.S2, src);
					var shiftDestination = false;
					var shiftSource = false;
					// Source word-aligned: if S1 & 3 is nonzero, the destination-shifting loop
					// runs; otherwise both are aligned and the plain loop runs.
					if (c.S2 == 0x0)
					{
						src = c.S1;
						c.S3 = c.S1 & 0x3;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 17, 0x3, c.S3, src);
						shiftDestination = c.S3 != 0x0;
					}
					else
					{
						src = c.S1;
						c.S3 = c.S1 & 0x3;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 17, 0x3, c.S3, src);
						// Source off word alignment but destination aligned: the source-shifting
						// loop runs.
						if (c.S3 == 0x0)
						{
							shiftSource = true;
						}
						else
						{
							// Both off word alignment: one halfword is copied by hand and At falls
							// by one, which word-aligns both pointers when each is two bytes past
							// a boundary; the plain loop follows.
							c.S2 = mem.ReadU16(c.T6 + 0x0000);
							if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.T6 + 0x0000, c.S2);
							src = c.T6;
							c.T6 = c.T6 + 2;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 2, c.T6, src);
							mem.WriteU16(c.S1 + 0x0000, (ushort)c.S2);
							if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 0x0000, c.S2);
							src = c.S1;
							c.S1 = c.S1 + 2;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, src);
							src = c.At;
							c.At = c.At - 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -1, c.At, src);
						}
					}
					// Destination-shifting loop: each round moves four elements from an aligned
					// source to a destination two bytes past a word boundary, using word stores at
					// S1+2 and S1+6 and one halfword store at S1.
					if (shiftDestination)
					{
						while (true)
						{
							RecompOne.Runtime.Interrupts.Poll(c, m);
							// Fewer than four left (unsigned test): the loop ends, and the
							// remaining 0 to 3 elements go to the computed tail.
							src = c.At;
							c.S2 = (uint)(c.At < 0x4 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x4, c.S2, src);
							if (c.S2 != 0x0)
							{
								src = c.At;
								c.S2 = (uint)(c.At < 0x5 ? 1 : 0);
								if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x5, c.S2, src);
								break;
							}
							src = c.At;
							c.S2 = (uint)(c.At < 0x5 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x5, c.S2, src);
							int entry;
							// Five or more left: entry 0 runs every step, setting S5 = At - 4 as
							// the count after this round and At = 4.
							if (c.S2 == 0x0)
							{
								src = c.At;
								c.S5 = c.At & 0x3;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 1, 0x3, c.S5, src);
								entry = 0;
							}
							else
							{
								// Only At = 4 reaches here; At & 3 is 0, so S5 = 0 and At stays 4,
								// and the target is 0x8003A78C - 2*(4*4 + 4) = 0x8003A764, which
								// is entry 5. The halfword at S1+8, loaded before the switch,
								// covers what entries 2 to 4 would do.
								src = c.At;
								c.S5 = c.At & 0x3;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 1, 0x3, c.S5, src);
								lhs = c.At;
								rhs = c.S5;
								c.At = lhs - rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 21, c.At, lhs, rhs);
								c.S4 = 0x80040000;
								if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
								src = c.S4;
								c.S4 = c.S4 - 0x5874;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -22644, c.S4, src);
								src = c.At;
								c.S3 = c.At << 2;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 1, 2, c.S3, src);
								lhs = c.S3;
								rhs = c.At;
								c.S3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 1, c.S3, lhs, rhs);
								src = c.S3;
								c.S3 = c.S3 << 1;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 1, c.S3, src);
								lhs = c.S4;
								rhs = c.S3;
								c.S4 = lhs - rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 20, 19, c.S4, lhs, rhs);
								lhs = c.At;
								rhs = c.At;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 1, c.A3, lhs, rhs);
								lhs = c.S1;
								rhs = c.A3;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 17, 7, c.A3, lhs, rhs);
								c.S2 = mem.ReadU16(c.A3 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.A3 + 0x0000, c.S2);
								// The computed address is mapped to the step where the
								// straight-line sequence below starts; each case lies 4 bytes past
								// the previous one.
								switch (c.S4)
								{
									case 0x8003A750: entry = 0; break;
									case 0x8003A754: entry = 1; break;
									case 0x8003A758: entry = 2; break;
									case 0x8003A75C: entry = 3; break;
									case 0x8003A760: entry = 4; break;
									case 0x8003A764: entry = 5; break;
									case 0x8003A768: entry = 6; break;
									case 0x8003A76C: entry = 7; break;
									case 0x8003A770: entry = 8; break;
									case 0x8003A774: entry = 9; break;
									case 0x8003A778: entry = 10; break;
									case 0x8003A77C: entry = 11; break;
									case 0x8003A780: entry = 12; break;
									case 0x8003A784: entry = 13; break;
									case 0x8003A788: entry = 14; break;
									case 0x8003A78C: entry = 15; break;
									// Any other address is run through Dispatcher.Call, and the
									// method returns right after it.
									default:
										Dispatcher.Call(c, m, c.S4);
										return;
								}
							}
							// Steps run from the chosen entry onward: step k runs when entry <= k.
							if (entry <= 0)
							{
								src = c.At;
								c.S5 = c.At - 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 1, -4, c.S5, src);
							}
							if (entry <= 1)
							{
								c.At = 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
							}
							if (entry <= 2)
							{
								lhs = c.At;
								rhs = c.At;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 1, c.A3, lhs, rhs);
							}
							if (entry <= 3)
							{
								lhs = c.S1;
								rhs = c.A3;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 17, 7, c.A3, lhs, rhs);
							}
							if (entry <= 4)
							{
								c.S2 = mem.ReadU16(c.A3 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.A3 + 0x0000, c.S2);
							}
							if (entry <= 5)
							{
								// With little-endian words, the word stored at S1+6 holds the
								// fourth element (high half of the word at T6+4) in its low half
								// and the destination's current halfword at S1+8 in its high half,
								// so S1+8 is rewritten with its own value.
								c.T9 = mem.ReadU32(c.T6 + 0x0004);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T6 + 0x0004, c.T9);
							}
							if (entry <= 6)
							{
								src = c.S2;
								c.S3 = c.S2 << 16;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 18, 16, c.S3, src);
							}
							if (entry <= 7)
							{
								src = c.T9;
								c.A3 = c.T9 >> 16;
								if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 25, 16, c.A3, src);
							}
							if (entry <= 8)
							{
								lhs = c.S3;
								rhs = c.A3;
								c.S3 = lhs | rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 7, c.S3, lhs, rhs);
							}
							if (entry <= 9)
							{
								mem.WriteU32(c.S1 + 0x0006, c.S3);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 0x0006, c.S3);
							}
							if (entry <= 10)
							{
								// The word at S1+2 gets the second element (high half of the word
								// at T6) low and the third (low half of T9) high; the first
								// element is then stored as a halfword at S1.
								c.S2 = mem.ReadU32(c.T6 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.T6 + 0x0000, c.S2);
							}
							if (entry <= 11)
							{
								src = c.T9;
								c.S3 = c.T9 << 16;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 25, 16, c.S3, src);
							}
							if (entry <= 12)
							{
								src = c.S2;
								c.A3 = c.S2 >> 16;
								if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 18, 16, c.A3, src);
							}
							if (entry <= 13)
							{
								lhs = c.S3;
								rhs = c.A3;
								c.S3 = lhs | rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 7, c.S3, lhs, rhs);
							}
							if (entry <= 14)
							{
								mem.WriteU32(c.S1 + 0x0002, c.S3);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 0x0002, c.S3);
							}
							mem.WriteU16(c.S1 + 0x0000, (ushort)c.S2);
							if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 0x0000, c.S2);
							// Both pointers advance by 2*At bytes, which is four elements when At
							// is 4, and At takes the remaining count from S5.
							lhs = c.T6;
							rhs = c.At;
							c.T6 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 1, c.T6, lhs, rhs);
							lhs = c.T6;
							rhs = c.At;
							c.T6 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 1, c.T6, lhs, rhs);
							lhs = c.S1;
							rhs = c.At;
							c.S1 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 1, c.S1, lhs, rhs);
							lhs = c.S1;
							rhs = c.At;
							c.S1 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 1, c.S1, lhs, rhs);
							c.At = c.S5;
							if (Pgxp.CpuTracking) PgxpCpu.Move(1, 21, c.At);
						}
					}
					else if (shiftSource)
					{
						// Source-shifting loop: the source is two bytes past a word boundary and
						// the destination is aligned, so each round builds two aligned output
						// words from aligned source reads.
						while (true)
						{
							RecompOne.Runtime.Interrupts.Poll(c, m);
							src = c.At;
							c.S2 = (uint)(c.At < 0x4 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x4, c.S2, src);
							if (c.S2 != 0x0)
							{
								src = c.At;
								c.S2 = (uint)(c.At < 0x5 ? 1 : 0);
								if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x5, c.S2, src);
								break;
							}
							src = c.At;
							c.S2 = (uint)(c.At < 0x5 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x5, c.S2, src);
							int entry;
							if (c.S2 == 0x0)
							{
								src = c.At;
								c.S5 = c.At & 0x3;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 1, 0x3, c.S5, src);
								entry = 0;
							}
							else
							{
								src = c.At;
								c.S5 = c.At & 0x3;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 1, 0x3, c.S5, src);
								// Only At = 4 reaches here; the target is 0x8003A828 - 40 =
								// 0x8003A800, which is entry 5, and the halfword at T6+6 read
								// before the switch covers what entries 2 to 4 would do.
								lhs = c.At;
								rhs = c.S5;
								c.At = lhs - rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 21, c.At, lhs, rhs);
								c.S4 = 0x80040000;
								if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
								src = c.S4;
								c.S4 = c.S4 - 0x57d8;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -22488, c.S4, src);
								src = c.At;
								c.S3 = c.At << 2;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 1, 2, c.S3, src);
								lhs = c.S3;
								rhs = c.At;
								c.S3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 1, c.S3, lhs, rhs);
								src = c.S3;
								c.S3 = c.S3 << 1;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 1, c.S3, src);
								lhs = c.S4;
								rhs = c.S3;
								c.S4 = lhs - rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 20, 19, c.S4, lhs, rhs);
								lhs = c.At;
								rhs = c.At;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 1, c.A3, lhs, rhs);
								lhs = c.T6;
								rhs = c.A3;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 14, 7, c.A3, lhs, rhs);
								c.S2 = mem.ReadU16(c.A3 - 2);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.A3 - 2, c.S2);
								switch (c.S4)
								{
									case 0x8003A7EC: entry = 0; break;
									case 0x8003A7F0: entry = 1; break;
									case 0x8003A7F4: entry = 2; break;
									case 0x8003A7F8: entry = 3; break;
									case 0x8003A7FC: entry = 4; break;
									case 0x8003A800: entry = 5; break;
									case 0x8003A804: entry = 6; break;
									case 0x8003A808: entry = 7; break;
									case 0x8003A80C: entry = 8; break;
									case 0x8003A810: entry = 9; break;
									case 0x8003A814: entry = 10; break;
									case 0x8003A818: entry = 11; break;
									case 0x8003A81C: entry = 12; break;
									case 0x8003A820: entry = 13; break;
									case 0x8003A824: entry = 14; break;
									case 0x8003A828: entry = 15; break;
									default:
										Dispatcher.Call(c, m, c.S4);
										return;
								}
							}
							if (entry <= 0)
							{
								src = c.At;
								c.S5 = c.At - 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 1, -4, c.S5, src);
							}
							if (entry <= 1)
							{
								c.At = 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
							}
							if (entry <= 2)
							{
								lhs = c.At;
								rhs = c.At;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 1, c.A3, lhs, rhs);
							}
							if (entry <= 3)
							{
								lhs = c.T6;
								rhs = c.A3;
								c.A3 = lhs + rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Add(7, 14, 7, c.A3, lhs, rhs);
							}
							if (entry <= 4)
							{
								c.S2 = mem.ReadU16(c.A3 - 2);
								if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.A3 - 2, c.S2);
							}
							if (entry <= 5)
							{
								// The word at T6+2 holds the second element low and the third
								// high; its high half and the fourth element, read from T6+6, form
								// the word stored at S1+4.
								c.T9 = mem.ReadU32(c.T6 + 0x0002);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T6 + 0x0002, c.T9);
							}
							if (entry <= 6)
							{
								src = c.S2;
								c.S3 = c.S2 << 16;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 18, 16, c.S3, src);
							}
							if (entry <= 7)
							{
								src = c.T9;
								c.A3 = c.T9 >> 16;
								if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 25, 16, c.A3, src);
							}
							if (entry <= 8)
							{
								lhs = c.S3;
								rhs = c.A3;
								c.S3 = lhs | rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 7, c.S3, lhs, rhs);
							}
							if (entry <= 9)
							{
								mem.WriteU32(c.S1 + 0x0004, c.S3);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 0x0004, c.S3);
							}
							if (entry <= 10)
							{
								// The word at T6-2 has the first element in its high half, and
								// together with the second element from the low half of T9 it
								// forms the word stored at S1.
								c.S2 = mem.ReadU32(c.T6 - 2);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.T6 - 2, c.S2);
							}
							if (entry <= 11)
							{
								src = c.T9;
								c.S3 = c.T9 << 16;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 25, 16, c.S3, src);
							}
							if (entry <= 12)
							{
								src = c.S2;
								c.A3 = c.S2 >> 16;
								if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 18, 16, c.A3, src);
							}
							if (entry <= 13)
							{
								lhs = c.S3;
								rhs = c.A3;
								c.S3 = lhs | rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 7, c.S3, lhs, rhs);
							}
							if (entry <= 14)
							{
								mem.WriteU32(c.S1 + 0x0000, c.S3);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 0x0000, c.S3);
							}
							lhs = c.T6;
							rhs = c.At;
							c.T6 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 1, c.T6, lhs, rhs);
							lhs = c.T6;
							rhs = c.At;
							c.T6 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 1, c.T6, lhs, rhs);
							lhs = c.S1;
							rhs = c.At;
							c.S1 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 1, c.S1, lhs, rhs);
							lhs = c.S1;
							rhs = c.At;
							c.S1 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 1, c.S1, lhs, rhs);
							c.At = c.S5;
							if (Pgxp.CpuTracking) PgxpCpu.Move(1, 21, c.At);
						}
					}
					else
					{
						// Plain loop for a word-aligned source and destination: each round moves
						// two words, four elements, from T6 to S1.
						while (true)
						{
							RecompOne.Runtime.Interrupts.Poll(c, m);
							src = c.At;
							c.S2 = (uint)(c.At < 0x4 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x4, c.S2, src);
							if (c.S2 != 0x0)
							{
								src = c.At;
								c.S2 = (uint)(c.At < 0x5 ? 1 : 0);
								if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x5, c.S2, src);
								break;
							}
							src = c.At;
							c.S2 = (uint)(c.At < 0x5 ? 1 : 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 1, 0x5, c.S2, src);
							int entry;
							if (c.S2 == 0x0)
							{
								src = c.At;
								c.S5 = c.At & 0x3;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 1, 0x3, c.S5, src);
								entry = 0;
							}
							else
							{
								src = c.At;
								c.S5 = c.At & 0x3;
								if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 1, 0x3, c.S5, src);
								// Only At = 4 reaches here; the target is 0x8003A6F4 - 4*4 =
								// 0x8003A6E4, which is entry 2, so only the two loads and two
								// stores run, leaving S5 = 0 as the remaining count.
								lhs = c.At;
								rhs = c.S5;
								c.At = lhs - rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 21, c.At, lhs, rhs);
								c.S4 = 0x80040000;
								if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
								src = c.S4;
								c.S4 = c.S4 - 0x590c;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -22796, c.S4, src);
								src = c.At;
								c.S2 = c.At << 2;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 1, 2, c.S2, src);
								lhs = c.S4;
								rhs = c.S2;
								c.S4 = lhs - rhs;
								if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 20, 18, c.S4, lhs, rhs);
								switch (c.S4)
								{
									case 0x8003A6DC: entry = 0; break;
									case 0x8003A6E0: entry = 1; break;
									case 0x8003A6E4: entry = 2; break;
									case 0x8003A6E8: entry = 3; break;
									case 0x8003A6EC: entry = 4; break;
									case 0x8003A6F0: entry = 5; break;
									case 0x8003A6F4: entry = 6; break;
									default:
										Dispatcher.Call(c, m, c.S4);
										return;
								}
							}
							if (entry <= 0)
							{
								src = c.At;
								c.S5 = c.At - 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 1, -4, c.S5, src);
							}
							if (entry <= 1)
							{
								c.At = 0x4;
								if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
							}
							if (entry <= 2)
							{
								c.S3 = mem.ReadU32(c.T6 + 0x0004);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T6 + 0x0004, c.S3);
							}
							if (entry <= 3)
							{
								c.S2 = mem.ReadU32(c.T6 + 0x0000);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.T6 + 0x0000, c.S2);
							}
							if (entry <= 4)
							{
								mem.WriteU32(c.S1 + 0x0004, c.S3);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 0x0004, c.S3);
							}
							if (entry <= 5)
							{
								mem.WriteU32(c.S1 + 0x0000, c.S2);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 0x0000, c.S2);
							}
							lhs = c.T6;
							rhs = c.At;
							c.T6 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 1, c.T6, lhs, rhs);
							lhs = c.T6;
							rhs = c.At;
							c.T6 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 1, c.T6, lhs, rhs);
							lhs = c.S1;
							rhs = c.At;
							c.S1 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 1, c.S1, lhs, rhs);
							lhs = c.S1;
							rhs = c.At;
							c.S1 = lhs + rhs;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 1, c.S1, lhs, rhs);
							c.At = c.S5;
							if (Pgxp.CpuTracking) PgxpCpu.Move(1, 21, c.At);
						}
					}
				}
				// Computed tail for the last 0 to 4 elements: the first one is preloaded into S2,
				// the target is 0x8003A864 + 32*At, and T6 and S1 are moved past the stretch
				// before the call. For At = 2 the target is 0x8003A8A4 and both pointers move by 4
				// bytes.
				c.S2 = mem.ReadU16(c.T6 + 0x0000);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.T6 + 0x0000, c.S2);
				c.S4 = 0x80040000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
				src = c.S4;
				c.S4 = c.S4 - 0x579c;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -22428, c.S4, src);
				src = c.At;
				c.S3 = c.At << 5;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 1, 5, c.S3, src);
				lhs = c.S4;
				rhs = c.S3;
				c.S4 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 19, c.S4, lhs, rhs);
				src = c.At;
				c.S3 = c.At << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 1, 1, c.S3, src);
				lhs = c.T6;
				rhs = c.S3;
				c.T6 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 19, c.T6, lhs, rhs);
				lhs = c.S1;
				rhs = c.S3;
				c.S1 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 19, c.S1, lhs, rhs);
				// The called code runs with RA holding 0x8003A5F4; if RA differs afterwards, the
				// method returns at once, skipping the count store and the register reload, and
				// otherwise it resumes at the exit test.
				Dispatcher.Call(c, m, c.S4);
				if (c.RA != 0x8003A5F4) return;
				resumeAtCheck = true;
			}
		}
	}
}
