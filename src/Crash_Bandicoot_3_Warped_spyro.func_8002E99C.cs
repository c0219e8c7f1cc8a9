/*
 * Splits a running counter word into a whole step and a fraction in 64ths, then writes both as
 * bytes into a record reached through a pointer global. The divisor comes from the caller's V0 and
 * V1. The step is clamped against a signed halfword limit. When S4 is set, or the counter reaches
 * twice a stored index, the counter is reset and a 24-byte table entry is copied into fixed
 * globals. Several routines are then called, with an optional wait loop that polls until a call
 * reports completion. Every exit advances a timer word that wraps at 120 and tail-calls
 * func_8002F220. All state passes through CpuContext registers and through globals at offsets from
 * one base value read through PSMemory.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {

	/// <summary>
	/// Inputs arrive in registers: V0 and V1 pick the divisor, and a non-zero S4 forces the reload
	/// block. Results go to memory and to the registers func_8002F220 is called with.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8002E99C(CpuContext c, IMemory m) {
		// The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
		PSMemory mem = (PSMemory)m;

		// Picks the divisor A1. If V1 equals the incoming V0, A1 is 8. Otherwise V1 = 21 gives 6,
		// V1 = 32 gives 4, and any other value gives 2. V0 ends at 21 on the first path and at 32
		// on the others, so A1 is always 2, 4, 6 or 8 below.
		if (c.V1 != (uint)c.V0) {
			c.V0 = 21u;
			// Each Pgxp block mirrors the write just made into PgxpCpu tracking; the first
			// argument is the register index (1 At, 2 V0, 3 V1, 4 A0, 5 A1, 20 S4, 31 RA).
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			if (c.V1 != (uint)c.V0) {
				c.V0 = 32u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 != (uint)c.V0) {
					c.A1 = 2u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(5, c.A1);
					}
				} else {
					// Both writes are kept in order; only the final 4 remains in A1.
					c.A1 = 2u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(5, c.A1);
					}
					c.A1 = 4u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(5, c.A1);
					}
				}
			} else {
				c.V0 = 32u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				c.A1 = 6u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(5, c.A1);
				}
			}
		} else {
			c.V0 = 21u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			c.A1 = 8u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(5, c.A1);
			}
		}
		// A0 holds the address of the counter word at base+13012 and keeps it until it is replaced
		// with the limit value further down; the second division rereads the counter through it.
		c.A0 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(4, c.A0);
		}
		uint addrBase = c.A0;
		c.A0 = c.A0 + 13012u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 4, unchecked((short)13012u), c.A0, addrBase);
		}
		c.V0 = mem.ReadU32((c.A0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.A0, c.V0);
		}
		// Signed 32-bit divide with the quotient in LO and the remainder in HI. A zero divisor
		// leaves LO and HI unchanged. 0x80000000 by -1 is set directly because C# int division
		// throws OverflowException on that pair.
		uint dividendA = c.V0;
		uint divisorA = c.A1;
		if (divisorA != 0u) {
			if (dividendA == 0x80000000u && divisorA == uint.MaxValue) {
				c.LO = 0x80000000u;
				c.HI = 0;
			} else {
				c.LO = (uint)((int)dividendA / (int)divisorA);
				c.HI = (uint)((int)dividendA % (int)divisorA);
			}
		}
		if (Pgxp.CpuTracking) {
			PgxpCpu.Div(2, 5, c.HI, c.LO, dividendA, divisorA, true);
		}
		// Bios.Break runs after the result registers are set, for a zero divisor here and for the
		// 0x80000000 by -1 case just below.
		if (c.A1 == 0u) {
			Bios.Break(c, m);
		}
		c.At = 0xFFFFFFFFu;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(1, c.At);
		}
		if (c.A1 != (uint)c.At) {
			c.At = 0x80000000u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
		} else {
			c.At = 0x80000000u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			if (c.V0 == (uint)c.At) {
				Bios.Break(c, m);
			}
		}
		// V0 takes the quotient: a counter of 13 with A1 = 4 gives 3.
		c.V0 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(2, c.V0, c.LO);
		}
		c.V1 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		// The word at base+13092 points to a record whose bytes at 62, 63 and 64 are written here.
		// Only the low 8 bits of the quotient are stored.
		c.V1 = mem.ReadU32((c.V1 + unchecked((uint)(short)13092u)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)13092u), c.V1);
		}
		mem.WriteU8((c.V1 + unchecked((uint)(short)62u)), unchecked((byte)c.V0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.V1 + unchecked((uint)(short)62u), c.V0);
		}
		c.V1 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		c.V1 = mem.ReadU32((c.V1 + unchecked((uint)(short)13092u)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)13092u), c.V1);
		}
		// The byte at 62 is read back after truncation and stored plus one at 63, so 3 gives 4. A
		// stored 255 gives 0, because WriteU8 keeps only the low byte.
		c.V0 = mem.ReadU8((c.V1 + unchecked((uint)(short)62u)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(2);
		}
		uint countSource = c.V0;
		c.V0 = c.V0 + 1u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(2, 2, unchecked((short)1u), c.V0, countSource);
		}
		mem.WriteU8((c.V1 + unchecked((uint)(short)63u)), unchecked((byte)c.V0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.V1 + unchecked((uint)(short)63u), c.V0);
		}
		// The same division is repeated only to get the remainder in HI: 13 by 4 leaves 1.
		c.V0 = mem.ReadU32((c.A0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.A0, c.V0);
		}
		uint dividendB = c.V0;
		uint divisorB = c.A1;
		if (divisorB != 0u) {
			if (dividendB == 0x80000000u && divisorB == uint.MaxValue) {
				c.LO = 0x80000000u;
				c.HI = 0;
			} else {
				c.LO = (uint)((int)dividendB / (int)divisorB);
				c.HI = (uint)((int)dividendB % (int)divisorB);
			}
		}
		if (Pgxp.CpuTracking) {
			PgxpCpu.Div(2, 5, c.HI, c.LO, dividendB, divisorB, true);
		}
		if (c.A1 == 0u) {
			Bios.Break(c, m);
		}
		c.At = 0xFFFFFFFFu;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(1, c.At);
		}
		if (c.A1 != (uint)c.At) {
			c.At = 0x80000000u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
		} else {
			c.At = 0x80000000u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			if (c.V0 == (uint)c.At) {
				Bios.Break(c, m);
			}
		}
		c.V1 = c.HI;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mfhi(3, c.V1, c.HI);
		}
		// The remainder times 64, divided by A1, gives the fraction in 64ths. A remainder of 1
		// with A1 = 4 gives 16, and 5 with A1 = 6 gives 320/6 = 53. For a non-negative counter the
		// result stays in 0..63.
		uint remainder = c.V1;
		c.V1 = c.V1 << 6;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sll(3, 3, 6, c.V1, remainder);
		}
		uint dividendC = c.V1;
		uint divisorC = c.A1;
		if (divisorC != 0u) {
			if (dividendC == 0x80000000u && divisorC == uint.MaxValue) {
				c.LO = 0x80000000u;
				c.HI = 0;
			} else {
				c.LO = (uint)((int)dividendC / (int)divisorC);
				c.HI = (uint)((int)dividendC % (int)divisorC);
			}
		}
		if (Pgxp.CpuTracking) {
			PgxpCpu.Div(3, 5, c.HI, c.LO, dividendC, divisorC, true);
		}
		if (c.A1 == 0u) {
			Bios.Break(c, m);
		}
		c.At = 0xFFFFFFFFu;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(1, c.At);
		}
		if (c.A1 != (uint)c.At) {
			c.At = 0x80000000u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
		} else {
			c.At = 0x80000000u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			if (c.V1 == (uint)c.At) {
				Bios.Break(c, m);
			}
		}
		c.V1 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(3, c.V1, c.LO);
		}
		c.V0 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		c.V0 = mem.ReadU32((c.V0 + unchecked((uint)(short)13092u)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)13092u), c.V0);
		}
		// V0 here is the record pointer, and the fraction's low byte goes to offset 64.
		mem.WriteU8((c.V0 + 64u), unchecked((byte)c.V1));
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.V0 + 64u, c.V1);
		}
		c.V0 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// The word at base+11804 points to a structure whose word at +56 points to a signed
		// halfword limit, sign-extended by the short cast.
		c.V0 = mem.ReadU32((c.V0 + 11804u));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V0 + 11804u, c.V0);
		}
		c.V0 = mem.ReadU32((c.V0 + 56u));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V0 + 56u, c.V0);
		}
		c.A1 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(5, c.A1);
		}
		c.A1 = mem.ReadU32((c.A1 + unchecked((uint)(short)13092u)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(5, c.A1 + unchecked((uint)(short)13092u), c.A1);
		}
		c.V1 = (uint)(short)mem.ReadU16((c.V0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(3, c.V0, c.V1);
		}
		c.V0 = mem.ReadU8((c.A1 + unchecked((uint)(short)63u)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(2);
		}
		// Compares the step+1 byte at +63, which is zero-extended, against the signed limit. If it
		// is below, the record is kept. Otherwise +62 becomes limit-1 and +64 becomes 0, while +63
		// is left as written. Example: a limit of 5 and a quotient of 4 give 5, which is not below
		// 5, so +62 becomes 4.
		uint sltLeft = c.V0;
		uint sltRight = c.V1;
		c.V0 = (uint)((int)sltLeft < (int)sltRight ? 1 : 0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Slt(2, 2, 3, c.V0, sltLeft, sltRight);
		}
		if (c.V0 != 0u) {
			// A0 is set to the limit on both paths. On the reload path it still holds this value
			// when func_80046858 is called.
			c.A0 = c.V1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 3, c.A0);
			}
		} else {
			c.A0 = c.V1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 3, c.A0);
			}
			uint lastIndexSource = c.A0;
			c.V0 = c.A0 - 1u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 4, unchecked((short)-1), c.V0, lastIndexSource);
			}
			mem.WriteU8((c.A1 + unchecked((uint)(short)62u)), unchecked((byte)c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.A1 + unchecked((uint)(short)62u), c.V0);
			}
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + unchecked((uint)(short)13092u)));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)13092u), c.V0);
			}
			mem.WriteU8((c.V0 + 64u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V0 + 64u, 0u);
			}
		}
		c.V0 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// Bit 64 of the word at base+13792 gates the checks below. When it is clear, neither 13044
		// nor S4 is changed here.
		c.V0 = mem.ReadU32((c.V0 + 13792u));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V0 + 13792u, c.V0);
		}
		uint flagsSource = c.V0;
		c.V0 = c.V0 & 64u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Andi(2, 2, unchecked((ushort)64u), c.V0, flagsSource);
		}
		if (c.V0 != 0u) {
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			// Pointer chain: the word at 13096 is a pointer, its first word is another pointer,
			// and that pointer's word at +52 is tested.
			c.V0 = mem.ReadU32((c.V0 + 13096u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 13096u, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + 52u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 52u, c.V0);
			}
			if (c.V0 != 0u) {
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = mem.ReadU32((c.V0 + 13044u));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 13044u, c.V0);
				}
				// 1 is stored at 13044 only when it is currently zero, so a count already running
				// at the end of this method is not restarted. V0 is 1 on both paths.
				if (c.V0 != 0u) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					c.At = 2147942400u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(1, c.At);
					}
					mem.WriteU32((c.At + 13044u), c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.At + 13044u, c.V0);
					}
				}
			} else {
				// S4 = 1 forces the reload block below, whatever the counter holds.
				c.S4 = 1u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(20, c.S4);
				}
			}
		}
		// The reload runs when S4 is non-zero, or when the counter is at least twice the word at
		// 13028 (signed compare). With 3 stored there, a counter of 5 skips the reload and a
		// counter of 6 runs it.
		bool skipReload = false;
		if (c.S4 == 0u) {
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + 13028u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 13028u, c.V0);
			}
			c.V1 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			c.V1 = mem.ReadU32((c.V1 + 13012u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V1 + 13012u, c.V1);
			}
			uint limitSource = c.V0;
			c.V0 = c.V0 << 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 1, c.V0, limitSource);
			}
			uint counterValue = c.V1;
			uint doubledLimit = c.V0;
			c.V1 = (uint)((int)counterValue < (int)doubledLimit ? 1 : 0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(3, 3, 2, c.V1, counterValue, doubledLimit);
			}
			skipReload = c.V1 != 0u;
		}
		if (!skipReload) {
			c.V1 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			// V1 is the index from 13028. 5 is stored at 12992, and the counter is zeroed so that
			// later divisions start again from 0.
			c.V1 = mem.ReadU32((c.V1 + 13028u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V1 + 13028u, c.V1);
			}
			c.V0 = 5u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU32((c.At + 12992u), c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(2, c.At + 12992u, c.V0);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU32((c.At + 13012u), 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.At + 13012u, 0u);
			}
			// The index times 3, shifted left by 3, is the index times 24, which is added to the
			// table base at 13024. Reads at -24 through -4 then take entry index-1, so the index
			// counts from 1. An index of 2 reads table+24 through table+44.
			uint indexSource = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 3, 1, c.V0, indexSource);
			}
			uint indexTimesTwo = c.V0;
			uint indexValue = c.V1;
			c.V0 = indexTimesTwo + indexValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 3, c.V0, indexTimesTwo, indexValue);
			}
			c.V1 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			c.V1 = mem.ReadU32((c.V1 + 13024u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V1 + 13024u, c.V1);
			}
			uint entryOffsetSource = c.V0;
			c.V0 = c.V0 << 3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 3, c.V0, entryOffsetSource);
			}
			uint entryOffset = c.V0;
			uint tableBase = c.V1;
			c.V0 = entryOffset + tableBase;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 3, c.V0, entryOffset, tableBase);
			}
			// The first three words of the entry are copied whole to 12384, 12388 and 12392. The
			// last three are copied as their low 16 bits to 12420, 12422 and 12424.
			c.V1 = mem.ReadU32((c.V0 - 24u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0 - 24u, c.V1);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU32((c.At + 12384u), c.V1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(3, c.At + 12384u, c.V1);
			}
			c.V1 = mem.ReadU32((c.V0 - 20u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0 - 20u, c.V1);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU32((c.At + 12388u), c.V1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(3, c.At + 12388u, c.V1);
			}
			c.V1 = mem.ReadU32((c.V0 - 16u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0 - 16u, c.V1);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU32((c.At + 12392u), c.V1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(3, c.At + 12392u, c.V1);
			}
			c.V1 = mem.ReadU32((c.V0 - 12u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0 - 12u, c.V1);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU16((c.At + 12420u), unchecked((ushort)c.V1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(3, c.At + 12420u, c.V1);
			}
			c.V1 = mem.ReadU32((c.V0 - 8u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0 - 8u, c.V1);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU16((c.At + 12422u), unchecked((ushort)c.V1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(3, c.At + 12422u, c.V1);
			}
			c.V0 = mem.ReadU32((c.V0 - 4u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 - 4u, c.V0);
			}
			c.V1 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			c.V1 = mem.ReadU32((c.V1 + 11800u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V1 + 11800u, c.V1);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU16((c.At + 12424u), unchecked((ushort)c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.At + 12424u, c.V0);
			}
			// The pointer at 11800, plus 56, gives a pointer to a byte count. The count minus 1
			// goes to +62 of the record at 13088, and its +64 is cleared. A count of 5 gives 4,
			// and a count of 0 gives a byte of 255.
			c.V0 = mem.ReadU32((c.V1 + 56u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V1 + 56u, c.V0);
			}
			c.V0 = mem.ReadU8((c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			c.V1 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			c.V1 = mem.ReadU32((c.V1 + 13088u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V1 + 13088u, c.V1);
			}
			uint firstCountSource = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, firstCountSource);
			}
			mem.WriteU8((c.V1 + unchecked((uint)(short)62u)), unchecked((byte)c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V1 + unchecked((uint)(short)62u), c.V0);
			}
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + 13088u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 13088u, c.V0);
			}
			mem.WriteU8((c.V0 + 64u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V0 + 64u, 0u);
			}
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			// The same step is done for the 11804/13092 pair. Here the count is read as an
			// unsigned byte at the address the clamp above read as a signed halfword.
			c.V0 = mem.ReadU32((c.V0 + 11804u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 11804u, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + 56u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 56u, c.V0);
			}
			c.V0 = mem.ReadU8((c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			c.V1 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			c.V1 = mem.ReadU32((c.V1 + 13092u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V1 + 13092u, c.V1);
			}
			uint secondCountSource = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, secondCountSource);
			}
			mem.WriteU8((c.V1 + unchecked((uint)(short)62u)), unchecked((byte)c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V1 + unchecked((uint)(short)62u), c.V0);
			}
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + 13092u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 13092u, c.V0);
			}
			mem.WriteU8((c.V0 + 64u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V0 + 64u, 0u);
			}
			c.V0 = 1u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			// Resets fixed globals: bytes 19672, 19673, 19678 and 19684 become 0, byte 19679
			// becomes 1 (V0), and word 19736 becomes 4.
			mem.WriteU8((c.At + 19672u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.At + 19672u, 0u);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU8((c.At + 19673u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.At + 19673u, 0u);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU8((c.At + 19678u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.At + 19678u, 0u);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU8((c.At + 19679u), unchecked((byte)c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);
			}
			c.V0 = 4u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU8((c.At + 19684u), unchecked((byte)0u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.At + 19684u, 0u);
			}
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(1, c.At);
			}
			mem.WriteU32((c.At + 19736u), c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(2, c.At + 19736u, c.V0);
			}
			// RA is loaded with a fixed value before each call, so a callee reading RA sees a
			// return address matching its call site.
			c.RA = 2147675300u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			func_80046858(c, m);
			c.RA = 2147675308u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			func_80047084(c, m);
			c.A0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(4, c.A0);
			}
			// func_8005340C receives A0 = the word at 13036 and A1 = 2.
			c.A0 = mem.ReadU32((c.A0 + 13036u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.A0 + 13036u, c.A0);
			}
			c.A1 = 2u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(5, c.A1);
			}
			c.RA = 2147675324u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			func_8005340C(c, m);
			c.RA = 2147675332u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			func_800540E0(c, m);
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32((c.V0 + 13004u));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 13004u, c.V0);
			}
			// A non-zero word at 13004 skips the transfer block. A0 is set to 524288 on both paths
			// but is only used on the zero path.
			if (c.V0 != 0u) {
				c.A0 = 524288u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
			} else {
				c.A0 = 524288u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = mem.ReadU32((c.V0 + 12960u));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 12960u, c.V0);
				}
				// A0 = 524288 minus the size word at 12960. A1 later gets the same size, so start
				// plus size equals 524288. A size of 4096 gives 520192.
				uint spuTop = c.A0;
				uint spuSize = c.V0;
				c.A0 = spuTop - spuSize;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(4, 4, 2, c.A0, spuTop, spuSize);
				}
				c.RA = 2147675368u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				SpuSetTransferStartAddr_spyro(c, m);
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = mem.ReadU32((c.V0 + 18504u));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 18504u, c.V0);
				}
				c.A0 = 2147942400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
				c.A0 = mem.ReadU32((c.A0 + 12956u));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(4, c.A0 + 12956u, c.A0);
				}
				c.A1 = 2147942400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(5, c.A1);
				}
				c.A1 = mem.ReadU32((c.A1 + 12960u));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(5, c.A1 + 12960u, c.A1);
				}
				// func_80058C84 gets A0 = the word at 18504 plus the word at 12956, and A1 = the
				// size word at 12960.
				uint dataBase = c.V0;
				uint dataOffset = c.A0;
				c.A0 = dataBase + dataOffset;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(4, 2, 4, c.A0, dataBase, dataOffset);
				}
				c.RA = 2147675400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				func_80058C84(c, m);
				// Waits by calling SpuIsTransferCompleted_spyro with A0 = 0 until it leaves V0
				// non-zero, polling interrupts before each call. A non-zero V0 is the loop's only
				// exit.
				do {
					Interrupts.Poll(c, m);
					c.A0 = 0u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(4, 0, c.A0);
					}
					c.RA = 2147675408u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
					SpuIsTransferCompleted_spyro(c, m);
				} while (c.V0 == 0u);
			}
		}
		// A0 now addresses the timer word at 13044, and it still holds that address on all three
		// tail calls. A zero timer is idle and exits at once.
		c.A0 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(4, c.A0);
		}
		uint timerBase = c.A0;
		c.A0 = c.A0 + 13044u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 4, unchecked((short)13044u), c.A0, timerBase);
		}
		c.V1 = mem.ReadU32((c.A0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.A0, c.V1);
		}
		if (c.V1 == 0u) {
			func_8002F220(c, m);
			return; /* tail call */
		}
		c.V0 = 2147942400u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// The short cast sign-extends -2340, so the step word is read at base minus 2340 and added
		// to the timer.
		c.V0 = mem.ReadU32((c.V0 + unchecked((uint)(short)-2340)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
		}
		uint timerValue = c.V1;
		uint timerStep = c.V0;
		c.V0 = timerValue + timerStep;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(2, 3, 2, c.V0, timerValue, timerStep);
		}
		mem.WriteU32((c.A0), c.V0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(2, c.A0, c.V0);
		}
		uint timerSum = c.V0;
		// Signed compare, so a negative sum also counts as below 120. A timer of 100 with a step
		// of 10 stores 110 and keeps it; 115 with a step of 10 gives 125, which is reset to 0
		// next.
		c.V0 = (uint)((int)c.V0 < 120 ? 1 : 0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Slti(2, 2, unchecked((short)120u), c.V0, timerSum);
		}
		if (c.V0 != 0u) {
			func_8002F220(c, m);
			return; /* tail call */
		}
		mem.WriteU32((c.A0), 0u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(0, c.A0, 0u);
		}
		func_8002F220(c, m);
		return; /* tail call */
	}
}
