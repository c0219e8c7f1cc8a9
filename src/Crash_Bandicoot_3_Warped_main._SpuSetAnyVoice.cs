/*
 * Applies a 24-bit mask to a value split across two 16-bit memory cells and returns the resulting
 * value in V0. A0 picks the action: 1 ORs the mask in A1 into the value, 8 replaces the value with
 * the mask, 0 clears the mask's bits, and any other mode only reads. A2 indexes the cell that
 * holds bits 0–15, and A3 indexes the cell whose low byte holds bits 16–23. Both indices are
 * doubled and added to a base chosen by bit 0 of the word at 0x8000FF98. When that bit is set, the
 * base is the fixed table at 0x8009D5A8 and each write also ORs a bit derived from A2 into the
 * word at 0x8000FF64. When it is clear, the base is the pointer stored at 0x8000FEBC.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Works directly on the caller's CpuContext: A0 is the mode, A1 the mask, and A2 and A3 the
    /// two cell indices. V0 holds the result, and A0, A1, T0–T3, V1 and At are overwritten.
    /// Example: cells holding 0x1234 at A2 and 0x00AB at A3 give the old value 0xAB1234 before the
    /// mode is applied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuSetAnyVoice(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here, before any register changes.
        PSMemory memory = (PSMemory)m;
        // The mode is kept in T1 because A0 is reused below to hold the cell table base.
        c.T1 = c.A0;
        if (Pgxp.CpuTracking) {
            // Each PgxpCpu call gets the destination and source register numbers (9 is T1 and 4 is
            // A0 here) along with the values involved, so tracking follows the same data flow as
            // the integer registers. The calls run only while Pgxp.CpuTracking is on.
            PgxpCpu.Move(9, 4, c.T1);
        }
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Loads the word at 0x8000FF98 (0x80010000 - 104). Only its bit 0 is kept, and that bit
        // chooses which base the two cells are read from.
        c.V0 = memory.ReadU32(c.V0 - 104);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 104, c.V0);
        }
        // Each tmp_ local captures a source register before it is overwritten, so the tracking
        // call can receive both the new value and the value it was derived from.
        var tmp_0 = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 1, c.V0, tmp_0);
        }
        c.A0 = 0x800a0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        var tmp_1 = c.A0;
        // A0 starts as the fixed table base, 0x800A0000 - 10840 = 0x8009D5A8. It stays there when
        // the flag bit is set and is replaced by the stored pointer when it is clear.
        c.A0 = c.A0 - 10840;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, -10840, c.A0, tmp_1);
        }
        // Both arms copy the mask from A1 into T0, because A1 is later overwritten with a base
        // address. Only the clear-flag arm also swaps the base.
        if (c.V0 != 0) {
            c.T0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 5, c.T0);
            }
        }
        else {
            c.T0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 5, c.T0);
            }
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // With the flag clear, the base is the 32-bit value stored at 0x8000FEBC, and both
            // cells are read through whatever address that word holds.
            c.A0 = memory.ReadU32(c.A0 - 324);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A0 - 324, c.A0);
            }
        }
        var tmp_2 = c.A3;
        // Cells are halfwords, so indices are doubled: A3 = 5 reads the cell at base + 10.
        c.V0 = c.A3 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 7, 1, c.V0, tmp_2);
        }
        var tmp_3 = c.V0;
        var tmp_4 = c.A0;
        // V0 now holds the address of the A3 cell, which supplies bits 16–23 of the value.
        c.V0 = tmp_3 + tmp_4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, tmp_3, tmp_4);
        }
        c.V1 = memory.ReadU16(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.V0, c.V1);
        }
        var tmp_5 = c.A2;
        c.V0 = c.A2 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 6, 1, c.V0, tmp_5);
        }
        var tmp_6 = c.V0;
        var tmp_7 = c.A0;
        // Same scaling for the A2 cell, which supplies bits 0–15.
        c.V0 = tmp_6 + tmp_7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, tmp_6, tmp_7);
        }
        c.V0 = memory.ReadU16(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.V0, c.V0);
        }
        var tmp_8 = c.V1;
        // Only the low byte of the A3 cell counts, moved up to bits 16–23. For example, 0x00AB
        // becomes 0xAB0000, so the combined value never exceeds 24 bits.
        c.V1 = c.V1 & 0xFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(3, 3, 255, c.V1, tmp_8);
        }
        var tmp_9 = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 16, c.V1, tmp_9);
        }
        // T3 = 1 serves both as the mode compared next and as the single bit that is shifted to
        // build the mark in the word at 0x8000FF64.
        c.T3 = 0x1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(11, c.T3);
        }
        // Mode 1 sets the mask bits in both cells and in the returned value.
        if (c.T1 == c.T3) {
            var tmp_10 = c.V0;
            var tmp_11 = c.V1;
            // T2 becomes the old 24-bit value, with the A2 cell in bits 0–15 and the A3 low byte
            // in bits 16–23. Every mode starts from it, and it ends up as the return value.
            c.T2 = tmp_10 | tmp_11;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(10, 2, 3, c.T2, tmp_10, tmp_11);
            }
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The flag is read again to choose the base for the writes. It is the same word that
            // chose the base for the reads above.
            c.V0 = memory.ReadU32(c.V0 - 104);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 104, c.V0);
            }
            var tmp_12 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 1, c.V0, tmp_12);
            }
            // Flag clear: the writes go through the pointer at 0x8000FEBC, reloaded into A1.
            if (c.V0 == 0) {
                var tmp_13 = c.A2;
                c.V1 = c.A2 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 6, 1, c.V1, tmp_13);
                }
                c.A1 = 0x80010000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                c.A1 = memory.ReadU32(c.A1 - 324);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.A1 - 324, c.A1);
                }
                var tmp_14 = c.A3;
                c.A0 = c.A3 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 7, 1, c.A0, tmp_14);
                }
                var tmp_15 = c.V1;
                var tmp_16 = c.A1;
                c.V1 = tmp_15 + tmp_16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 5, c.V1, tmp_15, tmp_16);
                }
                c.V0 = memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.V1, c.V0);
                }
                var tmp_17 = c.A0;
                var tmp_18 = c.A1;
                // The A3 cell address is computed from the same base before the A2 cell is
                // written.
                c.A0 = tmp_17 + tmp_18;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 5, c.A0, tmp_17, tmp_18);
                }
                var tmp_19 = c.V0;
                var tmp_20 = c.T0;
                // ORs the full mask into the A2 cell, and the 16-bit store drops mask bits 16 and
                // up. With cell 0x1234 and mask 0x050001, the store writes 0x1235.
                c.V0 = tmp_19 | tmp_20;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 8, c.V0, tmp_19, tmp_20);
                }
                memory.WriteU16(c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.V1, c.V0);
                }
                var tmp_21 = c.T0;
                // Mask bits 16–23 are taken as a byte and ORed into the A3 cell, leaving its high
                // byte as it was. With cell 0x00AB and byte 0x05, the cell becomes 0x00AF.
                c.V0 = c.T0 >> 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 8, 16, c.V0, tmp_21);
                }
                c.V1 = memory.ReadU16(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A0, c.V1);
                }
                var tmp_22 = c.V0;
                c.V0 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 255, c.V0, tmp_22);
                }
                var tmp_23 = c.V1;
                var tmp_24 = c.V0;
                c.V1 = tmp_23 | tmp_24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_23, tmp_24);
                }
                memory.WriteU16(c.A0, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.A0, c.V1);
                }
                // V0 is set to 0xFF0000 so that the shared OR with 0xFFFF after the branch turns
                // it into the 24-bit mask 0xFFFFFF.
                c.V0 = 0xFF0000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else {
                // Flag set: the same read-modify-write runs on the fixed table at 0x8009D5A8, and
                // then a bit derived from A2 is marked in the word at 0x8000FF64.
                var tmp_25 = c.A2;
                c.V1 = c.A2 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 6, 1, c.V1, tmp_25);
                }
                c.A1 = 0x800a0000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                var tmp_26 = c.A1;
                c.A1 = c.A1 - 10840;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, -10840, c.A1, tmp_26);
                }
                var tmp_27 = c.V1;
                var tmp_28 = c.A1;
                c.V1 = tmp_27 + tmp_28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 5, c.V1, tmp_27, tmp_28);
                }
                var tmp_29 = c.A3;
                c.A0 = c.A3 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 7, 1, c.A0, tmp_29);
                }
                c.V0 = memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.V1, c.V0);
                }
                var tmp_30 = c.A0;
                var tmp_31 = c.A1;
                c.A0 = tmp_30 + tmp_31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 5, c.A0, tmp_30, tmp_31);
                }
                var tmp_32 = c.V0;
                var tmp_33 = c.T0;
                c.V0 = tmp_32 | tmp_33;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 8, c.V0, tmp_32, tmp_33);
                }
                memory.WriteU16(c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.V1, c.V0);
                }
                var tmp_34 = c.T0;
                c.V0 = c.T0 >> 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 8, 16, c.V0, tmp_34);
                }
                c.V1 = memory.ReadU16(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A0, c.V1);
                }
                var tmp_35 = c.V0;
                c.V0 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 255, c.V0, tmp_35);
                }
                var tmp_36 = c.V1;
                var tmp_37 = c.V0;
                c.V1 = tmp_36 | tmp_37;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_36, tmp_37);
                }
                var tmp_38 = c.A2;
                // The mark index is (A2 - 198) shifted right arithmetically by one. A2 = 198 gives
                // 0 and A2 = 200 gives 1. A value below 198 goes negative, so A2 = 196 gives -1.
                c.V0 = c.A2 - 198;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 6, -198, c.V0, tmp_38);
                }
                var tmp_39 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 1, c.V0, tmp_39);
                }
                memory.WriteU16(c.A0, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.A0, c.V1);
                }
                c.V1 = 0x80010000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = memory.ReadU32(c.V1 - 156);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 156, c.V1);
                }
                var tmp_40 = c.V0;
                var tmp_41 = c.T3;
                // Only the low five bits of the index become the shift count, so -1 selects bit 31
                // and A2 = 262 (index 32) wraps back to bit 0.
                c.V0 = tmp_41 << (int)(tmp_40 & 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 11, (int)(tmp_40 & 31), c.V0, tmp_41);
                }
                var tmp_42 = c.V1;
                var tmp_43 = c.V0;
                c.V1 = tmp_42 | tmp_43;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_42, tmp_43);
                }
                c.At = 0x80010000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // The mark is ORed into the word at 0x8000FF64 (0x80010000 - 156), so bits set
                // earlier are kept and writing the same cell twice leaves one bit set.
                memory.WriteU32(c.At - 156, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.At - 156, c.V1);
                }
                c.V0 = 0xFF0000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            var tmp_44 = c.V0;
            // V0 is 0xFFFFFF at this point, so the mask's top byte is dropped before it is ORed
            // into T2. Old value 0xAB1234 with mask 0x050001 returns 0xAF1235, which matches the
            // two cell writes.
            c.V0 = c.V0 | 0xFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 65535, c.V0, tmp_44);
            }
            var tmp_45 = c.T0;
            var tmp_46 = c.V0;
            c.V0 = tmp_45 & tmp_46;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 8, 2, c.V0, tmp_45, tmp_46);
            }
            var tmp_47 = c.T2;
            var tmp_48 = c.V0;
            c.T2 = tmp_47 | tmp_48;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(10, 10, 2, c.T2, tmp_47, tmp_48);
            }
        }
        else {
            var tmp_49 = c.V0;
            var tmp_50 = c.V1;
            // In every mode other than 1, T2 also starts as the old combined value.
            c.T2 = tmp_49 | tmp_50;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(10, 2, 3, c.T2, tmp_49, tmp_50);
            }
            var tmp_51 = c.T1;
            // Signed comparison: modes 2 and above take the first arm, while mode 0 and negative
            // modes take the second.
            c.V0 = (int)c.T1 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 9, 2, c.V0, tmp_51);
            }
            if (c.V0 == 0) {
                c.V0 = 0x8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Among modes 2 and above, only 8 writes anything. Any other mode skips the block
                // and returns the old value unchanged.
                if (c.T1 == c.V0) {
                    c.V0 = 0xFF0000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = 0x80010000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = memory.ReadU32(c.V0 - 104);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 104, c.V0);
                    }
                    var tmp_52 = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 1, c.V0, tmp_52);
                    }
                    // Flag clear: the cells are written through the pointer at 0x8000FEBC, with no
                    // mark in the word at 0x8000FF64.
                    if (c.V0 == 0) {
                        var tmp_53 = c.A3;
                        c.V1 = c.A3 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 7, 1, c.V1, tmp_53);
                        }
                        var tmp_54 = c.A2;
                        c.V0 = c.A2 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 6, 1, c.V0, tmp_54);
                        }
                        c.A0 = 0x80010000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        c.A0 = memory.ReadU32(c.A0 - 324);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A0 - 324, c.A0);
                        }
                        var tmp_55 = c.V0;
                        var tmp_56 = c.A0;
                        c.V0 = tmp_55 + tmp_56;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 4, c.V0, tmp_55, tmp_56);
                        }
                        var tmp_57 = c.V1;
                        var tmp_58 = c.A0;
                        c.V1 = tmp_57 + tmp_58;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 4, c.V1, tmp_57, tmp_58);
                        }
                        // Mode 8 stores the mask's low 16 bits directly without reading the old
                        // contents: mask 0x12345678 stores 0x5678 in the A2 cell.
                        memory.WriteU16(c.V0, (ushort)c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(8, c.V0, c.T0);
                        }
                        var tmp_59 = c.T0;
                        c.V0 = c.T0 >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(2, 8, 16, c.V0, tmp_59);
                        }
                        var tmp_60 = c.V0;
                        c.V0 = c.V0 & 0xFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 255, c.V0, tmp_60);
                        }
                        // The A3 cell receives only mask bits 16–23, and its high byte is zeroed.
                        // Mask 0x12345678 stores 0x0034, unlike modes 1 and 0, which keep that
                        // high byte.
                        memory.WriteU16(c.V1, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.V1, c.V0);
                        }
                        c.V0 = 0xFF0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else {
                        // Flag set: the same two stores go to the fixed table at 0x8009D5A8,
                        // followed by the mark computed from A2 as in mode 1.
                        var tmp_61 = c.A3;
                        c.V1 = c.A3 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 7, 1, c.V1, tmp_61);
                        }
                        c.A0 = 0x800a0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        var tmp_62 = c.A0;
                        c.A0 = c.A0 - 10840;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, -10840, c.A0, tmp_62);
                        }
                        var tmp_63 = c.A2;
                        c.V0 = c.A2 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 6, 1, c.V0, tmp_63);
                        }
                        var tmp_64 = c.V0;
                        var tmp_65 = c.A0;
                        c.V0 = tmp_64 + tmp_65;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 4, c.V0, tmp_64, tmp_65);
                        }
                        var tmp_66 = c.V1;
                        var tmp_67 = c.A0;
                        c.V1 = tmp_66 + tmp_67;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 4, c.V1, tmp_66, tmp_67);
                        }
                        memory.WriteU16(c.V0, (ushort)c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(8, c.V0, c.T0);
                        }
                        var tmp_68 = c.T0;
                        c.V0 = c.T0 >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(2, 8, 16, c.V0, tmp_68);
                        }
                        var tmp_69 = c.V0;
                        c.V0 = c.V0 & 0xFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 255, c.V0, tmp_69);
                        }
                        memory.WriteU16(c.V1, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.V1, c.V0);
                        }
                        var tmp_70 = c.A2;
                        // Same index rule as mode 1: A2 = 202 gives (202 - 198) >> 1 = 2, which
                        // sets bit 2 (value 4) in the word at 0x8000FF64.
                        c.V0 = c.A2 - 198;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 6, -198, c.V0, tmp_70);
                        }
                        var tmp_71 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 1, c.V0, tmp_71);
                        }
                        c.V1 = 0x80010000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = memory.ReadU32(c.V1 - 156);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 - 156, c.V1);
                        }
                        var tmp_72 = c.V0;
                        var tmp_73 = c.T3;
                        c.V0 = tmp_73 << (int)(tmp_72 & 31);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 11, (int)(tmp_72 & 31), c.V0, tmp_73);
                        }
                        var tmp_74 = c.V1;
                        var tmp_75 = c.V0;
                        c.V1 = tmp_74 | tmp_75;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_74, tmp_75);
                        }
                        c.At = 0x80010000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU32(c.At - 156, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.At - 156, c.V1);
                        }
                        c.V0 = 0xFF0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    var tmp_76 = c.V0;
                    c.V0 = c.V0 | 0xFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 65535, c.V0, tmp_76);
                    }
                    var tmp_77 = c.T0;
                    var tmp_78 = c.V0;
                    // The result is the mask cut to 24 bits, so 0x12345678 returns 0x345678, and
                    // the old value in T2 is discarded.
                    c.T2 = tmp_77 & tmp_78;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(10, 8, 2, c.T2, tmp_77, tmp_78);
                    }
                }
            }
            else {
                c.V0 = 0x8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Mode 0 clears the mask bits. Negative modes fail this test and return the old
                // value with nothing written.
                if (c.T1 == 0) {
                    c.V0 = 0xFF0000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = 0x80010000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = memory.ReadU32(c.V0 - 104);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 104, c.V0);
                    }
                    var tmp_79 = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 1, c.V0, tmp_79);
                    }
                    if (c.V0 == 0) {
                        var tmp_80 = c.A2;
                        c.V1 = c.A2 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 6, 1, c.V1, tmp_80);
                        }
                        c.A1 = 0x80010000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(5, c.A1);
                        }
                        c.A1 = memory.ReadU32(c.A1 - 324);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.A1 - 324, c.A1);
                        }
                        var tmp_81 = c.V1;
                        var tmp_82 = c.A1;
                        c.V1 = tmp_81 + tmp_82;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 5, c.V1, tmp_81, tmp_82);
                        }
                        c.V0 = memory.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.V1, c.V0);
                        }
                        var tmp_83 = 0u;
                        var tmp_84 = c.T0;
                        // ~(0 | T0) is the bitwise NOT of the mask, and ANDing clears the mask
                        // bits in the A2 cell. With cell 0x1234 and mask 0x010004, the store
                        // writes 0x1230.
                        c.A0 = ~(tmp_83 | tmp_84);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(4, 0, 8, c.A0, tmp_83, tmp_84);
                        }
                        var tmp_85 = c.V0;
                        var tmp_86 = c.A0;
                        c.V0 = tmp_85 & tmp_86;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 2, 4, c.V0, tmp_85, tmp_86);
                        }
                        var tmp_87 = c.A3;
                        c.A0 = c.A3 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 7, 1, c.A0, tmp_87);
                        }
                        var tmp_88 = c.A0;
                        var tmp_89 = c.A1;
                        c.A0 = tmp_88 + tmp_89;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 4, 5, c.A0, tmp_88, tmp_89);
                        }
                        memory.WriteU16(c.V1, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.V1, c.V0);
                        }
                        var tmp_90 = c.T0;
                        c.V0 = c.T0 >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(2, 8, 16, c.V0, tmp_90);
                        }
                        var tmp_91 = c.V0;
                        c.V0 = c.V0 & 0xFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 255, c.V0, tmp_91);
                        }
                        c.V1 = memory.ReadU16(c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.A0, c.V1);
                        }
                        var tmp_92 = 0u;
                        var tmp_93 = c.V0;
                        // The NOT of a byte sets bits 8–31, so the AND clears bits only in the A3
                        // cell's low byte and keeps its high byte. With cell 0x00AB and byte 0x01,
                        // the cell becomes 0x00AA.
                        c.V0 = ~(tmp_92 | tmp_93);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 0, 2, c.V0, tmp_92, tmp_93);
                        }
                        var tmp_94 = c.V1;
                        var tmp_95 = c.V0;
                        c.V1 = tmp_94 & tmp_95;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_94, tmp_95);
                        }
                        memory.WriteU16(c.A0, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.A0, c.V1);
                        }
                        c.V0 = 0xFF0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else {
                        // Flag set: the same clearing runs on the fixed table at 0x8009D5A8. The
                        // word at 0x8000FF64 still gets a bit ORed in, even though bits were
                        // removed from the cells.
                        var tmp_96 = c.A2;
                        c.V1 = c.A2 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 6, 1, c.V1, tmp_96);
                        }
                        c.A1 = 0x800a0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(5, c.A1);
                        }
                        var tmp_97 = c.A1;
                        c.A1 = c.A1 - 10840;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, -10840, c.A1, tmp_97);
                        }
                        var tmp_98 = c.V1;
                        var tmp_99 = c.A1;
                        c.V1 = tmp_98 + tmp_99;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 5, c.V1, tmp_98, tmp_99);
                        }
                        c.V0 = memory.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.V1, c.V0);
                        }
                        var tmp_100 = 0u;
                        var tmp_101 = c.T0;
                        c.A0 = ~(tmp_100 | tmp_101);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(4, 0, 8, c.A0, tmp_100, tmp_101);
                        }
                        var tmp_102 = c.V0;
                        var tmp_103 = c.A0;
                        c.V0 = tmp_102 & tmp_103;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 2, 4, c.V0, tmp_102, tmp_103);
                        }
                        var tmp_104 = c.A3;
                        c.A0 = c.A3 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 7, 1, c.A0, tmp_104);
                        }
                        var tmp_105 = c.A0;
                        var tmp_106 = c.A1;
                        c.A0 = tmp_105 + tmp_106;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 4, 5, c.A0, tmp_105, tmp_106);
                        }
                        memory.WriteU16(c.V1, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.V1, c.V0);
                        }
                        var tmp_107 = c.T0;
                        c.V0 = c.T0 >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(2, 8, 16, c.V0, tmp_107);
                        }
                        var tmp_108 = c.V0;
                        c.V0 = c.V0 & 0xFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 255, c.V0, tmp_108);
                        }
                        c.V1 = memory.ReadU16(c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.A0, c.V1);
                        }
                        var tmp_109 = 0u;
                        var tmp_110 = c.V0;
                        c.V0 = ~(tmp_109 | tmp_110);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 0, 2, c.V0, tmp_109, tmp_110);
                        }
                        var tmp_111 = c.V1;
                        var tmp_112 = c.V0;
                        c.V1 = tmp_111 & tmp_112;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_111, tmp_112);
                        }
                        var tmp_113 = c.A2;
                        c.V0 = c.A2 - 198;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 6, -198, c.V0, tmp_113);
                        }
                        var tmp_114 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 1, c.V0, tmp_114);
                        }
                        memory.WriteU16(c.A0, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.A0, c.V1);
                        }
                        c.V1 = 0x80010000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = memory.ReadU32(c.V1 - 156);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 - 156, c.V1);
                        }
                        var tmp_115 = c.V0;
                        var tmp_116 = c.T3;
                        c.V0 = tmp_116 << (int)(tmp_115 & 31);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 11, (int)(tmp_115 & 31), c.V0, tmp_116);
                        }
                        var tmp_117 = c.V1;
                        var tmp_118 = c.V0;
                        c.V1 = tmp_117 | tmp_118;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_117, tmp_118);
                        }
                        c.At = 0x80010000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU32(c.At - 156, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.At - 156, c.V1);
                        }
                        c.V0 = 0xFF0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    var tmp_119 = c.V0;
                    c.V0 = c.V0 | 0xFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 65535, c.V0, tmp_119);
                    }
                    var tmp_120 = c.T0;
                    var tmp_121 = c.V0;
                    // The mask is cut to 24 bits and inverted, then ANDed into T2. Old value
                    // 0xAB1234 with mask 0x010004 returns 0xAA1230, which matches the cell writes.
                    c.V0 = tmp_120 & tmp_121;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 8, 2, c.V0, tmp_120, tmp_121);
                    }
                    var tmp_122 = 0u;
                    var tmp_123 = c.V0;
                    c.V0 = ~(tmp_122 | tmp_123);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 0, 2, c.V0, tmp_122, tmp_123);
                    }
                    var tmp_124 = c.T2;
                    var tmp_125 = c.V0;
                    c.T2 = tmp_124 & tmp_125;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(10, 10, 2, c.T2, tmp_124, tmp_125);
                    }
                }
            }
        }
        // The return value is T2 limited to 24 bits. Each branch above builds T2 from 16-bit and
        // 8-bit cell contents or from a mask already cut to 24 bits, so the result stays within
        // 0..0xFFFFFF.
        c.V0 = 0xFF0000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var tmp_126 = c.V0;
        c.V0 = c.V0 | 0xFFFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 2, 65535, c.V0, tmp_126);
        }
        var tmp_127 = c.T2;
        var tmp_128 = c.V0;
        c.V0 = tmp_127 & tmp_128;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(2, 10, 2, c.V0, tmp_127, tmp_128);
        }
    }
}
