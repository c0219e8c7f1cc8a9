/*
 * Updates a record whose address arrives in A0. First it passes A0+87 and 6 to func_800480E0, then
 * it takes one of two paths. In the table path, each five-byte entry's index is matched against a
 * slot-index array at +93 and a flag array reached through the pointer at +40. On a match, the
 * entry's byte +3 is added to a shared global word, and if the total stays below 61 the matching
 * slots' bytes at +87 are set to 1. Otherwise bytes +232, +52 and the halfword at +230 decide
 * between adding 10 to the same global and setting +87/+88, or setting one or six bytes from +87
 * to 1. S0 and RA are saved on the stack around the work, and register and memory steps are
 * mirrored to the PGXP tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AA94(CpuContext cpu, IMemory mem) {
        // The cast requires mem to be a PSMemory instance; any other IMemory makes the cast throw
        // InvalidCastException before any register is touched.
        var ram = (PSMemory)mem;
        uint prev;
        uint lhs;
        uint rhs;
        // Stays true unless byte +232 is neither 4, 5 nor 7, in which case the fallback path skips
        // straight to the byte +232 == 3 test.
        var checkHalfword = true;

        // Prologue: reserves 24 bytes of stack, with S0 saved at SP+16 and RA at SP+20, and the
        // epilogue reads both back from the same offsets, so SP must not be changed in between
        // without matching changes there.
        prev = cpu.SP;
        cpu.SP -= 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, cpu.SP, prev);
        }
        ram.WriteU32(cpu.SP + 16, cpu.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, cpu.SP + 16, cpu.S0);
        }
        // The record base is moved into S0, a callee-saved register under the MIPS convention, so
        // it survives the call below while A0 is reused as an argument.
        cpu.S0 = cpu.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, cpu.S0);
        }
        prev = cpu.S0;
        cpu.A0 = cpu.S0 + 87;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 16, 87, cpu.A0, prev);
        }
        ram.WriteU32(cpu.SP + 20, cpu.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, cpu.SP + 20, cpu.RA);
        }
        cpu.A1 = 6;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, cpu.A1);
        }
        // RA is set to the return address a jal would load; the C# call then returns normally, and
        // the saved copy on the stack is what the epilogue restores.
        cpu.RA = 2147789488;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, cpu.RA);
        }
        // jal 0x800480E0
        func_800480E0(cpu, mem);
        // The halfword at +230 and the pointer at +40 are chained through V0: if the halfword is
        // zero, V0 stays 0 and the next test sends control to the fallback path without reading
        // +40.
        cpu.V0 = ram.ReadU16(cpu.S0 + 230);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, cpu.S0 + 230, cpu.V0);
        }
        if (cpu.V0 != 0) {
            cpu.V0 = ram.ReadU32(cpu.S0 + 40);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, cpu.S0 + 40, cpu.V0);
            }
        }
        // Table path, taken only when the halfword at +230 is nonzero and the pointer at +40 is
        // non-null.
        if (cpu.V0 != 0) {
            // T1 becomes min(byte +52, 6), the number of slots scanned below; for example 3 gives
            // T1 = 3 and 9 gives T1 = 6. The cap matches the 6 passed to func_800480E0, and it
            // keeps the writes at +87 within +87..+92.
            cpu.V0 = ram.ReadU8(cpu.S0 + 52);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            prev = cpu.V0;
            cpu.V0 = cpu.V0 < 7u ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, 7, cpu.V0, prev);
            }
            if (cpu.V0 == 0) {
                cpu.T1 = 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(9, cpu.T1);
                }
            } else {
                cpu.T1 = 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(9, cpu.T1);
                }
                cpu.T1 = ram.ReadU8(cpu.S0 + 52);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
            }
            // Byte +233 is the entry count; zero skips the loop entirely. T0 is the current entry
            // index that the slot bytes at +93 are compared with.
            cpu.V0 = ram.ReadU8(cpu.S0 + 233);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (cpu.V0 == 0) {
                cpu.T0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(8, 0, cpu.T0);
                }
            } else {
                cpu.T0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(8, 0, cpu.T0);
                }
                // T3 holds the value 1 stored into matched slots. T2 is the byte offset of the
                // current entry inside the table, advanced by 5 per entry.
                cpu.T3 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(11, cpu.T3);
                }
                cpu.T2 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(10, 0, cpu.T2);
                }
                // One pass per entry index T0 in 0..count-1; the bound is a signed compare against
                // byte +233 at the bottom of the loop.
                while (true) {
                    Interrupts.Poll(cpu, mem);
                    // The table base is re-read from +4 each pass, and the entry address is that
                    // base plus T2. A2 starts at 0 and becomes the "entry found in a slot" result.
                    cpu.V0 = ram.ReadU32(cpu.S0 + 4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, cpu.S0 + 4, cpu.V0);
                    }
                    cpu.A2 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, cpu.A2);
                    }
                    lhs = cpu.T2;
                    rhs = cpu.V0;
                    cpu.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 10, 2, cpu.V0, lhs, rhs);
                    }
                    cpu.V0 = ram.ReadU8(cpu.V0 + 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // Byte +2 of the entry selects the test mask: zero gives A3 = 1 (only bit 0 of
                    // a flag byte counts), nonzero gives A3 = 255 (any nonzero flag byte counts).
                    if (cpu.V0 == 0) {
                        cpu.A3 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, cpu.A3);
                        }
                    } else {
                        cpu.A3 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, cpu.A3);
                        }
                        cpu.A3 = 255;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, cpu.A3);
                        }
                    }
                    prev = cpu.S0;
                    // Two parallel cursors: A1 walks the slot-index bytes at +93, and A0 walks the
                    // flag bytes at the address stored in +40, one byte per slot.
                    cpu.A1 = cpu.S0 + 93;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 16, 93, cpu.A1, prev);
                    }
                    cpu.A0 = ram.ReadU32(cpu.S0 + 40);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, cpu.S0 + 40, cpu.A0);
                    }
                    if (cpu.T1 == 0) {
                        cpu.V1 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, cpu.V1);
                        }
                    } else {
                        cpu.V1 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, cpu.V1);
                        }
                        // Search loop over slots 0..T1-1. It stops at the first slot whose index
                        // byte equals T0 and whose flag byte ANDed with the mask is nonzero,
                        // setting A2 = 1.
                        while (true) {
                            Interrupts.Poll(cpu, mem);
                            cpu.V0 = ram.ReadU8(cpu.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // Example: with T0 = 2 and mask 1, a slot whose index byte is 2 and
                            // whose flag byte is 3 matches, because 3 & 1 = 1. A flag byte of 2
                            // does not match, because 2 & 1 = 0.
                            if (cpu.V0 == cpu.T0) {
                                cpu.V0 = ram.ReadU8(cpu.A0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                lhs = cpu.V0;
                                rhs = cpu.A3;
                                cpu.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Bitwise(2, 2, 7, cpu.V0, lhs, rhs);
                                }
                                if (cpu.V0 != 0) {
                                    cpu.A2 = 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(6, cpu.A2);
                                    }
                                    break;
                                }
                            }
                            prev = cpu.A1;
                            cpu.A1 = cpu.A1 + 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 5, 1, cpu.A1, prev);
                            }
                            // V1 counts the slots examined; the loop ends once it reaches T1,
                            // using the signed compare taken from slt.
                            prev = cpu.V1;
                            cpu.V1 = cpu.V1 + 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, 1, cpu.V1, prev);
                            }
                            lhs = cpu.V1;
                            rhs = cpu.T1;
                            cpu.V0 = (int) lhs < (int) rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 3, 9, cpu.V0, lhs, rhs);
                            }
                            if (cpu.V0 == 0) { break; }
                            // A0 is advanced only after the bound test, so on a break it still
                            // points at the matched slot's flag byte, and when the bound ends the
                            // loop the step after the loop makes up the missed advance.
                            prev = cpu.A0;
                            cpu.A0 = cpu.A0 + 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 4, 1, cpu.A0, prev);
                            }
                        }
                        if (cpu.A2 == 0) {
                            prev = cpu.A0;
                            cpu.A0 = cpu.A0 + 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 4, 1, cpu.A0, prev);
                            }
                        }
                    }
                    Interrupts.Poll(cpu, mem);
                    // Only a found entry costs anything. Its byte +3 is added to the shared global
                    // word, and the add is kept only if the sum is below 61.
                    if (cpu.A2 != 0) {
                        cpu.V0 = ram.ReadU32(cpu.S0 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, cpu.S0 + 4, cpu.V0);
                        }
                        lhs = cpu.T2;
                        rhs = cpu.V0;
                        cpu.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 10, 2, cpu.V0, lhs, rhs);
                        }
                        cpu.V1 = ram.ReadU8(cpu.V0 + 3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        // The global word lives at 2147876864 - 7676. V0 is overwritten in place
                        // with the value loaded from there, so V0 holds the old total before the
                        // add.
                        cpu.V0 = 2147876864;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, cpu.V0);
                        }
                        cpu.V0 = ram.ReadU32(cpu.V0 - 7676);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, cpu.V0 - 7676, cpu.V0);
                        }
                        lhs = cpu.V0;
                        rhs = cpu.V1;
                        cpu.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 2, 3, cpu.V1, lhs, rhs);
                        }
                        prev = cpu.V1;
                        // Signed limit: for example, total 50 plus cost 8 gives 58, which is
                        // stored and marking goes ahead. Total 55 plus cost 8 gives 63, which is
                        // not stored, and A2 is cleared so no slot is marked.
                        cpu.V0 = (int) cpu.V1 < 61 ? 1u : 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, 61, cpu.V0, prev);
                        }
                        if (cpu.V0 == 0) {
                            cpu.A2 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(6, 0, cpu.A2);
                            }
                        } else {
                            cpu.At = 2147876864;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, cpu.At);
                            }
                            ram.WriteU32(cpu.At - 7676, cpu.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(3, cpu.At - 7676, cpu.V1);
                            }
                        }
                        // Marking loop: walks all T1 slots again, from +93 and +87 in step,
                        // without stopping at the first match, so every slot whose index byte
                        // equals T0 gets a 1.
                        if (cpu.A2 != 0) {
                            prev = cpu.S0;
                            cpu.A1 = cpu.S0 + 93;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 16, 93, cpu.A1, prev);
                            }
                            prev = cpu.S0;
                            cpu.A0 = cpu.S0 + 87;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 16, 87, cpu.A0, prev);
                            }
                            if (cpu.T1 == 0) {
                                cpu.V1 = 0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(3, 0, cpu.V1);
                                }
                            } else {
                                cpu.V1 = 0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(3, 0, cpu.V1);
                                }
                                while (true) {
                                    Interrupts.Poll(cpu, mem);
                                    cpu.V0 = ram.ReadU8(cpu.A1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    if (cpu.V0 != cpu.T0) {
                                        prev = cpu.A1;
                                        cpu.A1 = cpu.A1 + 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(5, 5, 1, cpu.A1, prev);
                                        }
                                    } else {
                                        prev = cpu.A1;
                                        cpu.A1 = cpu.A1 + 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(5, 5, 1, cpu.A1, prev);
                                        }
                                        // The byte at +87+i is set for slot i; the cursor itself
                                        // is still advanced by the shared step lower down, which
                                        // keeps +87 and +93 aligned.
                                        ram.WriteU8(cpu.A0, (byte) cpu.T3);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.InvalidateMem(cpu.A0, cpu.T3);
                                        }
                                    }
                                    prev = cpu.V1;
                                    cpu.V1 = cpu.V1 + 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(3, 3, 1, cpu.V1, prev);
                                    }
                                    lhs = cpu.V1;
                                    rhs = cpu.T1;
                                    cpu.V0 = (int) lhs < (int) rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Slt(2, 3, 9, cpu.V0, lhs, rhs);
                                    }
                                    if (cpu.V0 == 0) { break; }
                                    prev = cpu.A0;
                                    cpu.A0 = cpu.A0 + 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 4, 1, cpu.A0, prev);
                                    }
                                }
                                prev = cpu.A0;
                                cpu.A0 = cpu.A0 + 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 4, 1, cpu.A0, prev);
                                }
                            }
                        }
                    }
                    // The count at +233 is re-read after each entry rather than cached, and
                    // compared with the already incremented T0, so the last pass is T0 = count-1.
                    cpu.V0 = ram.ReadU8(cpu.S0 + 233);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    prev = cpu.T0;
                    cpu.T0 = cpu.T0 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(8, 8, 1, cpu.T0, prev);
                    }
                    lhs = cpu.T0;
                    rhs = cpu.V0;
                    cpu.V0 = (int) lhs < (int) rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 8, 2, cpu.V0, lhs, rhs);
                    }
                    // Exit when T0 reaches the count; otherwise T2 moves to the next five-byte
                    // entry before the next pass.
                    if (cpu.V0 == 0) { break; }
                    prev = cpu.T2;
                    cpu.T2 = cpu.T2 + 5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(10, 10, 5, cpu.T2, prev);
                    }
                }
                prev = cpu.T2;
                cpu.T2 = cpu.T2 + 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(10, 10, 5, cpu.T2, prev);
                }
            }
        } else {
            // Fallback path, reached when the halfword at +230 is zero or the pointer at +40 is
            // null. Once done is set, the byte +232 == 3 handling below is skipped.
            var done = false;
            cpu.V1 = ram.ReadU8(cpu.S0 + 232);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            prev = cpu.V1;
            // Subtracting 4 and doing an unsigned compare below 2 tests for byte +232 being 4 or 5
            // in one step; 3 - 4 wraps to a huge unsigned value and fails.
            cpu.V0 = cpu.V1 - 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, -4, cpu.V0, prev);
            }
            prev = cpu.V0;
            cpu.V0 = cpu.V0 < 2u ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, 2, cpu.V0, prev);
            }
            if (cpu.V0 != 0) {
                cpu.V0 = 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, cpu.V0);
                }
            } else {
                cpu.V0 = 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, cpu.V0);
                }
                // For values other than 4, 5 or 7, the halfword and byte +52 checks are skipped.
                if (cpu.V1 != cpu.V0) { checkHalfword = false; }
            }
            if (checkHalfword) {
                // With byte +232 in {4, 5, 7}, a nonzero halfword at +230 leaves done false and
                // falls to the later test on byte +232.
                cpu.V0 = ram.ReadU16(cpu.S0 + 230);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, cpu.S0 + 230, cpu.V0);
                }
                if (cpu.V0 == 0) {
                    cpu.V0 = ram.ReadU8(cpu.S0 + 52);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    prev = cpu.V0;
                    // If byte +52 is 0 or 1, done stays false and control continues to the byte
                    // +232 == 3 test. Any value of 2 or more commits to this branch and sets done,
                    // even when the checks inside fail.
                    cpu.V0 = cpu.V0 < 2u ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, 2, cpu.V0, prev);
                    }
                    if (cpu.V0 != 0) {
                        cpu.V1 = 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, cpu.V1);
                        }
                    } else {
                        cpu.V1 = 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, cpu.V1);
                        }
                        // This reads the first byte through the pointer at +40 and keeps its top
                        // two bits; only the pattern 64 (top bits 01) continues, and then bit 0 of
                        // the second byte must be set.
                        cpu.A0 = ram.ReadU32(cpu.S0 + 40);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, cpu.S0 + 40, cpu.A0);
                        }
                        cpu.V0 = ram.ReadU8(cpu.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 & 192;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 192, cpu.V0, prev);
                        }
                        if (cpu.V0 == cpu.V1) {
                            cpu.V0 = ram.ReadU8(cpu.A0 + 1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            prev = cpu.V0;
                            cpu.V0 = cpu.V0 & 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 1, cpu.V0, prev);
                            }
                            if (cpu.V0 != 0) {
                                cpu.V0 = 2147876864;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(2, cpu.V0);
                                }
                                cpu.V0 = ram.ReadU32(cpu.V0 - 7676);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, cpu.V0 - 7676, cpu.V0);
                                }
                                prev = cpu.V0;
                                cpu.V0 = cpu.V0 + 10;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, 10, cpu.V0, prev);
                                }
                                prev = cpu.V0;
                                // Same cap of 61 as the table path, with a fixed cost of 10: for
                                // example, total 45 becomes 55, which is stored, while total 52
                                // would become 62, which is rejected and changes nothing.
                                cpu.V0 = (int) cpu.V0 < 61 ? 1u : 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 2, 61, cpu.V0, prev);
                                }
                                if (cpu.V0 == 0) {
                                    cpu.V0 = 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, cpu.V0);
                                    }
                                } else {
                                    cpu.V0 = 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, cpu.V0);
                                    }
                                    // On acceptance, bytes +88 and +87 are set to 1 and the global
                                    // is reloaded and written back plus 10.
                                    ram.WriteU8(cpu.S0 + 88, (byte) cpu.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.InvalidateMem(cpu.S0 + 88, cpu.V0);
                                    }
                                    ram.WriteU8(cpu.S0 + 87, (byte) cpu.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.InvalidateMem(cpu.S0 + 87, cpu.V0);
                                    }
                                    cpu.V0 = 2147876864;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(2, cpu.V0);
                                    }
                                    cpu.V0 = ram.ReadU32(cpu.V0 - 7676);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, cpu.V0 - 7676, cpu.V0);
                                    }
                                    prev = cpu.V0;
                                    cpu.V0 = cpu.V0 + 10;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(2, 2, 10, cpu.V0, prev);
                                    }
                                    cpu.At = 2147876864;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, cpu.At);
                                    }
                                    ram.WriteU32(cpu.At - 7676, cpu.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, cpu.At - 7676, cpu.V0);
                                    }
                                }
                            }
                        }
                        done = true;
                    }
                }
            }
            // Reached when byte +232 is outside {4, 5, 7}, or the halfword is nonzero, or byte +52
            // is below 2.
            if (!done) {
                cpu.V1 = ram.ReadU8(cpu.S0 + 232);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                cpu.V0 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, cpu.V0);
                }
                // Byte +232 equal to 3 sets only byte +87. Any other value fills six bytes, but
                // only if the halfword at +230 is zero; otherwise nothing is written.
                if (cpu.V1 != cpu.V0) {
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, cpu.V0);
                    }
                    cpu.V0 = ram.ReadU16(cpu.S0 + 230);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, cpu.S0 + 230, cpu.V0);
                    }
                    if (cpu.V0 != 0) {
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, cpu.V0);
                        }
                    } else {
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, cpu.V0);
                        }
                        cpu.V1 = 5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, cpu.V1);
                        }
                        prev = cpu.S0;
                        // A0 starts at S0+5 and the store goes to A0+87, so the writes run
                        // downward from +92 to +87. V1 counts 5 down to -1, which gives exactly
                        // six stores.
                        cpu.A0 = cpu.S0 + 5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 16, 5, cpu.A0, prev);
                        }
                        while (true) {
                            Interrupts.Poll(cpu, mem);
                            ram.WriteU8(cpu.A0 + 87, (byte) cpu.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(cpu.A0 + 87, cpu.V0);
                            }
                            prev = cpu.V1;
                            cpu.V1 = cpu.V1 - 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, -1, cpu.V1, prev);
                            }
                            // The exit test comes before A0 is decremented, so after the sixth
                            // store at +87 the loop leaves with A0 at S0, and the step after the
                            // loop lowers it once more.
                            if ((int) cpu.V1 < 0) { break; }
                            prev = cpu.A0;
                            cpu.A0 = cpu.A0 - 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 4, -1, cpu.A0, prev);
                            }
                        }
                        prev = cpu.A0;
                        cpu.A0 = cpu.A0 - 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, -1, cpu.A0, prev);
                        }
                    }
                } else {
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, cpu.V0);
                    }
                    ram.WriteU8(cpu.S0 + 87, (byte) cpu.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(cpu.S0 + 87, cpu.V0);
                    }
                }
            }
        }

        // Epilogue: RA and S0 are reloaded from the slots written in the prologue before SP is
        // released. Because the caller's S0 is restored, the record base is not visible after
        // return.
        cpu.RA = ram.ReadU32(cpu.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, cpu.SP + 20, cpu.RA);
        }
        cpu.S0 = ram.ReadU32(cpu.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, cpu.SP + 16, cpu.S0);
        }
        // Jump to return address
        prev = cpu.SP;
        cpu.SP += 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, cpu.SP, prev);
        }
    }
}
