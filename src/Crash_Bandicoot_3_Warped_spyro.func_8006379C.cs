/*
 * Counts down a table of per-slot counters and then runs a flag-driven handshake, working on the
 * emulated CPU registers in c and the memory in m. It saves S0, S1 and RA in a 0x20-byte stack
 * frame and keeps the argument A0 in S0. It writes setup halfwords through the pointer stored at
 * 0x8006F020 and calls func_800659B0. It then counts down the table word chosen by the index at
 * 0x8006EFFC, calling the routine stored at 0x8006EFDC once per step, and marks a slot that has
 * reached zero with -1 before two more indirect calls. Last it tests bit 0x200 of the halfword at
 * offset 4 of that pointer and returns 0 or 1 in V0.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006379C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
		uint oldSp;
		// The frame holds S0 at +0x10, S1 at +0x14 and RA at +0x18; the epilogue reloads them from
		// the same slots before releasing the 0x20 bytes, so these offsets must stay in step.
		oldSp = c.SP;
		c.SP = c.SP - 0x20;
		// When Pgxp.CpuTracking is on, each register or memory change is repeated to PgxpCpu with
		// its register number (29 is SP, 16 is S0, 4 is A0, 31 is RA) so the tracked state follows
		// the real one.
		if(Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, unchecked((short)(-0x20)), c.SP, oldSp);
		}
		mem.WriteU32(c.SP + 0x10, c.S0);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
		}
		// S0 keeps the argument across the calls below, because A0 is overwritten before
		// func_800659B0 and again for each indirect call.
		c.S0 = c.A0;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Move(16, 4, c.S0);
		}
		c.V1 = 0x80070000;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		// 0x80070000 - 0xfe0 addresses the word at 0x8006F020; the value read there is the base
		// for the halfword writes at +0x8, +0xa and +0xe.
		c.V1 = mem.ReadU32(c.V1 - 0xfe0);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.V1 - 0xfe0, c.V1);
		}
		c.V0 = 0x40;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU32(c.SP + 0x18, c.RA);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
		}
		mem.WriteU32(c.SP + 0x14, c.S1);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
		}
		mem.WriteU16(c.V1 + 0xa, (ushort)(c.V0));
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sh(2, c.V1 + 0xa, c.V0);
		}
		c.V0 = 0xd;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		// 0x40 and then 0 go to the same halfword at +0xa as two separate writes through mem; the
		// later 0 is the value a plain read would see.
		mem.WriteU16(c.V1 + 0xa, (ushort)(0));
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sh(0, c.V1 + 0xa, 0);
		}
		mem.WriteU16(c.V1 + 0x8, (ushort)(c.V0));
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sh(2, c.V1 + 0x8, c.V0);
		}
		c.V0 = 0x88;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16(c.V1 + 0xe, (ushort)(c.V0));
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sh(2, c.V1 + 0xe, c.V0);
		}
		c.V1 = mem.ReadU8(c.S0 + 0xe8);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(3);
		}
		c.V0 = 0x8;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		// A0 stays 0x91 unless the byte at argument offset 0xe8 equals 8, in which case the second
		// assignment leaves 0x50; A0 is the value passed to func_800659B0.
		if(c.V1 != c.V0) {
			c.A0 = 0x91;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(4, c.A0);
			}
		} else {
			c.A0 = 0x91;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(4, c.A0);
			}
			c.A0 = 0x50;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(4, c.A0);
			}
		}
		c.RA = 0x800637F0;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		func_800659B0(c, m);
		c.V0 = 0x80070000;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// The index word at 0x8006EFFC and the base pointer at 0x8006F020 are read again after the
		// call, so any value the call changed is the one used.
		c.V0 = mem.ReadU32(c.V0 - 0x1004);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V0 - 0x1004, c.V0);
		}
		c.A0 = 0x80070000;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lui(4, c.A0);
		}
		c.A0 = mem.ReadU32(c.A0 - 0xfe0);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.A0 - 0xfe0, c.A0);
		}
		// The halfword at +0xa becomes 0x1003 when the index is 0 and 0x3003 for any other index.
		if(c.V0 == 0) {
			c.V1 = 0x1003;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(3, c.V1);
			}
		} else {
			c.V1 = 0x1003;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(3, c.V1);
			}
			c.V1 = 0x3003;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(3, c.V1);
			}
		}
		// The index times four selects a word in the table at 0x8006F014 (0x80070000 + index*4 -
		// 0xfec); for index 2 this reads 0x8006F01C.
		uint oldIndex;
		oldIndex = c.V0;
		c.V0 = c.V0 << 2;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sll(2, 2, 2, c.V0, oldIndex);
		}
		mem.WriteU16(c.A0 + 0xa, (ushort)(c.V1));
		if(Pgxp.CpuTracking) {
			PgxpCpu.Sh(3, c.A0 + 0xa, c.V1);
		}
		c.At = 0x80070000;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lui(1, c.At);
		}
		uint tableHi, tableOffset;
		tableHi = c.At;
		tableOffset = c.V0;
		c.At = tableHi + tableOffset;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Add(1, 1, 2, c.At, tableHi, tableOffset);
		}
		c.V0 = mem.ReadU32(c.At - 0xfec);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.At - 0xfec, c.V0);
		}
		c.V1 = 0x80070000;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		// A negative slot value skips the countdown and the -1 marking and goes straight to the
		// flag test; V1 gets the table base on both paths.
		if(((int)(c.V0)) < 0) {
			uint upper;
			upper = c.V1;
			c.V1 = c.V1 - 0xfec;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, unchecked((short)(-0xfec)), c.V1, upper);
			}
		} else {
			uint upper;
			upper = c.V1;
			c.V1 = c.V1 - 0xfec;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, unchecked((short)(-0xfec)), c.V1, upper);
			}
			if(((int)(c.V0)) > 0) {
				c.S1 = c.V1;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Move(17, 3, c.S1);
				}
				// Each pass polls interrupts, then rereads the index, so an index changed by the
				// called routine selects the slot for this pass.
				do {
					Interrupts.Poll(c, m);
					c.V1 = 0x80070000;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, c.V1);
					}
					c.V1 = mem.ReadU32(c.V1 - 0x1004);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.V1 - 0x1004, c.V1);
					}
					uint loopIndex, slotOffset, slotBase;
					loopIndex = c.V1;
					c.V1 = c.V1 << 2;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Sll(3, 3, 2, c.V1, loopIndex);
					}
					slotOffset = c.V1;
					slotBase = c.S1;
					c.V1 = slotOffset + slotBase;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Add(3, 3, 17, c.V1, slotOffset, slotBase);
					}
					c.V0 = mem.ReadU32(c.V1);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V1, c.V0);
					}
					// The count is decremented and stored back before the call, and the record
					// offset is (count-1)*15*16, built from shifts and a subtract: a starting
					// count of 3 gives 480, then 240, then 0, so records at argument word +0xc are
					// visited from last to first in 240-byte steps.
					uint oldCount, count, timesSixteen, subtrahend;
					oldCount = c.V0;
					c.V0 = c.V0 - 0x1;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 2, unchecked((short)(-0x1)), c.V0, oldCount);
					}
					count = c.V0;
					c.A0 = c.V0 << 4;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Sll(4, 2, 4, c.A0, count);
					}
					timesSixteen = c.A0;
					subtrahend = c.V0;
					c.A0 = timesSixteen - subtrahend;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Sub(4, 4, 2, c.A0, timesSixteen, subtrahend);
					}
					uint timesFifteen;
					timesFifteen = c.A0;
					c.A0 = c.A0 << 4;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Sll(4, 4, 4, c.A0, timesFifteen);
					}
					mem.WriteU32(c.V1, c.V0);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.V1, c.V0);
					}
					c.V0 = mem.ReadU32(c.S0 + 0xc);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S0 + 0xc, c.V0);
					}
					c.V1 = 0x80070000;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, c.V1);
					}
					// The routine address is loaded from 0x8006EFDC on every pass and called
					// through Dispatcher with A0 pointing at the current record.
					c.V1 = mem.ReadU32(c.V1 - 0x1024);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.V1 - 0x1024, c.V1);
					}
					uint entryBase, entryOffset;
					entryBase = c.V0;
					entryOffset = c.A0;
					c.A0 = entryBase + entryOffset;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Add(4, 2, 4, c.A0, entryBase, entryOffset);
					}
					c.RA = 0x80063880;
					Dispatcher.Call(c, m, c.V1);
					c.V0 = 0x80070000;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					c.V0 = mem.ReadU32(c.V0 - 0x1004);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0 - 0x1004, c.V0);
					}
					uint nextIndex, nextOffset, nextBase;
					nextIndex = c.V0;
					c.V0 = c.V0 << 2;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 2, 2, c.V0, nextIndex);
					}
					nextOffset = c.V0;
					nextBase = c.S1;
					c.V0 = nextOffset + nextBase;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Add(2, 2, 17, c.V0, nextOffset, nextBase);
					}
					// The loop ends once the current slot is zero or below; with index and slot
					// untouched by the call it runs as many times as the starting count.
					c.V0 = mem.ReadU32(c.V0);
					if(Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0, c.V0);
					}
				} while(((int)(c.V0)) > 0);
			}
			// The slot for the current index is read once more; only a zero value leads to the
			// marking below, so a slot left nonzero is not touched.
			c.V0 = 0x80070000;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32(c.V0 - 0x1004);
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 - 0x1004, c.V0);
			}
			c.V1 = 0x80070000;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			uint countsHi, lastIndex, countOffset, countsBase;
			countsHi = c.V1;
			c.V1 = c.V1 - 0xfec;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, unchecked((short)(-0xfec)), c.V1, countsHi);
			}
			lastIndex = c.V0;
			c.V0 = c.V0 << 2;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 2, c.V0, lastIndex);
			}
			countOffset = c.V0;
			countsBase = c.V1;
			c.A1 = countOffset + countsBase;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Add(5, 2, 3, c.A1, countOffset, countsBase);
			}
			c.V0 = mem.ReadU32(c.A1);
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.A1, c.V0);
			}
			if(c.V0 != 0) {
				c.V1 = 0xffffffff;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Const(3, c.V1);
				}
			} else {
				c.V1 = 0xffffffff;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Const(3, c.V1);
				}
				c.A0 = c.S0;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 16, c.A0);
				}
				c.V0 = 0x80070000;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = mem.ReadU32(c.V0 - 0x1024);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 - 0x1024, c.V0);
				}
				// Storing -1 before the two calls makes any later pass on this slot take the
				// negative branch and skip both the countdown and these calls.
				mem.WriteU32(c.A1, c.V1);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Sw(3, c.A1, c.V1);
				}
				c.RA = 0x800638E4;
				// Both indirect calls receive the argument itself in A0, first the routine at
				// 0x8006EFDC and then the one at 0x8006EFE0.
				Dispatcher.Call(c, m, c.V0);
				c.V0 = 0x80070000;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = mem.ReadU32(c.V0 - 0x1020);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 - 0x1020, c.V0);
				}
				c.A0 = c.S0;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 16, c.A0);
				}
				c.RA = 0x800638F8;
				Dispatcher.Call(c, m, c.V0);
			}
		}
		c.V1 = 0x80070000;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		c.V1 = mem.ReadU32(c.V1 - 0xfe0);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.V1 - 0xfe0, c.V1);
		}
		uint flags;
		// When bit 0x200 is clear nothing in the block below is written and flow goes to the byte
		// checks.
		c.V0 = mem.ReadU16(c.V1 + 0x4);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lh(2, c.V1 + 0x4, c.V0);
		}
		flags = c.V0;
		c.V0 = c.V0 & 0x200;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Andi(2, 2, (ushort)(0x200), c.V0, flags);
		}
		// finished marks the two paths that return 0 without clearing the byte addressed by
		// argument offset 0x3c.
		bool finished = false;
		if(c.V0 != 0) {
			uint modeFlags, recheckFlags;
			c.V0 = mem.ReadU16(c.V1 + 0xa);
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.V1 + 0xa, c.V0);
			}
			modeFlags = c.V0;
			c.V0 = c.V0 | 0x10;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Ori(2, 2, (ushort)(0x10), c.V0, modeFlags);
			}
			mem.WriteU16(c.V1 + 0xa, (ushort)(c.V0));
			if(Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.V1 + 0xa, c.V0);
			}
			c.V0 = mem.ReadU16(c.V1 + 0x4);
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.V1 + 0x4, c.V0);
			}
			recheckFlags = c.V0;
			c.V0 = c.V0 & 0x200;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Andi(2, 2, (ushort)(0x200), c.V0, recheckFlags);
			}
			// If bit 0x200 has cleared since bit 0x10 was set, the word 0xffffff7f is stored at
			// the address held in 0x8006F01C and the byte checks still run.
			if(c.V0 == 0) {
				c.V0 = 0x1;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				c.V1 = 0x80070000;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				}
				c.V1 = mem.ReadU32(c.V1 - 0xfe4);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.V1 - 0xfe4, c.V1);
				}
				c.V0 = 0xffffff7f;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				mem.WriteU32(c.V1, c.V0);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.V1, c.V0);
				}
			} else {
				c.V0 = 0x1;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				// If the bit is still set, byte 1 goes to offset 0 of the base pointer,
				// _padWaitRXready_spyro is called, the byte at the reread base is loaded into V1,
				// and the function returns with V0 = 0.
				mem.WriteU8(c.V1, (byte)(c.V0));
				if(Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.V1, c.V0);
				}
				c.RA = 0x80063948;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				_padWaitRXready_spyro(c, m);
				c.V1 = 0x80070000;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				}
				c.V1 = mem.ReadU32(c.V1 - 0xfe0);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.V1 - 0xfe0, c.V1);
				}
				c.V0 = 0x0;
				if(Pgxp.CpuTracking) {
					PgxpCpu.Move(2, 0, c.V0);
				}
				c.V1 = mem.ReadU8(c.V1);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(3);
				}
				finished = true;
			}
		}
		if(!finished) {
			// Only when both bytes at argument offsets 0x50 and 0x36 are nonzero does the function
			// return 0 here; otherwise the store below runs.
			c.V0 = mem.ReadU8(c.S0 + 0x50);
			if(Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			if(c.V0 != 0) {
				c.V0 = mem.ReadU8(c.S0 + 0x36);
				if(Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				if(c.V0 != 0) {
					c.V0 = 0x0;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 0, c.V0);
					}
					finished = true;
				} else {
					c.V0 = 0x0;
					if(Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 0, c.V0);
					}
				}
			}
		}
		if(!finished) {
			// The word at argument offset 0x3c is an address; the byte there is cleared and V0 = 1
			// is the return value.
			c.V1 = mem.ReadU32(c.S0 + 0x3c);
			if(Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S0 + 0x3c, c.V1);
			}
			c.V0 = 0x1;
			if(Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			mem.WriteU8(c.V1, (byte)(0));
			if(Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V1, 0);
			}
		}
		c.RA = mem.ReadU32(c.SP + 0x18);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
		}
		c.S1 = mem.ReadU32(c.SP + 0x14);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
		}
		c.S0 = mem.ReadU32(c.SP + 0x10);
		if(Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
		}
		uint frameSp;
		frameSp = c.SP;
		c.SP = c.SP + 0x20;
		if(Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, (short)(0x20), c.SP, frameSp);
		}
	}
}
