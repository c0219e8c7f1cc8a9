/*
 * Finds where a set of 3D points meets the level A0 and writes the result as line segments; each
 * point is three 32-bit words, and the level is compared against the word at offset 4. A first
 * pass walks four groups of four vertex indices from a table at 0x8005C824. For the edges v0-v1,
 * v1-v2 and v2-v3 of each group, it stores in a 12-entry stack array whether the edge strictly
 * crosses A0, and if so the crossing's first and third words, found by 8-bit fixed-point
 * interpolation. A second pass walks six groups of four indices from the same table, together with
 * four signed edge numbers per group from a byte table at 0x8005C904. For each group it pairs two
 * crossings, two vertices lying exactly on A0, or one of each into a segment of two 12-byte points
 * written at the output cursor A2. The second pass reads the edge records the first pass left on
 * the stack, so the passes must run in this order, and the count kept in T7 is returned in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80030AD8(CpuContext c, IMemory m) {
        // All reads and writes go through this PSMemory view; if m is not a PSMemory, the cast
        // throws InvalidCastException before anything is touched.
        PSMemory mem = (PSMemory)m;
        // lhs and rhs keep the operands of the latest arithmetic step, so the Pgxp call after it
        // receives the values the step read, even when the step overwrote its own source field.
        uint lhs;
        uint rhs;
        // Signed 64-bit result of a multiply: its low half goes to LO and its high half to HI.
        // Only LO is read back afterwards.
        long product;
        // True when the current first-pass edge strictly crosses A0, so the shared tail finishes
        // the third-word interpolation and sets the flag word to 1; otherwise the record keeps
        // flag 0.
        bool interpolate;
        // True when the second-pass slot loop was left by a break after a segment was handled, so
        // the post-loop handling of groups that ran through all four slots is skipped.
        bool leftScan;
        // True when the last point of a segment was written at the unadvanced cursor, so one more
        // 12-byte step of A2 is still owed after the slot loop.
        bool advanceOutput;
        // Cleared when two neighbouring on-level vertices share an edge whose dedup byte is
        // already set, so that edge is not written a second time.
        bool copyEdge;
        // Set only by the single-vertex path, which ends the second pass at once; it also skips
        // the final T8 step.
        bool finishedEarly = false;
        {
            // Reserves the 208-byte frame (0xD0) described above.
            lhs = c.SP;
            c.SP = c.SP - 0xD0u;
            // Each block guarded by Pgxp.CpuTracking reports the step just done to PgxpCpu,
            // passing the field numbers and the values involved, so its tracking follows the same
            // sequence as c and mem.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-208), c.SP, lhs);
            }
            lhs = c.SP;
            // T4 is the write cursor into the edge records at SP+16. It moves 12 bytes per edge
            // and is not reset between groups, so the twelve edges land in order at SP+16, SP+28,
            // and so on up to SP+148.
            c.T4 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(12, 29, (short)16, c.T4, lhs);
            }
            // T9 counts first-pass groups from 0 to 3.
            c.T9 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(25, 0, c.T9);
            }
            c.V0 = 0x80060000U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            lhs = c.V0;
            // T3 walks the vertex index table one word at a time. The first pass consumes 16
            // words, four groups of four.
            c.T3 = c.V0 - 0x37DCu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 2, (short)(-14300), c.T3, lhs);
            }
            // S0..S7 are stored at SP+176..204 because the body uses S0..S6 as scratch; all eight
            // are reloaded from these slots just before the frame is released.
            mem.WriteU32(c.SP + 176u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 176u, c.S0);
            }
            // S0 = 1 is the value stored into an edge record's flag word when that edge crosses
            // A0.
            c.S0 = 0x1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            mem.WriteU32(c.SP + 204u, c.S7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(23, c.SP + 204u, c.S7);
            }
            mem.WriteU32(c.SP + 200u, c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 200u, c.S6);
            }
            mem.WriteU32(c.SP + 196u, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 196u, c.S5);
            }
            mem.WriteU32(c.SP + 192u, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 192u, c.S4);
            }
            mem.WriteU32(c.SP + 188u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 188u, c.S3);
            }
            mem.WriteU32(c.SP + 184u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 184u, c.S2);
            }
            mem.WriteU32(c.SP + 180u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 180u, c.S1);
            }
            // First pass: one iteration per group of four vertex indices; it ends once T9 reaches
            // 4.
            while (true) {
                // Interrupts.Poll runs at the top of each of the four loops, giving pending
                // interrupt work a turn once per iteration.
                Interrupts.Poll(c, m);
                // Reads the group's first vertex index and steps T3 past it.
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                c.T3 = c.T3 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(11, 11, (short)4, c.T3, lhs);
                }
                // T6 counts the three edges of this group.
                c.T6 = 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(14, 0, c.T6);
                }
                // T7 is both the byte offset of the current edge's end-vertex slot (4, 8, 12) and
                // the step added to T3 while the remaining indices are read.
                c.T7 = 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(15, c.T7);
                }
                // T5 = T4 + 4 points at the flag word of the current edge record, while T4 points
                // at the record's first word.
                lhs = c.T4;
                rhs = c.T7;
                c.T5 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(13, 12, 15, c.T5, lhs, rhs);
                }
                // Turns the index into a byte offset: (v << 1) + v is 3v, and << 2 makes 12v. For
                // v = 5 this gives 10 + 5 = 15, then 60, so the stored pointer is A1 + 60.
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                // Slot SP+0 now holds the pointer to the group's first vertex.
                mem.WriteU32(c.SP, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP, c.V0);
                }
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                // T7 is still 4 here, so T3 moves to the next index word.
                lhs = c.T3;
                rhs = c.T7;
                c.T3 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(11, 11, 15, c.T3, lhs, rhs);
                }
                // T1 is the start vertex of the first edge.
                c.T1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(9, 2, c.T1);
                }
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                // Slot SP+4 receives the second vertex pointer; SP+8 and SP+12 receive the third
                // and fourth in the same way below.
                mem.WriteU32(c.SP + 4u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 4u, c.V0);
                }
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                rhs = c.T7;
                c.T3 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(11, 11, 15, c.T3, lhs, rhs);
                }
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                mem.WriteU32(c.SP + 8u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 8u, c.V0);
                }
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                rhs = c.T7;
                c.T3 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(11, 11, 15, c.T3, lhs, rhs);
                }
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                mem.WriteU32(c.SP + 12u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 12u, c.V0);
                }
                // Inner first-pass loop over the edges (slot 0, slot 1), (slot 1, slot 2) and
                // (slot 2, slot 3). No edge from slot 3 back to slot 0 is examined.
                while (true) {
                    Interrupts.Poll(c, m);
                    // SP + T7 is the slot holding this edge's end vertex.
                    lhs = c.SP;
                    rhs = c.T7;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 29, 15, c.V0, lhs, rhs);
                    }
                    // The flag is cleared first so that an edge which does not cross reads 0 in
                    // the second pass. The first and third words of such a record are left as they
                    // were.
                    mem.WriteU32(c.T5, 0U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.T5, 0U);
                    }
                    // T2 is the end vertex of the edge. T0 and A3 below are the second words of
                    // the start and end vertices.
                    c.T2 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(10, c.V0, c.T2);
                    }
                    c.T0 = mem.ReadU32(c.T1 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.T1 + 4u, c.T0);
                    }
                    c.A3 = mem.ReadU32(c.T2 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.T2 + 4u, c.A3);
                    }
                    // Branches on which endpoint is lower. In both cases the interpolation starts
                    // from the endpoint with the smaller second word, so the same point results
                    // whichever way the edge runs.
                    lhs = c.A3;
                    rhs = c.T0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 7, 8, c.V0, lhs, rhs);
                    }
                    interpolate = false;
                    if (c.V0 != 0U) {
                        // The end is lower, so a crossing needs A3 < A0 < T0 strictly.
                        lhs = c.A3;
                        rhs = c.A0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 7, 4, c.V0, lhs, rhs);
                        }
                        if (c.V0 == 0U) {
                            lhs = c.A0;
                            rhs = c.T0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 4, 8, c.V0, lhs, rhs);
                            }
                        } else {
                            // The end vertex is below A0; a crossing also needs A0 below the
                            // start.
                            lhs = c.A0;
                            rhs = c.T0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 4, 8, c.V0, lhs, rhs);
                            }
                            // A0 is not below the start level, so there is no strict crossing and
                            // the flag stays 0.
                            if (c.V0 == 0U) {
                                lhs = c.A0;
                                rhs = c.A3;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(3, 4, 7, c.V1, lhs, rhs);
                                }
                            } else {
                                // Strict crossing A3 < A0 < T0: t = ((A0 - A3) << 8) / (T0 - A3)
                                // is the fraction of the way from the lower end toward the upper
                                // end, in 1/256 steps. Since 0 < A0 - A3 < T0 - A3, t lies in
                                // 0..255 unless the subtractions overflow. Example: A3 = -50, A0 =
                                // 0, T0 = 50 gives 12800 / 100 = 128.
                                lhs = c.A0;
                                rhs = c.A3;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(3, 4, 7, c.V1, lhs, rhs);
                                }
                                lhs = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 8, c.V1, lhs);
                                }
                                lhs = c.T0;
                                rhs = c.A3;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 8, 7, c.V0, lhs, rhs);
                                }
                                lhs = c.V1;
                                rhs = c.V0;
                                // A zero divisor leaves LO and HI unchanged. The strict ordering
                                // tested above keeps T0 - A3 from being zero.
                                if (rhs != 0U) {
                                    // int.MinValue / -1 would throw OverflowException in C#, so
                                    // this pair is given the fixed result LO = 0x80000000, HI = 0.
                                    if (lhs == 0x80000000U && rhs == 0xFFFFFFFFU) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0U;
                                    } else {
                                        // C# integer division truncates toward zero, so for
                                        // example -7 / 2 yields LO = -3 and HI = -1.
                                        c.LO = (uint)((int)lhs / (int)rhs);
                                        c.HI = (uint)((int)lhs % (int)rhs);
                                    }
                                }
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, true);
                                }
                                // Bios.Break is called for a zero divisor here, and below for the
                                // 0x80000000 / -1 pair. At is loaded with -1 for the divisor test
                                // and ends holding 0x80000000 in both branches.
                                if (c.V0 == 0U) {
                                    Bios.Break(c, m);
                                }
                                c.At = 0xFFFFFFFFU;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(1, c.At);
                                }
                                if (c.V0 != c.At) {
                                    c.At = 0x80000000U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                } else {
                                    c.At = 0x80000000U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    if (c.V1 == c.At) {
                                        Bios.Break(c, m);
                                    }
                                }
                                // A3 now holds t; the end vertex's level is not read again for
                                // this edge.
                                c.A3 = c.LO;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mflo(7, c.A3, c.LO);
                                }
                                // First word: T2.w0 + ((T1.w0 - T2.w0) * t >> 8). Continuing the
                                // example with T1.w0 = 100 and T2.w0 = 0: 100 * 128 = 12800, and
                                // >> 8 gives 50, so 50 is stored.
                                c.V0 = mem.ReadU32(c.T1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.T1, c.V0);
                                }
                                c.V1 = mem.ReadU32(c.T2);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.T2, c.V1);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                lhs = c.V0;
                                rhs = c.A3;
                                // Only the low 32 bits of the product are kept, so a difference
                                // times t that does not fit in 32 bits wraps.
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 7, c.HI, c.LO, lhs, rhs, true);
                                }
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mflo(8, c.T0, c.LO);
                                }
                                lhs = c.T0;
                                // The arithmetic shift divides by 256, rounding toward negative
                                // infinity: -25600 becomes -100, and -1 stays -1.
                                c.V0 = (uint)((int)c.T0 >> 8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 8, 8, c.V0, lhs);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // The crossing's first word goes into word 0 of the edge record.
                                mem.WriteU32(c.T4, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.T4, c.V0);
                                }
                                // Leaves the third-word difference T1.w2 - T2.w2 in V0 and the
                                // base T2.w2 in V1; the shared tail after both branches finishes
                                // it with the same t.
                                c.V0 = mem.ReadU32(c.T1 + 8u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.T1 + 8u, c.V0);
                                }
                                c.V1 = mem.ReadU32(c.T2 + 8u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.T2 + 8u, c.V1);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                // Sends this edge to the shared tail with V0, V1 and A3 prepared.
                                interpolate = true;
                            }
                        }
                    } else {
                        // The end is not lower, so this is the mirror case. It needs T0 < A0 < A3
                        // and interpolates from the start vertex T1.
                        lhs = c.A3;
                        rhs = c.A0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 7, 4, c.V0, lhs, rhs);
                        }
                        lhs = c.T0;
                        rhs = c.A0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 8, 4, c.V0, lhs, rhs);
                        }
                        // T0 is not below A0, so there is no strict crossing and the flag stays 0.
                        if (c.V0 == 0U) {
                            lhs = c.A0;
                            rhs = c.A3;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
                            }
                        } else {
                            lhs = c.A0;
                            rhs = c.A3;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
                            }
                            // A0 is not below the end level, so there is no strict crossing.
                            if (c.V0 == 0U) {
                                lhs = c.A0;
                                rhs = c.T0;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(3, 4, 8, c.V1, lhs, rhs);
                                }
                            } else {
                                // t = ((A0 - T0) << 8) / (A3 - T0), measured from the lower start
                                // vertex. Example: T0 = 10, A0 = 20, A3 = 110 gives 2560 / 100 =
                                // 25, about a tenth of the way.
                                lhs = c.A0;
                                rhs = c.T0;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(3, 4, 8, c.V1, lhs, rhs);
                                }
                                lhs = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 8, c.V1, lhs);
                                }
                                lhs = c.A3;
                                rhs = c.T0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 7, 8, c.V0, lhs, rhs);
                                }
                                // Same division guards as in the other branch; the strict ordering
                                // T0 < A0 < A3 keeps the divisor from being zero.
                                lhs = c.V1;
                                rhs = c.V0;
                                if (rhs != 0U) {
                                    if (lhs == 0x80000000U && rhs == 0xFFFFFFFFU) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0U;
                                    } else {
                                        c.LO = (uint)((int)lhs / (int)rhs);
                                        c.HI = (uint)((int)lhs % (int)rhs);
                                    }
                                }
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, true);
                                }
                                if (c.V0 == 0U) {
                                    Bios.Break(c, m);
                                }
                                c.At = 0xFFFFFFFFU;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(1, c.At);
                                }
                                if (c.V0 != c.At) {
                                    c.At = 0x80000000U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                } else {
                                    c.At = 0x80000000U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    if (c.V1 == c.At) {
                                        Bios.Break(c, m);
                                    }
                                }
                                c.A3 = c.LO;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mflo(7, c.A3, c.LO);
                                }
                                // First word: T1.w0 + ((T2.w0 - T1.w0) * t >> 8). With T1.w0 = 0,
                                // T2.w0 = 1000 and t = 25, this is 25000 >> 8 = 97.
                                c.V0 = mem.ReadU32(c.T2);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.T2, c.V0);
                                }
                                c.V1 = mem.ReadU32(c.T1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.T1, c.V1);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                lhs = c.V0;
                                rhs = c.A3;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mult(2, 7, c.HI, c.LO, lhs, rhs, true);
                                }
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mflo(8, c.T0, c.LO);
                                }
                                lhs = c.T0;
                                c.V0 = (uint)((int)c.T0 >> 8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sra(2, 8, 8, c.V0, lhs);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                }
                                mem.WriteU32(c.T4, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.T4, c.V0);
                                }
                                // As in the other branch, the difference T2.w2 - T1.w2 and the
                                // base T1.w2 are left in V0 and V1 for the shared tail.
                                c.V0 = mem.ReadU32(c.T2 + 8u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.T2 + 8u, c.V0);
                                }
                                c.V1 = mem.ReadU32(c.T1 + 8u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.T1 + 8u, c.V1);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                }
                                interpolate = true;
                            }
                        }
                    }
                    // Shared tail for both crossing cases: third word = base + (difference * t >>
                    // 8). From the first example, T1.w2 = 0 and T2.w2 = 200 give a difference of
                    // -200; times 128 is -25600, >> 8 is -100, plus 200 is 100, so the record
                    // holds 50 and 100.
                    if (interpolate) {
                        lhs = c.V0;
                        rhs = c.A3;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(2, 7, c.HI, c.LO, lhs, rhs, true);
                        }
                        // Writing S0 (1) into the flag word marks this record as a crossing for
                        // the second pass.
                        mem.WriteU32(c.T5, c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(16, c.T5, c.S0);
                        }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mflo(7, c.A3, c.LO);
                        }
                        lhs = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 7, 8, c.V0, lhs);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        // The third word goes to word 2 of the record, at T5 + 4 = T4 + 8.
                        mem.WriteU32(c.T5 + 4u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.T5 + 4u, c.V0);
                        }
                    }
                    // Both record cursors move one 12-byte record, and T7 moves to the next vertex
                    // slot.
                    lhs = c.T5;
                    c.T5 = c.T5 + 12U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(13, 13, (short)12, c.T5, lhs);
                    }
                    lhs = c.T4;
                    c.T4 = c.T4 + 12U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(12, 12, (short)12, c.T4, lhs);
                    }
                    lhs = c.T7;
                    c.T7 = c.T7 + 4U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(15, 15, (short)4, c.T7, lhs);
                    }
                    lhs = c.T6;
                    c.T6 = c.T6 + 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(14, 14, (short)1, c.T6, lhs);
                    }
                    // Stops after three edges.
                    lhs = c.T6;
                    c.V0 = (uint)((int)c.T6 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 14, (short)3, c.V0, lhs);
                    }
                    if (c.V0 == 0U) {
                        break;
                    }
                    // The end vertex becomes the next edge's start.
                    c.T1 = c.T2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(9, 10, c.T1);
                    }
                }
                c.T1 = c.T2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(9, 10, c.T1);
                }
                // Four groups give twelve edge records in all.
                lhs = c.T9;
                c.T9 = c.T9 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(25, 25, (short)1, c.T9, lhs);
                }
                lhs = c.T9;
                c.V0 = (uint)((int)c.T9 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 25, (short)4, c.V0, lhs);
                }
                if (c.V0 == 0U) {
                    break;
                }
                c.T7 = 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(15, 0, c.T7);
                }
            }
            // Second-pass setup: T7 becomes the segment counter returned in V0, and T9 counts
            // groups from 0 to 5.
            c.T7 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(15, 0, c.T7);
            }
            c.T9 = c.T7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(25, 15, c.T9);
            }
            c.V0 = 0x80060000U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            lhs = c.V0;
            // T3 starts over at the same index table. The second pass reads 24 words, so its first
            // 16 are the ones the first pass used.
            c.T3 = c.V0 - 0x37DCU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 2, (short)(-14300), c.T3, lhs);
            }
            c.V0 = 0x80060000U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            lhs = c.V0;
            // S3 is the base of a signed-byte table holding four edge numbers per group; T8,
            // starting at 0, is the byte offset of the current group's four entries.
            c.S3 = c.V0 - 0x36FCu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 2, (short)(-14076), c.S3, lhs);
            }
            lhs = c.SP;
            // S1 is the base of the twelve edge records written by the first pass.
            c.S1 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 29, (short)16, c.S1, lhs);
            }
            // S2 = 1 is compared against edge flags and written into the dedup bytes.
            c.S2 = 0x1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(18, c.S2);
            }
            lhs = c.SP;
            // S0 points at the twelve dedup bytes, one per edge number, which the three word
            // stores below set to zero.
            c.S0 = c.SP + 0xA0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 29, (short)160, c.S0, lhs);
            }
            c.T8 = c.T7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(24, 15, c.T8);
            }
            // The dedup bytes are zeroed once for the whole second pass, not per group. An
            // on-level edge shared by two groups is therefore written only for the first group
            // that reaches it.
            mem.WriteU32(c.SP + 168u, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 168u, 0U);
            }
            mem.WriteU32(c.SP + 164u, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 164u, 0U);
            }
            mem.WriteU32(c.SP + 160u, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 160u, 0U);
            }
            // Second pass: one iteration per group of four vertex indices and four edge numbers.
            // It ends after six groups, or earlier through the single-vertex path.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                c.T3 = c.T3 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(11, 11, (short)4, c.T3, lhs);
                }
                // Per-group state: A3 holds the edge record of the first crossing seen and T0 the
                // first vertex found exactly on A0, both 0 while none has been seen. T6 counts
                // slots 0..3.
                c.A3 = 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                c.T0 = c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(8, 7, c.T0);
                }
                c.T6 = c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(14, 7, c.T6);
                }
                // T5 walks this group's four edge-number bytes, one per slot.
                lhs = c.T8;
                rhs = c.S3;
                c.T5 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(13, 24, 19, c.T5, lhs, rhs);
                }
                // T2 walks the vertex pointer slots SP+0..12 in step with T5.
                c.T2 = c.SP;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(10, 29, c.T2);
                }
                // The four vertex pointers are rebuilt for this group the same way as in the first
                // pass, filling SP+0 to SP+12.
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                // Slot SP+0 gets the group's first vertex; the next three words fill SP+4, SP+8
                // and SP+12.
                mem.WriteU32(c.SP, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP, c.V0);
                }
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                c.T3 = c.T3 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(11, 11, (short)4, c.T3, lhs);
                }
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                mem.WriteU32(c.SP + 4u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 4u, c.V0);
                }
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                c.T3 = c.T3 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(11, 11, (short)4, c.T3, lhs);
                }
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                mem.WriteU32(c.SP + 8u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 8u, c.V0);
                }
                c.V1 = mem.ReadU32(c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.T3, c.V1);
                }
                lhs = c.T3;
                c.T3 = c.T3 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(11, 11, (short)4, c.T3, lhs);
                }
                lhs = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                mem.WriteU32(c.SP + 12u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 12u, c.V0);
                }
                // Both flags start false for each group.
                leftScan = false;
                advanceOutput = false;
                // Visits vertex slot k and edge byte k together, for k = 0..3.
                while (true) {
                    Interrupts.Poll(c, m);
                    // The edge number is sign-extended from a byte and scaled by 12 through 3e
                    // then << 2, so edge 7 reaches the record at S1 + 84.
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.T5);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    lhs = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 2, 1, c.V1, lhs);
                    }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    }
                    lhs = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                    }
                    lhs = c.S1;
                    rhs = c.V1;
                    c.T4 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(12, 17, 3, c.T4, lhs, rhs);
                    }
                    // Word 1 of the record is the flag the first pass wrote; it is compared
                    // against exactly 1.
                    c.V0 = mem.ReadU32(c.T4 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.T4 + 4u, c.V0);
                    }
                    // T1 is the vertex in the current slot.
                    c.T1 = mem.ReadU32(c.T2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(9, c.T2, c.T1);
                    }
                    // Edge k does not cross, so the code checks whether vertex k sits exactly on
                    // the level.
                    if (c.V0 != c.S2) {
                        lhs = c.T5;
                        c.T5 = c.T5 + 1U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(13, 13, (short)1, c.T5, lhs);
                        }
                        c.V0 = mem.ReadU32(c.T1 + 4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.T1 + 4u, c.V0);
                        }
                        // Vertex k lies exactly on A0.
                        if (c.V0 == c.A0) {
                            // This is a second on-level vertex, so the code looks back at the
                            // previous slot, (T6 - 1) & 3, which wraps slot 0 to slot 3. Example:
                            // T6 = 2 gives slot 1, loaded from SP+4.
                            if (c.T0 != 0U) {
                                lhs = c.T6;
                                c.V0 = c.T6 - 1U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 14, (short)(-1), c.V0, lhs);
                                }
                                lhs = c.V0;
                                c.V1 = c.V0 & 0x3U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(3, 2, (ushort)3, c.V1, lhs);
                                }
                                lhs = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 3, 2, c.V0, lhs);
                                }
                                lhs = c.SP;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                                }
                                // Loads the previous vertex pointer from its slot, then that
                                // vertex's second word.
                                c.V0 = mem.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0, c.V0);
                                }
                                c.V0 = mem.ReadU32(c.V0 + 4u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                                }
                                // By default the pair T0, T1 is written.
                                copyEdge = true;
                                // The previous vertex is not on the level, so the two on-level
                                // vertices are not neighbours in slot order, and the pair is
                                // written without the dedup check.
                                if (c.V0 != c.A0) {
                                    lhs = c.V1;
                                    rhs = c.T8;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 3, 24, c.V0, lhs, rhs);
                                    }
                                } else {
                                    // The previous and current vertices are both on the level, so
                                    // the edge between them lies on it. The edge number in the
                                    // previous slot's byte of this group selects its dedup byte at
                                    // S0.
                                    lhs = c.V1;
                                    rhs = c.T8;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 3, 24, c.V0, lhs, rhs);
                                    }
                                    lhs = c.V0;
                                    rhs = c.S3;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                                    }
                                    // Reads that edge number, sign-extended; it indexes the dedup
                                    // bytes directly.
                                    c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    lhs = c.S0;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 16, 2, c.V1, lhs, rhs);
                                    }
                                    c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    // A nonzero byte means an earlier group already wrote this
                                    // edge, so nothing is written. Otherwise the byte is set to 1
                                    // and the segment is written now.
                                    if (c.V0 != 0U) {
                                        copyEdge = false;
                                    } else {
                                        mem.WriteU8(c.V1, (byte)c.S2);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.InvalidateMem(c.V1, c.S2);
                                        }
                                    }
                                }
                                // Writes T0, then T1, as the two 12-byte points of one segment,
                                // advancing A2 by 24 and the count by 1.
                                if (copyEdge) {
                                    // S4..S6 carry a whole 12-byte vertex through the copy; the
                                    // first point is the earlier on-level vertex T0.
                                    c.S4 = mem.ReadU32(c.T0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(20, c.T0, c.S4);
                                    }
                                    c.S5 = mem.ReadU32(c.T0 + 4u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(21, c.T0 + 4u, c.S5);
                                    }
                                    c.S6 = mem.ReadU32(c.T0 + 8u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(22, c.T0 + 8u, c.S6);
                                    }
                                    mem.WriteU32(c.A2, c.S4);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(20, c.A2, c.S4);
                                    }
                                    mem.WriteU32(c.A2 + 4u, c.S5);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(21, c.A2 + 4u, c.S5);
                                    }
                                    mem.WriteU32(c.A2 + 8u, c.S6);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(22, c.A2 + 8u, c.S6);
                                    }
                                    lhs = c.A2;
                                    c.A2 = c.A2 + 12U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(6, 6, (short)12, c.A2, lhs);
                                    }
                                    // The second point is the current vertex T1.
                                    c.S4 = mem.ReadU32(c.T1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(20, c.T1, c.S4);
                                    }
                                    c.S5 = mem.ReadU32(c.T1 + 4u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(21, c.T1 + 4u, c.S5);
                                    }
                                    c.S6 = mem.ReadU32(c.T1 + 8u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(22, c.T1 + 8u, c.S6);
                                    }
                                    mem.WriteU32(c.A2, c.S4);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(20, c.A2, c.S4);
                                    }
                                    mem.WriteU32(c.A2 + 4u, c.S5);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(21, c.A2 + 4u, c.S5);
                                    }
                                    mem.WriteU32(c.A2 + 8u, c.S6);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(22, c.A2 + 8u, c.S6);
                                    }
                                    lhs = c.A2;
                                    c.A2 = c.A2 + 12U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(6, 6, (short)12, c.A2, lhs);
                                    }
                                    lhs = c.T7;
                                    c.T7 = c.T7 + 1U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(15, 15, (short)1, c.T7, lhs);
                                    }
                                }
                                // Ends this group's slot loop with no further A2 step owed,
                                // whether or not a segment was written.
                                leftScan = true;
                                break;
                            }
                            // First on-level vertex: T0 remembers it, and the scan continues.
                            lhs = c.T6;
                            c.V0 = c.T6 - 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 14, (short)(-1), c.V0, lhs);
                            }
                            c.T0 = c.T1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(8, 9, c.T0);
                            }
                        }
                    } else {
                        // Edge k crosses A0.
                        lhs = c.T5;
                        c.T5 = c.T5 + 1U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(13, 13, (short)1, c.T5, lhs);
                        }
                        // Second crossing in this group: both crossing points are written as one
                        // segment. Example: with records for slots 1 and 3 flagged, slot 1 sets
                        // A3, slot 3 writes the segment, and the loop ends.
                        if (c.A3 != 0U) {
                            // A crossing point is written as (record word 0, A0, record word 2),
                            // so its second word is the level itself.
                            c.V0 = mem.ReadU32(c.A3);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.A3, c.V0);
                            }
                            mem.WriteU32(c.A2, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.A2, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.A3 + 8u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.A3 + 8u, c.V0);
                            }
                            mem.WriteU32(c.A2 + 4u, c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(4, c.A2 + 4u, c.A0);
                            }
                            mem.WriteU32(c.A2 + 8u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.A2 + 8u, c.V0);
                            }
                            // The second point comes from the current record T4. It is written
                            // after one 12-byte step of A2, and the step past it is left to
                            // advanceOutput.
                            c.V0 = mem.ReadU32(c.T4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.T4, c.V0);
                            }
                            lhs = c.A2;
                            c.A2 = c.A2 + 12U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 6, (short)12, c.A2, lhs);
                            }
                            mem.WriteU32(c.A2, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.A2, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.T4 + 8u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.T4 + 8u, c.V0);
                            }
                            lhs = c.T7;
                            c.T7 = c.T7 + 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(15, 15, (short)1, c.T7, lhs);
                            }
                            mem.WriteU32(c.A2 + 4u, c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(4, c.A2 + 4u, c.A0);
                            }
                            mem.WriteU32(c.A2 + 8u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.A2 + 8u, c.V0);
                            }
                            // Leaves the slot loop with a 12-byte step of A2 still owed.
                            leftScan = true;
                            advanceOutput = true;
                            break;
                        }
                        // First crossing: A3 keeps its record, and the scan continues.
                        c.A3 = c.T4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(7, 12, c.A3);
                        }
                    }
                    // After slot 3 the loop ends without stepping T2 again.
                    lhs = c.T6;
                    c.T6 = c.T6 + 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(14, 14, (short)1, c.T6, lhs);
                    }
                    lhs = c.T6;
                    c.V0 = (uint)((int)c.T6 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 14, (short)4, c.V0, lhs);
                    }
                    if (c.V0 == 0U) {
                        break;
                    }
                    lhs = c.T2;
                    c.T2 = c.T2 + 4U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(10, 10, (short)4, c.T2, lhs);
                    }
                }
                // Reached only when all four slots were visited without a break.
                if (!leftScan) {
                    lhs = c.T2;
                    c.T2 = c.T2 + 4U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(10, 10, (short)4, c.T2, lhs);
                    }
                    // No crossing in this group.
                    if (c.A3 == 0U) {
                        // Only the on-level vertex T0 was found, because a second one would have
                        // ended the loop above. It is written twice, at A2 and A2 + 12, and A2 is
                        // not advanced. The count is set rather than incremented, and
                        // finishedEarly ends the second pass, so later groups are not visited.
                        if (c.T0 != 0U) {
                            c.S4 = mem.ReadU32(c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(20, c.T0, c.S4);
                            }
                            c.S5 = mem.ReadU32(c.T0 + 4u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(21, c.T0 + 4u, c.S5);
                            }
                            c.S6 = mem.ReadU32(c.T0 + 8u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(22, c.T0 + 8u, c.S6);
                            }
                            mem.WriteU32(c.A2, c.S4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(20, c.A2, c.S4);
                            }
                            mem.WriteU32(c.A2 + 4u, c.S5);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(21, c.A2 + 4u, c.S5);
                            }
                            mem.WriteU32(c.A2 + 8u, c.S6);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(22, c.A2 + 8u, c.S6);
                            }
                            c.S4 = mem.ReadU32(c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(20, c.T0, c.S4);
                            }
                            c.S5 = mem.ReadU32(c.T0 + 4u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(21, c.T0 + 4u, c.S5);
                            }
                            c.S6 = mem.ReadU32(c.T0 + 8u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(22, c.T0 + 8u, c.S6);
                            }
                            mem.WriteU32(c.A2 + 12u, c.S4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(20, c.A2 + 12u, c.S4);
                            }
                            mem.WriteU32(c.A2 + 16u, c.S5);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(21, c.A2 + 16u, c.S5);
                            }
                            mem.WriteU32(c.A2 + 20u, c.S6);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(22, c.A2 + 20u, c.S6);
                            }
                            // T7 is set to 1, replacing any count from earlier groups.
                            c.T7 = 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(15, c.T7);
                            }
                            finishedEarly = true;
                            break;
                        }
                    } else {
                        // One crossing and no second one: the crossing point (word 0, A0, word 2)
                        // is written, then the vertex in T0, counting one segment.
                        c.V0 = mem.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A3, c.V0);
                        }
                        mem.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.A2, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.A3 + 8u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A3 + 8u, c.V0);
                        }
                        lhs = c.T7;
                        c.T7 = c.T7 + 1U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(15, 15, (short)1, c.T7, lhs);
                        }
                        mem.WriteU32(c.A2 + 4u, c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(4, c.A2 + 4u, c.A0);
                        }
                        mem.WriteU32(c.A2 + 8u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.A2 + 8u, c.V0);
                        }
                        lhs = c.A2;
                        c.A2 = c.A2 + 12U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 6, (short)12, c.A2, lhs);
                        }
                        // The second point is the on-level vertex T0, copied in full.
                        c.S4 = mem.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(20, c.T0, c.S4);
                        }
                        c.S5 = mem.ReadU32(c.T0 + 4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(21, c.T0 + 4u, c.S5);
                        }
                        c.S6 = mem.ReadU32(c.T0 + 8u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(22, c.T0 + 8u, c.S6);
                        }
                        mem.WriteU32(c.A2, c.S4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(20, c.A2, c.S4);
                        }
                        mem.WriteU32(c.A2 + 4u, c.S5);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(21, c.A2 + 4u, c.S5);
                        }
                        mem.WriteU32(c.A2 + 8u, c.S6);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(22, c.A2 + 8u, c.S6);
                        }
                        // The last point sits at the unadvanced A2, so the step is owed.
                        advanceOutput = true;
                    }
                }
                // Completes the 24-byte segment step for the paths that wrote their second point
                // at the unadvanced cursor.
                if (advanceOutput) {
                    lhs = c.A2;
                    c.A2 = c.A2 + 12U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, (short)12, c.A2, lhs);
                    }
                }
                // Six groups in all.
                lhs = c.T9;
                c.T9 = c.T9 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(25, 25, (short)1, c.T9, lhs);
                }
                lhs = c.T9;
                c.V0 = (uint)((int)c.T9 < 6 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 25, (short)6, c.V0, lhs);
                }
                if (c.V0 == 0U) {
                    break;
                }
                // T8 moves to the next group's four edge bytes.
                lhs = c.T8;
                c.T8 = c.T8 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(24, 24, (short)4, c.T8, lhs);
                }
            }
            if (!finishedEarly) {
                lhs = c.T8;
                c.T8 = c.T8 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(24, 24, (short)4, c.T8, lhs);
                }
            }
            // Restores S7..S0 from the slots they were saved to at entry.
            c.S7 = mem.ReadU32(c.SP + 204u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 204u, c.S7);
            }
            c.S6 = mem.ReadU32(c.SP + 200u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 200u, c.S6);
            }
            c.S5 = mem.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 196u, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 192u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 192u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 188u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 188u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 184u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 180u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 176u, c.S0);
            }
            // Returns the segment count in V0: the number of segments written, or 1 after the
            // single-vertex path.
            c.V0 = c.T7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 15, c.V0);
            }
            // Releases the 208-byte frame, giving back the caller's SP.
            lhs = c.SP;
            c.SP = c.SP + 0xD0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)208, c.SP, lhs);
            }
        }
    }
}
