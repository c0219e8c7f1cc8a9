/*
 * Two guest routines run against a shared CpuContext and PSMemory, each building a 32-byte stack
 * frame and restoring S0, S1 and RA before it returns. The first conditionally calls func_80052DD4
 * and SsVabClose, guarding both calls with a -1 sentinel. The second looks up a command in a
 * five-entry jump table and runs one of five actions on a record passed by pointer. Most of those
 * actions write a status word into the record and call a sound routine. Every register or memory
 * step is also reported to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers such
 * as 29 for SP and 31 for RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

/// <summary>
/// Takes a 16-bit id in A0 and a flag in A1. The id is sign-extended and passed to func_80052DD4
/// unless it equals -1. If the flag is nonzero, the halfword global at GP+676 is passed to
/// SsVabClose unless it is -1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]

public static void func_8003529C(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    uint t0;
    uint t1;
    // Function prologue.
    uint __sp_before_func_8003529C = c.SP;
    // Reserves 32 bytes, with S0 at SP+16, S1 at SP+20 and RA at SP+24. The epilogue reads the
    // same slots back, so these offsets must stay in step.
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __sp_before_func_8003529C);
    }
    mem.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    }
    // Keeps the A1 flag in callee-saved S1 so it still holds the caller's value after
    // func_80052DD4 runs.
    c.S1 = c.A1;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
    }
    // sll $a0, $a0, 16
    t0 = c.A0;
    c.A0 = c.A0 << 16;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, t0);
    }
    // sra $a0, $a0, 16
    t1 = c.A0;
    // The shift pair sign-extends the low halfword. For example, A0 = 0x1234FFFF becomes
    // 0xFFFF0000 and then 0xFFFFFFFF, which matches the -1 sentinel in S0 below and skips the
    // call.
    c.A0 = unchecked((uint)((int)c.A0 >> 16));
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, t1);
    }
    mem.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    }
    // S0 holds -1 as the "no entry" value for both comparisons, which is why the caller's S0 is
    // saved first and restored at the end.
    c.S0 = 4294967295u;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
    }
    // RA is stored on both paths so the epilogue can always reload it. On the call path it is
    // stored before RA is overwritten.
    if (c.A0 == c.S0) {
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
    } else {
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        // Sets RA to the guest address just after this call site, as a jump-and-link would.
        c.RA = 2147701448u;
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // Receives the sign-extended id in A0; A1 still holds whatever the caller passed.
        func_80052DD4(c, m);
    }
    // S1 still holds the incoming A1, so a zero flag skips the second close entirely.
    if (c.S1 != 0u) {
        // Loads a signed halfword from the GP-relative global, so a stored 0xFFFF reads as -1 and
        // counts as empty.
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.GP + 676u));
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.GP + 676u, c.A0);
        }
        if (c.A0 != c.S0) {
            c.RA = 2147701480u;
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            SsVabClose(c, m);
        }
    }
    // Reloads RA, S1 and S0 from the prologue's slots, then the 32-byte frame is popped.
    c.RA = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA);
    }
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    }
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    }
    // Function epilogue.
    uint __sp_before_addiu = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp_before_addiu);
    }
    return;
}

/// <summary>
/// Applies a command to a record. A0 is the record pointer, A1 an index from 0 to 4 into a word
/// table, and A2 an extra argument. The loaded table word is compared against five known targets so
/// each case runs inline, and any other word is dispatched dynamically. A null record or an
/// out-of-range index leads straight to the epilogue.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]

public static void func_800352FC(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    uint t0;
    uint t1;
    uint t2;
    uint t3;
    uint t4;
    uint t5;
    uint t6;
    uint t7;
    uint t8;
    uint t9;
    uint ta;
    // Function prologue.
    uint __sp_before_func_800352FC = c.SP;
    // Uses the same frame layout as the routine above: S0 at SP+16, S1 at SP+20 and RA at SP+24.
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __sp_before_func_800352FC);
    }
    mem.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    }
    // The record pointer is kept in S1 so it survives the call made in each case. A3 receives the
    // caller's third argument for later unpacking.
    c.S1 = c.A0;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
    }
    c.A3 = c.A2;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 6, c.A3);
    }
    mem.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
    }
    // Branch block.
    if (c.S1 == 0u) {
        // A null record skips all work, but S0 is still saved so the shared epilogue restores a
        // matching value.
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
    } else {
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        t0 = c.A1;
        // The unsigned compare bounds the index to 0..4. A negative A1 is a huge unsigned value
        // and also fails, so such indices reach the epilogue with no effect.
        c.V0 = c.A1 < 5u ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, (ushort)5, c.V0, t0);
        }
        // Branch block.
        if (c.V0 == 0u) {
            t1 = c.A1;
            c.V1 = c.A1 << 2;
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 2, c.V1, t1);
            }
        } else {
            t2 = c.A1;
            // Multiplying the index by four gives the byte offset into a table of 32-bit code
            // addresses; for example, index 3 reads the word at base+12.
            c.V1 = c.A1 << 2;
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 2, c.V1, t2);
            }
            // lui $v0, 0x8001
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            t3 = c.V0;
            // addiu $v0, $v0, 0x64C
            c.V0 = c.V0 + 1612u;
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1612, c.V0, t3);
            }
            t4 = c.V1;
            t5 = c.V0;
            c.V1 = t4 + t5;
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t4, t5);
            }
            // Loads the target address from the table, and the switch below maps each expected
            // address to its case.
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            }
            t6 = c.V0;
            switch (t6) {
                case 2147701568u:
                    // For SsSepPlay, A2 = 1 is the third argument and the fourth is the low
                    // halfword of the caller's A2, sign-extended.
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    t7 = c.A3;
                    c.A3 = c.A3 << 16;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, 16, c.A3, t7);
                    }
                    t8 = c.A3;
                    c.A3 = unchecked((uint)((int)c.A3 >> 16));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 16, c.A3, t8);
                    }
                    // A0 comes from the GP+678 global and A1 from the record's first halfword. The
                    // four calling cases pass this same pair.
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.GP + 678u));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
                    }
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.S1));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S1, c.A1);
                    }
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 6, c.V0);
                    }
                    // Stores status 1 in the word at record+4 before the call. The next three
                    // cases store 2, 0 and 1.
                    mem.WriteU32(c.S1 + 4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
                    }
                    c.RA = 2147701600u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    SsSepPlay(c, m);
                    break;
                case 2147701608u:
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.GP + 678u));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
                    }
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.S1));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S1, c.A1);
                    }
                    // Status 2 for this case is written before func_80056950 runs.
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S1 + 4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
                    }
                    c.RA = 2147701628u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    func_80056950(c, m);
                    break;
                case 2147701636u:
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.GP + 678u));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
                    }
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.S1));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S1, c.A1);
                    }
                    // Status 0 is written from the zero register before SsSepPause.
                    mem.WriteU32(c.S1 + 4u, 0u);
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 4u, 0u);
                    }
                    c.RA = 2147701652u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    SsSepPause(c, m);
                    break;
                case 2147701660u:
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.GP + 678u));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
                    }
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.S1));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S1, c.A1);
                    }
                    // Status 1 again, the same value the SsSepPlay case writes.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S1 + 4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
                    }
                    c.RA = 2147701680u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    SsSepReplay(c, m);
                    break;
                case 2147701688u:
                    // S0 becomes a loop counter starting at 0; the caller's value was already
                    // saved at SP+16.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                    }
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.GP + 644u));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.GP + 644u, c.V1);
                    }
                    t9 = c.A3;
                    // Splits the packed A3: the high halfword (arithmetic shift) goes to record+16
                    // and the low halfword to record+18. For example, 0x00030002 stores 3 and 2.
                    c.V0 = unchecked((uint)((int)c.A3 >> 16));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 7, 16, c.V0, t9);
                    }
                    mem.WriteU16(c.S1 + 16u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 16u, c.V0);
                    }
                    // The count at GP+644 is tested before the loop, so a zero or negative count
                    // makes no calls but still stores both halfwords.
                    if ((int)c.V1 <= 0) {
                        mem.WriteU16(c.S1 + 18u, unchecked((ushort)c.A3));
                        if (Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.S1 + 18u, c.A3);
                        }
                    } else {
                        // Branch block.
                        mem.WriteU16(c.S1 + 18u, unchecked((ushort)c.A3));
                        if (Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.S1 + 18u, c.A3);
                        }
                        do {
                            // Interrupts.Poll runs once at the start of every pass, before any
                            // register is loaded for the call.
                            Interrupts.Poll(c, m);
                            c.A0 = unchecked((uint)(short)mem.ReadU16(c.GP + 678u));
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
                            }
                            c.A1 = unchecked((uint)(short)mem.ReadU16(c.S1));
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S1, c.A1);
                            }
                            // Rereads the halfwords just stored, so each call receives the
                            // record's first halfword and those at +16 and +18, all sign-extended,
                            // in A1..A3.
                            c.A2 = unchecked((uint)(short)mem.ReadU16(c.S1 + 16u));
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.S1 + 16u, c.A2);
                            }
                            c.A3 = unchecked((uint)(short)mem.ReadU16(c.S1 + 18u));
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.S1 + 18u, c.A3);
                            }
                            ta = c.S0;
                            // S0 is incremented before the call, so the test afterwards counts
                            // finished passes. With a count of 3, the calls run for S0 = 1, 2, 3,
                            // and the loop exits when 3 < 3 fails.
                            c.S0 = c.S0 + 1u;
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, ta);
                            }
                            c.RA = 2147701736u;
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            }
                            func_80056DAC(c, m);
                            // The count is reread after every call, so a change to GP+644 made
                            // during func_80056DAC changes how many passes run.
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.GP + 644u));
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GP + 644u, c.V0);
                            }
                            t4 = c.S0;
                            t5 = c.V0;
                            // A signed compare, matching the signed halfword loads of the counter
                            // limit.
                            c.V0 = (int)t4 < (int)t5 ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, t4, t5);
                            }
                        } while (c.V0 != 0u);
                    }
                    break;
                default:
                    // A table word that matches no case label is passed to Dispatcher.Call as a
                    // code address. This method then returns at once, without the restore and
                    // stack pop below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
    }
    // Shared exit for a null record, an out-of-range index and the five inline cases, restoring
    // RA, S1 and S0 from the frame.
    c.RA = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA);
    }
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    }
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    }
    // Function epilogue.
    uint __sp_before_addiu = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp_before_addiu);
    }
    return;
}

}
