/*
 * Treats the argument in A0 as an array of 16-byte records and the count in A1 as its length, and
 * computes how far to move along that chain. When the first and last records differ in the word at
 * +4, the distance is summed over every record; otherwise it is the gap between the two records'
 * +8 words. That distance is scaled by the signed value in A3 and then walked record by record.
 * The chosen record is written to the 16-byte output at A2, with its +8 word replaced by the
 * computed offset. func_80032EDC supplies each record's extent from its +4 word, and func_80032DF8
 * supplies a divisor when A3 is negative.
 */
#pragma warning disable 109

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static unsafe partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Uses the emulated register file in CpuContext as its only arguments and results: A0 holds
    /// the record base, A1 the record count, A2 the output address and A3 a signed factor.
    /// Callee-saved registers S0 to S6 and RA are spilled to a 64-byte frame and restored at the
    /// end, so the caller's values survive the calls made here. Each Pgxp block mirrors the
    /// operation just performed into PgxpCpu when CpuTracking is on, and does not change any
    /// register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025CE8(CpuContext c, IMemory m) {
        // The cast assumes the IMemory passed in is a PSMemory, because all reads and writes below
        // go through its typed 32-bit accessors.
        PSMemory ps = (PSMemory)m;
        uint prev;
        long product;
        // Opens a 64-byte frame. Offsets 32 to 60 hold the saved S0 to S6 and RA, and offsets 16
        // to 24 carry the stack arguments for func_80032DF8.
        prev = c.SP;
        c.SP = c.SP - 64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -64, c.SP, prev);
        }
        // Each save of a callee-saved register comes before that register is reused for an
        // argument, so the original value is on the stack before it is overwritten.
        ps.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 48, c.S4);
        }
        // The record base, count and output address move into S4, S2 and S5 because the argument
        // registers are clobbered by every call below.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(20, 4, c.S4);
        }
        ps.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 40, c.S2);
        }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 5, c.S2);
        }
        ps.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 52, c.S5);
        }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 6, c.S5);
        }
        // Computes (count - 1) * 16, the byte offset of the last record. With count 3 this is 32,
        // so S1 becomes base + 32.
        c.V0 = (uint)((uint)(c.S2) << 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 18, 4, c.V0, c.S2);
        }
        prev = c.V0;
        c.V0 = c.V0 - 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -16, c.V0, prev);
        }
        ps.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 36, c.S1);
        }
        // S1 points at the last record. With a count of 1 it equals the base, so the +4 comparison
        // below matches and the simple branch runs.
        c.S1 = (uint)((uint)(c.S4) + (uint)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17, 20, 2, c.S1, c.S4, c.V0);
        }
        ps.WriteU32(c.SP + 60, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 60, c.RA);
        }
        ps.WriteU32(c.SP + 56, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 56, c.S6);
        }
        ps.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 44, c.S3);
        }
        ps.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        // The +4 words of the first and last record decide which way the distance is measured.
        c.A0 = (uint)(ps.ReadU32(c.S4 + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S4 + 4, c.A0);
        }
        c.V0 = (uint)(ps.ReadU32(c.S1 + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 4, c.V0);
        }
        // This branch runs when the +4 words differ. The distance is built from three parts: the
        // part of the first record that is left, the part of the last record that is used, and the
        // full extent of each record between them.
        if (c.A0 != c.V0) {
            c.S6 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 7, c.S6);
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The first record's contribution defaults to its +8 word. It becomes extent minus +8
            // only when its +12 word equals 2.
            c.V1 = (uint)(ps.ReadU32(c.S4 + 12));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S4 + 12, c.V1);
            }
            c.S0 = (uint)(ps.ReadU32(c.S4 + 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.S4 + 8, c.S0);
            }
            c.S3 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 16, c.S3);
            }
            // The extent is taken as ((func_80032EDC result) - 1) << 8. For example, a result of 5
            // gives 1024, and with +8 = 100 the contribution is 924.
            if (c.V1 == c.V0) {
                c.A1 = 639;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(7, 2, c.A3);
                }
                // RA is loaded with a fixed value before each call, as the emulated call sequence
                // expects. The callee receives the record's +4 word in A0 and the constants 639, 0
                // and 2 in A1 to A3.
                c.RA = 2147638652;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // The call returns its result in V0. A0 to A3 and V0 are not preserved across it,
                // which is why the running values are kept in S registers.
                func_80032EDC(c, m);
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) - 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) << 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                }
                prev = c.S0;
                c.S0 = (uint)((uint)(c.V0) - (uint)(c.S0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(16, 2, 16, c.S0, c.V0, prev);
                }
                c.S3 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 16, c.S3);
                }
            }
            // For the last record the test is reversed: its contribution becomes extent minus +8
            // only when its +12 word equals 1. Otherwise its +8 word is used unchanged.
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V1 = (uint)(ps.ReadU32(c.S1 + 12));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 12, c.V1);
            }
            c.S0 = (uint)(ps.ReadU32(c.S1 + 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.S1 + 8, c.S0);
            }
            c.A1 = 639;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            // With last +12 = 1, a func_80032EDC result of 3 and +8 = 50, the contribution is (2
            // << 8) - 50 = 462. Added to 924 this gives 1386.
            if (c.V1 == c.V0) {
                c.A0 = (uint)(ps.ReadU32(c.S1 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S1 + 4, c.A0);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.A3 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, c.A3);
                }
                c.RA = 2147638704;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80032EDC(c, m);
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) - 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) << 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                }
                prev = c.S0;
                c.S0 = (uint)((uint)(c.V0) - (uint)(c.S0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(16, 2, 16, c.S0, c.V0, prev);
                }
            }
            // S3 now holds the first and last contributions added together.
            prev = c.S3;
            c.S3 = (uint)((uint)(c.S3) + (uint)(c.S0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(19, 19, 16, c.S3, prev, c.S0);
            }
            // The number of middle records is count - 2. With a count of 2 or less the loop is
            // skipped, so only the two end records count.
            c.S0 = (uint)((uint)(c.S2) - 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 18, -2, c.S0, c.S2);
            }
            // The test is signed, so a count below 2 gives a negative or zero value and also skips
            // the loop.
            if ((int)(c.S0) > 0) {
                c.S2 = (uint)((uint)(c.S4) + 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 20, 16, c.S2, c.S4);
                }
                // The loop visits the records at index 1 through count - 2, walking S2 forward 16
                // bytes at a time. Each visited record adds ((extent result) - 1) << 8, minus 2.
                while (true) {
                    // Interrupts are polled on each pass so the emulated machine keeps servicing
                    // them during long chains.
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(ps.ReadU32(c.S2 + 4));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S2 + 4, c.A0);
                    }
                    c.A1 = 639;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.A3 = 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(7, c.A3);
                    }
                    prev = c.S2;
                    c.S2 = (uint)((uint)(c.S2) + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(18, 18, 16, c.S2, prev);
                    }
                    prev = c.S0;
                    c.S0 = (uint)((uint)(c.S0) - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                    }
                    c.RA = 2147638764;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80032EDC(c, m);
                    // The running total minus 2 goes into V1 and the new extent into V0. Both are
                    // computed before the exit test, so the last pass's sum is finished after the
                    // break. For example, a result of 4 adds 768 - 2 = 766 to 1386, giving 2152.
                    c.V1 = (uint)((uint)(c.S3) - 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 19, -2, c.V1, c.S3);
                    }
                    prev = c.V0;
                    c.V0 = (uint)((uint)(c.V0) - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                    }
                    prev = c.V0;
                    c.V0 = (uint)((uint)(c.V0) << 8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                    }
                    // S0 counts down the middle records that remain. It reaches zero after the
                    // last one has been fetched, and the sum for that record is finished after the
                    // loop.
                    if (c.S0 == 0) {
                        break;
                    }
                    c.S3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(19, 3, 2, c.S3, c.V1, c.V0);
                    }
                }
                // Completes the last middle record's addition, which the break skipped.
                c.S3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(19, 3, 2, c.S3, c.V1, c.V0);
                }
            }
        } else {
            // When the +4 words match, the distance is the absolute gap between the last and first
            // +8 words. For example, 40 and 300 give 260 either way round.
            c.S6 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 7, c.S6);
            }
            c.V1 = (uint)(ps.ReadU32(c.S1 + 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 8, c.V1);
            }
            c.V0 = (uint)(ps.ReadU32(c.S4 + 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S4 + 8, c.V0);
            }
            // The difference is computed unsigned and then read as signed, so a first value larger
            // than the last gives a negative number that the next test flips.
            c.S3 = (uint)((uint)(c.V1) - (uint)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(19, 3, 2, c.S3, c.V1, c.V0);
            }
            if ((int)(c.S3) < 0) {
                prev = c.S3;
                c.S3 = 0 - c.S3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(19, 0, 19, c.S3, 0u, prev);
                }
            }
        }
        // copiedLast is set only in the negative-factor path when the scaled distance is under 9.
        // In that case the last record is copied whole and the walk below is skipped.
        bool copiedLast = false;
        // A factor of zero or more takes the plain scaling branch. A negative factor takes the
        // branch that clamps the distance using func_80032DF8.
        if ((int)(c.S6) >= 0) {
            product = (long)(int)c.S3 * (long)(int)c.S6;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(19, 22, c.HI, c.LO, c.S3, c.S6, true);
            }
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(8, c.T0, c.LO);
            }
            // The distance is scaled as (distance * factor) >> 8 with an arithmetic shift, so a
            // factor of 256 leaves it unchanged. For example, 1000 with a factor of 128 gives
            // 128000 >> 8 = 500. Only the low 32 bits of the product are kept.
            c.S3 = (uint)((int)(c.T0) >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(19, 8, 8, c.S3, c.T0);
            }
            c.S2 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 20, c.S2);
            }
        } else {
            // In this branch S3 keeps the unscaled distance. The next multiply overwrites LO and
            // HI before they are read again.
            product = (long)(int)c.S3 * (long)(int)c.S6;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(19, 22, c.HI, c.LO, c.S3, c.S6, true);
            }
            // func_80032DF8 receives the first record's +4 word with 201, 0 and 0 in A1 to A3. Its
            // fifth to seventh arguments (0, 2, 0) are stored at SP+16 to SP+24, following the
            // MIPS convention for stack-passed arguments.
            c.A1 = 201;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            ps.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 16, 0u);
            }
            ps.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }
            ps.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 24, 0u);
            }
            c.A0 = (uint)(ps.ReadU32(c.S4 + 4));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S4 + 4, c.A0);
            }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 6, c.A3);
            }
            c.RA = 2147638828;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The value it returns becomes A1, which serves both as a multiplier here and as the
            // divisor further down.
            func_80032DF8(c, m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 2, c.A1);
            }
            // Computes (distance * A1) >> 8 to decide whether the move is too small to walk.
            product = (long)(int)c.S3 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(19, 5, c.HI, c.LO, c.S3, c.A1, true);
            }
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(8, c.T0, c.LO);
            }
            c.V1 = (uint)((int)(c.T0) >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 8, 8, c.V1, c.T0);
            }
            // A signed result below 9 copies the last record to the output unchanged. Negative
            // results also take this path.
            c.V0 = ((int)(c.V1) < 9) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 9, c.V0, c.V1);
            }
            c.S0 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 3, c.S0);
            }
            // The four words of the last record are read before any are written, then stored at
            // the output in the same order.
            if (c.V0 != 0) {
                c.T1 = (uint)(ps.ReadU32(c.S1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.S1, c.T1);
                }
                c.T2 = (uint)(ps.ReadU32(c.S1 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.S1 + 4, c.T2);
                }
                c.T3 = (uint)(ps.ReadU32(c.S1 + 8));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.S1 + 8, c.T3);
                }
                c.T0 = (uint)(ps.ReadU32(c.S1 + 12));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.S1 + 12, c.T0);
                }
                ps.WriteU32(c.S5, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.S5, c.T1);
                }
                ps.WriteU32(c.S5 + 4, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.S5 + 4, c.T2);
                }
                ps.WriteU32(c.S5 + 8, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.S5 + 8, c.T3);
                }
                ps.WriteU32(c.S5 + 12, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.S5 + 12, c.T0);
                }
                copiedLast = true;
            } else {
                // Loads the constant 0x7D000 (512000 decimal) as the upper bound for S0.
                c.V0 = 458752;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) | 53248);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 53248, c.V0, prev);
                }
                prev = c.V0;
                // S0 is clamped to at most 512000, so the product S0 * 300 formed below stays
                // within 153,600,000 and fits a signed 32-bit value.
                c.V0 = ((int)(c.V0) < (int)(c.S0)) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 16, c.V0, prev, c.S0);
                }
                // A0 is assembled in two steps as 0x10624DD3 and used as the multiplier in the
                // high-word product below.
                c.A0 = 274857984;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                if (c.V0 != 0) {
                    c.S0 = 458752;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    prev = c.S0;
                    c.S0 = (uint)((uint)(c.S0) | 53248);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(16, 16, 53248, c.S0, prev);
                    }
                }
                prev = c.A0;
                c.A0 = (uint)((uint)(c.A0) | 19923);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(4, 4, 19923, c.A0, prev);
                }
                // Multiplies S0 by 300 using shifts and adds: x*4 + x = 5x, then 5x*16 - 5x = 75x,
                // then 75x << 2 = 300x.
                c.V1 = (uint)((uint)(c.S0) << 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 16, 2, c.V1, c.S0);
                }
                prev = c.V1;
                c.V1 = (uint)((uint)(c.V1) + (uint)(c.S0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 16, c.V1, prev, c.S0);
                }
                c.V0 = (uint)((uint)(c.V1) << 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
                }
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) - (uint)(c.V1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                }
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) << 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }
                // Only HI of this 64-bit signed product is used. Shifting HI right by 15 and
                // correcting by the sign yields a constant-divided, truncated value without a
                // divide instruction.
                product = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);
                }
                prev = c.V0;
                // V0 becomes -1 for a negative product and 0 otherwise. Subtracting it adds 1 to
                // negative results, so the quotient rounds toward zero.
                c.V0 = (uint)((int)(c.V0) >> 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                }
                c.V1 = (uint)(c.HI);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(3, c.V1, c.HI);
                }
                prev = c.V1;
                c.V1 = (uint)((int)(c.V1) >> 15);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 15, c.V1, prev);
                }
                prev = c.V1;
                c.V1 = (uint)((uint)(c.V1) - (uint)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
                }
                // Adds 100 and shifts the result into the upper half of the word. This forms the
                // numerator of the signed division by the func_80032DF8 result.
                c.S0 = (uint)((uint)(c.V1) + 100);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 3, 100, c.S0, c.V1);
                }
                c.V0 = (uint)((uint)(c.S0) << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
                }
                // The C# division runs only when it is defined. A zero divisor leaves LO and HI as
                // they were. int.MinValue / -1 would throw in C#, so it is given LO = 0x80000000
                // and HI = 0 directly.
                if (c.A1 != 0) {
                    if (c.V0 == 2147483648 && c.A1 == 0xFFFFFFFF) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)(c.V0) / (int)(c.A1));
                        c.HI = (uint)((int)(c.V0) % (int)(c.A1));
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(2, 5, c.HI, c.LO, c.V0, c.A1, true);
                }
                // A zero divisor or the MinValue / -1 case also raises the emulated BIOS break.
                // This happens after LO and HI have been settled as described above.
                if (c.A1 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                // At is loaded with 0x80000000 on both paths, so its final value does not depend
                // on the divisor.
                if (c.A1 != c.At) {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                } else {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                // The quotient replaces the distance only if it is smaller, so S3 ends as the
                // minimum of the two. S2 starts the walk at the first record.
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(16, c.S0, c.LO);
                }
                c.V0 = ((int)(c.S0) < (int)(c.S3)) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 16, 19, c.V0, c.S0, c.S3);
                }
                c.S2 = c.S4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(18, 20, c.S2);
                }
                if (c.V0 != 0) {
                    c.S3 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(19, 16, c.S3);
                    }
                }
            }
        }
        // The walk starts at record S2 with a current offset in V1 and a record end in A0. Each
        // step uses up the remaining distance in S3 until the target falls inside the current
        // record.
        if (!copiedLast) {
            c.V1 = (uint)(ps.ReadU32(c.S2 + 12));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 12, c.V1);
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.A1 = 639;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            // For the starting record, a +12 word equal to 2 sets the end A0 to ((extent result) -
            // 1) << 8. Any other value sets A0 to 0.
            if (c.V1 != c.V0) {
                c.A0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, c.A0);
                }
            } else {
                c.A0 = (uint)(ps.ReadU32(c.S2 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S2 + 4, c.A0);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(7, 2, c.A3);
                }
                c.RA = 2147639084;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80032EDC(c, m);
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) - 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                }
                c.A0 = (uint)((uint)(c.V0) << 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 2, 8, c.A0, c.V0);
                }
            }
            // The starting offset V1 is the first record's own +8 word.
            c.V1 = (uint)(ps.ReadU32(c.S2 + 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 8, c.V1);
            }
            // S4 is repurposed to hold the constant 2, compared with each record's +12 word. Its
            // original value is still in the frame for the restore.
            c.S4 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(20, c.S4);
            }
            c.S1 = (uint)((uint)(c.S2) + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 18, 12, c.S1, c.S2);
            }
            // Each pass checks whether the remaining distance S3 fits in the current record. If it
            // does, it sets the final offset and stops. If not, it subtracts what the record can
            // absorb and moves S1 and S2 to the next record.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(ps.ReadU32(c.S1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1, c.V0);
                }
                // For a record whose +12 word is not 2, the offset runs down toward 0. V1 is the
                // room left in the record.
                if (c.V0 != c.S4) {
                    c.V0 = ((int)(c.V1) < (int)(c.S3)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 19, c.V0, c.V1, c.S3);
                    }
                    // When V1 >= S3 the move fits, and the final offset is V1 - S3. For example,
                    // V1 = 300 and S3 = 120 give 180.
                    if (c.V0 == 0) {
                        Interrupts.Poll(c, m);
                        prev = c.V1;
                        c.V1 = (uint)((uint)(c.V1) - (uint)(c.S3));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 3, 19, c.V1, prev, c.S3);
                        }
                        break;
                    }
                    // Otherwise V1 is used up, so S3 -= V1. For example, V1 = 300 and S3 = 500
                    // leave 200 for the next record.
                    prev = c.S3;
                    c.S3 = (uint)((uint)(c.S3) - (uint)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(19, 19, 3, c.S3, prev, c.V1);
                    }
                } else {
                    // For a +12 word of 2, the offset runs up toward A0, and the room left is A0 -
                    // V1.
                    c.V0 = ((int)(c.V1) < (int)(c.S3)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 19, c.V0, c.V1, c.S3);
                    }
                    c.S0 = (uint)((uint)(c.A0) - (uint)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(16, 4, 3, c.S0, c.A0, c.V1);
                    }
                    // When the room A0 - V1 is at least S3, the final offset is V1 + S3. For
                    // example, A0 = 1024, V1 = 100 and S3 = 500 give 600. The sum is computed
                    // before the test so it is ready at the break.
                    c.V0 = ((int)(c.S0) < (int)(c.S3)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 19, c.V0, c.S0, c.S3);
                    }
                    prev = c.V1;
                    c.V1 = (uint)((uint)(c.V1) + (uint)(c.S3));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 19, c.V1, prev, c.S3);
                    }
                    // If the room is smaller, S3 drops by A0 - V1 and the walk continues.
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.S3;
                    c.S3 = (uint)((uint)(c.S3) - (uint)(c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(19, 19, 16, c.S3, prev, c.S0);
                    }
                }
                // S1 and S2 both advance by 16, staying aligned on the next record's +12 word and
                // its start.
                prev = c.S1;
                c.S1 = (uint)((uint)(c.S1) + 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, 16, c.S1, prev);
                }
                prev = c.S2;
                c.S2 = (uint)((uint)(c.S2) + 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, 16, c.S2, prev);
                }
                // The next record's extent is fetched with the same 639, 0, 2 arguments. Its +4
                // word is read at S1 - 8, which is S2 + 4.
                c.A1 = 639;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.A0 = (uint)(ps.ReadU32(c.S1 - 8));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S1 - 8, c.A0);
                }
                c.A3 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, c.A3);
                }
                c.RA = 2147639200;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80032EDC(c, m);
                prev = c.V0;
                c.V0 = (uint)((uint)(c.V0) - 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                }
                c.V1 = (uint)(ps.ReadU32(c.S1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1, c.V1);
                }
                // S0 = (result - 1) << 8 is the new record's end. It is used either as the upward
                // limit or as the starting point for a downward run.
                c.S0 = (uint)((uint)(c.V0) << 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(16, 2, 8, c.S0, c.V0);
                }
                // A record whose +12 word is not 2 is entered at S0 - 1 with end 0. A record whose
                // +12 word is 2 is entered at offset 1 with end S0.
                if (c.V1 != c.S4) {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.V1 = (uint)((uint)(c.S0) - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 16, -1, c.V1, c.S0);
                    }
                } else {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.V1 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
            }
            // Builds the output from the record where the walk stopped. Its +0, +4 and +12 words
            // are copied, and the +8 word is replaced by the offset V1.
            c.V0 = (uint)(ps.ReadU32(c.S2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2, c.V0);
            }
            ps.WriteU32(c.S5, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S5, c.V0);
            }
            c.V0 = (uint)(ps.ReadU32(c.S2 + 4));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 4, c.V0);
            }
            ps.WriteU32(c.S5 + 8, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S5 + 8, c.V1);
            }
            ps.WriteU32(c.S5 + 4, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S5 + 4, c.V0);
            }
            c.V0 = (uint)(ps.ReadU32(c.S2 + 12));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 12, c.V0);
            }
            ps.WriteU32(c.S5 + 12, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S5 + 12, c.V0);
            }
        }
        // All paths, including the last-record copy, rejoin here. The saved RA and S registers are
        // reloaded from the frame.
        c.RA = (uint)(ps.ReadU32(c.SP + 60));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 60, c.RA);
        }
        c.S6 = (uint)(ps.ReadU32(c.SP + 56));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 56, c.S6);
        }
        c.S5 = (uint)(ps.ReadU32(c.SP + 52));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 52, c.S5);
        }
        c.S4 = (uint)(ps.ReadU32(c.SP + 48));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 48, c.S4);
        }
        c.S3 = (uint)(ps.ReadU32(c.SP + 44));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 44, c.S3);
        }
        c.S2 = (uint)(ps.ReadU32(c.SP + 40));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 40, c.S2);
        }
        c.S1 = (uint)(ps.ReadU32(c.SP + 36));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = (uint)(ps.ReadU32(c.SP + 32));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        // Releases the 64-byte frame, returning SP to its value at entry.
        prev = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 64, c.SP, prev);
        }
    }
}
