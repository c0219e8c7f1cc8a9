/*
 * Two fixed-point routines that work on emulated MIPS registers in CpuContext and on memory
 * through PSMemory. func_8002F42C scans a table of 12-byte entries, each holding a signed start
 * word, an inclusive end word and a values pointer, and stops at the first entry whose range holds
 * the key in A1. It writes the key rounded down to a step boundary (step in A2) to the word at A0,
 * and returns in V0 an address inside that entry's values array, or 0 when nothing matches.
 * func_8002F4DC takes a segment from (A2, fifth stack argument) to (A3, sixth stack argument) and
 * a point record at A1. It passes the sum of the squared segment components to func_8003D9DC,
 * divides the components by the result, and writes a three-word record to A0 built from the
 * segment start, the point's middle word and products with those scaled components. Each step is
 * also reported to PgxpCpu with MIPS register numbers when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002F42C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // All memory access goes through this cast, so an IMemory that is not a PSMemory makes
            // the method throw InvalidCastException before any register changes.
            RecompOne.Runtime.Memory.PSMemory @as = (RecompOne.Runtime.Memory.PSMemory)m;
            // V1 follows the current entry's start word and A3 follows the same entry's
            // values-pointer word 8 bytes further on; both move by 12 per entry, so A3 - 4 is
            // always the entry's end word.
            c.V1 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
            }
            // The values-pointer word at offset 8 is also the terminator. A zero here in the first
            // entry means an empty table, and the method returns 0 without reading any range.
            c.V0 = @as.ReadU32(c.V1 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
            }
            if (c.V0 == 0u) {
                // Even for an empty table A3 is left pointing at the first entry's +8 word, so
                // callers see the same A3 adjustment on both paths.
                uint emptyTable = c.A3;
                c.A3 = c.A3 + 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)8, c.A3, emptyTable);
                }
            } else {
                uint tableStart = c.A3;
                c.A3 = c.A3 + 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)8, c.A3, tableStart);
                }
                // Each pass tests one entry. Interrupts.Poll runs once per entry, so a long scan
                // still services interrupts between entries.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.T0 = @as.ReadU32(c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V1, c.T0);
                    }
                    uint key = c.A1;
                    uint rangeStart = c.T0;
                    // Bounds and key are compared as signed 32-bit values, so 0x80000000 sorts
                    // below 0. A key below the start skips straight to the next entry.
                    c.V0 = (uint)((int)key < (int)rangeStart ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 8, c.V0, key, rangeStart);
                    }
                    if (c.V0 == 0u) {
                        // A3 - 4 is this entry's +4 word, the inclusive end of the range.
                        c.V0 = @as.ReadU32(c.A3 - 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3 - 4u, c.V0);
                        }
                        uint rangeEnd = c.V0;
                        uint keyAtEnd = c.A1;
                        // Only end < key rejects the entry, so a key equal to the end counts as
                        // inside, just as a key equal to the start does.
                        c.V0 = (uint)((int)rangeEnd < (int)keyAtEnd ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, rangeEnd, keyAtEnd);
                        }
                        // The key is past the end. The difference computed in this branch is
                        // overwritten when the next values pointer is loaded, so the branch only
                        // falls through to the next entry.
                        if (c.V0 != 0u) {
                            uint keyPast = c.A1;
                            uint startPast = c.T0;
                            c.V0 = keyPast - startPast;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 8, c.V0, keyPast, startPast);
                            }
                        } else {
                            uint keyInside = c.A1;
                            uint startInside = c.T0;
                            // The offset into the range is non-negative here because start <= key,
                            // unless the subtraction wraps for ranges wider than 2^31.
                            c.V0 = keyInside - startInside;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 8, c.V0, keyInside, startInside);
                            }
                            uint dividend = c.V0;
                            uint divisor = c.A2;
                            // This follows MIPS DIV. A zero divisor leaves LO and HI as they were.
                            // 0x80000000 / -1 gives LO 0x80000000 and HI 0 instead of the
                            // OverflowException that C# int division would throw.
                            if (divisor != 0u) {
                                if (dividend == 2147483648u && divisor == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint)((int)dividend / (int)divisor);
                                    c.HI = (uint)((int)dividend % (int)divisor);
                                }
                            }
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 6, c.HI, c.LO, dividend, divisor, true);
                            }
                            // The zero-step check comes after the division. If Bios.Break returns,
                            // the unchanged LO is used as the quotient below.
                            if (c.A2 == 0u) {
                                Bios.Break(c, m);
                            }
                            // At is loaded as -1 and then as 0x80000000 on both paths. Bios.Break
                            // is called a second time only when the step is -1 and the dividend is
                            // 0x80000000.
                            c.At = uint.MaxValue;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
                            }
                            if (c.A2 != c.At) {
                                c.At = 2147483648u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                                }
                            } else {
                                c.At = 2147483648u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                                }
                                if (c.V0 == c.At) {
                                    Bios.Break(c, m);
                                }
                            }
                            // The quotient is the number of whole steps from the start. With start
                            // 0x1000, key 0x1A00 and step 2, the offset is 2560 and the quotient
                            // is 1280.
                            c.V0 = c.LO;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
                            }
                            uint quotient = c.V0;
                            uint step = c.A2;
                            // The quotient times the step rounds the offset down to a multiple of
                            // the step. With step 2 this is 1280*2 = 2560. With step 768 it is
                            // 2560/768 = 3, so 3*768 = 2304 and the remainder of 256 is dropped.
                            long stepProduct = (long)(int)quotient * (long)(int)step;
                            c.LO = (uint)stepProduct;
                            c.HI = (uint)(stepProduct >> 32);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 6, c.HI, c.LO, quotient, step, true);
                            }
                            // This is the entry's values base, read from the +8 word.
                            c.V1 = @as.ReadU32(c.A3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3, c.V1);
                            }
                            uint unshiftedIndex = c.V0;
                            // An arithmetic shift by 8 followed by *4 selects a 32-bit element,
                            // one element per 256 quotient units. Quotient 1280 gives index 5 and
                            // byte offset 20.
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, unshiftedIndex);
                            }
                            uint index = c.V0;
                            c.V0 = c.V0 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, index);
                            }
                            uint valuesBase = c.V1;
                            uint byteOffset = c.V0;
                            // V0 becomes the return value: the address of the element, not its
                            // contents. The element itself is never read here.
                            c.V0 = valuesBase + byteOffset;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, valuesBase, byteOffset);
                            }
                            c.T2 = c.LO;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
                            }
                            uint snapBase = c.T0;
                            uint snapOffset = c.T2;
                            // The start plus the rounded offset, e.g. 0x1000 + 2560 = 0x1A00, is
                            // the snapped key stored at the word pointed to by A0.
                            c.V1 = snapBase + snapOffset;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 8, 10, c.V1, snapBase, snapOffset);
                            }
                            @as.WriteU32(c.A0, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1);
                            }
                            // Returning here keeps V0 pointing into the array and skips the zero
                            // result set at the end.
                            return;
                        }
                    }
                    uint entryPointer = c.A3;
                    // Moves A3 to the next entry's values word, which is then checked as the
                    // terminator before V1 moves.
                    c.A3 = c.A3 + 12u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)12, c.A3, entryPointer);
                    }
                    c.V0 = @as.ReadU32(c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
                    }
                    // A zero values pointer ends the scan. The start and end words of that
                    // terminating entry are never read.
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint rangePointer = c.V1;
                    // V1 moves to the next entry's start word, staying 8 bytes behind A3.
                    c.V1 = c.V1 + 12u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)12, c.V1, rangePointer);
                    }
                }
                uint lastRangePointer = c.V1;
                // On exit V1 ends one entry past the terminator. This only changes the register;
                // no memory is read.
                c.V1 = c.V1 + 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)12, c.V1, lastRangePointer);
                }
            }
            // No range matched: V0 is 0 and the word at A0 is left unwritten.
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002F4DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory @as = (RecompOne.Runtime.Memory.PSMemory)m;
            // The 56-byte frame holds S0–S7 at offsets 16–44 and RA at 48. All nine are reloaded
            // before SP is restored, so callers get them back unchanged.
            uint callerSp = c.SP;
            c.SP = c.SP - 56u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-56), c.SP, callerSp);
            }
            @as.WriteU32(c.SP + 28u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            // S3 keeps the start X for the whole routine. It feeds the segment X component, the
            // point's relative X and the final X output.
            c.S3 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 6, c.S3);
            }
            @as.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            uint endX = c.A3;
            uint startX = c.S3;
            // The segment X component is endX - startX, and the arithmetic shift by 8 drops 8 low
            // bits. For example, endX - startX = 0x1000 gives 16, and its square is 256.
            c.S1 = endX - startX;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 7, 19, c.S1, endX, startX);
            }
            uint segmentXRaw = c.S1;
            c.S1 = (uint)((int)c.S1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 17, 8, c.S1, segmentXRaw);
            }
            uint segmentXLeft = c.S1;
            uint segmentXRight = c.S1;
            // The 64-bit product is split into LO and HI as MIPS MULT does. Only LO is used later,
            // so a shifted component larger than 46340 in magnitude gives a square that does not
            // fit.
            long segmentXSquared = (long)(int)segmentXLeft * (long)(int)segmentXRight;
            c.LO = (uint)segmentXSquared;
            c.HI = (uint)(segmentXSquared >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(17, 17, c.HI, c.LO, segmentXLeft, segmentXRight, true);
            }
            @as.WriteU32(c.SP + 32u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }
            // SP+72 is the caller's SP+16, which is the fifth-argument slot under the MIPS o32
            // convention. S4 keeps this start Y for the offsets and for the Y output.
            c.S4 = @as.ReadU32(c.SP + 72u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 72u, c.S4);
            }
            @as.WriteU32(c.SP + 40u, c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            }
            // The output pointer moves from A0 to S6 because A0 is reused as the argument to
            // func_8003D9DC.
            c.S6 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, c.S6);
            }
            @as.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // SP+76 is the sixth-argument slot, the end Y.
            c.S0 = @as.ReadU32(c.SP + 76u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 76u, c.S0);
            }
            // The X square must be taken from LO here, before the Y MULT overwrites LO.
            c.V1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
            }
            uint endY = c.S0;
            uint startY = c.S4;
            c.S0 = endY - startY;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 20, c.S0, endY, startY);
            }
            uint segmentYRaw = c.S0;
            // The Y component gets the same 8-bit arithmetic shift as X, so both squares share one
            // scale.
            c.S0 = (uint)((int)c.S0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 8, c.S0, segmentYRaw);
            }
            uint segmentYLeft = c.S0;
            uint segmentYRight = c.S0;
            long segmentYSquared = (long)(int)segmentYLeft * (long)(int)segmentYRight;
            c.LO = (uint)segmentYSquared;
            c.HI = (uint)(segmentYSquared >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(16, 16, c.HI, c.LO, segmentYLeft, segmentYRight, true);
            }
            @as.WriteU32(c.SP + 36u, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            }
            // S5 keeps the point record pointer. Words +0 and +8 are paired with the X and Y
            // starts, and word +4 is copied through unchanged.
            c.S5 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 5, c.S5);
            }
            @as.WriteU32(c.SP + 48u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            }
            @as.WriteU32(c.SP + 44u, c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 44u, c.S7);
            }
            @as.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.V0 = @as.ReadU32(c.S5 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S5 + 8u, c.V0);
            }
            c.S2 = @as.ReadU32(c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.S5, c.S2);
            }
            uint pointY = c.V0;
            uint originY = c.S4;
            c.V0 = pointY - originY;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 20, c.V0, pointY, originY);
            }
            uint relativeYRaw = c.V0;
            // The point is taken relative to the segment start and shifted by 8 like the segment,
            // so the later products share one scale.
            c.S7 = (uint)((int)c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(23, 2, 8, c.S7, relativeYRaw);
            }
            uint pointX = c.S2;
            uint originX = c.S3;
            c.S2 = pointX - originX;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 18, 19, c.S2, pointX, originX);
            }
            uint relativeXRaw = c.S2;
            c.S2 = (uint)((int)c.S2 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(18, 18, 8, c.S2, relativeXRaw);
            }
            c.T1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
            }
            uint squareX = c.V1;
            uint squareY = c.T1;
            // The sum of the two squares goes in A0 as the only argument to func_8003D9DC, and its
            // V0 result becomes the divisor for both components.
            c.A0 = squareX + squareY;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 3, 9, c.A0, squareX, squareY);
            }
            // RA is loaded with the return address the MIPS call would use, before the direct C#
            // call is made.
            c.RA = 2147677528u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_8003D9DC(c, m);
            uint unscaledY = c.S0;
            // Shifting by 12 before dividing gives a quotient with 12 more fraction bits. For
            // example, 16 << 12 = 65536, and dividing by a result of 16 gives 4096. Components
            // wider than 19 bits lose their top bits in the shift.
            c.S0 = c.S0 << 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 12, c.S0, unscaledY);
            }
            uint scaledY = c.S0;
            uint lengthForY = c.V0;
            // Same DIV handling as elsewhere: a zero result from func_8003D9DC leaves LO unchanged
            // and calls Bios.Break.
            if (lengthForY != 0u) {
                if (scaledY == 2147483648u && lengthForY == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)scaledY / (int)lengthForY);
                    c.HI = (uint)((int)scaledY % (int)lengthForY);
                }
            }
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Div(16, 2, c.HI, c.LO, scaledY, lengthForY, true);
            }
            if (c.V0 == 0u) {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
            }
            if (c.V0 != c.At) {
                c.At = 2147483648u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                }
            } else {
                c.At = 2147483648u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                }
                // S0 here still holds the shifted Y dividend, so this catches 0x80000000 divided
                // by -1.
                if (c.S0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            // S0 now holds the scaled Y component and no longer the raw one.
            c.S0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(16, c.S0, c.LO);
            }
            uint unscaledX = c.S1;
            c.S1 = c.S1 << 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 17, 12, c.S1, unscaledX);
            }
            uint scaledX = c.S1;
            uint lengthForX = c.V0;
            if (lengthForX != 0u) {
                if (scaledX == 2147483648u && lengthForX == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)scaledX / (int)lengthForX);
                    c.HI = (uint)((int)scaledX % (int)lengthForX);
                }
            }
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Div(17, 2, c.HI, c.LO, scaledX, lengthForX, true);
            }
            if (c.V0 == 0u) {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
            }
            if (c.V0 != c.At) {
                c.At = 2147483648u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                }
            } else {
                c.At = 2147483648u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                }
                if (c.S1 == c.At) {
                    Bios.Break(c, m);
                }
            }
            // S1 now holds the scaled X component and no longer the raw one.
            c.S1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(17, c.S1, c.LO);
            }
            uint relYForDot = c.S7;
            uint dirYForDot = c.S0;
            // The combined value is relY*scaledY minus relX*scaledX, in that order, with each term
            // taken from LO only.
            long dotTermY = (long)(int)relYForDot * (long)(int)dirYForDot;
            c.LO = (uint)dotTermY;
            c.HI = (uint)(dotTermY >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(23, 16, c.HI, c.LO, relYForDot, dirYForDot, true);
            }
            c.V0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
            }
            uint relXForDot = c.S2;
            uint dirXForDot = c.S1;
            long dotTermX = (long)(int)relXForDot * (long)(int)dirXForDot;
            c.LO = (uint)dotTermX;
            c.HI = (uint)(dotTermX >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(18, 17, c.HI, c.LO, relXForDot, dirXForDot, true);
            }
            c.V1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
            }
            uint firstTerm = c.V0;
            uint secondTerm = c.V1;
            c.V0 = firstTerm - secondTerm;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, firstTerm, secondTerm);
            }
            uint projectionRaw = c.V0;
            // The shift by 12 removes the fraction bits added before the division. For example,
            // with scaledX 4096, scaledY 0 and relX 8, the difference is -32768, which becomes -8.
            c.S7 = (uint)((int)c.V0 >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(23, 2, 12, c.S7, projectionRaw);
            }
            uint projectionForX = c.S7;
            uint directionX = c.S1;
            // Both offsets reuse this one value. The X product is read from LO into T1 first,
            // because the Y MULT that follows overwrites LO.
            long offsetXProduct = (long)(int)projectionForX * (long)(int)directionX;
            c.LO = (uint)offsetXProduct;
            c.HI = (uint)(offsetXProduct >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(23, 17, c.HI, c.LO, projectionForX, directionX, true);
            }
            c.T1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
            }
            uint projectionForY = c.S7;
            uint directionY = c.S0;
            long offsetYProduct = (long)(int)projectionForY * (long)(int)directionY;
            c.LO = (uint)offsetYProduct;
            c.HI = (uint)(offsetYProduct >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(23, 16, c.HI, c.LO, projectionForY, directionY, true);
            }
            uint offsetXRaw = c.T1;
            // The arithmetic shift by 16 rounds toward negative infinity. Continuing the example,
            // -8*4096 = -32768 becomes -1.
            c.V0 = (uint)((int)c.T1 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 9, 16, c.V0, offsetXRaw);
            }
            uint baseX = c.S3;
            uint offsetX = c.V0;
            // The X output is start X minus the offset, so the example gives startX + 1. It is
            // stored to the output's +0 word before Y is computed.
            c.S3 = baseX - offsetX;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(19, 19, 2, c.S3, baseX, offsetX);
            }
            @as.WriteU32(c.S6, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.S6, c.S3);
            }
            c.V1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
            }
            uint offsetYRaw = c.V1;
            c.V0 = (uint)((int)c.V1 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 16, c.V0, offsetYRaw);
            }
            // The point's +4 word is read here and stored unchanged at the output's +4 word.
            c.V1 = @as.ReadU32(c.S5 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5 + 4u, c.V1);
            }
            uint offsetY = c.V0;
            uint baseY = c.S4;
            // The Y output adds its offset to start Y, whereas the X output subtracts its offset
            // from start X.
            c.V0 = offsetY + baseY;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 20, c.V0, offsetY, baseY);
            }
            @as.WriteU32(c.S6 + 8u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S6 + 8u, c.V0);
            }
            @as.WriteU32(c.S6 + 4u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S6 + 4u, c.V1);
            }
            // Registers are reloaded from the same frame slots they were saved to, RA first.
            c.RA = @as.ReadU32(c.SP + 48u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            }
            c.S7 = @as.ReadU32(c.SP + 44u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 44u, c.S7);
            }
            c.S6 = @as.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            }
            c.S5 = @as.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            }
            c.S4 = @as.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }
            c.S3 = @as.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = @as.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = @as.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = @as.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint frameSp = c.SP;
            // Releasing the 56-byte frame returns SP to the caller's value, so the stack arguments
            // at the caller's SP+16 and SP+20 are left as they were.
            c.SP = c.SP + 56u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)56, c.SP, frameSp);
            }
        }
    }
}
