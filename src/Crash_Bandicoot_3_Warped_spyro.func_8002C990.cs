/*
 * On each call, this routine advances a counter at 0x80074250 through 0..8 and updates two words
 * from the amount stored at 0x8006F6DC. It then calls func_80055ECC with A0 = 3. If the word at
 * 0x8006F8D0 is at least 5, it runs a sliding-offset state machine. When the offset at 0x8006F7E0
 * is zero, flag bytes in a table of 6-byte entries and bits of the word at 0x800735E8 can start a
 * step of +64 or -64. That step is added to the offset on every call; at ±448 the offset wraps and
 * the index at 0x8006F758 moves, and at 0 the slide stops. Finally, bits of the word at 0x800735E0
 * select func_8002AF44 or func_8002B2D8. All lasting state lives in fixed RAM words, and MIPS
 * registers in CpuContext carry values between steps and into callees.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C990(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory, so callers must supply that
        // implementation.
        PSMemory mem = (PSMemory)m;
        // Opens a 24-byte frame. Only SP+16 is used, to keep RA across the calls below. bus0 keeps
        // the old SP for the tracker.
        uint bus0 = c.SP;
        c.SP = c.SP - 24u;
        // Each PgxpCpu call mirrors the operation just done, using MIPS register numbers (29 SP, 2
        // V0, 5 A1, 31 RA) with the new and old values. When tracking is off these calls are
        // skipped and the emulated result does not change.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, bus0);
        }
        // After the OR, V0 is 0x38E38E39. The high word of its signed product with counter+1,
        // halved and sign-corrected, is the quotient that gets multiplied by 9 and subtracted
        // further down.
        c.V0 = 954400768u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint h = c.V0;
        c.V0 = c.V0 | 36409u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 2, 36409, c.V0, h);
        }
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        // A1 is the counter word at 0x80074250 (0x80070000 + 16976), incremented before the wrap.
        c.A1 = mem.ReadU32(c.A1 + 16976u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.A1 + 16976u, c.A1);
        }
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(7, c.A3);
        }
        uint b0s = c.A3;
        // A3 = 0x8007424C, the address of the byte-masked value rewritten below.
        c.A3 = c.A3 + 16972u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 7, 16972, c.A3, b0s);
        }
        uint b0t = c.A1;
        c.A1 = c.A1 + 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, 1, c.A1, b0t);
        }
        uint l1 = c.A1;
        uint l4 = c.V0;
        // Full signed 64-bit product split into LO and HI. HI is only read after several loads and
        // stores, which is fine because nothing in between writes HI or LO.
        long l5 = (long)(int)l1 * (long)(int)l4;
        c.LO = (uint)l5;
        c.HI = (uint)(l5 >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(5, 2, c.HI, c.LO, l1, l4, true);
        }
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        // A2 is the word at 0x8006F6DC. It is added to one word and subtracted from another below.
        c.A2 = mem.ReadU32(c.A2 - 2340u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.A2 - 2340u, c.A2);
        }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2404u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 2404u, c.V1);
        }
        // RA must be saved before the first call overwrites it. It is restored in the epilogue.
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        c.V0 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A3, c.V0);
        }
        uint l0 = c.V1;
        uint l6 = c.A2;
        // Adds A2 into the word at 0x8006F69C using plain 32-bit arithmetic, so an overflow wraps
        // silently.
        c.V1 = l0 + l6;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 6, c.V1, l0, l6);
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        mem.WriteU32(c.At - 2404u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.At - 2404u, c.V1);
        }
        uint bus4 = c.V0;
        uint bus5 = c.A2;
        // The value stored at 0x8007424C is (old - A2) & 255, so it stays in 0..255. For example,
        // old 3 and A2 5 gives 0xFFFFFFFE & 255 = 254.
        c.V0 = bus4 - bus5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 6, c.V0, bus4, bus5);
        }
        uint b7 = c.V0;
        c.V0 = c.V0 & 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 255, c.V0, b7);
        }
        mem.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A3, c.V0);
        }
        uint b8 = c.A1;
        // V0 is 0 for a non-negative A1 and 0xFFFFFFFF for a negative one. Subtracting it from the
        // halved high word adds 1 for negative values, rounding the quotient toward zero.
        c.V0 = (uint)((int)c.A1 >> 31);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 5, 31, c.V0, b8);
        }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mfhi(8, c.T0, c.HI);
        }
        uint b9 = c.T0;
        c.V1 = (uint)((int)c.T0 >> 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 8, 1, c.V1, b9);
        }
        uint ba = c.V1;
        uint bb = c.V0;
        c.V1 = ba - bb;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, ba, bb);
        }
        uint bc = c.V1;
        // Builds 9q as (q << 3) + q. For example, counter 8 gives A1 = 9; 9 * 0x38E38E39 =
        // 0x200000001, so HI = 2, q = 1 and 9 - 9 = 0 is stored. Counter 4 gives A1 = 5, HI = 1, q
        // = 0, and 5 is stored.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 3, c.V0, bc);
        }
        uint bd = c.V0;
        uint be = c.V1;
        c.V0 = bd + be;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, bd, be);
        }
        uint bf = c.A1;
        uint bg = c.V0;
        c.A1 = bf - bg;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 5, 2, c.A1, bf, bg);
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        mem.WriteU32(c.At + 16976u, c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(5, c.At + 16976u, c.A1);
        }
        // A0 = 3 is the argument, and RA is set to the return point as a jump-and-link would.
        // After this call only SP and the saved frame are relied on; every other value is reloaded
        // from memory.
        c.A0 = 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 2147666448u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80055ECC(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // When the word at 0x8006F8D0 is below 5 (signed compare), the whole section below is
        // skipped and only the epilogue runs.
        c.V0 = mem.ReadU32(c.V0 - 1840u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 1840u, c.V0);
        }
        uint bh = c.V0;
        c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, 5, c.V0, bh);
        }
        // Scratch copies of operand values, handed to the tracker in the branches below.
        uint bi;
        uint bj;
        uint bk;
        uint bl;
        uint bm;
        uint bn;
        uint bo;
        uint bp;
        uint bq;
        uint br;
        uint bs;
        uint bt;
        uint bu;
        uint bv;
        uint bw;
        uint bx;
        uint by;
        uint bz;
        uint ca;
        uint cb;
        uint cc;
        uint cd;
        uint ce;
        uint cf;
        uint cg;
        uint ch;
        if (c.V0 == 0) {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // X, the word at 0x8006F7E0, is the current offset. A new slide can only start while X
            // is zero; a nonzero X goes straight to applying the step.
            c.V0 = mem.ReadU32(c.V0 - 2080u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 2080u, c.V0);
            }
            if (c.V0 == 0u) {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // I, the word at 0x8006F758, is the index used to pick table entries and moved
                // when X wraps.
                c.V1 = mem.ReadU32(c.V1 - 2216u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 2216u, c.V1);
                }
                // When I <= 0, the first table check is skipped and control falls through to the I
                // < 5 test.
                if ((int)c.V1 <= 0) {
                    bi = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, bi);
                    }
                } else {
                    bj = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, bj);
                    }
                    bk = c.V0;
                    bl = c.V1;
                    c.V0 = bk + bl;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, bk, bl);
                    }
                    bm = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, bm);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    bn = c.At;
                    bo = c.V0;
                    c.At = bn + bo;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(1, 1, 2, c.At, bn, bo);
                    }
                    c.V0 = mem.ReadU8(c.At + 20698u);
                    if (Pgxp.CpuTracking) {
                        // Byte loads are not recorded by the tracker; instead V0's tracked value
                        // is dropped.
                        PgxpCpu.Invalidate(2);
                    }
                    // With a zero flag byte, control jumps to the second check. Every path into L0
                    // leaves the result of I < 5 in V0.
                    if (c.V0 == 0) {
                        bp = c.V1;
                        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, 5, c.V0, bp);
                        }
                        goto L0;
                    } else {
                        bq = c.V1;
                        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, 5, c.V0, bq);
                        }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // Bit 0x8000 of the word at 0x800735E8 must also be set before the +64
                        // step starts.
                        c.V0 = mem.ReadU32(c.V0 + 13800u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 13800u, c.V0);
                        }
                        br = c.V0;
                        c.V0 = c.V0 & 32768u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 32768, c.V0, br);
                        }
                        if (c.V0 == 0u) {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                        } else {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 9340u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                            }
                            c.A2 = 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            // func_80052C84 gets A0 = byte at offset 56 of the record whose
                            // address is stored at 0x8007247C, with A1 = 0, A2 = 16 and A3 = 0.
                            c.A0 = mem.ReadU8(c.V0 + 56u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(4);
                            }
                            c.A3 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(7, 0, c.A3);
                            }
                            c.RA = 2147666592u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80052C84(c, m);
                            c.V0 = 64u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            // Sets the step S, the word at 0x8006F6E4, to +64.
                            mem.WriteU32(c.At - 2332u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.At - 2332u, c.V0);
                            }
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            c.V1 = mem.ReadU32(c.V1 - 2216u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.V1 - 2216u, c.V1);
                            }
                        }
                    }
                }
                bs = c.V1;
                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 5, c.V0, bs);
                }
            // The second check needs I < 5, a nonzero byte 12 bytes past the first one (the same
            // position two entries later), and bit 0x2000 of the same word. If both checks fire in
            // one call, this one runs last, so S ends at -64.
            L0:
                if (c.V0 == 0) {
                    bt = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, bt);
                    }
                } else {
                    bu = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, bu);
                    }
                    bv = c.V0;
                    bw = c.V1;
                    c.V0 = bv + bw;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, bv, bw);
                    }
                    bx = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, bx);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    by = c.At;
                    bz = c.V0;
                    c.At = by + bz;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(1, 1, 2, c.At, by, bz);
                    }
                    // For I = 0 this reads 0x800750E6; for I = 4 it reads 0x800750FE.
                    c.V0 = mem.ReadU8(c.At + 20710u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 != 0) {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 13800u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 13800u, c.V0);
                        }
                        ca = c.V0;
                        c.V0 = c.V0 & 8192u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 8192, c.V0, ca);
                        }
                        if (c.V0 == 0u) {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                        } else {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 9340u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                            }
                            c.A2 = 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.A0 = mem.ReadU8(c.V0 + 56u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(4);
                            }
                            c.A3 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(7, 0, c.A3);
                            }
                            c.RA = 2147666708u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80052C84(c, m);
                            // 4294967232 is -64 as an unsigned value. It is stored as the step S.
                            c.V0 = 4294967232u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            mem.WriteU32(c.At - 2332u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.At - 2332u, c.V0);
                            }
                        }
                    }
                }
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // A nonzero S means a slide is in progress, whether it started just now or on an
            // earlier call.
            c.V1 = mem.ReadU32(c.V1 - 2332u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 2332u, c.V1);
            }
            if (c.V1 != 0u) {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 2080u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 2080u, c.V0);
                }
                cb = c.V0;
                cc = c.V1;
                // X += S. Each call moves the offset by one step.
                c.V1 = cb + cc;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 2, 3, c.V1, cb, cc);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                mem.WriteU32(c.At - 2080u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.At - 2080u, c.V1);
                }
                if (c.V1 != 0u) {
                    // A0 = -448 (4294966848) is loaded in both arms because the lower-limit
                    // compare uses it and the upper wrap writes it.
                    c.A0 = 4294966848u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                } else {
                    c.A0 = 4294966848u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    // X reached 0, so S is cleared and the slide ends. The limit checks are
                    // skipped.
                    mem.WriteU32(c.At - 2332u, 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.At - 2332u, 0u);
                    }
                    goto L1;
                }
                if (c.V1 != c.A0) {
                    c.V0 = 448u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 448u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 4294967232u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 2332u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At - 2332u, c.V0);
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.V0 - 2216u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 2216u, c.V0);
                    }
                    c.V1 = 448u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 2080u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.At - 2080u, c.V1);
                    }
                    cd = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 1, c.V0, cd);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 2216u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At - 2216u, c.V0);
                    }
                    goto L1;
                }
                if (c.V1 != c.V0) {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V1 = mem.ReadU32(c.V1 - 2216u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V1 - 2216u, c.V1);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 2332u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At - 2332u, c.V0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 2080u, c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(4, c.At - 2080u, c.A0);
                    }
                    ce = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -1, c.V1, ce);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 2216u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.At - 2216u, c.V1);
                    }
                }
            }
        L1:
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // The word at 0x800735E0 is tested after the slide logic on every call that reaches
            // this section.
            c.V1 = mem.ReadU32(c.V1 + 13792u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 13792u, c.V1);
            }
            cf = c.V1;
            // Mask 0x810 takes priority: if any of its bits is set, func_8002AF44 runs with A0 = 0
            // and the 0x140 test is skipped.
            c.V0 = c.V1 & 2064u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 3, 2064, c.V0, cf);
            }
            if (c.V0 == 0) {
                cg = c.V1;
                c.V0 = c.V1 & 320u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 320, c.V0, cg);
                }
            } else {
                ch = c.V1;
                // V0 & 0x140 is computed in both arms, but it is only tested when the 0x810 bits
                // are clear.
                c.V0 = c.V1 & 320u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 320, c.V0, ch);
                }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.RA = 2147666924u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8002AF44(c, m);
                goto L2;
            }
            // When any of the bits 0x140 is set, func_8002B2D8 is called; otherwise nothing is
            // dispatched.
            if (c.V0 != 0u) {
                c.RA = 2147666948u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8002B2D8(c, m);
            }
        }
    // Reached from the early skip and after the dispatch. It restores the caller's RA from SP+16
    // and pops the 24-byte frame.
    L2:
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        uint ci = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, ci);
        }
    }
}
