/*
 * Two routines locate one 176-byte-stride entry from two 16-bit arguments. The first argument
 * picks a base pointer from a word table in memory, and the second is multiplied by 176 and added
 * to that pointer, with the result kept in S0. Each routine stores the low byte of A2 into the
 * entry, updates a byte counter or flag there, calls _SsReadDeltaValue and usually stores its V0
 * result at offset 144. _SsContNrpn2 picks one of three paths by the low byte of A2 (20, 30 or
 * anything else), while _SsContRpn1 has a single path. Both run as MIPS-style register code on a
 * CpuContext, keep RA and S0 in a 24-byte stack frame, and mirror each step to PgxpCpu when
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContNrpn2(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is some other IMemory implementation, so
        // callers must pass a PSMemory.
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The 24-byte frame only uses its slots at +16 (S0) and +20 (RA), and the epilogue must
        // add back exactly 24.
        c.SP -= 24u;
        // When Pgxp.CpuTracking is set, each step is reported to PgxpCpu with MIPS register
        // numbers (29 is SP, 4 is A0, 5 is A1) plus its new and old values. Byte loads drop a
        // register's tracking with Invalidate, and byte stores use InvalidateMem.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }

        // Copies of the raw A0 and A1 are kept in A3 and T0 so the fallback path can rebuild both
        // arguments after A0 and A1 have been reshaped.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 4, c.A3);
        }

        c.T0 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(8, 5, c.T0);
        }

        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword, so
        // 0x0001FFFF becomes 0xFFFFFFFF (-1). Negative indices therefore stay negative.
        uint prevA0Sll = c.A0;
        c.A0 <<= 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 16, c.A0, prevA0Sll);
        }

        uint prevA0Sra = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(4, 4, 16, c.A0, prevA0Sra);
        }

        // V1 becomes the first index times 4, a byte offset into a table of 32-bit words.
        uint prevA0Scale = c.A0;
        c.V1 = c.A0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 4, 2, c.V1, prevA0Scale);
        }

        uint prevA1Sll = c.A1;
        c.A1 <<= 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(5, 5, 16, c.A1, prevA1Sll);
        }

        uint prevA1Sra = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(5, 5, 16, c.A1, prevA1Sra);
        }

        // The next steps build 11 times the second index: 2a, then 2a + a = 3a, then 12a, then 12a
        // - a = 11a. The later shift by 4 makes it 176a. For A1 = 2 the values are 4, 6, 24, 22
        // and finally 352.
        uint prevA1Scale = c.A1;
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 5, 1, c.V0, prevA1Scale);
        }

        uint addLhs = c.V0;
        uint addRhs = c.A1;
        c.V0 = addLhs + addRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 5, c.V0, addLhs, addRhs);
        }

        uint prevV0Scale = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, prevV0Scale);
        }

        uint subLhs = c.V0;
        uint subRhs = c.A1;
        c.V0 = subLhs - subRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 5, c.V0, subLhs, subRhs);
        }

        // RA must be saved before any call overwrites it, and S0 is saved because it holds the
        // entry pointer across _SsReadDeltaValue and must be returned to the caller unchanged.
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }

        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }

        // At is set to the constant plus 4*A0, and the load reads At - 10256, so this is entry A0
        // of a word table that starts 10256 bytes below the constant. For A0 = 3 the load is 12
        // bytes past that start.
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }

        uint atBase = c.At;
        uint atOffset = c.V1;
        c.At = atBase + atOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(1, 1, 3, c.At, atBase, atOffset);
        }

        c.V1 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.At - 10256, c.V1);
        }

        uint prevV0Shift = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 4, c.V0, prevV0Shift);
        }

        // S0 = table word + 176*A1. Every later load and store in this method is an offset from
        // S0.
        uint trackBase = c.V1;
        uint channelOffset = c.V0;
        c.S0 = trackBase + channelOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(16, 3, 2, c.S0, trackBase, channelOffset);
        }

        // Only the low byte of A2 chooses the path. The stores at +27 also keep just that byte.
        uint prevA2 = c.A2;
        c.V1 = c.A2 & 0xFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(3, 6, 255, c.V1, prevA2);
        }

        c.V0 = 20u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }

        // Low byte 20: byte +27 gets A2 and byte +28 is set to 1 before the call.
        if (c.V1 == c.V0) {
            c.V0 = 30u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU8(c.S0 + 27, (byte)c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 27, c.A2);
            }

            mem.WriteU8(c.S0 + 28, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 28, c.V0);
            }

            // RA gets a fixed value before each call, the way a jal would set it. The caller's RA
            // comes back from the frame in the epilogue.
            c.RA = 2147828112u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            _SsReadDeltaValue(c, m);
            // After the call, the word at +0 is copied to +8, and the path for 30 can later copy
            // it back. The call's result goes to +144.
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0, c.V1);
            }

            mem.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            }

            mem.WriteU32(c.S0 + 8, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 8, c.V1);
            }
        } else {
            c.V0 = 30u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            // Low byte 30: byte +29 acts as a counter, and its value at entry picks one of three
            // cases.
            if (c.V1 == c.V0) {
                c.V1 = mem.ReadU8(c.S0 + 29);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }

                uint prevV1 = c.V1;
                c.V0 = c.V1 & 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 255, c.V0, prevV1);
                }

                // A counter of 0 skips to the final else, and any nonzero counter stores A2 at +27
                // first.
                if (c.V0 != 0) {
                    mem.WriteU8(c.S0 + 27, (byte)c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 27, c.A2);
                    }

                    uint prevV0Compare = c.V0;
                    // This is an unsigned set-if-less-than, so V0 is 1 for counters 1 to 126 and 0
                    // for 127 to 255.
                    c.V0 = (uint)(c.V0 < 127u ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, 127, c.V0, prevV0Compare);
                    }

                    // With a counter of 127 or more, byte +29 is not written. After the call, +144
                    // gets 0 instead of V0, and the word saved at +8 is copied back into +0.
                    if (c.V0 == 0) {
                        uint prevLoopCount = c.V1;
                        c.V0 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 3, -1, c.V0, prevLoopCount);
                        }

                        c.RA = 2147828220u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }

                        _SsReadDeltaValue(c, m);
                        c.V0 = mem.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                        }

                        mem.WriteU32(c.S0 + 144, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.S0 + 144, 0u);
                        }

                        mem.WriteU32(c.S0, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0, c.V0);
                        }
                    } else {
                        // With a counter from 1 to 126, it is decremented and stored before the
                        // call; for example 3 becomes 2.
                        uint prevLoopCounter = c.V1;
                        c.V0 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 3, -1, c.V0, prevLoopCounter);
                        }

                        mem.WriteU8(c.S0 + 29, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S0 + 29, c.V0);
                        }

                        c.RA = 2147828176u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }

                        _SsReadDeltaValue(c, m);
                        // Byte +29 is read again from memory after the call, and that value
                        // decides between clearing +21 and copying +8 back to +0.
                        c.V1 = mem.ReadU8(c.S0 + 29);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }

                        // When the counter has reached 0 (an entry value of 1), byte +21 is
                        // cleared. The word at +0 is left as it is.
                        if (c.V1 == 0) {
                            mem.WriteU32(c.S0 + 144, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                            }

                            mem.WriteU8(c.S0 + 21, 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.S0 + 21, 0u);
                            }
                        } else {
                            mem.WriteU32(c.S0 + 144, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                            }

                            // When the counter is still positive, the word saved at +8 is restored
                            // into +0 after the result is stored.
                            c.V0 = mem.ReadU32(c.S0 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                            }

                            mem.WriteU32(c.S0, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S0, c.V0);
                            }
                        }
                    }
                } else {
                    // With a counter of 0 at entry, A2 goes to +27, byte +21 is cleared and the
                    // call result is stored. The counter stays 0.
                    mem.WriteU8(c.S0 + 27, (byte)c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 27, c.A2);
                    }

                    mem.WriteU8(c.S0 + 21, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 21, 0u);
                    }

                    c.RA = 2147828272u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }

                    _SsReadDeltaValue(c, m);
                    mem.WriteU32(c.S0 + 144, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                    }
                }
            } else {
                // For any other low byte, A0 and A1 are rebuilt as sign-extended halfwords from
                // the copies kept in A3 and T0 before the call.
                uint prevA3 = c.A3;
                c.A0 = c.A3 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 7, 16, c.A0, prevA3);
                }

                uint prevA0Restore = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 4, 16, c.A0, prevA0Restore);
                }

                uint prevT0 = c.T0;
                c.A1 = c.T0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(5, 8, 16, c.A1, prevT0);
                }

                c.V0 = mem.ReadU8(c.S0 + 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }

                uint prevA1Restore = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 5, 16, c.A1, prevA1Restore);
                }

                mem.WriteU8(c.S0 + 27, (byte)c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 27, c.A2);
                }

                // Byte +31 is incremented, and the byte store wraps it, so 255 becomes 0.
                uint prevCount = c.V0;
                c.V0++;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 1, c.V0, prevCount);
                }

                mem.WriteU8(c.S0 + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 31, c.V0);
                }

                c.RA = 2147828272u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }

                _SsReadDeltaValue(c, m);
                mem.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                }
            }
        }

        // The epilogue runs on every path: it reloads RA and S0 from the frame and then releases
        // it, in the reverse order of the prologue.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }

        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }

        uint restoreSp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, restoreSp);
        }
    }

    /// <summary>
    /// Uses the same table[A0] + 176*A1 entry address as _SsContNrpn2 but has no path choice. It
    /// stores A2's low byte at +24, bumps byte +30, calls _SsReadDeltaValue and stores its result
    /// at +144.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContRpn1(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }

        uint prevA0Sll = c.A0;
        c.A0 <<= 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 16, c.A0, prevA0Sll);
        }

        uint prevA0Sra = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(4, 4, 16, c.A0, prevA0Sra);
        }

        uint prevA0Scale = c.A0;
        c.V1 = c.A0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 4, 2, c.V1, prevA0Scale);
        }

        uint prevA1Sll = c.A1;
        c.A1 <<= 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(5, 5, 16, c.A1, prevA1Sll);
        }

        uint prevA1Sra = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(5, 5, 16, c.A1, prevA1Sra);
        }

        uint prevA1Scale = c.A1;
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 5, 1, c.V0, prevA1Scale);
        }

        uint addLhs = c.V0;
        uint addRhs = c.A1;
        c.V0 = addLhs + addRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 5, c.V0, addLhs, addRhs);
        }

        uint prevV0Scale = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, prevV0Scale);
        }

        uint subLhs = c.V0;
        uint subRhs = c.A1;
        c.V0 = subLhs - subRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 5, c.V0, subLhs, subRhs);
        }

        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }

        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }

        c.At = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }

        uint atBase = c.At;
        uint atOffset = c.V1;
        c.At = atBase + atOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(1, 1, 3, c.At, atBase, atOffset);
        }

        // Here the table word is loaded straight into S0 and then advanced by 176*A1.
        c.S0 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.At - 10256, c.S0);
        }

        uint prevV0Shift = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 4, c.V0, prevV0Shift);
        }

        uint trackBase = c.S0;
        uint channelOffset = c.V0;
        c.S0 = trackBase + channelOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(16, 16, 2, c.S0, trackBase, channelOffset);
        }

        // Byte +30 is the counter for this routine. It is read before A2 is stored at +24 and
        // written back incremented.
        c.V0 = mem.ReadU8(c.S0 + 30);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }

        mem.WriteU8(c.S0 + 24, (byte)c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 24, c.A2);
        }

        uint prevCount = c.V0;
        c.V0++;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 1, c.V0, prevCount);
        }

        // Only the low byte is stored, so a counter of 255 wraps to 0.
        mem.WriteU8(c.S0 + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 30, c.V0);
        }

        c.RA = 2147828384u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        _SsReadDeltaValue(c, m);
        // The V0 result of _SsReadDeltaValue is stored at +144 of the entry addressed by S0, which
        // still holds the entry pointer after the call.
        mem.WriteU32(c.S0 + 144, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 144, c.V0);
        }

        // The saved RA and S0 are restored before SP is moved back by the same 24 bytes.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }

        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }

        uint restoreSp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, restoreSp);
        }
    }
}
