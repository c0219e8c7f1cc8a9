/*
 * Runs one update step over the emulated CPU registers and memory. It first sets flags from global
 * words and may call func_80050914. It then refreshes the word at 0x800730F8, calls func_8003278C,
 * and dispatches on the word at 0x80073090 to one of four handlers. The last two of those handlers
 * are followed by UpdateTimers, which keeps a running maximum, clamps a counter, and adds a scaled
 * signed delta to the word at 0x80073068. Registers in CpuContext and fixed addresses in PSMemory
 * are the only shared state. Register and memory updates are followed by a matching PgxpCpu call
 * when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Keeps the emulated call convention. The caller's RA is saved at SP+0x10 inside a 24-byte
        /// frame and reloaded before returning, because each nested call overwrites c.RA with its
        /// own return address. Arguments go out in A0/A1 and results come back in V0, so callees
        /// see exactly the register values set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034BBC(CpuContext c, IMemory m)
        {
            // The same memory object is used two ways: through the PSMemory view for reads and
            // writes in this method, and through the IMemory view m, which is what the called
            // functions receive.
            var ms = (PSMemory)m;
            // @__entry holds a register's value from before an update, so the tracker can be given
            // both the old and the new value.
            uint @__entry = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -24, c.SP, @__entry);
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // The word at 0x80074D38 is compared with 0x1B here and later reused as a byte index
            // into the table at 0x80066418.
            c.V1 = ms.ReadU32(c.V1 + 0x4D38);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 0x4D38, c.V1);
            }
            c.V0 = 0x1B;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The flag word at 0x8006F938 ends up 1 only when the word at 0x80074D38 equals 0x1B,
            // and 0 otherwise. RA is saved on both paths, so the frame looks the same either way.
            if (c.V1 != c.V0) {
                ms.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
                }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                ms.WriteU32(c.At - 0x6C8, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At - 0x6C8, 0x0);
                }
            } else {
                ms.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                ms.WriteU32(c.At - 0x6C8, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At - 0x6C8, c.V0);
                }
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The word at 0x80074EB0 decides whether func_80050914 runs before the main work. The
            // byte at 0x8006F950 is cleared in between, so the clear happens whatever that word
            // holds.
            c.V0 = ms.ReadU32(c.V0 + 0x4EB0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x4EB0, c.V0);
            }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            // Clearing this byte now means the check near the end sees a nonzero value only if it
            // was written after this point, for example by one of the calls made in between.
            ms.WriteU8(c.At - 0x6B0, (byte)(0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.At - 0x6B0, 0x0);
            }
            // Passes A0 = 0x800735E0 and A1 = 0x80073940. The call at the end passes the same two
            // addresses in the opposite order.
            if (c.V0 != 0) {
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                @__entry = c.A0;
                c.A0 = c.A0 + 0x35E0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 0x35E0, c.A0, @__entry);
                }
                c.A1 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                @__entry = c.A1;
                c.A1 = c.A1 + 0x3940;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, 0x3940, c.A1, @__entry);
                }
                c.RA = 0x80034C20;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80050914(c, m);
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = ms.ReadU32(c.V0 + 0x4E54);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x4E54, c.V0);
            }
            // When the word at 0x80074E54 is nonzero, the word at 0x800730F8 and the word at
            // GP+0x848 are both zeroed, and the table lookup below is skipped.
            if (c.V0 != 0) {
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                ms.WriteU32(c.At + 0x30F8, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At + 0x30F8, 0x0);
                }
                ms.WriteU32(c.GP + 0x848, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.GP + 0x848, 0x0);
                }
            } else {
                // Otherwise 0x800730F8 is refreshed only while it holds a non-negative signed
                // value, so a negative value written earlier stays as it is.
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                @__entry = c.V1;
                c.V1 = c.V1 + 0x30F8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 0x30F8, c.V1, @__entry);
                }
                c.V0 = ms.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                if ((int)c.V0 >= 0) {
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = ms.ReadU32(c.V0 + 0x4D38);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 0x4D38, c.V0);
                    }
                    c.At = 0x80060000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    // At + V0 adds the index to the table base. For example, an index of 5 reads
                    // the byte at 0x8006641D. ReadU8 zero-extends, so the value stored back is
                    // 0..255 and stays non-negative for the next check.
                    uint lhs = c.At;
                    uint rhs = c.V0;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    }
                    c.V0 = ms.ReadU8(c.At + 0x6418);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ms.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                }
            }
            // func_8003278C runs on every path, after the 0x800730F8 update and before the
            // dispatch. The dispatch word is read only after this call returns.
            c.RA = 0x80034C84;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8003278C(c, m);
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // The word at 0x80073090 is compared in turn with 0x8000000E, 0x80000012 and
            // 0x8000000B. Each match calls its own handler, and any other value falls through to
            // func_80032F9C.
            c.V1 = ms.ReadU32(c.V1 + 0x3090);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 0x3090, c.V1);
            }
            @__entry = c.V0;
            c.V0 = c.V0 | 0xE;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 0xE, c.V0, @__entry);
            }
            if (c.V1 == c.V0) {
                // V0 is loaded with 0x80000000 before the call, so the handler starts with that
                // value in V0.
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.RA = 0x80034CA4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80034790(c, m);
            } else {
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                @__entry = c.V0;
                c.V0 = c.V0 | 0x12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 0x12, c.V0, @__entry);
                }
                if (c.V1 == c.V0) {
                    c.V0 = 0x80000000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.RA = 0x80034CC0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80034A08(c, m);
                } else {
                    c.V0 = 0x80000000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    @__entry = c.V0;
                    c.V0 = c.V0 | 0xB;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 0xB, c.V0, @__entry);
                    }
                    if (c.V1 == c.V0) {
                        c.RA = 0x80034CDC;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800343F4(c, m);
                    } else {
                        c.RA = 0x80034CEC;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80032F9C(c, m);
                    }
                    // Reached only after func_800343F4 or func_80032F9C, so UpdateTimers is
                    // skipped when the first or second handler was chosen.
                    UpdateTimers(c, ms);
                }
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Re-reads the byte cleared earlier. When it is nonzero, func_80050914 runs again with
            // A0 = 0x80073940 and A1 = 0x800735E0, the reverse of the first call's arguments.
            c.V0 = ms.ReadU8(c.V0 - 0x6B0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0) {
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                @__entry = c.A0;
                c.A0 = c.A0 + 0x3940;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 0x3940, c.A0, @__entry);
                }
                c.A1 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                @__entry = c.A1;
                c.A1 = c.A1 + 0x35E0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, 0x35E0, c.A1, @__entry);
                }
                c.RA = 0x80034E70;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80050914(c, m);
            }
            // The epilogue must undo the prologue exactly, reloading RA from SP+0x10 and adding
            // back the 24 bytes, so the caller gets back its original SP and return address.
            c.RA = ms.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            }
            @__entry = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 24, c.SP, @__entry);
            }
        }

        /// <summary>
        /// Runs on the caller's context and memory without a stack frame of its own. It works on
        /// the word at 0x8006F91C, the running maximum at 0x8006F860, the accumulator at
        /// 0x80073068, and, when the word at 0x8006F87C is negative, the word at 0x8007308C.
        /// </summary>
        private static void UpdateTimers(CpuContext c, PSMemory ms)
        {
            // m is only needed because Bios.Break and func_8004B11C take an IMemory.
            IMemory m = ms;
            uint @__entry;
            uint lhs, rhs;
            long product;
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = ms.ReadU32(c.V1 - 0x6E4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 0x6E4, c.V1);
            }
            // A zero word at 0x8006F91C takes the else branch, which only resets the maximum at
            // 0x8006F860 to 0. A nonzero value raises that maximum when the stored maximum is
            // signed-less than it.
            if (c.V1 != 0) {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ms.ReadU32(c.V0 - 0x7A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 0x7A0, c.V0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                }
                if (c.V0 != 0) {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    ms.WriteU32(c.At - 0x7A0, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.At - 0x7A0, c.V1);
                    }
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ms.ReadU32(c.V0 - 0x924);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 0x924, c.V0);
                }
                lhs = c.V1;
                rhs = c.V0;
                // Subtracts the word at 0x8006F6DC and stores the result back, then overwrites it
                // with 0 if it went negative. For example, 30 - 50 = -20 is written and then
                // replaced by 0.
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                ms.WriteU32(c.At - 0x6E4, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.At - 0x6E4, c.V0);
                }
                if ((int)c.V0 < 0) {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    ms.WriteU32(c.At - 0x6E4, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.At - 0x6E4, 0x0);
                    }
                }
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = ms.ReadU32(c.V1 - 0x914);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 0x914, c.V1);
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The clamped value is read back from memory and multiplied, as signed 32-bit
                // numbers, by the word at 0x8006F6EC. Only the low 32 bits of the 64-bit product,
                // taken from LO, are used.
                c.V0 = ms.ReadU32(c.V0 - 0x6E4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 0x6E4, c.V0);
                }
                lhs = c.V1;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ms.ReadU32(c.V0 - 0x8C0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 0x8C0, c.V0);
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                @__entry = c.V0;
                // Masking with 2 and subtracting 1 turns bit 1 of the word at 0x8006F740 into +1
                // when set or -1 when clear. The second multiply therefore only chooses the sign.
                c.V0 = c.V0 & 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 2, c.V0, @__entry);
                }
                @__entry = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, @__entry);
                }
                lhs = c.V1;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ms.ReadU32(c.V0 - 0x7A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 0x7A0, c.V0);
                }
                // Signed division by the running maximum. With a zero divisor, LO and HI keep
                // their earlier values and Bios.Break is invoked. For 0x80000000 / -1, the
                // quotient is set to 0x80000000 with remainder 0, and the check further down also
                // invokes Bios.Break.
                lhs = c.V1;
                rhs = c.V0;
                if (rhs != 0) {
                    if (lhs == 0x80000000 && rhs == uint.MaxValue) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)lhs / (int)rhs);
                        c.HI = (uint)((int)lhs % (int)rhs);
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, true);
                }
                if (c.V0 == 0) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                if (c.V0 != c.At) {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                } else {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(2, c.V0, c.LO);
                }
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                @__entry = c.A0;
                c.A0 = c.A0 + 0x3068;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 0x3068, c.A0, @__entry);
                }
                c.V1 = ms.ReadU32(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0, c.V1);
                }
                @__entry = c.V0;
                // Example: 64 × 400 = 25600, with sign +1 and a maximum of 400, gives a quotient
                // of 64, and the shift by 6 adds 1 to 0x80073068. With the bit clear, the quotient
                // is -64 and adds -1. The arithmetic shift rounds toward negative infinity, so a
                // quotient of -1 still adds -1 while +1 adds 0.
                c.V0 = (uint)((int)c.V0 >> 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 6, c.V0, @__entry);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                ms.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A0, c.V1);
                }
            } else {
                // With the counter at zero, the maximum restarts from 0, so the next nonzero
                // counter value becomes the new maximum and divisor.
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                ms.WriteU32(c.At - 0x7A0, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At - 0x7A0, 0x0);
                }
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The second part runs only when the word at 0x8006F87C is signed-negative. Otherwise
            // the method returns with that word left in V0.
            c.V0 = ms.ReadU32(c.V0 - 0x784);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 0x784, c.V0);
            }
            if ((int)c.V0 < 0) {
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                @__entry = c.A0;
                c.A0 = c.A0 + 0x3060;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 0x3060, c.A0, @__entry);
                }
                c.RA = 0x80034DFC;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_8004B11C is given A0 = 0x80073060. A nonzero V0 result copies the word at
                // 0x8006F85C into 0x8007308C before the bound check below.
                func_8004B11C(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = ms.ReadU32(c.V0 - 0x7A4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 0x7A4, c.V0);
                    }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    ms.WriteU32(c.At + 0x308C, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At + 0x308C, c.V0);
                    }
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // 0x8007308C is kept only while it is signed-less than the word at 0x8007481C.
                // Otherwise it is set to -1; for example, a value of 10 against a bound of 10
                // becomes -1.
                c.V0 = ms.ReadU32(c.V0 + 0x308C);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 0x308C, c.V0);
                }
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = ms.ReadU32(c.V1 + 0x481C);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 0x481C, c.V1);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                }
                if (c.V0 != 0) {
                    // Both branches leave V0 = -1, so after this block the method returns with V0
                    // = -1 whichever way the compare went.
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    ms.WriteU32(c.At + 0x308C, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.At + 0x308C, c.V0);
                    }
                }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // The word at 0x80073124 is zeroed whenever this negative-word block runs, after
                // 0x8007308C has been settled.
                ms.WriteU32(c.At + 0x3124, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.At + 0x3124, 0x0);
                }
            }
        }
    }
}
