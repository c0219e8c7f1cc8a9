/*
 * Processes a stream of triangles. For each vertex it calls the routine whose address is in S7,
 * loads the returned T9/T8 pair into the GTE and transforms it. Each triangle is culled by winding
 * and by screen range, and survivors go to the routine addressed by S3. Stream words at S2 are of
 * three kinds: face words that add one vertex, control words that reload T6/T7 from a cache at
 * V1+320 or a table at S6, and negative words that either end the stream or start a new run of
 * three vertices. The A0 each vertex call leaves behind rides a three-slot rotation in T5/T6/T7
 * that follows the GTE screen FIFO. Working state sits in a block at V1, and every load, store and
 * GTE move is mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003CC88(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation, so
            // only PSMemory-backed memory can drive this method.
            PSMemory ps = (PSMemory) m;
            
            // Each pass starts one run of three fresh vertices. The face loop below only comes
            // back here through a negative stream word.
            while (true) {
                Interrupts.Poll(c, m);
                // On the first pass T9 comes from the caller. On later passes it is the negative
                // word plus one, so only 0xFFFFFFFF (T9 = 0) ends the stream; a word of -2, for
                // example, gives T9 = 0xFFFFFFFF and starts another run.
                if (c.T9 == 0u) {
                    // S7 is saved to V1+24 on both branches. The face path reloads S7 from this
                    // slot after its S3 call.
                    ps.WriteU32(c.V1 + 24u, c.S7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(23, c.V1 + 24u, c.S7);
                    }
                }
                else {
                    ps.WriteU32(c.V1 + 24u, c.S7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(23, c.V1 + 24u, c.S7);
                    }
                    // The run's leading word is parked at V1+268 because T0 is reused for the next
                    // two stream words. It is restored after the third vertex call.
                    ps.WriteU32(c.V1 + 268u, c.T0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(8, c.V1 + 268u, c.T0);
                    }
                    // RA is set to a fixed resume value before each dispatched call. Each call to
                    // the S7 routine follows T0 holding that vertex's word, and leaves a
                    // coordinate pair in T9/T8 and a per-vertex value in A0.
                    c.RA = 2147732632u;
                    Dispatcher.Call(c, m, c.S7);
                    // The first vertex's pair goes into GTE data registers 0 and 1. The next two
                    // calls fill 2/3 and 4/5, the three inputs RTPT needs.
                    Gte.Write(0, c.T9);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mtc2(0, 25, c.T9);
                    }
                    Gte.Write(1, c.T8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mtc2(1, 24, c.T8);
                    }
                    c.T0 = ps.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.S2, c.T0);
                    }
                    // The A0 from the first call becomes slot 0 of the rotation. The second and
                    // third calls fill T6 and T7.
                    c.T5 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(13, 4, c.T5);
                    }
                    c.RA = 2147732652u;
                    Dispatcher.Call(c, m, c.S7);
                    Gte.Write(2, c.T9);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mtc2(2, 25, c.T9);
                    }
                    Gte.Write(3, c.T8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mtc2(3, 24, c.T8);
                    }
                    c.T0 = ps.ReadU32(c.S2 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.S2 + 4u, c.T0);
                    }
                    c.T6 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(14, 4, c.T6);
                    }
                    c.RA = 2147732672u;
                    Dispatcher.Call(c, m, c.S7);
                    Gte.Write(4, c.T9);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mtc2(4, 25, c.T9);
                    }
                    Gte.Write(5, c.T8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mtc2(5, 24, c.T8);
                    }
                    c.T7 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(15, 4, c.T7);
                    }
                    // T0 returns to the run's leading word, which the face loop decodes first.
                    c.T0 = ps.ReadU32(c.V1 + 268u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.V1 + 268u, c.T0);
                    }
                    // RTPT transforms the three loaded vertices into the screen FIFO (registers
                    // 12–14) and their depths. Adding 8 to S2 skips the two stream words just
                    // consumed.
                    Gte.Rtpt(12, false);
                    uint s2Before = c.S2;
                    c.S2 = c.S2 + 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(18, 18, (short)8, c.S2, s2Before);
                    }
                    
                    // Each pass decodes T0's low nine bits into a face record address, culls the
                    // triangle, and may call S3. It then reads stream words until a face word adds
                    // one vertex, or a negative word sends control back to the outer loop.
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint t0ForFlag = c.T0;
                        // Shifting left by 23 keeps bits 0–8 with bit 8 in the sign. For example,
                        // T0 = 0x105 gives A0 = 0x82800000, which is negative, so the table walk
                        // starts at index 5.
                        c.A0 = c.T0 << 23;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 8, 23, c.A0, t0ForFlag);
                        }
                        // When bits 0–8 are all zero, A2 is 0 and the scaling step is skipped, so
                        // the face record is at S1 itself.
                        if (c.A0 == 0u) {
                            uint t0Low = c.T0;
                            c.A2 = c.T0 & 255u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(6, 8, (ushort)255, c.A2, t0Low);
                            }
                        }
                        else {
                            uint t0Index = c.T0;
                            c.A2 = c.T0 & 255u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(6, 8, (ushort)255, c.A2, t0Index);
                            }
                            // With bit 8 clear, the low byte is the record index directly. The A0
                            // computed here is overwritten before any use.
                            if ((int) c.A0 > 0) {
                                uint a2Index = c.A2;
                                c.A0 = c.A2 << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(4, 6, 2, c.A0, a2Index);
                                }
                            }
                            else {
                                // With bit 8 set, the walk follows chained 4-byte entries in the
                                // table at S0, starting at index A2 (0–255). It stops at the first
                                // entry whose bit 11 is clear.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    uint entryIndex = c.A2;
                                    c.A0 = c.A2 << 2;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(4, 6, 2, c.A0, entryIndex);
                                    }
                                    uint entryOffset = c.A0;
                                    uint tableBase = c.S0;
                                    c.A0 = entryOffset + tableBase;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(4, 4, 16, c.A0, entryOffset, tableBase);
                                    }
                                    // Each entry packs a shift in bits 26–30, a 7-bit mask in bits
                                    // 12–18 and a continue flag in bit 11. The entry's own value
                                    // is also added to the selection it produces.
                                    c.A2 = ps.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(6, c.A0, c.A2);
                                    }
                                    // The selector word at V1+28 is re-read on every step. Each
                                    // entry shifts and masks it differently.
                                    c.A0 = ps.ReadU32(c.V1 + 28u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(4, c.V1 + 28u, c.A0);
                                    }
                                    uint entryTop = c.A2;
                                    c.A1 = c.A2 >> 26;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Srl(5, 6, 26, c.A1, entryTop);
                                    }
                                    uint shiftRaw = c.A1;
                                    c.A1 = c.A1 & 31u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Andi(5, 5, (ushort)31, c.A1, shiftRaw);
                                    }
                                    uint shift = c.A1;
                                    uint seed = c.A0;
                                    c.A0 = seed >> ((int) shift & 31);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Srl(4, 4, (int) shift & 31, c.A0, seed);
                                    }
                                    uint entryHigh = c.A2;
                                    c.A1 = c.A2 >> 19;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Srl(5, 6, 19, c.A1, entryHigh);
                                    }
                                    uint shiftedSeed = c.A0;
                                    uint offsetHigh = c.A1;
                                    // The entry's bits 19 and up are added to the shifted selector
                                    // before masking, so the mask picks bits of that sum.
                                    c.A0 = shiftedSeed + offsetHigh;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(4, 4, 5, c.A0, shiftedSeed, offsetHigh);
                                    }
                                    uint entryMid = c.A2;
                                    c.A1 = c.A2 >> 12;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Srl(5, 6, 12, c.A1, entryMid);
                                    }
                                    uint maskRaw = c.A1;
                                    c.A1 = c.A1 & 127u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Andi(5, 5, (ushort)127, c.A1, maskRaw);
                                    }
                                    uint seedSum = c.A0;
                                    uint mask = c.A1;
                                    c.A0 = seedSum & mask;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Bitwise(4, 4, 5, c.A0, seedSum, mask);
                                    }
                                    uint entryFlag = c.A2;
                                    c.A1 = c.A2 << 20;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(5, 6, 20, c.A1, entryFlag);
                                    }
                                    // Worked example: entry 0x08003000 gives shift 2, entry>>19 =
                                    // 256, mask 3 and bit 11 clear. A selector of 0xB4 (180)
                                    // becomes 45, then 301, then 301 & 3 = 1. A2 becomes
                                    // 0x08003001 and the walk stops, giving index 1.
                                    uint nextBase = c.A2;
                                    uint nextOffset = c.A0;
                                    c.A2 = nextBase + nextOffset;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(6, 6, 4, c.A2, nextBase, nextOffset);
                                    }
                                    // The shift left by 20 put bit 11 in the sign, so a clear bit
                                    // 11 ends the walk here.
                                    if ((int) c.A1 >= 0) {
                                        break;
                                    }
                                    uint nextRaw = c.A2;
                                    // The low 11 bits of entry plus selection become the next
                                    // table index (0–2047), and the walk repeats from that entry.
                                    c.A2 = c.A2 & 2047u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Andi(6, 6, (ushort)2047, c.A2, nextRaw);
                                    }
                                }
                                // The final index is masked the same way, so record indexes from
                                // the walk range over 0–2047.
                                uint leafRaw = c.A2;
                                c.A2 = c.A2 & 2047u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(6, 6, (ushort)2047, c.A2, leafRaw);
                                }
                            }
                            // These steps multiply the index by 12: A2 + 2·A2 = 3·A2, then shift
                            // left 2. Index 5 becomes a 60-byte offset into the 12-byte records at
                            // S1.
                            uint leaf = c.A2;
                            c.A0 = c.A2 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(4, 6, 1, c.A0, leaf);
                            }
                            uint leafOnce = c.A2;
                            uint leafTwice = c.A0;
                            c.A2 = leafOnce + leafTwice;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(6, 6, 4, c.A2, leafOnce, leafTwice);
                            }
                            uint leafThrice = c.A2;
                            c.A2 = c.A2 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(6, 6, 2, c.A2, leafThrice);
                            }
                        }
                        uint faceOffset = c.A2;
                        uint faceBase = c.S1;
                        c.A2 = faceOffset + faceBase;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(6, 6, 17, c.A2, faceOffset, faceBase);
                        }
                        // T8 becomes a fixed limit, with the upper half from LUI and 512 in the
                        // lower half. Each packed screen point is compared against it in the range
                        // test.
                        c.T8 = 14221312u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(24, c.T8);
                        }
                        uint limitHigh = c.T8;
                        c.T8 = c.T8 | 512u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(24, 24, (ushort)512, c.T8, limitHigh);
                        }
                        uint t0ForCull = c.T0;
                        // T9 takes bit 28 into its sign bit, which enables the winding test. A0
                        // takes bit 29, which flips the facing sense.
                        c.T9 = c.T0 << 3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(25, 8, 3, c.T9, t0ForCull);
                        }
                        uint t0ForSide = c.T0;
                        c.A0 = c.T0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 8, 2, c.A0, t0ForSide);
                        }
                        bool skipDraw = false;
                        // With bit 28 clear the winding test is skipped. A3 is still loaded from
                        // V1+232 because the range test overwrites it anyway.
                        if ((int) c.T9 >= 0) {
                            c.A3 = ps.ReadU32(c.V1 + 232u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
                            }
                        }
                        else {
                            c.A3 = ps.ReadU32(c.V1 + 232u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
                            }
                            // NCLIP writes the signed area of the three screen points into
                            // register 24. Its sign flips when exactly one of V1+232's sign bit
                            // and face bit 29 is set, because of the XOR into A0.
                            Gte.Nclip();
                            c.T9 = Gte.Read(24);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mfc2(25, 24, c.T9);
                            }
                            uint sideMask = c.A3;
                            uint sideFlag = c.A0;
                            c.A0 = sideMask ^ sideFlag;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(4, 7, 4, c.A0, sideMask, sideFlag);
                            }
                            // A zero area skips the triangle whatever the flags say.
                            if (c.T9 == 0u) {
                                uint zeroNormal = c.T9;
                                uint zeroSide = c.A0;
                                c.T9 = zeroNormal ^ zeroSide;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Bitwise(25, 25, 4, c.T9, zeroNormal, zeroSide);
                                }
                                skipDraw = true;
                            }
                            else {
                                uint normal = c.T9;
                                uint side = c.A0;
                                c.T9 = normal ^ side;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Bitwise(25, 25, 4, c.T9, normal, side);
                                }
                                // After the optional flip, an area of zero or below skips the
                                // triangle.
                                if ((int) c.T9 <= 0) {
                                    c.T9 = Gte.Read(12);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mfc2(25, 12, c.T9);
                                    }
                                    skipDraw = true;
                                }
                            }
                        }
                        if (!skipDraw) {
                            c.T9 = Gte.Read(12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mfc2(25, 12, c.T9);
                            }
                            c.A0 = Gte.Read(13);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mfc2(4, 13, c.A0);
                            }
                            c.A1 = Gte.Read(14);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mfc2(5, 14, c.A1);
                            }
                            uint screen0 = c.T9;
                            uint screen1 = c.A0;
                            // The AND of the three packed points has its sign bit set only when
                            // all three upper (Y) halfwords are negative. Bit 15 is set only when
                            // all three lower (X) halfwords are negative.
                            c.A3 = screen0 & screen1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(7, 25, 4, c.A3, screen0, screen1);
                            }
                            uint screenAnd = c.A3;
                            uint screen2 = c.A1;
                            c.A3 = screenAnd & screen2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(7, 7, 5, c.A3, screenAnd, screen2);
                            }
                            // AVSZ3 averages the three depths. Its result is read from register 24
                            // when the triangle passes the Y test.
                            Gte.Avsz3();
                            uint point0 = c.T9;
                            uint limit0 = c.T8;
                            // Each point minus the limit leaves its sign bit clear when the point
                            // is at or past the limit in the upper halfword, counting any borrow
                            // from the lower half.
                            c.T9 = point0 - limit0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(25, 25, 24, c.T9, point0, limit0);
                            }
                            uint point1 = c.A0;
                            uint limit1 = c.T8;
                            c.A0 = point1 - limit1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(4, 4, 24, c.A0, point1, limit1);
                            }
                            uint point2 = c.A1;
                            uint limit2 = c.T8;
                            c.A1 = point2 - limit2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(5, 5, 24, c.A1, point2, limit2);
                            }
                            uint diff0 = c.T9;
                            uint diff1 = c.A0;
                            c.T8 = diff0 | diff1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(24, 25, 4, c.T8, diff0, diff1);
                            }
                            uint diffOr = c.T8;
                            uint diff2 = c.A1;
                            // The inverted OR keeps a bit only where all three differences have it
                            // clear. Combined with A3, the sign bit then means all three points
                            // lie beyond the same Y edge.
                            c.T8 = ~(diffOr | diff2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(24, 24, 5, c.T8, diffOr, diff2);
                            }
                            uint outside = c.T8;
                            uint allAnd = c.A3;
                            c.T8 = outside | allAnd;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(24, 24, 7, c.T8, outside, allAnd);
                            }
                            // When all three fail in Y, nothing is drawn and no depth is stored.
                            // The shift is still applied, but its result is not used.
                            if ((int) c.T8 < 0) {
                                uint clipHigh = c.T8;
                                c.T8 = c.T8 << 16;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(24, 24, 16, c.T8, clipHigh);
                                }
                            }
                            else {
                                uint clipLow = c.T8;
                                // Shifting by 16 brings the lower-halfword (X) results into the
                                // sign bit for the same all-three test.
                                c.T8 = c.T8 << 16;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(24, 24, 16, c.T8, clipLow);
                                }
                                // When all three fail in X, the depth is still written to V1+288,
                                // but S3 is not called.
                                if ((int) c.T8 < 0) {
                                    uint depth = Gte.Read(24);
                                    ps.WriteU32(c.V1 + 288u, depth);
                                    PgxpCpu.Swc2(24, c.V1 + 288u, depth);
                                }
                                else {
                                    uint depthValue = Gte.Read(24);
                                    ps.WriteU32(c.V1 + 288u, depthValue);
                                    PgxpCpu.Swc2(24, c.V1 + 288u, depthValue);
                                    // S7 is swapped around the S3 call. The word at V1+20 goes
                                    // into S7, whatever S7 holds afterwards goes back to V1+20,
                                    // and the vertex routine is restored from V1+24.
                                    c.S7 = ps.ReadU32(c.V1 + 20u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(23, c.V1 + 20u, c.S7);
                                    }
                                    c.RA = 2147732912u;
                                    Dispatcher.Call(c, m, c.S3);
                                    ps.WriteU32(c.V1 + 20u, c.S7);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(23, c.V1 + 20u, c.S7);
                                    }
                                    c.S7 = ps.ReadU32(c.V1 + 24u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(23, c.V1 + 24u, c.S7);
                                    }
                                }
                            }
                        }
                        
                        bool restart = false;
                        // Each pass reads one stream word and advances S2 by 4. Control words loop
                        // here; face words and negative words leave.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T0 = ps.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(8, c.S2, c.T0);
                            }
                            uint s2Command = c.S2;
                            c.S2 = c.S2 + 4u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(18, 18, (short)4, c.S2, s2Command);
                            }
                            // A negative word ends the face loop. T0 keeps the word as the new
                            // run's first vertex, and T9 = word + 1 is what the outer loop tests.
                            if ((int) c.T0 < 0) {
                                uint endCommand = c.T0;
                                c.T9 = c.T0 + 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(25, 8, (short)1, c.T9, endCommand);
                                }
                                restart = true;
                                break;
                            }
                            uint command = c.T0;
                            c.T9 = c.T0 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(25, 8, (short)1, c.T9, command);
                            }
                            uint commandHigh = c.T0;
                            c.T9 = c.T0 >> 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(25, 8, 16, c.T9, commandHigh);
                            }
                            // A nonzero upper half marks a face word. A0 holds it shifted left by
                            // 1, putting bit 30 in the sign for the shared-corner test below.
                            if (c.T9 != 0u) {
                                uint commandFace = c.T0;
                                c.A0 = c.T0 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(4, 8, 1, c.A0, commandFace);
                                }
                                break;
                            }
                            // A word whose upper half is zero reloads T6 and T7. For example,
                            // 0x0A05 has bit 0 set, so T6 comes from V1+320+20. Its bit 1 is
                            // clear, so T7 comes from S6+4.
                            uint commandFlags = c.T0;
                            c.A0 = c.T0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(4, 8, 1, c.A0, commandFlags);
                            }
                            uint commandBit0 = c.T0;
                            c.T9 = c.T0 << 31;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(25, 8, 31, c.T9, commandBit0);
                            }
                            uint commandFirst = c.T0;
                            c.T8 = c.T0 >> 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Srl(24, 8, 7, c.T8, commandFirst);
                            }
                            // Bit 0 selects T6's source: the cache at V1+320 or the table at S6.
                            // The index is (T0>>7)&508, a word-aligned byte offset from 0 to 508.
                            if ((int) c.T9 < 0) {
                                uint firstCached = c.T8;
                                c.T8 = c.T8 & 508u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(24, 24, (ushort)508, c.T8, firstCached);
                                }
                                uint firstCacheOffset = c.T8;
                                uint firstCacheBase = c.V1;
                                c.T8 = firstCacheOffset + firstCacheBase;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(24, 24, 3, c.T8, firstCacheOffset, firstCacheBase);
                                }
                                c.T6 = ps.ReadU32(c.T8 + 320u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(14, c.T8 + 320u, c.T6);
                                }
                            }
                            else {
                                uint firstIndex = c.T8;
                                c.T8 = c.T8 & 508u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(24, 24, (ushort)508, c.T8, firstIndex);
                                }
                                uint firstOffset = c.T8;
                                uint firstBase = c.S6;
                                c.T8 = firstOffset + firstBase;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(24, 24, 22, c.T8, firstOffset, firstBase);
                                }
                                c.T6 = ps.ReadU32(c.T8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(14, c.T8, c.T6);
                                }
                            }
                            uint commandBit1 = c.T0;
                            c.T9 = c.T0 << 30;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(25, 8, 30, c.T9, commandBit1);
                            }
                            // Bit 1 selects T7's source the same way, using T0&508 as the offset.
                            if ((int) c.T9 < 0) {
                                uint secondCached = c.T0;
                                c.T8 = c.T0 & 508u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(24, 8, (ushort)508, c.T8, secondCached);
                                }
                                uint secondCacheOffset = c.T8;
                                uint secondCacheBase = c.V1;
                                c.T8 = secondCacheOffset + secondCacheBase;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(24, 24, 3, c.T8, secondCacheOffset, secondCacheBase);
                                }
                                c.T7 = ps.ReadU32(c.T8 + 320u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(15, c.T8 + 320u, c.T7);
                                }
                            }
                            else {
                                uint secondIndex = c.T0;
                                c.T8 = c.T0 & 508u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(24, 8, (ushort)508, c.T8, secondIndex);
                                }
                                uint secondOffset = c.T8;
                                uint secondBase = c.S6;
                                c.T8 = secondOffset + secondBase;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(24, 24, 22, c.T8, secondOffset, secondBase);
                                }
                                c.T7 = ps.ReadU32(c.T8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(15, c.T8, c.T7);
                                }
                            }
                            // T5 copies T6, so the next face's rotation starts from the reloaded
                            // slot.
                            c.T5 = c.T6;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(13, 14, c.T5);
                            }
                        }
                        if (restart) {
                            break;
                        }
                        
                        // With bit 30 set, SXY0 is copied into SXY1 and depth 17 into 18, and T6
                        // takes T5. After RTPS shifts the FIFO, the first point stays in slot 0 as
                        // a shared corner instead of dropping out.
                        if ((int) c.A0 < 0) {
                            c.A0 = Gte.Read(12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mfc2(4, 12, c.A0);
                            }
                            c.A1 = Gte.Read(17);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mfc2(5, 17, c.A1);
                            }
                            Gte.Write(13, c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mtc2(13, 4, c.A0);
                            }
                            Gte.Write(18, c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Mtc2(18, 5, c.A1);
                            }
                            c.T6 = c.T5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(14, 13, c.T6);
                            }
                        }
                        // The shift T5←T6, T6←T7, T7←new A0 mirrors RTPS moving each screen point
                        // down one FIFO slot.
                        c.T5 = c.T6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(13, 14, c.T5);
                        }
                        // The S7 routine is called for the face word's vertex. T0 still holds that
                        // word, which the face loop decodes on its next pass.
                        c.RA = 2147733060u;
                        Dispatcher.Call(c, m, c.S7);
                        Gte.Write(0, c.T9);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mtc2(0, 25, c.T9);
                        }
                        Gte.Write(1, c.T8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mtc2(1, 24, c.T8);
                        }
                        c.T6 = c.T7;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(14, 15, c.T6);
                        }
                        c.T7 = c.A0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(15, 4, c.T7);
                        }
                        // RTPS transforms the single new vertex into SXY2. The loop then culls and
                        // handles the triangle it forms with the two kept points.
                        Gte.Rtps(12, false);
                    }
                    // After a negative word, control returns to the outer loop's T9 test. There
                    // the stream either ends or starts a new three-vertex run.
                    continue;
                }
                break;
            }
            
            // RA is reloaded from V1+104, so control returns to the address stored in that slot.
            c.RA = ps.ReadU32(c.V1 + 104u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.V1 + 104u, c.RA);
            }
        }
    }
}
