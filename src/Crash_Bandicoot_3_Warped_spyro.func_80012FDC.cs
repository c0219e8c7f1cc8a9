/*
 * Relocates a data block in place, turning stored offsets into absolute addresses, with the
 * block's own address (passed in A0) as the base. A first word of zero or more selects the long
 * form: eight optional slots at offsets 20–48, a base field at 52, and a table of record offsets
 * from 56. Each record's fields and packed entries are then fixed up against that relocated base.
 * A negative first word selects a short form where only fields 4, 8 and 12 get the block address
 * added. Each loop polls interrupts, and when Pgxp.CpuTracking is on every register change is
 * reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_spyro
	{
		/// <summary>
		/// Takes its input in c.A0 and leaves its result in c.V0. SP is lowered and restored by 24,
		/// but nothing is read from or written to that frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80012FDC(CpuContext c, IMemory m)
		{
			// The cast requires the IMemory argument to be a PSMemory; any other implementation
			// throws InvalidCastException here.
			var mem = (PSMemory)m;
			uint old;
			old = c.SP;
			c.SP -= 24u;
			// Every register or memory change below is paired with a PgxpCpu call like this one,
			// guarded by Pgxp.CpuTracking. It passes register indices (29 is SP, 2 is V0, 4 is A0,
			// 9 is T1) plus the new and old values.
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, old);
			// T1 holds the block address for the whole call; A0 is reused as scratch further down.
			c.T1 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
			c.V0 = mem.ReadU32(c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
			// The sign of the first word picks the layout. Zero or positive is the record count
			// for the long form; negative goes to the short form in the else branch.
			if (unchecked((int)c.V0) >= unchecked((int)0))
			{
				c.T0 = c.T1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
				c.T3 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
				c.V0 = 0x7FFF0000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				old = c.V0;
				c.V0 |= 0xFFFF;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, old);
				// A0 becomes the block address with bit 31 cleared, e.g. 0x80100000 gives
				// 0x00100000. This masked base is added to the eight slots, whereas field 52 and
				// the record table get the unmasked T1.
				c.A0 = ((c.T1) & (c.V0));
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 9, 2, c.A0, c.T1, c.V0);
				c.V1 = c.T1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(3, 9, c.V1);
				// Walks the words at offsets 20, 24, … 48, with T3 counting 0 to 7 and V1 stepping
				// by 4.
				while (true)
				{
					Interrupts.Poll(c, m);

					c.V0 = mem.ReadU32(c.V1 + 20u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
					// A zero slot stays zero: the sum is formed in V0 but not stored, so empty
					// slots are not turned into addresses.
					if (c.V0 == 0u)
					{
						old = c.V0;
						c.V0 = unchecked((uint)((int)c.A0 + (int)c.V0));
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, old);
					}
					else
					{
						old = c.V0;
						c.V0 = unchecked((uint)((int)c.A0 + (int)c.V0));
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, old);
						mem.WriteU32(c.V1 + 20u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20u, c.V0);
					}
					old = c.T3;
					c.T3 = unchecked(c.T3 + 1u);
					if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)1), c.T3, old);
					// Exits once T3 reaches 8, i.e. after the slot at offset 48.
					c.V0 = unchecked((uint)((int)c.T3 < 8 ? 1 : 0));
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, unchecked((short)8), c.V0, c.T3);
					if (c.V0 == 0u) break;
					old = c.V1;
					c.V1 = unchecked(c.V1 + 4u);
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, old);
				}
				old = c.V1;
				c.V1 = unchecked(c.V1 + 4u);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, old);
				// Field 52 gets the unmasked block address added and is stored whether or not any
				// records follow. Every record fix-up below reads this relocated base back from
				// memory rather than keeping it in a register.
				c.V0 = mem.ReadU32(c.T0 + 52u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
				c.T3 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
				c.V1 = mem.ReadU32(c.T0 + 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
				old = c.V0;
				c.V0 = unchecked((uint)((int)c.T1 + (int)c.V0));
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, c.T1, old);
				// V1 is the first word again, now used as the record count. Since it is
				// non-negative here, zero means only the slots and field 52 are relocated.
				if (unchecked((int)c.V1) <= 0)
				{
					mem.WriteU32(c.T0 + 52u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 52u, c.V0);
				}
				else
				{
					mem.WriteU32(c.T0 + 52u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 52u, c.V0);
					// T4 = 0x01FFFFFF selects the low 25 bits of a packed entry and T5 =
					// 0xFFC00000 its top 10 bits; the two masks share bits 22–24.
					c.T4 = 0x1FF0000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
					old = c.T4;
					c.T4 |= 0xFFFF;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 0xFFFF, c.T4, old);
					c.T5 = 0xFFC00000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
					// A3 walks the record table four bytes at a time, so entry i lives at T0 + 56
					// + 4*i, with T3 as i.
					c.A3 = c.T0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = mem.ReadU32(c.A3 + 56u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 56u, c.V1);
						c.V0 = unchecked((uint)-1);
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						// An entry of -1 marks an absent record and is left as is; the loop still
						// advances past it.
						if (c.V1 != c.V0)
						{
							// Adds the unmasked block address to the stored offset and writes the
							// result back, so later reads of [A3+56] yield the record's address.
							c.A0 = unchecked((uint)((int)c.T1 + (int)c.V1));
							if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 3, c.A0, c.T1, c.V1);
							mem.WriteU32(c.A3 + 56u, c.A0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 56u, c.A0);
							// Record fields 20 and 24 each get the relocated base from field 52
							// added, with A0 reloaded from the table between steps.
							c.V0 = mem.ReadU32(c.T0 + 52u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
							c.V1 = mem.ReadU32(c.A0 + 20u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
							old = c.V0;
							c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
							if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
							mem.WriteU32(c.A0 + 20u, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20u, c.V0);
							c.A0 = mem.ReadU32(c.A3 + 56u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 56u, c.A0);
							c.V0 = mem.ReadU32(c.T0 + 52u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
							c.V1 = mem.ReadU32(c.A0 + 24u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24u, c.V1);
							old = c.V0;
							c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
							if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
							mem.WriteU32(c.A0 + 24u, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
							c.A0 = mem.ReadU32(c.A3 + 56u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 56u, c.A0);
							c.V1 = mem.ReadU32(c.A0 + 28u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 28u, c.V1);
							// Fields 28 and 32 are relocated only when field 28 is nonzero; field
							// 32 is not tested on its own, so it stays as stored when 28 is zero.
							if (c.V1 != 0u)
							{
								c.V0 = mem.ReadU32(c.T0 + 52u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
								old = c.V0;
								c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
								if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
								mem.WriteU32(c.A0 + 28u, c.V0);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 28u, c.V0);
								c.A0 = mem.ReadU32(c.A3 + 56u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 56u, c.A0);
								c.V0 = mem.ReadU32(c.T0 + 52u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
								c.V1 = mem.ReadU32(c.A0 + 32u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 32u, c.V1);
								old = c.V0;
								c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
								if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
								mem.WriteU32(c.A0 + 32u, c.V0);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 32u, c.V0);
								c.A0 = mem.ReadU32(c.A3 + 56u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 56u, c.A0);
							}
							// The byte at record offset 4 chooses how the entries from record
							// offset 36 are fixed up. Their count is the signed halfword at record
							// offset 0, and a count of zero or less skips them.
							c.V0 = mem.ReadU8(c.A0 + 4u);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							if (c.V0 != 0u)
							{
								// Only in this form is record field 16 also relocated by the base.
								c.V0 = mem.ReadU32(c.T0 + 52u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
								c.V1 = mem.ReadU32(c.A0 + 16u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16u, c.V1);
								old = c.V0;
								c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
								if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
								mem.WriteU32(c.A0 + 16u, c.V0);
								if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
								c.V0 = mem.ReadU32(c.A3 + 56u);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 56u, c.V0);
								c.A2 = 0;
								if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
								c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0 + 0u));
								if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
								if (unchecked((int)c.V1) <= 0)
								{
									c.A1 = unchecked(c.V0 + 36u);
									if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)36), c.A1, c.V0);
								}
								else
								{
									c.A1 = unchecked(c.V0 + 36u);
									if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)36), c.A1, c.V0);
									c.T2 = c.A3;
									if (Pgxp.CpuTracking) PgxpCpu.Move(10, 7, c.T2);
									// T2 equals A3, so the count reread each pass comes from the
									// same record; A2 counts entries and A1 steps 4 bytes per
									// entry.
									while (true)
									{
										Interrupts.Poll(c, m);
										c.V1 = mem.ReadU32(c.A1 + 0u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
										// The entry is first stored with only its top 10 bits,
										// then ((low 25 bits + base) >> 1, arithmetic) &
										// 0x01FFFFFF is added. Example: entry 0x00000100 with base
										// 0x80100000 sums to 0x80100100, shifts to 0xC0080080,
										// masks to 0x00080080, and 0x00080080 is stored.
										c.A0 = ((c.V1) & (c.T5));
										if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 3, 13, c.A0, c.V1, c.T5);
										mem.WriteU32(c.A1 + 0u, c.A0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
										c.V0 = mem.ReadU32(c.T0 + 52u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
										old = c.V1;
										c.V1 = ((c.V1) & (c.T4));
										if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, old, c.T4);
										old = c.V0;
										c.V0 = unchecked((uint)((int)c.V1 + (int)c.V0));
										if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, old);
										old = c.V0;
										c.V0 = unchecked((uint)((int)c.V0 >> (int)1));
										if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, old);
										c.V1 = ((c.V0) & (c.T4));
										if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 12, c.V1, c.V0, c.T4);
										old = c.A0;
										c.A0 = unchecked((uint)((int)c.A0 + (int)c.V1));
										if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, old, c.V1);
										mem.WriteU32(c.A1 + 0u, c.A0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
										c.V0 = mem.ReadU32(c.T2 + 56u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 56u, c.V0);
										old = c.A2;
										c.A2 = unchecked(c.A2 + 1u);
										if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, old);
										c.V0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 0u));
										if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
										old = c.V0;
										c.V0 = unchecked((uint)((int)c.A2 < (int)c.V0 ? 1 : 0));
										if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, c.A2, old);
										if (c.V0 == 0u) break;
										old = c.A1;
										c.A1 = unchecked(c.A1 + 4u);
										if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
									}
									old = c.A1;
									c.A1 = unchecked(c.A1 + 4u);
									if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
								}
							}
							else
							{
								// In this form entries are 8-byte pairs starting at record offset
								// 36, one pair per counted item.
								c.A1 = unchecked(c.A0 + 36u);
								if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, unchecked((short)36), c.A1, c.A0);
								c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0u));
								if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
								if (unchecked((int)c.V0) <= 0)
								{
									c.A2 = 0;
									if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
								}
								else
								{
									c.A2 = 0;
									if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
									c.A0 = c.A3;
									if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
									while (true)
									{
										Interrupts.Poll(c, m);
										// The first word of each pair gets the base's low 25 bits
										// added, e.g. base 0x80100000 adds 0x00100000.
										c.V0 = mem.ReadU32(c.T0 + 52u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
										c.V1 = mem.ReadU32(c.A1 + 0u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
										old = c.V0;
										c.V0 = ((c.V0) & (c.T4));
										if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 12, c.V0, old, c.T4);
										old = c.V1;
										c.V1 = unchecked((uint)((int)c.V1 + (int)c.V0));
										if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
										mem.WriteU32(c.A1 + 0u, c.V1);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
										old = c.A1;
										c.A1 = unchecked(c.A1 + 4u);
										if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
										// A1 now points at the pair's second word, which is
										// adjusted only if its low halfword is nonzero.
										c.V1 = mem.ReadU32(c.A1 + 0u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
										c.V0 = ((c.V1) & (0xFFFF));
										if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, c.V1);
										if (c.V0 != 0u)
										{
											c.V0 = mem.ReadU32(c.T0 + 52u);
											if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 52u, c.V0);
											old = c.V0;
											// Adds the distance in words from the pair's start (A1
											// - 4) to the base, truncated to 16 bits. Base
											// 0x80100000 with A1 = 0x80100204 gives -0x200 >> 2 =
											// -0x80, masked to 0xFF80, and 0xFF80 is added to the
											// word.
											c.V0 = unchecked((uint)((int)c.V0 - (int)c.A1));
											if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, old, c.A1);
											old = c.V0;
											c.V0 = unchecked(c.V0 + 4u);
											if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
											old = c.V0;
											c.V0 = unchecked((uint)((int)c.V0 >> (int)2));
											if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, old);
											old = c.V0;
											c.V0 = ((c.V0) & (0xFFFF));
											if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, old);
											old = c.V0;
											c.V0 = unchecked((uint)((int)c.V1 + (int)c.V0));
											if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, old);
											mem.WriteU32(c.A1 + 0u, c.V0);
											if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
										}
										// A0 was set to A3, so the count is reread from the
										// current record; A1 then steps past the pair.
										c.V0 = mem.ReadU32(c.A0 + 56u);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56u, c.V0);
										old = c.A2;
										c.A2 = unchecked(c.A2 + 1u);
										if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, old);
										c.V0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 0u));
										if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
										old = c.V0;
										c.V0 = unchecked((uint)((int)c.A2 < (int)c.V0 ? 1 : 0));
										if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, c.A2, old);
										if (c.V0 == 0u) break;
										old = c.A1;
										c.A1 = unchecked(c.A1 + 4u);
										if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
									}
									old = c.A1;
									c.A1 = unchecked(c.A1 + 4u);
									if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
								}
							}
						}
						// The record count in the block's first word is reread each pass; the loop
						// continues while T3 is below it.
						c.V0 = mem.ReadU32(c.T0 + 0u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
						old = c.T3;
						c.T3 = unchecked(c.T3 + 1u);
						if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)1), c.T3, old);
						old = c.V0;
						c.V0 = unchecked((uint)((int)c.T3 < (int)c.V0 ? 1 : 0));
						if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 11, 2, c.V0, c.T3, old);
						if (c.V0 == 0u) break;
						old = c.A3;
						c.A3 = unchecked(c.A3 + 4u);
						if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, old);
					}
					old = c.A3;
					c.A3 = unchecked(c.A3 + 4u);
					if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, old);
				}
				// The long form returns the block address unchanged in V0.
				c.V0 = c.T1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 9, c.V0);
			}
			else
			{
				c.T0 = c.T1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
				c.V0 = 0x7FFF0000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				old = c.V0;
				c.V0 |= 0xFFFF;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, old);
				old = c.V0;
				// V0 keeps the block address with bit 31 cleared, and that is the short form's
				// result.
				c.V0 = ((c.T1) & (c.V0));
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 2, c.V0, c.T1, old);
				// Fields 4, 12 and 8 each get the full block address added, e.g. a stored 0x40 at
				// block 0x80100000 becomes 0x80100040.
				c.V1 = mem.ReadU32(c.T1 + 4u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + 4u, c.V1);
				c.A0 = mem.ReadU32(c.T1 + 12u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1 + 12u, c.A0);
				old = c.V1;
				c.V1 = unchecked((uint)((int)c.V1 + (int)c.T1));
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, old, c.T1);
				mem.WriteU32(c.T1 + 4u, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1 + 4u, c.V1);
				c.V1 = mem.ReadU32(c.T1 + 8u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + 8u, c.V1);
				old = c.A0;
				c.A0 = unchecked((uint)((int)c.A0 + (int)c.T1));
				if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, old, c.T1);
				mem.WriteU32(c.T1 + 12u, c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T1 + 12u, c.A0);
				old = c.V1;
				c.V1 = unchecked((uint)((int)c.V1 + (int)c.T1));
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, old, c.T1);
				mem.WriteU32(c.T1 + 8u, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1 + 8u, c.V1);
			}
			old = c.SP;
			// Restores SP to its value on entry.
			c.SP += 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, old);
		}
	}
}
