/*
 * Builds a list of 16-bit words at A2 by walking a source list at A1 and merging in two edit
 * streams taken from the block at A0. It then rewrites that result with a third stream of swap and
 * bit-flip entries. Stream A drops runs of source words and stream B inserts runs of its own
 * words. On each pass, the distance to the next drop, the next insertion and the source end
 * decides whether one word is copied here or the run is handed to func_8003A660. Sixteen registers
 * from S0 to RA are parked in a fixed 64-byte area at 0x1F800000 on entry and reloaded at the end,
 * because SP, FP and GP serve as stream ends and a count in between. The output count is stored in
 * the first halfword at A2 and left in V0.
 */
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Inputs are addresses in emulated memory. A0 points to a header whose halfwords at +0, +4
        /// and +6 each give an end as A0 + 4 + 2*value, and streams A, B and the patch stream
        /// follow back to back from A0+8. A1 holds a halfword count, with the source words from
        /// A1+4. A2 receives the count at +0 and the output words from A2+4. The output pointer
        /// advances one halfword per copied or inserted word, so the area at A2 must hold the
        /// largest possible merged count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039E3C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here, before any register or memory is
            // touched.
            RecompOne.Runtime.Memory.PSMemory pm = (RecompOne.Runtime.Memory.PSMemory)m;
            // src, lhs and rhs hold operand values captured before each register write. This way
            // the PGXP calls receive the old inputs even when the destination is also a source, as
            // in S0 = S0 + 2.
            uint src, lhs, rhs;
            // Sixteen registers go to consecutive words from 0x1F800000 in the order S0..S7, T8,
            // T9, K0, K1, GP, SP, FP, RA (offsets 0 to 60). patch_done reads them back from the
            // same offsets. The area is fixed rather than stack-relative, so any write to those 64
            // bytes before then changes what is restored.
            c.At = 0x1F800000u;
            // Every operation is followed by a mirror call into PgxpCpu, using MIPS register
            // numbers (1 = At, 16 = S0 and so on), only while CpuTracking is set. The memory and
            // register results do not depend on that flag.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            pm.WriteU32(c.At, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.At, c.S0);
            }
            pm.WriteU32(c.At + 4u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.At + 4u, c.S1);
            }
            pm.WriteU32(c.At + 8u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.At + 8u, c.S2);
            }
            pm.WriteU32(c.At + 12u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.At + 12u, c.S3);
            }
            pm.WriteU32(c.At + 16u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.At + 16u, c.S4);
            }
            pm.WriteU32(c.At + 20u, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.At + 20u, c.S5);
            }
            pm.WriteU32(c.At + 24u, c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.At + 24u, c.S6);
            }
            pm.WriteU32(c.At + 28u, c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.At + 28u, c.S7);
            }
            pm.WriteU32(c.At + 32u, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.At + 32u, c.T8);
            }
            pm.WriteU32(c.At + 36u, c.T9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.At + 36u, c.T9);
            }
            pm.WriteU32(c.At + 40u, c.K0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(26, c.At + 40u, c.K0);
            }
            pm.WriteU32(c.At + 44u, c.K1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(27, c.At + 44u, c.K1);
            }
            pm.WriteU32(c.At + 48u, c.GP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(28, c.At + 48u, c.GP);
            }
            pm.WriteU32(c.At + 52u, c.SP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(29, c.At + 52u, c.SP);
            }
            pm.WriteU32(c.At + 56u, c.FP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.At + 56u, c.FP);
            }
            pm.WriteU32(c.At + 60u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.At + 60u, c.RA);
            }
            // S6 = 0xFFFF is the terminator for all three streams. S6 << 8 = 0xFFFF00 is used as a
            // position that no 12-bit token field can reach, so a finished stream never matches a
            // source index.
            c.S6 = 0xFFFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(22, 0, 65535, c.S6, 0u);
            }
            // RA becomes 0x80040000 - 0x5F24 = 0x8003A0DC. Both later tests, after the call to
            // func_8003A660 and on the reloaded RA at the end, compare against this exact value.
            c.RA = 0x80040000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(31, c.RA);
            }
            src = c.RA;
            c.RA = c.RA - 0x5F24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(31, 31, -24356, c.RA, src);
            }
            // V0 counts words written to the output by this method. T5 counts source words dropped
            // by stream A; it is added to every stream B position.
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            c.T5 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 0, c.T5);
            }
            src = c.A0;
            // S0 walks stream A, which starts right after the eight-byte header at A0.
            c.S0 = c.A0 + 0x8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 4, 8, c.S0, src);
            }
            // SP is reused as the end of stream A. With the halfword at A0+4 equal to 10, SP = A0
            // + 10*2 + 4 = A0+24, so stream A spans the eight halfwords from A0+8 to A0+22.
            c.At = pm.ReadU16(c.A0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.A0 + 4u, c.At);
            }
            src = c.At;
            c.At = c.At << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 1, 1, c.At, src);
            }
            src = c.At;
            c.At = c.At + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 1, 4, c.At, src);
            }
            lhs = c.A0;
            rhs = c.At;
            c.SP = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(29, 4, 1, c.SP, lhs, rhs);
            }
            // Stream B begins exactly where stream A ends, and T7 walks it.
            c.T7 = c.SP;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(15, 29, c.T7);
            }
            // FP, derived from A0+6 by the same rule, marks the end of stream B.
            c.At = pm.ReadU16(c.A0 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.A0 + 6u, c.At);
            }
            src = c.At;
            c.At = c.At << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 1, 1, c.At, src);
            }
            src = c.At;
            c.At = c.At + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 1, 4, c.At, src);
            }
            lhs = c.A0;
            rhs = c.At;
            c.FP = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(30, 4, 1, c.FP, lhs, rhs);
            }
            src = c.A1;
            // T6 walks the source words from A1+4, and GP below holds their count from the
            // halfword at A1. The drop and single-copy paths advance T6 by 2 and V1 by 1 together,
            // which keeps T6 at A1 + 4 + 2*V1 on those paths.
            c.T6 = c.A1 + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 5, 4, c.T6, src);
            }
            c.GP = pm.ReadU16(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(28, c.A1, c.GP);
            }
            src = c.A2;
            // S1 is the output write pointer. The halfword at A2 is reserved for the final count,
            // and A2+2 is never written here.
            c.S1 = c.A2 + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 6, 4, c.S1, src);
            }
            // Each stream token holds a count in its top four bits and a position in its low
            // twelve bits.
            c.At = pm.ReadU16(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.S0, c.At);
            }
            src = c.S0;
            c.S0 = c.S0 + 0x2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 2, c.S0, src);
            }
            lhs = c.S0;
            rhs = c.SP;
            // The pointers are compared as signed ints. Both sides are A0 plus a small offset, so
            // the result matches the unsigned order unless the block straddles 0x80000000. The
            // token is decoded only while the advanced pointer is still below SP, so a token in
            // the last halfword counts as end of stream, just like 0xFFFF.
            c.T9 = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(25, 16, 29, c.T9, lhs, rhs);
            }
            c.T3 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(11, 0, c.T3);
            }
            if (c.T9 != 0u) {
                c.T8 = c.At;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(24, 1, c.T8);
                }
                src = c.T8;
                // T1 = token & 0xFFF and T3 = (token >> 12) + 1, giving a run length of 1 to 16.
                // For token 0x3012, T1 = 18 and T3 = 4.
                c.T1 = c.T8 & 0xFFFu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 24, 4095, c.T1, src);
                }
                if (c.T8 != c.S6) {
                    src = c.T8;
                    c.T3 = c.T8 & 0xF000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(11, 24, 61440, c.T3, src);
                    }
                    src = c.T3;
                    c.T3 = c.T3 >> 12;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Srl(11, 11, 12, c.T3, src);
                    }
                    src = c.T3;
                    c.T3 = c.T3 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 11, 1, c.T3, src);
                    }
                    goto token_a_ready;
                }
            }
            // An absent or terminating token leaves T3 = 0 and parks T1 at 0xFFFF00. After that,
            // stream A never passes the skip test, and its distance never wins the minimum in the
            // copy branch.
            src = c.S6;
            c.T1 = c.S6 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 22, 8, c.T1, src);
            }
        // Stream A carries one data word after the token for each element of a run. The first is
        // consumed here into T8, and the rest are consumed one per drop at the end of the drop
        // path.
        token_a_ready:
            if ((int)c.T3 > 0) {
                c.T8 = pm.ReadU16(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(24, c.S0, c.T8);
                }
                src = c.S0;
                c.S0 = c.S0 + 0x2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 2, c.S0, src);
                }
            }
            c.At = pm.ReadU16(c.T7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.T7, c.At);
            }
            src = c.T7;
            c.T7 = c.T7 + 0x2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, 2, c.T7, src);
            }
            lhs = c.T7;
            rhs = c.FP;
            c.T9 = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(25, 15, 30, c.T9, lhs, rhs);
            }
            c.T2 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(10, 0, c.T2);
            }
            // Stream B is decoded the same way as stream A. T0 gets the 12-bit position and T2 the
            // run length. A 0xFFFF token, or a token in the last halfword before FP, ends the
            // stream with T0 = 0xFFFF00 and T2 = 0.
            if (c.T9 != 0u) {
                c.S7 = c.At;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 1, c.S7);
                }
                src = c.S7;
                c.T0 = c.S7 & 0xFFFu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(8, 23, 4095, c.T0, src);
                }
                if (c.S7 != c.S6) {
                    src = c.S7;
                    c.T2 = c.S7 & 0xF000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(10, 23, 61440, c.T2, src);
                    }
                    src = c.T2;
                    c.T2 = c.T2 >> 12;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Srl(10, 10, 12, c.T2, src);
                    }
                    src = c.T2;
                    c.T2 = c.T2 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, 1, c.T2, src);
                    }
                    goto token_b_ready;
                }
            }
            src = c.S6;
            c.T0 = c.S6 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 22, 8, c.T0, src);
            }
        token_b_ready:
            if ((int)c.T2 > 0) {
                c.S7 = pm.ReadU16(c.T7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(23, c.T7, c.S7);
                }
                src = c.T7;
                c.T7 = c.T7 + 0x2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, 2, c.T7, src);
                }
            }
            // V1 is the index of the next source word. It moves only when a source word is dropped
            // or copied; the insertion path leaves it unchanged.
            c.V1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
            }
        // Each pass takes at most one action here, tried in this order: drop a source word for
        // stream A, insert a word from stream B, or copy source words. When a drop and an
        // insertion fall due at the same index, the drop happens first. Because it raises V1 and
        // T5 together, the insertion then fires at the next index.
        merge_loop:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The first stream takes priority when V1 has not reached GP, T3 > 0 and V1 == T1-1.
            // It then skips one source word without writing output: T6 advances, and V1, T5 and
            // T1 step by one, so the next pass tests the following position.
            lhs = c.V1;
            rhs = c.GP;
            c.At = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 3, 28, c.At, lhs, rhs);
            }
            lhs = 0u;
            rhs = c.T3;
            c.A3 = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(7, 0, 11, c.A3, lhs, rhs);
            }
            lhs = c.At;
            rhs = c.A3;
            c.At = lhs & rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(1, 1, 7, c.At, lhs, rhs);
            }
            if (c.At == 0u) {
                src = c.T1;
                c.At = c.T1 - 0x1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 9, -1, c.At, src);
                }
            } else {
                src = c.T1;
                c.At = c.T1 - 0x1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 9, -1, c.At, src);
                }
                // Example: with T1 = 18 and T3 = 4 from token 0x3012, the test matches at V1 = 17.
                // Each drop raises both V1 and T1, so source indices 17 to 20 are dropped on four
                // consecutive passes.
                lhs = c.At;
                rhs = c.V1;
                c.At = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 1, 3, c.At, lhs, rhs);
                }
                if (c.At == 0u) {
                    src = c.T3;
                    c.T3 = c.T3 - 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 11, -1, c.T3, src);
                    }
                    src = c.T1;
                    c.T1 = c.T1 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 9, 1, c.T1, src);
                    }
                    // Adding T5 to stream B positions lets them ignore dropped words. For example,
                    // a stream B position of 5 after two drops fires at source index 7.
                    src = c.T5;
                    c.T5 = c.T5 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 13, 1, c.T5, src);
                    }
                    src = c.V1;
                    c.V1 = c.V1 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, src);
                    }
                    src = c.T6;
                    c.T6 = c.T6 + 0x2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 14, 2, c.T6, src);
                    }
                    // When the run is spent, the next stream A token is read and decoded exactly
                    // as before the loop. A terminator or end of stream leaves T3 = 0 and goes
                    // straight to the loop test.
                    if ((int)c.T3 <= 0) {
                        c.At = pm.ReadU16(c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.S0, c.At);
                        }
                        src = c.S0;
                        c.S0 = c.S0 + 0x2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 2, c.S0, src);
                        }
                        lhs = c.S0;
                        rhs = c.SP;
                        c.T9 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(25, 16, 29, c.T9, lhs, rhs);
                        }
                        c.T3 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(11, 0, c.T3);
                        }
                        if (c.T9 != 0u) {
                            c.T8 = c.At;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(24, 1, c.T8);
                            }
                            src = c.T8;
                            c.T1 = c.T8 & 0xFFFu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 24, 4095, c.T1, src);
                            }
                            if (c.T8 != c.S6) {
                                src = c.T8;
                                c.T3 = c.T8 & 0xF000u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(11, 24, 61440, c.T3, src);
                                }
                                src = c.T3;
                                c.T3 = c.T3 >> 12;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(11, 11, 12, c.T3, src);
                                }
                                src = c.T3;
                                c.T3 = c.T3 + 0x1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 11, 1, c.T3, src);
                                }
                                goto token_a_reloaded;
                            }
                        }
                        src = c.S6;
                        c.T1 = c.S6 << 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 22, 8, c.T1, src);
                        }
                    token_a_reloaded:
                        if ((int)c.T3 <= 0) {
                            goto merge_next;
                        }
                    }
                    // Inside a run, or at the start of a fresh one, the next stream A data word is
                    // consumed into T8, so S0 reaches the following token in step with the run
                    // count.
                    c.T8 = pm.ReadU16(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(24, c.S0, c.T8);
                    }
                    src = c.S0;
                    c.S0 = c.S0 + 0x2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 2, c.S0, src);
                    }
                    goto merge_next;
                }
            }
            // Stream B insertion test: it fires only when T2 > 0 and V1 == T0 + T5.
            if ((int)c.T2 <= 0) {
                lhs = c.T0;
                rhs = c.T5;
                c.At = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 8, 13, c.At, lhs, rhs);
                }
            } else {
                lhs = c.T0;
                rhs = c.T5;
                c.At = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 8, 13, c.At, lhs, rhs);
                }
                // Example: token 0x1005 gives T0 = 5 and T2 = 2. With one earlier drop (T5 = 1),
                // both words are written when V1 = 6, ahead of source word 6.
                lhs = c.At;
                rhs = c.V1;
                c.At = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 1, 3, c.At, lhs, rhs);
                }
                if (c.At != 0u) {
                    src = c.S7;
                    c.At = c.S7 & 0xFFFFu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 23, 65535, c.At, src);
                    }
                } else {
                    src = c.S7;
                    c.At = c.S7 & 0xFFFFu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 23, 65535, c.At, src);
                    }
                    // Only the low 16 bits of S7 are stored. V1 stays put and T2 drops by one, so
                    // the following passes insert again at the same index until the run is used
                    // up.
                    pm.WriteU16(c.S1, (ushort)c.At);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(1, c.S1, c.At);
                    }
                    src = c.S1;
                    c.S1 = c.S1 + 0x2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 2, c.S1, src);
                    }
                    src = c.V0;
                    c.V0 = c.V0 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, src);
                    }
                    src = c.T2;
                    c.T2 = c.T2 - 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, -1, c.T2, src);
                    }
                    // When the run is used up, the next stream B token is decoded. If it also ends
                    // the stream, T2 stays 0 and this pass goes to the loop test.
                    if ((int)c.T2 <= 0) {
                        c.At = pm.ReadU16(c.T7);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.T7, c.At);
                        }
                        src = c.T7;
                        c.T7 = c.T7 + 0x2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, 2, c.T7, src);
                        }
                        lhs = c.T7;
                        rhs = c.FP;
                        c.T9 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(25, 15, 30, c.T9, lhs, rhs);
                        }
                        c.T2 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(10, 0, c.T2);
                        }
                        if (c.T9 != 0u) {
                            c.S7 = c.At;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 1, c.S7);
                            }
                            src = c.S7;
                            c.T0 = c.S7 & 0xFFFu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(8, 23, 4095, c.T0, src);
                            }
                            if (c.S7 != c.S6) {
                                src = c.S7;
                                c.T2 = c.S7 & 0xF000u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(10, 23, 61440, c.T2, src);
                                }
                                src = c.T2;
                                c.T2 = c.T2 >> 12;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(10, 10, 12, c.T2, src);
                                }
                                src = c.T2;
                                c.T2 = c.T2 + 0x1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, 1, c.T2, src);
                                }
                                goto token_b_reloaded;
                            }
                        }
                        src = c.S6;
                        c.T0 = c.S6 << 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 22, 8, c.T0, src);
                        }
                    token_b_reloaded:
                        if ((int)c.T2 <= 0) {
                            goto merge_next;
                        }
                    }
                    // The next word to insert is loaded, so S7 is ready for the following pass.
                    c.S7 = pm.ReadU16(c.T7);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(23, c.T7, c.S7);
                    }
                    src = c.T7;
                    c.T7 = c.T7 + 0x2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, 2, c.T7, src);
                    }
                    goto merge_next;
                }
            }
            // Copy branch, reached when neither stream acts. Once V1 has reached GP, nothing is
            // copied and the pass only goes on to the loop test.
            lhs = c.V1;
            rhs = c.GP;
            c.At = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 3, 28, c.At, lhs, rhs);
            }
            if (c.At == 0u) {
                lhs = c.T1;
                rhs = c.V1;
                c.At = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 9, 3, c.At, lhs, rhs);
                }
            } else {
                // At becomes the least of T1 - V1 - 1 (the distance to the next drop), T0 + T5 -
                // V1 (the distance to the next insertion) and GP - V1 - 1. Example: V1 = 3, T1 =
                // 10, T0 + T5 = 7 and GP = 20 give min(6, 4, 16) = 4.
                lhs = c.T1;
                rhs = c.V1;
                c.At = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 9, 3, c.At, lhs, rhs);
                }
                src = c.At;
                c.At = c.At - 0x1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 1, -1, c.At, src);
                }
                lhs = c.T0;
                rhs = c.T5;
                c.A3 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 8, 13, c.A3, lhs, rhs);
                }
                lhs = c.A3;
                rhs = c.V1;
                c.A3 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 7, 3, c.A3, lhs, rhs);
                }
                lhs = c.At;
                rhs = c.A3;
                c.T9 = (int)lhs < (int)rhs ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(25, 1, 7, c.T9, lhs, rhs);
                }
                // This signed compare keeps the smaller of the two distances. A finished stream
                // contributes a value near 0xFFFF00, so it never wins.
                if (c.T9 == 0u) {
                    c.At = c.A3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(1, 7, c.At);
                    }
                }
                lhs = c.GP;
                rhs = c.V1;
                c.A3 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 28, 3, c.A3, lhs, rhs);
                }
                src = c.A3;
                c.A3 = c.A3 - 0x1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, -1, c.A3, src);
                }
                lhs = c.At;
                rhs = c.A3;
                c.T9 = (int)lhs < (int)rhs ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(25, 1, 7, c.T9, lhs, rhs);
                }
                if (c.T9 == 0u) {
                    c.At = c.A3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(1, 7, c.At);
                    }
                }
                src = c.At;
                // A distance of 2 or more goes to func_8003A660 with At holding the distance. A
                // distance of 1, 0 or below copies a single word here instead.
                c.A3 = (int)c.At < 2 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(7, 1, 2, c.A3, src);
                }
                if (c.A3 == 0u) {
                    // If RA no longer holds 0x8003A0DC after the call, the method returns at once.
                    // In that case it neither writes the count at A2 nor reloads the registers
                    // saved at 0x1F800000.
                    func_8003A660(c, m);
                    if (c.RA != 0x8003A0DCu) return;
                } else {
                    // Single copy: the word is read at T6 and written at S1. Then the source
                    // pointer, output pointer, output count and source index all advance together.
                    c.At = pm.ReadU16(c.T6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.T6, c.At);
                    }
                    src = c.T6;
                    c.T6 = c.T6 + 0x2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 14, 2, c.T6, src);
                    }
                    pm.WriteU16(c.S1, (ushort)c.At);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(1, c.S1, c.At);
                    }
                    src = c.S1;
                    c.S1 = c.S1 + 0x2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 2, c.S1, src);
                    }
                    src = c.V0;
                    c.V0 = c.V0 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, src);
                    }
                    src = c.V1;
                    c.V1 = c.V1 + 0x1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, src);
                    }
                }
            }
        // The loop repeats while source words remain (V1 < GP) or either stream still has a
        // pending run (T2 > 0 or T3 > 0). The three flags are ORed, so any one of them keeps it
        // going.
        merge_next:
            lhs = c.V1;
            rhs = c.GP;
            c.At = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 3, 28, c.At, lhs, rhs);
            }
            lhs = 0u;
            rhs = c.T2;
            c.A3 = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(7, 0, 10, c.A3, lhs, rhs);
            }
            lhs = c.At;
            rhs = c.A3;
            c.At = lhs | rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(1, 1, 7, c.At, lhs, rhs);
            }
            lhs = 0u;
            rhs = c.T3;
            c.A3 = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(7, 0, 11, c.A3, lhs, rhs);
            }
            lhs = c.At;
            rhs = c.A3;
            c.At = lhs | rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(1, 1, 7, c.At, lhs, rhs);
            }
            if (c.At != 0u) {
                goto merge_loop;
            }
            // The patch stream lies between the end of stream B (A0 + 4 + 2 * the halfword at
            // A0+6) and A0 + 4 + 2 * the halfword at A0+0. T6 and T7 are reused as its cursor and
            // its end now that merging is over.
            c.At = pm.ReadU16(c.A0 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.A0 + 6u, c.At);
            }
            src = c.At;
            c.At = c.At << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 1, 1, c.At, src);
            }
            src = c.At;
            c.At = c.At + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 1, 4, c.At, src);
            }
            lhs = c.A0;
            rhs = c.At;
            c.T6 = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(14, 4, 1, c.T6, lhs, rhs);
            }
            c.At = pm.ReadU16(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.A0, c.At);
            }
            src = c.At;
            c.At = c.At << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 1, 1, c.At, src);
            }
            src = c.At;
            c.At = c.At + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 1, 4, c.At, src);
            }
            lhs = c.A0;
            rhs = c.At;
            c.T7 = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(15, 4, 1, c.T7, lhs, rhs);
            }
        // Each patch entry is one halfword, or two in the long form. Entries are processed until
        // the cursor reaches T7 or a 0xFFFF entry is read.
        patch_loop:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            lhs = c.T6;
            rhs = c.T7;
            c.A3 = (int)lhs < (int)rhs ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(7, 14, 15, c.A3, lhs, rhs);
            }
            if (c.A3 == 0u) {
                goto patch_done;
            }
            c.At = pm.ReadU16(c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.T6, c.At);
            }
            src = c.T6;
            c.T6 = c.T6 + 0x2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 14, 2, c.T6, src);
            }
            src = c.At;
            c.A3 = c.At & 0x8000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 1, 32768, c.A3, src);
            }
            // 0xFFFF ends the patch stream even though it has bit 15 set, so this check must come
            // before the bit 15 form is chosen.
            if (c.At == c.S6) {
                goto patch_done;
            }
            src = c.At;
            c.S3 = c.At & 0x7800u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(19, 1, 30720, c.S3, src);
            }
            // Bit 15 set: short swap, with S4 = low 11 bits as the index and S3 = bits 11 to 14 as
            // the gap. Example: 0x9805 gives S3 = 0x1800 >> 11 = 3 and S4 = 5, so patch_swap
            // exchanges elements 5 and 9.
            if (c.A3 != 0u) {
                src = c.S3;
                c.S3 = c.S3 >> 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(19, 19, 11, c.S3, src);
                }
                src = c.At;
                c.S4 = c.At & 0x7FFu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(20, 1, 2047, c.S4, src);
                }
                goto patch_swap;
            }
            src = c.At;
            c.A3 = c.At & 0x4000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 1, 16384, c.A3, src);
            }
            src = c.At;
            c.S3 = c.At & 0x1Fu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(19, 1, 31, c.S3, src);
            }
            // Bit 14 set with bit 15 clear: relative swap. S3 = low 5 bits + 16 gives a gap of 16
            // to 47, and bits 5 to 13 are added to the index left in S4 by the previous swap.
            // Example: after index 5, entry 0x4062 gives S3 = 2 + 16 = 18 and S4 = 5 + 3 = 8,
            // exchanging elements 8 and 27.
            if (c.A3 != 0u) {
                src = c.S3;
                c.S3 = c.S3 + 0x10u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 16, c.S3, src);
                }
                src = c.At;
                c.A3 = c.At & 0x3FE0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 1, 16352, c.A3, src);
                }
                src = c.A3;
                c.A3 = c.A3 >> 5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(7, 7, 5, c.A3, src);
                }
                lhs = c.S4;
                rhs = c.A3;
                c.S4 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 7, c.S4, lhs, rhs);
                }
                goto patch_swap;
            }
            src = c.At;
            c.A3 = c.At & 0x2000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 1, 8192, c.A3, src);
            }
            src = c.At;
            c.S4 = c.At & 0x7FFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(20, 1, 2047, c.S4, src);
            }
            // Bit 13 set: in-place flip. The element at index (entry & 0x7FF) has bits 11 and 12
            // toggled by XOR with (entry & 0x1800). Example: 0x2807 flips bit 11 of element 7. S4
            // is left holding that element's byte address, not an index.
            if (c.A3 != 0u) {
                src = c.S4;
                c.S4 = c.S4 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(20, 20, 1, c.S4, src);
                }
                src = c.A2;
                c.A3 = c.A2 + 0x4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 6, 4, c.A3, src);
                }
                lhs = c.S4;
                rhs = c.A3;
                c.S4 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 7, c.S4, lhs, rhs);
                }
                c.A3 = pm.ReadU16(c.S4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.S4, c.A3);
                }
                src = c.At;
                c.T9 = c.At & 0x1800u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 1, 6144, c.T9, src);
                }
                lhs = c.A3;
                rhs = c.T9;
                c.A3 = lhs ^ rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(7, 7, 25, c.A3, lhs, rhs);
                }
                pm.WriteU16(c.S4, (ushort)c.A3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.S4, c.A3);
                }
                goto patch_loop;
            }
            // No flag bits set: long swap spread over two halfwords. The first gives the index in
            // its low 12 bits and the second gives the gap in its low 12 bits; T6 advances past
            // both.
            src = c.At;
            c.S4 = c.At & 0xFFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(20, 1, 4095, c.S4, src);
            }
            c.At = pm.ReadU16(c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.T6, c.At);
            }
            src = c.T6;
            c.T6 = c.T6 + 0x2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 14, 2, c.T6, src);
            }
            src = c.At;
            c.S3 = c.At & 0xFFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(19, 1, 4095, c.S3, src);
            }
        // Swaps output element S4 with element S4 + S3 + 1, both addressed from A2+4 at two bytes
        // each. Example: S4 = 5 and S3 = 3 give byte offsets 10 and 18 from A2+4. T9 keeps the
        // plain index for the next relative entry.
        patch_swap:
            c.T9 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(25, 20, c.T9);
            }
            src = c.S3;
            c.S3 = c.S3 + 0x1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, src);
            }
            lhs = c.S3;
            rhs = c.S4;
            c.S3 = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 20, c.S3, lhs, rhs);
            }
            src = c.S3;
            c.S3 = c.S3 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 19, 1, c.S3, src);
            }
            src = c.S4;
            c.S4 = c.S4 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(20, 20, 1, c.S4, src);
            }
            src = c.A2;
            c.At = c.A2 + 0x4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 6, 4, c.At, src);
            }
            lhs = c.S4;
            rhs = c.At;
            c.S4 = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 1, c.S4, lhs, rhs);
            }
            lhs = c.S3;
            rhs = c.At;
            c.S3 = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 1, c.S3, lhs, rhs);
            }
            c.At = pm.ReadU16(c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, c.S4, c.At);
            }
            // Both words are read before either is written. The gap is S3 + 1 and S3 is a masked,
            // non-negative value here, so the two addresses always differ.
            c.A3 = pm.ReadU16(c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.S3, c.A3);
            }
            pm.WriteU16(c.S3, (ushort)c.At);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(1, c.S3, c.At);
            }
            pm.WriteU16(c.S4, (ushort)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.S4, c.A3);
            }
            // S4 is set back to the plain index from T9, replacing the byte address built above,
            // so a following relative entry adds to an index.
            c.S4 = c.T9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 25, c.S4);
            }
            goto patch_loop;
        // Only the low 16 bits of V0 are stored as the output count at A2.
        patch_done:
            pm.WriteU16(c.A2, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A2, c.V0);
            }
            // The sixteen registers are reloaded from the same offsets used on entry, which gives
            // SP, FP and GP their saved values back after their use as stream ends and count.
            c.At = 0x1F800000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            c.S0 = pm.ReadU32(c.At);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.At, c.S0);
            }
            c.S1 = pm.ReadU32(c.At + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.At + 4u, c.S1);
            }
            c.S2 = pm.ReadU32(c.At + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.At + 8u, c.S2);
            }
            c.S3 = pm.ReadU32(c.At + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.At + 12u, c.S3);
            }
            c.S4 = pm.ReadU32(c.At + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.At + 16u, c.S4);
            }
            c.S5 = pm.ReadU32(c.At + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.At + 20u, c.S5);
            }
            c.S6 = pm.ReadU32(c.At + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.At + 24u, c.S6);
            }
            c.S7 = pm.ReadU32(c.At + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.At + 28u, c.S7);
            }
            c.T8 = pm.ReadU32(c.At + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.At + 32u, c.T8);
            }
            c.T9 = pm.ReadU32(c.At + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.At + 36u, c.T9);
            }
            c.K0 = pm.ReadU32(c.At + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(26, c.At + 40u, c.K0);
            }
            c.K1 = pm.ReadU32(c.At + 44u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(27, c.At + 44u, c.K1);
            }
            c.GP = pm.ReadU32(c.At + 48u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, c.At + 48u, c.GP);
            }
            c.SP = pm.ReadU32(c.At + 52u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(29, c.At + 52u, c.SP);
            }
            // RA is reloaded before FP. The two loads are independent, so their order has no
            // effect.
            c.RA = pm.ReadU32(c.At + 60u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.At + 60u, c.RA);
            }
            c.FP = pm.ReadU32(c.At + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.At + 56u, c.FP);
            }
            // If the reloaded RA equals the 0x8003A0DC value set at entry, control goes back to
            // merge_next instead of returning. The merge test then continues with the reloaded S
            // and GP values and with V1, T2 and T3 as they stand. Otherwise the method ends, with
            // V0 holding the count.
            if (c.RA == 0x8003A0DCu) {
                goto merge_next;
            }
        }
    }
}
