using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
	/// <summary>
	/// Drains a 64-slot ring of pending requests. The tail index is at 0x80080000-0x166C and the
	/// head index at 0x80080000-0x1668. Each slot is 96 bytes, and the slot array starts at
	/// 0x80080000+0x5108. The method returns, in V0, the number of entries still queued, masked to
	/// 0..63. If the status bit is already set on entry, it returns 1 without touching the ring.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005DCA0(CpuContext c, IMemory m)
	{
		PSMemory ps = (PSMemory)m;
		c.V0                         = 0x80080000U;                               // lui $v0, 0x8008
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// Loads a pointer to a status word. Bit 0x1000000 of that word is tested here and again
		// before each transfer is started.
		c.V0                         = ps.ReadU32(c.V0 - 0x1690);                 // lw $v0, -0x1690($v0)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1690, c.V0);
		uint __src = c.SP;
		c.SP                         = c.SP - 0x18;                               // addiu $sp, $sp, -0x18
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __src);
		// RA and S0 are saved because this method makes nested calls and uses S0 as a loop base.
		// They are restored from the same offsets in the epilogue.
		ps.WriteU32(c.SP + 20, c.RA);                                             // sw $ra, 0x14($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
		ps.WriteU32(c.SP + 16, c.S0);                                             // sw $s0, 0x10($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		c.V0                         = ps.ReadU32(c.V0);                          // lw $v0, 0x0($v0)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
		c.S0                         = 0x1000000U;                                // lui $s0, 0x100
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		{ uint __va = c.V0; uint __vb = c.S0; c.V0 = __va & __vb; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, __va, __vb); }                                            // and $v0, $v0, $s0
		// While the status bit is set the queue is left untouched and V0 stays 1. The caller gets
		// 1 rather than a real count.
		if (c.V0 != 0)
		{
			c.V0                     = 1U;                                        // ori $v0, $zero, 0x1
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		else
		{
			c.V0                     = 1U;                                        // ori $v0, $zero, 0x1
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// Masks to 0 so the head, tail and slot fields cannot change under an interrupt while
			// they are read and written.
			c.A0                     = 0U;                                        // ori $a0, $zero, 0x0
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA                     = 0x8005DCD0U;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			SetIntrMask_spyro(c, m);
			c.A0                     = 0x80080000U;                               // lui $a0, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			c.A0                     = ps.ReadU32(c.A0 - 0x166C);                 // lw $a0, -0x166c($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x166C, c.A0);
			c.V1                     = 0x80080000U;                               // lui $v1, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1                     = ps.ReadU32(c.V1 - 0x1668);                 // lw $v1, -0x1668($v1)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
			c.At                     = 0x80080000U;                               // lui $at, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			// Keeps the mask that SetIntrMask_spyro returned. It is passed back in later to
			// restore the caller's mask, so nothing else may write this word in between.
			ps.WriteU32(c.At - 0x1660, c.V0);                                     // sw $v0, -0x1660($at)
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1660, c.V0);
			// Head equal to tail means the ring is empty, so no transfer is started.
			if (c.A0 != c.V1)
			{
				c.V0                 = 0x80080000U;                               // lui $v0, 0x8008
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0                 = ps.ReadU32(c.V0 - 0x1690);                 // lw $v0, -0x1690($v0)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1690, c.V0);
				c.V0                 = ps.ReadU32(c.V0);                          // lw $v0, 0x0($v0)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
				{ uint __va = c.V0; uint __vb = c.S0; c.V0 = __va & __vb; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, __va, __vb); }                                        // and $v0, $v0, $s0
				// The status bit is checked once before the loop. The loop only re-checks it after
				// advancing the head, so a busy status on entry skips the whole drain.
				if (c.V0 == 0)
				{
					// S0 points at a two-word area where each dispatched slot's first word is
					// recorded. The words at -0x1678 and -0x1674 below hold that slot's second and
					// third words.
					c.S0             = 0x80080000U;                               // lui $s0, 0x8008
					if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
					uint __hi = c.S0;
					c.S0             = c.S0 - 0x167C;                             // addiu $s0, $s0, -0x167c
					if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -5756, c.S0, __hi);
					do
					{
						// Polls interrupts on each pass of this loop so that emulated interrupt
						// sources still advance while it spins.
						Interrupts.Poll(c, m);
						c.V0         = 0x80080000U;                               // lui $v0, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V0         = ps.ReadU32(c.V0 - 0x1668);                 // lw $v0, -0x1668($v0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1668, c.V0);
						c.V1         = 0x80080000U;                               // lui $v1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V1         = ps.ReadU32(c.V1 - 0x166C);                 // lw $v1, -0x166c($v1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x166C, c.V1);
						{ uint __rd_val = c.V0; { uint __vb = (uint)(1); c.V0 = c.V0 + __vb; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __rd_val); } }                                     // addiu $v0, $v0, 0x1
						{ uint __rd_val = c.V0; { uint __vb = (uint)(0x3F); c.V0 = c.V0 & __vb; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, __rd_val); } }                                    // andi $v0, $v0, 0x3f
						// (head + 1) & 0x3F equal to tail means this is the last queued entry. For
						// example, head 63 with tail 0 wraps to 0 and matches.
						if (c.V0 == c.V1)
						{
							c.V0     = 0x80080000U;                               // lui $v0, 0x8008
							if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
							c.V0     = ps.ReadU32(c.V0 - 0x1764);                 // lw $v0, -0x1764($v0)
							if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1764, c.V0);
							// The callback is only installed when the word at -0x1764 is zero. A
							// non-zero value there is left in place.
							if (c.V0 != 0)
							{
								c.A0 = 2U;                                        // ori $a0, $zero, 0x2
								if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
							}
							else
							{
								c.A0 = 2U;                                        // ori $a0, $zero, 0x2
								if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
								c.A1 = 0U;                                        // ori $a1, $zero, 0x0
								if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
								c.RA = 0x8005DD54U;
								if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								// DMACallback_spyro is called with A0 = 2 and A1 = 0. This happens
								// before the final transfer is started, so the callback is in
								// place when that transfer completes.
								DMACallback_spyro(c, m);
							}
						}
						c.A0         = 0x80080000U;                               // lui $a0, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
						// Loads a second status pointer. The code below waits until bit 0x4000000
						// of the word it points to is set.
						c.A0         = ps.ReadU32(c.A0 - 0x169C);                 // lw $a0, -0x169c($a0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x169C, c.A0);
						c.V0         = ps.ReadU32(c.A0);                          // lw $v0, 0x0($a0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
						c.V1         = 0x4000000U;                                // lui $v1, 0x400
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va & __vb; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __va, __vb); }                                        // and $v0, $v0, $v1
						// If the bit is already set, the wait loop is skipped. V1 still receives
						// the pointer, just as on the waiting path.
						if (c.V0 != 0)
						{
							c.V1     = c.A0;                                      // or $v1, $zero, $a0
							if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
						}
						else
						{
							c.V1     = c.A0;                                      // or $v1, $zero, $a0
							if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
							c.A0     = 0x4000000U;                                // lui $a0, 0x400
							if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							do
							{
								// Polling inside the spin lets the emulated device set the bit.
								// Without it, this loop would never leave.
								Interrupts.Poll(c, m);
								c.V0 = ps.ReadU32(c.V1);                          // lw $v0, 0x0($v1)
								if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
								{ uint __va = c.V0; uint __vb = c.A0; c.V0 = __va & __vb; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __va, __vb); }                                        // and $v0, $v0, $a0
							} while (c.V0 == 0);
						}
						c.A1         = 0x80080000U;                               // lui $a1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
						c.A1         = ps.ReadU32(c.A1 - 0x1668);                 // lw $a1, -0x1668($a1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x1668, c.A1);
						c.V1         = 0x80080000U;                               // lui $v1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V1         = ps.ReadU32(c.V1 - 0x1668);                 // lw $v1, -0x1668($v1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
						{ uint __va = c.V1; int __vb = 1; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __va); }                                            // sll $v0, $v1, 1
						{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __va, __vb); }                                        // addu $v0, $v0, $v1
						{ uint __va = c.V0; int __vb = 5; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __va); }                                            // sll $v0, $v0, 5
						{ uint __va = c.A1; int __vb = 1; c.V1 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __va); }                                            // sll $v1, $a1, 1
						{ uint __va = c.V1; uint __vb = c.A1; c.V1 = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __va, __vb); }                                        // addu $v1, $v1, $a1
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						{ uint __va = c.At; uint __vb = c.V0; c.At = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __va, __vb); }                                        // addu $at, $at, $v0
						// Slot word at +4 is the first argument.
						c.A0         = ps.ReadU32(c.At + 0x510C);                 // lw $a0, 0x510c($at)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 0x510C, c.A0);
						c.A1         = 0x80080000U;                               // lui $a1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
						c.A1         = ps.ReadU32(c.A1 - 0x1668);                 // lw $a1, -0x1668($a1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x1668, c.A1);
						{ uint __va = c.V1; int __vb = 5; c.V1 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, __va); }                                            // sll $v1, $v1, 5
						{ uint __va = c.A1; int __vb = 1; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, __va); }                                            // sll $v0, $a1, 1
						{ uint __va = c.V0; uint __vb = c.A1; c.V0 = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __va, __vb); }                                        // addu $v0, $v0, $a1
						{ uint __va = c.V0; int __vb = 5; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __va); }                                            // sll $v0, $v0, 5
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						{ uint __va = c.At; uint __vb = c.V0; c.At = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __va, __vb); }                                        // addu $at, $at, $v0
						// Slot word at +8 is the second argument.
						c.A1         = ps.ReadU32(c.At + 0x5110);                 // lw $a1, 0x5110($at)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At + 0x5110, c.A1);
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						{ uint __va = c.At; uint __vb = c.V1; c.At = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, __va, __vb); }                                        // addu $at, $at, $v1
						// Slot word at +0 is the handler address. It is dispatched indirectly, so
						// it must be a valid entry point or zero-argument-safe target for
						// Dispatcher.Call.
						c.V0         = ps.ReadU32(c.At + 0x5108);                 // lw $v0, 0x5108($at)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0x5108, c.V0);
						c.RA         = 0x8005DDFCU;
						// The handler may change the ring or globals. Every index below is
						// therefore re-read from memory rather than reused from registers.
						Dispatcher.Call(c, m, c.V0);                              // jalr $v0
						c.V1         = 0x80080000U;                               // lui $v1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V1         = ps.ReadU32(c.V1 - 0x1668);                 // lw $v1, -0x1668($v1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
						{ uint __va = c.V1; int __vb = 1; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __va); }                                            // sll $v0, $v1, 1
						{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __va, __vb); }                                        // addu $v0, $v0, $v1
						{ uint __va = c.V0; int __vb = 5; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __va); }                                            // sll $v0, $v0, 5
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						{ uint __va = c.At; uint __vb = c.V0; c.At = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __va, __vb); }                                        // addu $at, $at, $v0
						// The head is re-read after the call. If the handler moved it, the
						// recorded words come from the new head's slot, not from the slot that was
						// dispatched.
						c.V0         = ps.ReadU32(c.At + 0x5108);                 // lw $v0, 0x5108($at)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0x5108, c.V0);
						ps.WriteU32(c.S0, c.V0);                                  // sw $v0, 0x0($s0)
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
						c.V1         = 0x80080000U;                               // lui $v1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V1         = ps.ReadU32(c.V1 - 0x1668);                 // lw $v1, -0x1668($v1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
						{ uint __va = c.V1; int __vb = 1; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __va); }                                            // sll $v0, $v1, 1
						{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __va, __vb); }                                        // addu $v0, $v0, $v1
						{ uint __va = c.V0; int __vb = 5; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __va); }                                            // sll $v0, $v0, 5
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						{ uint __va = c.At; uint __vb = c.V0; c.At = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __va, __vb); }                                        // addu $at, $at, $v0
						c.V0         = ps.ReadU32(c.At + 0x510C);                 // lw $v0, 0x510c($at)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0x510C, c.V0);
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						ps.WriteU32(c.At - 0x1678, c.V0);                         // sw $v0, -0x1678($at)
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1678, c.V0);
						c.V1         = 0x80080000U;                               // lui $v1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V1         = ps.ReadU32(c.V1 - 0x1668);                 // lw $v1, -0x1668($v1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
						{ uint __va = c.V1; int __vb = 1; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __va); }                                            // sll $v0, $v1, 1
						{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __va, __vb); }                                        // addu $v0, $v0, $v1
						{ uint __va = c.V0; int __vb = 5; c.V0 = __va << __vb; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __va); }                                            // sll $v0, $v0, 5
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						{ uint __va = c.At; uint __vb = c.V0; c.At = __va + __vb; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __va, __vb); }                                        // addu $at, $at, $v0
						c.V0         = ps.ReadU32(c.At + 0x5110);                 // lw $v0, 0x5110($at)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0x5110, c.V0);
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						ps.WriteU32(c.At - 0x1674, c.V0);                         // sw $v0, -0x1674($at)
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1674, c.V0);
						c.V0         = 0x80080000U;                               // lui $v0, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V0         = ps.ReadU32(c.V0 - 0x1668);                 // lw $v0, -0x1668($v0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1668, c.V0);
						{ uint __rd_val = c.V0; { uint __vb = (uint)(1); c.V0 = c.V0 + __vb; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __rd_val); } }                                     // addiu $v0, $v0, 0x1
						{ uint __rd_val = c.V0; { uint __vb = (uint)(0x3F); c.V0 = c.V0 & __vb; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, __rd_val); } }                                    // andi $v0, $v0, 0x3f
						c.At         = 0x80080000U;                               // lui $at, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						// The head is only written after the handler has run and the slot's words
						// have been copied out. The slot therefore counts as queued until its
						// transfer has started.
						ps.WriteU32(c.At - 0x1668, c.V0);                         // sw $v0, -0x1668($at)
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1668, c.V0);
						c.V1         = 0x80080000U;                               // lui $v1, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V1         = ps.ReadU32(c.V1 - 0x166C);                 // lw $v1, -0x166c($v1)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x166C, c.V1);
						c.V0         = 0x80080000U;                               // lui $v0, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V0         = ps.ReadU32(c.V0 - 0x1668);                 // lw $v0, -0x1668($v0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1668, c.V0);
						// Stops once the ring is empty after the advance.
						if (c.V1 == c.V0)
						{
							break;
						}
						c.V0         = 0x80080000U;                               // lui $v0, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						// The loop continues only while the status bit stays clear. A set bit
						// leaves the remaining entries queued for a later call.
						c.V0         = ps.ReadU32(c.V0 - 0x1690);                 // lw $v0, -0x1690($v0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1690, c.V0);
						c.V0         = ps.ReadU32(c.V0);                          // lw $v0, 0x0($v0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
						c.V1         = 0x1000000U;                                // lui $v1, 0x100
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va & __vb; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __va, __vb); }                                        // and $v0, $v0, $v1
					} while (c.V0 == 0);
				}
			}
			c.A0                     = 0x80080000U;                               // lui $a0, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			// Restores the interrupt mask saved before the drain. It must come after all head
			// updates so that the ring is consistent when interrupts resume.
			c.A0                     = ps.ReadU32(c.A0 - 0x1660);                 // lw $a0, -0x1660($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x1660, c.A0);
			c.RA                     = 0x8005DEE8U;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			SetIntrMask_spyro(c, m);
			c.V1                     = 0x80080000U;                               // lui $v1, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1                     = ps.ReadU32(c.V1 - 0x166C);                 // lw $v1, -0x166c($v1)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x166C, c.V1);
			c.V0                     = 0x80080000U;                               // lui $v0, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0                     = ps.ReadU32(c.V0 - 0x1668);                 // lw $v0, -0x1668($v0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1668, c.V0);
			// The completion path below is only considered when the ring ended up empty.
			if (c.V1 == c.V0)
			{
				c.V0                 = 0x80080000U;                               // lui $v0, 0x8008
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0                 = ps.ReadU32(c.V0 - 0x1690);                 // lw $v0, -0x1690($v0)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1690, c.V0);
				c.V0                 = ps.ReadU32(c.V0);                          // lw $v0, 0x0($v0)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
				c.V1                 = 0x1000000U;                                // lui $v1, 0x100
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va & __vb; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __va, __vb); }                                        // and $v0, $v0, $v1
				// The status bit must also be clear before the pending callback is fired.
				if (c.V0 == 0)
				{
					c.V1             = 0x80080000U;                               // lui $v1, 0x8008
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					uint __hi = c.V1;
					c.V1             = c.V1 - 0x1768;                             // addiu $v1, $v1, -0x1768
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -5992, c.V1, __hi);
					// The word at -0x1768 acts as a pending flag, and the word at -0x1764 holds
					// the function to call.
					c.V0             = ps.ReadU32(c.V1);                          // lw $v0, 0x0($v1)
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
					if (c.V0 != 0)
					{
						c.V0         = 0x80080000U;                               // lui $v0, 0x8008
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V0         = ps.ReadU32(c.V0 - 0x1764);                 // lw $v0, -0x1764($v0)
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1764, c.V0);
						if (c.V0 != 0)
						{
							// The flag is cleared before the call. If the callback queues more
							// work, it then sees no pending completion and cannot fire itself
							// twice.
							ps.WriteU32(c.V1, 0U);                                // sw $zero, 0x0($v1)
							if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0U);
							c.RA     = 0x8005DF5CU;
							// This runs with interrupts already restored.
							Dispatcher.Call(c, m, c.V0);                          // jalr $v0
						}
					}
				}
			}
			c.V0                     = 0x80080000U;                               // lui $v0, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0                     = ps.ReadU32(c.V0 - 0x166C);                 // lw $v0, -0x166c($v0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x166C, c.V0);
			c.V1                     = 0x80080000U;                               // lui $v1, 0x8008
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1                     = ps.ReadU32(c.V1 - 0x1668);                 // lw $v1, -0x1668($v1)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
			{ uint __va = c.V0; uint __vb = c.V1; c.V0 = __va - __vb; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __va, __vb); }                                        // subu $v0, $v0, $v1
			{ uint __rd_val = c.V0; { uint __vb = (uint)(0x3F); c.V0 = c.V0 & __vb; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, __rd_val); } }                                    // andi $v0, $v0, 0x3f
		}
		// Epilogue restores RA, S0 and SP in the reverse order of the prologue. The count in V0 is
		// left intact.
		c.RA                         = ps.ReadU32(c.SP + 20);                     // lw $ra, 0x14($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
		c.S0                         = ps.ReadU32(c.SP + 16);                     // lw $s0, 0x10($sp)
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint __src_func_8005DCA0_epilogue = c.SP;
		c.SP                         = c.SP + 0x18;                               // addiu $sp, $sp, 0x18
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __src_func_8005DCA0_epilogue);
	}
}
