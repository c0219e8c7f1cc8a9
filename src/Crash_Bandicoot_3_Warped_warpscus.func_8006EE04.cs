/*
 * Walks the table of entry pointers belonging to the object at p (A0). It stops once A1 counted
 * entries have been passed or the table runs out, and returns in V0 the OR of the values
 * func_8006EED0 leaves in V0 for each visited entry. The table pointer is at p+80, its entry count
 * at table+12, and the entry pointers start at table+16. The next index lives at p+20 and is
 * advanced before each entry is handed to func_8006EED0 with A0 = p and A1 = the entry. An entry
 * counts when the top two bits of its first byte are 2; each counted entry lowers the remaining
 * count and adds 256 to the word at p.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_warpscus {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006EE04(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory) m;
            uint t_0 = c.SP;
            // Opens a 48-byte frame with S0..S5 at offsets 16..36 and RA at 40, all restored
            // before returning.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) -48, c.SP, t_0);
            }
            ram.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 5, c.S1);
            }
            ram.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            }
            ram.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            }
            ram.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }
            ram.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.V0 = ram.ReadU32(c.S2 + 80u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 80u, c.V0);
            }
            // The entry count S4 is read once here, while the table pointer at p+80 is reread on
            // every pass.
            c.S4 = ram.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.V0 + 12u, c.S4);
            }
            // A count of zero or less skips the loop, so the result is 0 and neither p nor p+20
            // changes.
            if ((int) c.S1 <= 0) {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 0, c.S3);
                }
            } else {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 0, c.S3);
                }
                // S5 holds the top-bits value that marks a counted entry.
                c.S5 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(21, c.S5);
                }

                do {
                    // Runs at the start of every pass, including the pass that finds the table
                    // exhausted.
                    Interrupts.Poll(c, m);
                    // Compares the index at p+20 with the entry count as signed values. Reaching
                    // the count ends the loop even when counted entries are still owed.
                    c.A0 = ram.ReadU32(c.S2 + 20u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                    }
                    uint t_1 = c.A0;
                    uint t_2 = c.S4;
                    c.V0 = (uint) ((int) t_1 < (int) t_2 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 4, 20, c.V0, t_1, t_2);
                    }
                    if (c.V0 == 0u) {
                        uint t_3 = c.A0;
                        c.V1 = c.A0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 4, 2, c.V1, t_3);
                        }
                        break;
                    }
                    uint t_4 = c.A0;
                    // The entry pointer is read from table + 16 + index*4; for example, index 3
                    // reads the pointer at table+28.
                    c.V1 = c.A0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 4, 2, c.V1, t_4);
                    }
                    c.V0 = ram.ReadU32(c.S2 + 80u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2 + 80u, c.V0);
                    }
                    uint t_5 = c.V0;
                    uint t_6 = c.V1;
                    c.V0 = t_5 + t_6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, t_5, t_6);
                    }
                    c.S0 = ram.ReadU32(c.V0 + 16u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(16, c.V0 + 16u, c.S0);
                    }
                    uint t_7 = c.A0;
                    c.V0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, (short) 1, c.V0, t_7);
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    // The index is stored as index+1 before the call, so func_8006EED0 already
                    // sees p+20 past the entry it is given.
                    ram.WriteU32(c.S2 + 20u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S2 + 20u, c.V0);
                    }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 16, c.A1);
                    }
                    c.RA = 2147937916u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_8006EED0(c, m);
                    // The byte load is not tracked, so PGXP invalidates V1 here instead of
                    // tracking it.
                    c.V1 = ram.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    uint t_8 = c.V1;
                    // Keeps only the top two bits of the entry's first byte, so a byte in
                    // 0x80..0xBF gives 2.
                    c.V1 = c.V1 >> 6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 3, 6, c.V1, t_8);
                    }
                    // Both branches OR in the value func_8006EED0 left in V0; only entries whose
                    // bits equal 2 use up the count. For example, with a count of 1, an entry with
                    // bits 1 is visited without lowering the count, and the loop goes on to the
                    // next entry.
                    if (c.V1 != c.S5) {
                        uint t_9 = c.S3;
                        uint t_10 = c.V0;
                        c.S3 = t_9 | t_10;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(19, 19, 2, c.S3, t_9, t_10);
                        }
                    } else {
                        uint t_11 = c.S3;
                        uint t_12 = c.V0;
                        c.S3 = t_11 | t_12;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(19, 19, 2, c.S3, t_11, t_12);
                        }
                        c.V0 = ram.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2, c.V0);
                        }
                        uint t_13 = c.S1;
                        c.S1 = c.S1 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short) -1, c.S1, t_13);
                        }
                        uint t_14 = c.V0;
                        // Each counted entry adds one whole unit to the word at p, so that word
                        // advances once per counted entry passed.
                        c.V0 = c.V0 + 256u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short) 256, c.V0, t_14);
                        }
                        ram.WriteU32(c.S2, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2, c.V0);
                        }
                    }
                } while ((int) c.S1 > 0);
            }
            // The result is the OR of all per-entry values. The saved registers and RA are then
            // restored and the frame is popped.
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 19, c.V0);
            }
            c.RA = ram.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            }
            c.S5 = ram.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            }
            c.S4 = ram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }
            c.S3 = ram.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint t_15 = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) 48, c.SP, t_15);
            }
        }

    }
}
