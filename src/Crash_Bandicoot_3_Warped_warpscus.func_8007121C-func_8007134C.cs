/*
 * Two guest routines work on arrays of 40-byte records, and both test records with func_800713DC.
 * func_8007121C reorders a record array in place. Records that test zero move ahead of those that
 * test nonzero. Each nonzero record is also placed so that func_80048090 does not return a
 * positive value for it against any later record, and pairs are exchanged through a stack scratch
 * area. func_8007134C follows a pointer stored at a fixed address. When a field there is 15 or
 * more, it scans the records at offset 1180 and calls func_80071564 with 64 if none tests nonzero.
 * When Pgxp.CpuTracking is on, every register and memory change is mirrored into PgxpCpu using
 * MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Takes the record array base in A0 and a signed record count in A1, and sorts in place; the
    /// caller's FP, S0-S7 and RA are restored from the frame before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007121C(CpuContext c, IMemory m) {
        // All loads and stores go through the PSMemory word accessors, so the cast throws
        // InvalidCastException if m is any other IMemory implementation.
        PSMemory bf = (PSMemory)m;
        uint oldSp = c.SP;
        uint prev;
        // The 96-byte frame holds the ten saved registers at SP+56 through SP+92, and the bytes
        // from SP+16 up to SP+56 serve as the scratch area for exchanges.
        c.SP = c.SP - 96u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -96, c.SP, oldSp);
        }
        bf.WriteU32(c.SP + 88u, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 88u, c.FP);
        }
        // FP holds the array base and S7 the count for the whole call; these are callee-saved
        // registers, so they survive the calls to func_800713DC, func_80048090 and func_8003A928.
        c.FP = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(30, 4, c.FP);
        }
        bf.WriteU32(c.SP + 84u, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 84u, c.S7);
        }
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(23, 5, c.S7);
        }
        bf.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        }
        // S2 is the outer index i and starts at record 0.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 0, c.S2);
        }
        bf.WriteU32(c.SP + 92u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 92u, c.RA);
        }
        bf.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 80u, c.S6);
        }
        bf.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 76u, c.S5);
        }
        bf.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        }
        bf.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        }
        bf.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        }
        // The count is compared signed, so a count of zero or a negative count skips all work. S0
        // is saved on both paths because the epilogue always reloads it.
        if ((int)c.S7 <= 0) {
            bf.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            }
        } else {
            bf.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            }
            // S4 tracks the byte offset i*40 of record i and is moved in step with S2 whenever S2
            // changes.
            c.S4 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 18, c.S4);
            }
            while (true) {
                // Polling at the top of each loop pass lets pending emulated interrupts be
                // serviced during long scans.
                Interrupts.Poll(c, m);
                // S5 is the address of record i, which is also the argument for its test.
                c.S5 = c.FP + c.S4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(21, 30, 20, c.S5, c.FP, c.S4);
                }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 21, c.A0);
                }
                // RA is loaded with the guest return address before each call, as a jal would do,
                // so callees that save RA store the expected value.
                c.RA = 2147947112u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800713DC(c, m);
                c.S1 = c.S2 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 18, 1, c.S1, c.S2);
                }
                // The test result for record i is kept in S6 and reused against every later
                // record, and is recomputed only when the outer loop revisits i.
                c.S6 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(22, 2, c.S6);
                }
                // S1 is j = i+1; when i is the last record there is nothing to compare, so only S3
                // is set and the inner scan is skipped.
                c.V0 = (uint)((int)c.S1 < (int)c.S7 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 17, 23, c.V0, c.S1, c.S7);
                }
                if (c.V0 == 0u) {
                    c.S3 = c.S2 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(19, 18, 2, c.S3, c.S2);
                    }
                } else {
                    c.S3 = c.S2 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(19, 18, 2, c.S3, c.S2);
                    }
                    // The address of record j is built from shifts and an add, (j*4 + j)*8 = j*40.
                    // For j = 3 the steps give 12, then 15, then 120, so S0 = FP+120.
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 17, 2, c.V0, c.S1);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 + c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                    }
                    c.S0 = c.V0 + c.FP;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(16, 2, 30, c.S0, c.V0, c.FP);
                    }
                    // The same arithmetic for i gives S3 = FP + i*40, the same address as S5; S3
                    // is the record-i side of an exchange.
                    c.V0 = c.S3 + c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 19, 18, c.V0, c.S3, c.S2);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                    }
                    c.S3 = c.V0 + c.FP;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(19, 2, 30, c.S3, c.V0, c.FP);
                    }
                    bool swap = false;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2147947168u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Each later record j at S0 is tested, and V0 holds its result.
                        func_800713DC(c, m);
                        swap = false;
                        // If record i tests nonzero and record j tests zero, they are exchanged
                        // without comparing. If both test nonzero, func_80048090(record i, record
                        // j) decides. If record i tests zero, nothing is exchanged and the scan
                        // continues to the end.
                        if (c.S6 != 0u) {
                            if (c.V0 == 0u) {
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 21, c.A0);
                                }
                                swap = true;
                            } else {
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 21, c.A0);
                                }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                c.RA = 2147947192u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                Crash_Bandicoot_3_Warped_main.func_80048090(c, m);
                                // Only a strictly positive signed return asks for an exchange;
                                // zero or a negative value leaves the pair in place.
                                swap = (int)c.V0 > 0;
                                prev = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                                }
                            }
                        } else {
                            prev = c.S1;
                            c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                            }
                        }
                        // Three calls to func_8003A928 each pass 20 in A2. Their argument pairs
                        // are (record i, scratch at SP+16), then (record j, record i), then
                        // (scratch, record j), which rotates data between records i and j through
                        // the stack area.
                        if (swap) {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.A1 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                            }
                            c.A2 = 20u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147947216u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            Crash_Bandicoot_3_Warped_main.func_8003A928(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 19, c.A1);
                            }
                            c.A2 = 20u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147947232u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            Crash_Bandicoot_3_Warped_main.func_8003A928(c, m);
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            c.A2 = 20u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2147947248u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            Crash_Bandicoot_3_Warped_main.func_8003A928(c, m);
                            // S2 and S4 step back by one record before the break, so the outer
                            // increment leaves i unchanged. The record now at position i is then
                            // tested and scanned again from i+1; for example, i = 3 becomes 2 here
                            // and is 3 again after the increment.
                            prev = c.S4;
                            c.S4 = c.S4 - 40u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(20, 20, -40, c.S4, prev);
                            }
                            prev = c.S2;
                            c.S2 = c.S2 - 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(18, 18, -1, c.S2, prev);
                            }
                            break;
                        }
                        // The inner scan ends once j reaches the count; the paths that do not
                        // exchange have already advanced S1.
                        c.V0 = (uint)((int)c.S1 < (int)c.S7 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 17, 23, c.V0, c.S1, c.S7);
                        }
                        if (c.V0 == 0u) {
                            break;
                        }
                        prev = c.S0;
                        c.S0 = c.S0 + 40u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, 40, c.S0, prev);
                        }
                    }
                    if (!swap) {
                        prev = c.S0;
                        c.S0 = c.S0 + 40u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, 40, c.S0, prev);
                        }
                    }
                }
                // The outer loop ends when the incremented i equals the count, and that comparison
                // is signed.
                prev = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                }
                c.V0 = (uint)((int)c.S2 < (int)c.S7 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 18, 23, c.V0, c.S2, c.S7);
                }
                if (c.V0 == 0u) {
                    break;
                }
                prev = c.S4;
                c.S4 = c.S4 + 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(20, 20, 40, c.S4, prev);
                }
            }
            prev = c.S4;
            c.S4 = c.S4 + 40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(20, 20, 40, c.S4, prev);
            }
        }
        // The epilogue reloads RA, FP and S0-S7 from the slots written in the prologue, then
        // releases the 96-byte frame.
        c.RA = bf.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        }
        c.FP = bf.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 88u, c.FP);
        }
        c.S7 = bf.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 84u, c.S7);
        }
        c.S6 = bf.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        }
        c.S5 = bf.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        }
        c.S4 = bf.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        }
        c.S3 = bf.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        }
        c.S2 = bf.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        }
        c.S1 = bf.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        }
        c.S0 = bf.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        }
        oldSp = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 96, c.SP, oldSp);
        }
    }
    
    /// <summary>
    /// Takes no arguments. It reads a structure through a pointer at a fixed address, and depending
    /// on that structure may call func_80071564 with A0 = 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007134C(CpuContext c, IMemory m) {
        PSMemory bf = (PSMemory)m;
        // A0 holds a fixed base address. The word at base+2312 is a pointer, and it is read into
        // V1 before the frame is set up.
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        c.V1 = bf.ReadU32(c.A0 + 2312u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A0 + 2312u, c.V1);
        }
        // The 40-byte frame saves RA and S0-S3 at SP+16 through SP+32.
        uint oldSp = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        }
        bf.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        bf.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        bf.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        bf.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        bf.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // The field at offset 8 of the structure gates all the work. A signed value below 15 goes
        // straight to the epilogue, and 15 or more continues; for example, 14 returns at once and
        // 15 scans.
        c.V0 = bf.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        }
        uint prev = c.V0;
        c.V0 = (uint)((int)c.V0 < 15 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, 15, c.V0, prev);
        }
        bool found = false;
        if (c.V0 == 0u) {
            // The field at offset 32 is the record count. A zero or negative count skips the scan,
            // leaves found false, and goes straight to the func_80071564 call.
            c.S2 = bf.ReadU32(c.V1 + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.V1 + 32u, c.S2);
            }
            if ((int)c.S2 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // S3 keeps the fixed base so the pointer can be reloaded on each pass. S1 is the
                // byte offset of the current record, starting at 1180 and growing by 40, while S0
                // counts the records tested.
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 4, c.S3);
                }
                c.S1 = 1180u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(17, c.S1);
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    // The pointer is read again on each pass rather than taken from V1, so a value
                    // stored there during func_800713DC is used on the next pass. For example, the
                    // third record (S0 = 2) is at pointer+1260.
                    c.A0 = bf.ReadU32(c.S3 + 2312u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S3 + 2312u, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 4, 17, c.A0, prev, c.S1);
                    }
                    c.RA = 2147947428u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_800713DC(c, m);
                    // The first record that tests nonzero ends the scan with found set, and
                    // func_80071564 is then skipped.
                    if (c.V0 != 0u) {
                        prev = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                        }
                        found = true;
                        break;
                    } else {
                        prev = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                        }
                    }
                    c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 18, c.V0, c.S0, c.S2);
                    }
                    // The scan stops after all count records have tested zero.
                    if (c.V0 == 0u) {
                        break;
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 40u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, 40, c.S1, prev);
                    }
                }
                if (!found) {
                    prev = c.S1;
                    c.S1 = c.S1 + 40u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, 40, c.S1, prev);
                    }
                }
            }
            // func_80071564 is called with A0 = 64 when no record tested nonzero or the count was
            // not positive, but only when the gate field was 15 or more.
            if (!found) {
                c.A0 = 64u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2147947456u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80071564(c, m);
            }
        }
        // The epilogue restores RA and S0-S3 and releases the 40-byte frame.
        c.RA = bf.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S3 = bf.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = bf.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = bf.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = bf.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        oldSp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, oldSp);
        }
    }
}
