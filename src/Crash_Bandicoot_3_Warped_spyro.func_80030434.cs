/*
 * Runs one step of a state machine kept in emulated memory. It works on the CPU register context
 * `c` and the memory `m`, at fixed offsets from the base address 2147942400. The step only does
 * work when the word at base+20448 equals 3. It then dispatches on a phase word at base+20452:
 * phase 0 initialises globals, phase 1 waits in a polling loop, and phase 2 rebuilds a three-word
 * block at base+19648 from a step counter at base+20456. That block is passed by address to other
 * methods, and most paths end by calling func_80055ECC(3) and incrementing the counter. The stack
 * frame, register saves and the return-address checks after certain calls all have to stay paired
 * for the caller's registers to come back intact.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Arguments and results travel only through registers and memory, so callees receive their
    /// inputs in A0–A2 and leave their results in V0. The method sets RA to a fixed return-address
    /// constant before each call, and it reads RA again afterwards only at the points where it
    /// checks for a non-local return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80030434(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory object is not a PSMemory. The untyped
        // `m` is still what gets handed to every callee.
        var memory = (PSMemory)m;
        {
            // Reserves a 48-byte frame by moving SP down. Offsets +32, +36, +40 and +44 hold the
            // saved S0, S1, S2 and RA. Offsets +16 to +27 are a scratch buffer: its address is
            // passed to callees in phase 2, and its words at +16, +20 and +24 are read back
            // afterwards.
            uint old = c.SP;
            c.SP = unchecked(c.SP - 48u);
            // Each `if (Pgxp.CpuTracking)` block repeats the operation just performed, as a
            // PgxpCpu call carrying register numbers and the resulting value: 29 is SP, 31 is RA,
            // 2 is V0, 3 is V1 and 1 is At. Those blocks run only while tracking is on; the
            // register or memory update before them happens either way.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-48), c.SP, old);
            }
        }
        // Loads the base address that every global in this method is reached through. Each access
        // adds a signed offset to it, for example +20448 for the mode word read next, or -1924 for
        // the word the phase-1 loop waits on.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // Only the value 3 in this word leads into the phase dispatch. Any other value, including
        // 0, falls straight through to Advance.
        c.V1 = memory.ReadU32(c.V1 + 20448u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 + 20448u, c.V1);
        }
        // 3 is loaded into V0 as the comparison constant for the mode test. It is loaded before
        // the saves so the branch can compare right after them.
        c.V0 = 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // RA, S2 and S1 are saved before the branch. S0 is saved in both arms, so every path
        // reaches Epilogue with all four slots filled, and Epilogue restores the four
        // unconditionally.
        memory.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        }
        memory.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        }
        memory.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        }
        // Mode is not 3: after saving S0, control leaves the else block and goes on to Advance. So
        // this call still invokes func_80055ECC(3) and increments the counter, but touches no
        // phase state.
        if (c.V1 != c.V0) {
            memory.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
        } else {
            memory.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
            // Reads the phase word. Phase 0 runs initialisation, 1 runs the wait loop and 2 runs
            // the counter-driven update. Any other value reaches Advance without further work.
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = memory.ReadU32(c.V1 + 20452u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 20452u, c.V1);
            }
            // Phase is nonzero. V0 becomes 1 so the next test can compare the phase against 1.
            if (c.V1 != 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The word at base-1676 is read here and kept in V1 untouched until it is copied
                // to base-1844 further down. No call happens in between, so the copy is the value
                // as read at this point.
                c.V1 = memory.ReadU32(c.V1 - 1676u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 1676u, c.V1);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // Sets the phase to 1 so the next call enters the wait loop. It also writes 1 to
                // base-1924, the word that the phase-1 loop waits to see reach 6 and that phase 2
                // later compares against 13.
                memory.WriteU32(c.At + 20452u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 20452u, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At - 1924u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At - 1924u, c.V0);
                }
                // Writes the halfword 1024 at base+12424. The next line leaves 8192 in V0, and
                // that value is reused for the later word stores at base+12384 and base+12392.
                c.V0 = 1024u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU16(c.At + 12424u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.At + 12424u, c.V0);
                }
                c.V0 = 8192u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // Clears three words (base-2400, base-1852, base-2336) and then two halfwords
                // (base+12420, base+12422). The stores use register 0, so the value written is
                // always zero.
                memory.WriteU32(c.At - 2400u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At - 2400u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At - 1852u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At - 1852u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At - 2336u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At - 2336u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU16(c.At + 12420u, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.At + 12420u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU16(c.At + 12422u, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.At + 12422u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // The words at base+12384 and base+12392 both get 8192 from V0, and base+12388
                // between them gets 0.
                memory.WriteU32(c.At + 12384u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 12384u, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 12388u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At + 12388u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 12392u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 12392u, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // Stores the value read from base-1676 into base-1844, completing the copy started
                // above.
                memory.WriteU32(c.At - 1844u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.At - 1844u, c.V1);
                }
                // Calls func_80047E1C with A0 = 1. RA is set to the return-address constant first
                // so the comparison after the call can tell whether control came back normally.
                c.A0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2147681508u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80047E1C(c, m);
                // If the callee left RA different from the constant set before the call, this
                // method returns at once. That return skips the epilogue, so SP is not moved back
                // up and S0–S2 and RA are not reloaded here.
                if (c.RA != 2147681508u) {
                    return;
                }
                // Seeds the three-word block at base+19648, base+19652 and base+19656 with 10112,
                // 3840 and 10656. Phase 2 recomputes these same words and passes their address to
                // func_80016CFC and func_80016D88.
                c.V0 = 10112u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19648u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 19648u, c.V0);
                }
                c.V0 = 3840u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19652u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                }
                c.V0 = 10656u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19656u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 19656u, c.V0);
                }
                // Writes byte 16 to base+19672 and base+19673. The low byte of V0 is stored, and
                // V0 is 16 here.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19672u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19672u, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19673u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19673u, c.V0);
                }
                // V0 becomes 1 for the later store at base+19679. In between, the bytes at
                // base+19660 to base+19662 are zeroed from register 0, and phase 2 later
                // overwrites base+19661 and base+19662 with call results.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19660u, (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19660u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19661u, (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19661u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19662u, (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19662u, 0u);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19679u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);
                }
                // Initialisation still ends through Advance, so the counter at base+20456 is
                // incremented here too. It is reset to 0 only when phase 1 finishes.
                goto Advance;
            }
            // Phase is not 0. V0 becomes 2 if the phase is not 1, ready for the phase-2 test;
            // otherwise the wait loop runs.
            if (c.V1 != c.V0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Phase 1 loops until the signed word at base-1924 reaches 6 or more. Nothing in
                // the loop body stores that word. Leaving the loop therefore depends on the called
                // methods or the interrupt poll changing it; with the value 1 written during
                // initialisation, at least one pass runs.
                while (true) {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = memory.ReadU32(c.V0 - 1924u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 1924u, c.V0);
                    }
                    {
                        uint old = c.V0;
                        // The comparison is signed, so a negative value in base-1924 counts as
                        // less than 6 and keeps the loop going.
                        c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 2, (short)6, c.V0, old);
                        }
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    // V0 is reset to 2 because the comparison just overwrote it. The value left
                    // after a `break` is discarded, and 2 is reloaded before the phase store after
                    // the loop.
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Gives pending interrupts a chance to run on each pass before the two calls.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 2147681632u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Calls func_80014930 with A0 = 1. If RA comes back changed, the method
                    // returns immediately, leaving the loop and skipping the epilogue.
                    func_80014930(c, m);
                    if (c.RA != 2147681632u) {
                        return;
                    }
                    // Calls func_8002A704. No RA check follows this call, so the loop continues to
                    // the next test whatever the callee leaves in RA.
                    c.RA = 2147681640u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_8002A704(c, m);
                }
                // The loop has ended. The phase becomes 2 and the counter is cleared. Advance then
                // increments the counter, so the first phase-2 call reads a counter of 1.
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 20452u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 20452u, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 20456u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At + 20456u, 0u);
                }
                goto Advance;
            }
            // Phase is neither 0, 1 nor 2. A0 gets SP+16, but nothing reads it before Advance
            // reloads A0 with 3.
            if (c.V1 != c.V0) {
                uint old = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                }
            } else {
                {
                    uint old = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                    }
                }
                // S2 holds the address of the three-word block, base+19648. S2 is callee-saved, so
                // later stores through S2 still reach the first word after the calls in between.
                c.S2 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(18, c.S2);
                }
                {
                    uint old = c.S2;
                    c.S2 = unchecked(c.S2 + 19648u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(18, 18, (short)19648, c.S2, old);
                    }
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                c.RA = 2147681712u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Calls func_80016CFC(A0 = SP+16, A1 = base+19648) before this call recomputes the
                // block. The callee therefore sees the values left by the previous call or by
                // initialisation.
                func_80016CFC(c, m);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                // Reads the step counter. Signed comparisons split it into six bands, and each
                // band sets the block differently: below 80, 80–119, 120–199, 200–239, 240–319,
                // and 320 or more.
                c.A0 = memory.ReadU32(c.A0 + 20456u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.A0 + 20456u, c.A0);
                }
                {
                    uint old = c.A0;
                    c.V0 = (uint)((int)c.A0 < 80 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, (short)80, c.V0, old);
                    }
                }
                // A zero V0 means the counter is 80 or more, and control goes on to the 120 test.
                // Below 80, the three block words are computed from the counter through calls.
                if (c.V0 == 0u) {
                    c.S0 = 1717960704u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                } else {
                    // The ORed constant in S0 is the multiplier for a signed division by 80. The
                    // code multiplies by it, takes HI arithmetically shifted right by 5, then
                    // subtracts the dividend's sign word (0 or -1) so the quotient truncates
                    // toward zero. Example: -40960 gives HI = -16385, shifted -513, minus -1 gives
                    // -512, which is -40960/80.
                    c.S0 = 1717960704u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    {
                        uint old = c.S0;
                        c.S0 = c.S0 | 26215u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(16, 16, (ushort)26215, c.S0, old);
                        }
                    }
                    {
                        uint old = c.A0;
                        // A0 = -counter, then shifted left by 10, giving counter × -1024. For
                        // counter 40 that is -40960, the dividend traced above.
                        c.A0 = unchecked(0u - old);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 0, 4, c.A0, 0u, old);
                        }
                    }
                    {
                        uint old = c.A0;
                        c.A0 = c.A0 << 10;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 10, c.A0, old);
                        }
                    }
                    {
                        long product = (long)(int)c.A0 * (long)(int)c.S0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(4, 16, c.HI, c.LO, c.A0, c.S0, true);
                        }
                    }
                    {
                        uint old = c.A0;
                        // The dividend's sign (-1 for negative, 0 otherwise) is taken from A0
                        // after the multiply has already read it, ready for the truncation
                        // correction.
                        c.A0 = unchecked((uint)((int)c.A0 >> 31));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(4, 4, 31, c.A0, old);
                        }
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    {
                        uint old = c.A3;
                        c.V0 = unchecked((uint)((int)c.A3 >> 5));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 7, 5, c.V0, old);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.A0;
                        c.A0 = unchecked(lhs - rhs);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                        }
                    }
                    // Calls func_800162AC with A0 = counter × -1024 / 80, which is -512 at counter
                    // 40. Its V0 result is kept untouched through the recomputation that follows.
                    c.RA = 2147681772u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_800162AC(c, m);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    // The counter is reloaded and the quotient recomputed because the call above
                    // may have changed A0 and HI.
                    c.A0 = memory.ReadU32(c.A0 + 20456u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.A0 + 20456u, c.A0);
                    }
                    {
                        uint old = c.A0;
                        c.A0 = unchecked(0u - old);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 0, 4, c.A0, 0u, old);
                        }
                    }
                    {
                        uint old = c.A0;
                        c.A0 = c.A0 << 10;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 10, c.A0, old);
                        }
                    }
                    {
                        long product = (long)(int)c.A0 * (long)(int)c.S0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(4, 16, c.HI, c.LO, c.A0, c.S0, true);
                        }
                    }
                    {
                        uint old = c.V0;
                        // The first block word becomes func_800162AC's result plus 6016. It is
                        // stored through S2 at base+19648.
                        c.V0 = unchecked(c.V0 + 6016u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)6016, c.V0, old);
                        }
                    }
                    memory.WriteU32(c.S2, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S2, c.V0);
                    }
                    {
                        uint old = c.A0;
                        c.A0 = unchecked((uint)((int)c.A0 >> 31));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(4, 4, 31, c.A0, old);
                        }
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    {
                        uint old = c.A3;
                        c.V0 = unchecked((uint)((int)c.A3 >> 5));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 7, 5, c.V0, old);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.A0;
                        c.A0 = unchecked(lhs - rhs);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                        }
                    }
                    // Calls func_80016254 with the same quotient. Its V0 result is then halved by
                    // an arithmetic shift right and offset by 3712 to give the second word,
                    // base+19652.
                    c.RA = 2147681824u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80016254(c, m);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = memory.ReadU32(c.A0 + 20456u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.A0 + 20456u, c.A0);
                    }
                    {
                        uint old = c.A0;
                        c.A0 = unchecked(0u - old);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 0, 4, c.A0, 0u, old);
                        }
                    }
                    {
                        uint old = c.A0;
                        c.A0 = c.A0 << 10;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 10, c.A0, old);
                        }
                    }
                    {
                        long product = (long)(int)c.A0 * (long)(int)c.S0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(4, 16, c.HI, c.LO, c.A0, c.S0, true);
                        }
                    }
                    {
                        uint old = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 1));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 1, c.V0, old);
                        }
                    }
                    {
                        uint old = c.V0;
                        c.V0 = unchecked(c.V0 + 3712u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)3712, c.V0, old);
                        }
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    memory.WriteU32(c.At + 19652u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                    }
                    {
                        uint old = c.A0;
                        c.A0 = unchecked((uint)((int)c.A0 >> 31));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(4, 4, 31, c.A0, old);
                        }
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    {
                        uint old = c.A3;
                        c.V0 = unchecked((uint)((int)c.A3 >> 5));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 7, 5, c.V0, old);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.A0;
                        c.A0 = unchecked(lhs - rhs);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                        }
                    }
                    // A0 holds the quotient for the third computation. BlendDepth passes it to
                    // func_80016254 again.
                    goto BlendDepth;
                }
                {
                    uint old = c.A0;
                    c.V0 = (uint)((int)c.A0 < 120 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, (short)120, c.V0, old);
                    }
                }
                // Counter 80–119: fixed values 5120 at base+19648, 3072 at base+19652, and 8384
                // left in V0 for StoreDepth to write at base+19656.
                if (c.V0 == 0u) {
                    c.V0 = 5120u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 5120u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU32(c.S2, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S2, c.V0);
                    }
                    c.V0 = 3072u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    memory.WriteU32(c.At + 19652u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                    }
                    c.V0 = 8384u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    goto StoreDepth;
                }
                {
                    uint old = c.A0;
                    c.V0 = (uint)((int)c.A0 < 200 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, (short)200, c.V0, old);
                    }
                }
                // Counter 120–199: the first word grows by 76 on each call, and the other two keep
                // their values. Over 80 such calls it gains 6080 from whatever it held at counter
                // 120. StoreDepth is skipped because the third word is not changed here.
                if (c.V0 == 0u) {
                    uint old = c.A0;
                    // The test below 240 is computed in both arms. Only the arm for counter 200 or
                    // more uses it, at the next branch.
                    c.V0 = (uint)((int)c.A0 < 240 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, (short)240, c.V0, old);
                    }
                } else {
                    {
                        uint old = c.A0;
                        c.V0 = (uint)((int)c.A0 < 240 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 4, (short)240, c.V0, old);
                        }
                    }
                    c.V0 = memory.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2, c.V0);
                    }
                    {
                        uint old = c.V0;
                        c.V0 = unchecked(c.V0 + 76u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)76, c.V0, old);
                        }
                    }
                    memory.WriteU32(c.S2, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S2, c.V0);
                    }
                    goto PrepareMatrix;
                }
                // Counter 200–239: fixed values 10368, 1664, and 8576 for StoreDepth.
                if (c.V0 == 0u) {
                    c.V0 = 10368u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 10368u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU32(c.S2, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S2, c.V0);
                    }
                    c.V0 = 1664u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    memory.WriteU32(c.At + 19652u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                    }
                    c.V0 = 8576u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    goto StoreDepth;
                }
                {
                    uint old = c.A0;
                    c.V0 = (uint)((int)c.A0 < 320 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, (short)320, c.V0, old);
                    }
                }
                // Counter 320 or more: jumps to FarValues, which stores fixed values. The division
                // constant is not needed there, so only its high half has been loaded.
                if (c.V0 == 0u) {
                    c.S0 = 1717960704u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    goto FarValues;
                }
                c.S0 = 1717960704u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(16, c.S0);
                }
                {
                    uint old = c.S0;
                    c.S0 = c.S0 | 26215u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(16, 16, (ushort)26215, c.S0, old);
                    }
                }
                {
                    // Counter 240–319: computes q = (counter - 240) × 1024 / 80 with the same
                    // truncating division. For counter 280 that is 40960/80 = 512.
                    uint old = c.A0;
                    c.V0 = unchecked(c.A0 - 240u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, (short)(-240), c.V0, old);
                    }
                }
                {
                    uint old = c.V0;
                    c.V0 = c.V0 << 10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 10, c.V0, old);
                    }
                }
                {
                    long product = (long)(int)c.V0 * (long)(int)c.S0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(2, 16, c.HI, c.LO, c.V0, c.S0, true);
                    }
                }
                {
                    uint old = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 31));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 31, c.V0, old);
                    }
                }
                // S1 holds 3072 in a callee-saved register, so the subtraction 3072 - q after the
                // next call still sees it.
                c.S1 = 3072u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(17, c.S1);
                }
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                {
                    uint old = c.A3;
                    c.A0 = unchecked((uint)((int)c.A3 >> 5));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 7, 5, c.A0, old);
                    }
                }
                {
                    uint lhs = c.A0;
                    uint rhs = c.V0;
                    c.A0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    }
                }
                {
                    // A0 becomes 3072 - q, which is 2560 at counter 280. It is passed to
                    // func_800162AC.
                    uint lhs = c.S1;
                    uint rhs = c.A0;
                    c.A0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(4, 17, 4, c.A0, lhs, rhs);
                    }
                }
                c.RA = 2147682040u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800162AC(c, m);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The counter is reloaded and q recomputed after the call, because the callee may
                // have changed V1 and HI.
                c.V1 = memory.ReadU32(c.V1 + 20456u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 20456u, c.V1);
                }
                {
                    uint old = c.V1;
                    c.V1 = unchecked(c.V1 - 240u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-240), c.V1, old);
                    }
                }
                {
                    uint old = c.V1;
                    c.V1 = c.V1 << 10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 10, c.V1, old);
                    }
                }
                {
                    long product = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(3, 16, c.HI, c.LO, c.V1, c.S0, true);
                    }
                }
                {
                    uint old = c.V0;
                    // The first word becomes func_800162AC's result plus 10368.
                    c.V0 = unchecked(c.V0 + 10368u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)10368, c.V0, old);
                    }
                }
                memory.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S2, c.V0);
                }
                {
                    uint old = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 31));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 31, c.V1, old);
                    }
                }
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                {
                    uint old = c.A3;
                    c.A0 = unchecked((uint)((int)c.A3 >> 5));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 7, 5, c.A0, old);
                    }
                }
                {
                    uint lhs = c.A0;
                    uint rhs = c.V1;
                    c.A0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                    }
                }
                {
                    // A0 is again 3072 - q, now as the argument to func_80016254.
                    uint lhs = c.S1;
                    uint rhs = c.A0;
                    c.A0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(4, 17, 4, c.A0, lhs, rhs);
                    }
                }
                c.RA = 2147682096u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80016254(c, m);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = memory.ReadU32(c.V1 + 20456u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 20456u, c.V1);
                }
                {
                    uint old = c.V1;
                    c.V1 = unchecked(c.V1 - 240u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-240), c.V1, old);
                    }
                }
                {
                    uint old = c.V1;
                    c.V1 = c.V1 << 10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 10, c.V1, old);
                    }
                }
                {
                    long product = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(3, 16, c.HI, c.LO, c.V1, c.S0, true);
                    }
                }
                {
                    // The second word becomes func_80016254's result shifted right by 1 plus 3712,
                    // the same formula as in the band below 80.
                    uint old = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 1, c.V0, old);
                    }
                }
                {
                    uint old = c.V0;
                    c.V0 = unchecked(c.V0 + 3712u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)3712, c.V0, old);
                    }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19652u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                }
                {
                    uint old = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 31));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 31, c.V1, old);
                    }
                }
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                {
                    uint old = c.A3;
                    c.A0 = unchecked((uint)((int)c.A3 >> 5));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 7, 5, c.A0, old);
                    }
                }
                {
                    uint lhs = c.A0;
                    uint rhs = c.V1;
                    c.A0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                    }
                }
                {
                    // This time A0 is q + 3072 rather than 3072 - q, giving 3584 at counter 280,
                    // for BlendDepth.
                    uint old = c.A0;
                    c.A0 = unchecked(c.A0 + 3072u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, (short)3072, c.A0, old);
                    }
                }
            // Reached from the bands below 80 and 240–319 with the argument in A0. The halving
            // adds the sign bit before the arithmetic shift so it rounds toward zero: a result of
            // -7 becomes -6 and then -3, not -4. The result plus 10656 is the third word,
            // base+19656.
            BlendDepth:
                c.RA = 2147682164u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80016254(c, m);
                {
                    uint old = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 2, 31, c.V1, old);
                    }
                }
                {
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V1 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    }
                }
                {
                    uint old = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 1, c.V1, old);
                    }
                }
                {
                    uint old = c.V1;
                    c.V1 = unchecked(c.V1 + 10656u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)10656, c.V1, old);
                    }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19656u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.At + 19656u, c.V1);
                }
                {
                    uint old = c.SP;
                    // A0 is reset to the scratch buffer, because ApplyMatrix passes A0 on as both
                    // the first and the third argument.
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                    }
                }
                goto ApplyMatrix;
            // Counter 320 or more: fixed values 8192, 4096, and 16384 left in V0 for StoreDepth.
            FarValues:
                c.V0 = 8192u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S2, c.V0);
                }
                c.V0 = 4096u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19652u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                }
                c.V0 = 16384u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            // The bands 80–119, 200–239 and 320 or more arrive here with the third word in V0.
            StoreDepth:
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At + 19656u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At + 19656u, c.V0);
                }
            // The band 120–199 enters here, skipping StoreDepth. All entries then reach
            // ApplyMatrix with A0 = SP+16.
            PrepareMatrix:
                {
                    uint old = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                    }
                }
            // Calls func_80016D88(SP+16, base+19648, SP+16), passing the freshly set block and the
            // scratch buffer twice.
            ApplyMatrix:
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                {
                    uint old = c.A1;
                    c.A1 = unchecked(c.A1 + 19648u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, (short)19648, c.A1, old);
                    }
                }
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 4, c.A2);
                }
                c.RA = 2147682248u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80016D88(c, m);
                {
                    uint old = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                    }
                }
                // Calls func_800167F8(SP+16, 0). Its V0 result becomes the first argument of the
                // following func_800160B0 call, along with the buffer word at SP+24 and a third
                // argument of 0.
                c.A1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.RA = 2147682260u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800167F8(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                c.A1 = memory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.RA = 2147682276u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800160B0(c, m);
                // Both buffer words are loaded before the first result is stored. The low byte of
                // the first func_800160B0 result goes to base+19661.
                c.A0 = memory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                }
                c.A1 = memory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19661u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19661u, c.V0);
                }
                // Calls func_800160B0 a second time with the buffer words at SP+16 and SP+20 and a
                // third argument of 0. The low byte of its result goes to base+19662.
                c.A2 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.RA = 2147682300u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800160B0(c, m);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU8(c.At + 19662u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.At + 19662u, c.V0);
                }
                // Calls func_80039C8C with A0 = 3, then func_80046858 and func_80047084. No
                // arguments are set for the last two, so they get whatever the registers hold at
                // that point.
                c.A0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2147682316u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80039C8C(c, m);
                c.RA = 2147682324u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80046858(c, m);
                c.RA = 2147682332u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80047084(c, m);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // While the signed word at base-1924 is below 13, func_80014930(1) is called each
                // step, with the usual return on a changed RA.
                c.V0 = memory.ReadU32(c.V0 - 1924u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 1924u, c.V0);
                }
                {
                    uint old = c.V0;
                    c.V0 = (uint)((int)c.V0 < 13 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, (short)13, c.V0, old);
                    }
                }
                if (c.V0 != 0u) {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 2147682364u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80014930(c, m);
                    if (c.RA != 2147682364u) {
                        return;
                    }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The sequence can finish only once the counter is 384 or more and the word at
                // base-1924 equals exactly 13. Otherwise control continues to Advance and the
                // counter keeps rising.
                c.V0 = memory.ReadU32(c.V0 + 20456u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 20456u, c.V0);
                }
                {
                    uint old = c.V0;
                    c.V0 = (uint)((int)c.V0 < 384 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, (short)384, c.V0, old);
                    }
                }
                if (c.V0 != 0u) {
                    c.V0 = 13u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 13u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V1 = memory.ReadU32(c.V1 - 1924u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V1 - 1924u, c.V1);
                    }
                    if (c.V1 != c.V0) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        // When the word at base+20476 equals 2, the finishing path also writes 1
                        // to base-2268 and 0 to base-1892 before the calls.
                        c.V1 = memory.ReadU32(c.V1 + 20476u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 + 20476u, c.V1);
                        }
                        if (c.V1 != c.V0) {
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
                            memory.WriteU32(c.At - 2268u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.At - 2268u, c.V0);
                            }
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            memory.WriteU32(c.At - 1892u, 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.At - 1892u, 0u);
                            }
                        }
                        // Finishing calls: func_80047E1C(1) and then func_80014930(1), each
                        // followed by the RA check. On a normal return the method jumps to
                        // Epilogue, skipping Advance, so this step neither calls func_80055ECC(3)
                        // nor increments the counter.
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2147682452u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80047E1C(c, m);
                        if (c.RA != 2147682452u) {
                            return;
                        }
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2147682460u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80014930(c, m);
                        if (c.RA == 2147682460u) {
                            goto Epilogue;
                        }
                        return;
                    }
                }
            }
        }
    // Every path except the finishing one and the early returns on a changed RA ends here. It
    // calls func_80055ECC with A0 = 3, then advances the step counter by one.
    Advance:
        c.A0 = 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 2147682476u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80055ECC(c, m);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        {
            // V1 holds the counter's address so the read and the write-back use the same location.
            // The addition is unchecked, so a counter at the largest unsigned value wraps to 0.
            uint old = c.V1;
            c.V1 = unchecked(c.V1 + 20456u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)20456, c.V1, old);
            }
        }
        c.V0 = memory.ReadU32(c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1, c.V0);
        }
        {
            uint old = c.V0;
            c.V0 = unchecked(c.V0 + 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
            }
        }
        memory.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1, c.V0);
        }
    // Reloads RA, S2, S1 and S0 from the slots written at entry, then releases the 48 bytes. That
    // amount must match the 48 subtracted at entry for the caller's SP to come back unchanged.
    Epilogue:
        c.RA = memory.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        }
        c.S2 = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        {
            uint old = c.SP;
            c.SP = unchecked(c.SP + 48u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)48, c.SP, old);
            }
        }
    }
}
}
