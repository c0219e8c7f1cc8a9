/*
 * Runs a setup call, two counted passes and then a conditional follow-up call, as a MIPS routine
 * working on a CPU register context and emulated memory. After func_80016CEC it calls
 * func_800411CC once per index while the index stays below the signed word at 0x8006F6DC. It then
 * calls func_80044D48 and loops func_80045A84 against the same bound, reading the bound again
 * after every call. Unless bit 0x4000 of the word at 0x80074EB4 is set, it calls func_8004A7E4,
 * stores its V0 at 0x80074D60, and uses that value with the low six bits of several words to
 * choose A0/A1 for an optional func_80054170 call. When Pgxp.CpuTracking is on, register moves,
 * loads and stores are also reported to PgxpCpu using MIPS register numbers (29 SP, 31 RA, 16 S0,
 * 2 V0, 4 A0, 5 A1).
 */
#nullable disable
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045D94(CpuContext c, IMemory m) {
        // The cast requires the passed memory to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory memory = (PSMemory)m;
        uint temp_a0;
        uint temp_add;
        uint temp_and;
        uint temp_lw;
        uint temp_lw_10;
        uint temp_lw_11;
        uint temp_lw_2;
        uint temp_lw_3;
        uint temp_lw_4;
        uint temp_lw_6;
        uint temp_lw_7;
        uint temp_lw_8;
        uint temp_lw_9;
        uint temp_or;
        uint temp_s0;
        uint temp_s0_2;
        uint temp_s0_3;
        uint temp_slt;
        uint temp_v0_2;
        uint var_v0;
        bool callTarget;

        // Prologue: reserves a 40-byte frame, with RA saved at SP+36 and S0 at SP+32. var_v0 keeps
        // the old SP only so PGXP can be given the source value.
        var_v0 = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, var_v0);
        }
        // Builds A0 = 0x80070000 + 19904 = 0x80074DC0 in two steps, as the argument for
        // func_80016CEC.
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        temp_a0 = c.A0;
        c.A0 = c.A0 + 19904u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, unchecked((short)19904), c.A0, temp_a0);
        }
        memory.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }
        memory.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }
        // RA is set to the expected return address before each call. This first call and the
        // func_8004A7E4 call are not checked afterwards; the other calls are.
        c.RA = 2147769772u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016CEC(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // 0x80070000 - 2340 = 0x8006F6DC. This word is read as a signed count: zero or negative
        // skips the first pass. Both branches still clear S0.
        temp_lw = memory.ReadU32(c.V0 - 2340u);
        c.V0 = temp_lw;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
        }
        if ((int)c.V0 <= 0) {
            c.S0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
        } else {
            c.S0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
            // The index goes to func_800411CC in A0. With a count of 3 the calls receive 0, 1 and
            // 2. The count is reloaded after each call, so a callee that changes it also changes
            // how many passes run.
            do {
                Interrupts.Poll(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2147769800u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800411CC(c, m);
                // If the callee left RA different from the address set above, control returns at
                // once, without restoring RA, S0 or SP from the frame.
                if (c.RA != 2147769800u) {
                    return;
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                temp_lw_2 = memory.ReadU32(c.V0 - 2340u);
                c.V0 = temp_lw_2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
                }
                temp_s0 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, temp_s0);
                }
                temp_slt = c.S0;
                temp_v0_2 = c.V0;
                // Signed set-less-than: V0 becomes 1 while S0 < count, and that keeps the loop
                // going.
                c.V0 = (uint)((int)temp_slt < (int)temp_v0_2 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 16, 2, c.V0, temp_slt, temp_v0_2);
                }
            } while (c.V0 != 0u);
        }
        // S0 is reset so the second pass counts from zero again, and the check below uses the same
        // 0x8006F6DC bound.
        c.S0 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 0, c.S0);
        }
        c.RA = 2147769832u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80044D48(c, m);
        if (c.RA != 2147769832u) {
            return;
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        temp_lw_3 = memory.ReadU32(c.V0 - 2340u);
        c.V0 = temp_lw_3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
        }
        if ((int)c.V0 > 0) {
            // S0 is incremented before the call, so func_80045A84 sees S0 = 1 on its first call;
            // with a count of 2 it sees 1 and then 2. A0 is not set in this loop, so the callee
            // gets whatever A0 the previous call left.
            do {
                Interrupts.Poll(c, m);
                temp_s0_2 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, temp_s0_2);
                }
                c.RA = 2147769860u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80045A84(c, m);
                if (c.RA != 2147769860u) {
                    return;
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                temp_lw_4 = memory.ReadU32(c.V0 - 2340u);
                c.V0 = temp_lw_4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
                }
                temp_or = c.S0;
                temp_add = c.V0;
                c.V0 = (uint)((int)temp_or < (int)temp_add ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 16, 2, c.V0, temp_or, temp_add);
                }
            } while (c.V0 != 0u);
        }
        // A0 = 0x80070000 + 20148 = 0x80074EB4. Only bit 14 (0x4000) of the word there is tested.
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        temp_and = c.A0;
        c.A0 = c.A0 + 20148u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, unchecked((short)20148), c.A0, temp_and);
        }
        c.V0 = memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A0, c.V0);
        }
        temp_v0_2 = c.V0;
        c.V0 = c.V0 & 16384u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 16384, c.V0, temp_v0_2);
        }
        // With the bit set, only A0 is moved down to 0x80074CC0 and the routine goes straight to
        // the epilogue, with no further calls or stores.
        if (c.V0 != 0u) {
            var_v0 = c.A0;
            c.A0 = c.A0 - 500u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)-500), c.A0, var_v0);
            }
        } else {
            var_v0 = c.A0;
            c.A0 = c.A0 - 500u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)-500), c.A0, var_v0);
            }
            // Arguments for func_8004A7E4: A0 = 0x80074EB4 - 500 = 0x80074CC0 and A1 = 0x10000.
            // Its V0 result is used below.
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.RA = 2147769920u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8004A7E4(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // V1 is loaded from 0x80074D5C before the stores below, and it decides whether the
            // distance check is tried first.
            temp_lw_6 = memory.ReadU32(c.V1 + 19804u);
            c.V1 = temp_lw_6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 19804u, c.V1);
            }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 2, c.A1);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            // The func_8004A7E4 result, also kept in A1, is saved at 0x80074D60. It is read back
            // from there in the 63-bits branch further down.
            memory.WriteU32(c.At + 19808u, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.At + 19808u, c.A1);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            memory.WriteU32(c.At + 20016u, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.At + 20016u, 0U);
            }
            // callTarget set to true means func_80054170 is called with the A0/A1 prepared at that
            // point.
            callTarget = false;
            // First path, taken only when the word at 0x80074D5C is zero. It needs the low six
            // bits of the word at 0x8006F728 (0x80070000 - 2264) to differ from 63.
            if (c.V1 == 0u) {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                temp_lw_7 = memory.ReadU32(c.V0 - 2264u);
                c.V0 = temp_lw_7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 2264u, c.V0);
                }
                temp_v0_2 = c.V0;
                c.A0 = c.V0 & 63u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(4, 2, 63, c.A0, temp_v0_2);
                }
                c.V0 = 63;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A0 != c.V0) {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    temp_lw_8 = memory.ReadU32(c.V0 + 19656u);
                    c.V0 = temp_lw_8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 19656u, c.V0);
                    }
                    temp_s0 = c.V0;
                    temp_s0_2 = c.A1;
                    c.V0 = temp_s0 - temp_s0_2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 5, c.V0, temp_s0, temp_s0_2);
                    }
                    temp_s0_3 = c.V0;
                    // Signed compare: the call is made when (word at 0x80074CC8) - result <= 512.
                    // For example, 1000 - 600 = 400 passes with A1 = 2, while 1000 - 400 = 600
                    // falls through to the second path, where A1 is reassigned.
                    c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 513, c.V0, temp_s0_3);
                    }
                    if (c.V0 != 0u) {
                        c.A1 = 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(5, c.A1);
                        }
                        callTarget = true;
                    } else {
                        c.A1 = 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(5, c.A1);
                        }
                    }
                }
            }
            // Second path, reached when the word at 0x80074D5C was nonzero, when the six bits were
            // 63, or when the difference was above 512. It tests the low six bits of the word at
            // 0x80074E2C (0x80070000 + 20012).
            if (!callTarget) {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                temp_lw_9 = memory.ReadU32(c.V0 + 20012u);
                c.V0 = temp_lw_9;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 20012u, c.V0);
                }
                temp_v0_2 = c.V0;
                c.V1 = c.V0 & 63u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 2, 63, c.V1, temp_v0_2);
                }
                c.V0 = 63;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // When those bits equal 63, a call happens only if the saved result is positive
                // and the low six bits of 0x8006F728 are not 63. In that case A0 holds those bits
                // and A1 = 1.
                if (c.V1 == c.V0) {
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 3, c.A0);
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    temp_lw_10 = memory.ReadU32(c.V0 + 19808u);
                    c.V0 = temp_lw_10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 19808u, c.V0);
                    }
                    if ((int)c.V0 > 0) {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        temp_lw_11 = memory.ReadU32(c.V0 - 2264u);
                        c.V0 = temp_lw_11;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 - 2264u, c.V0);
                        }
                        temp_v0_2 = c.V0;
                        c.A0 = c.V0 & 63u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(4, 2, 63, c.A0, temp_v0_2);
                        }
                        if (c.A0 == c.V1) {
                            c.A1 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                        } else {
                            c.A1 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                            callTarget = true;
                        }
                    }
                } else {
                    // When the bits at 0x80074E2C are not 63, they are passed directly as A0, with
                    // A1 = 0.
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 3, c.A0);
                    }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    callTarget = true;
                }
            }
            if (callTarget) {
                c.RA = 2147770100u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // On every path that reaches this call, A0 is a six-bit value that is not 63, so
                // it lies in 0..62, and A1 is 2, 1 or 0 depending on which check chose the call.
                func_80054170(c, m);
                if (c.RA != 2147770100u) {
                    return;
                }
            }
        }
        // Epilogue, reached only when no checked callee redirected RA: restores RA and S0 from the
        // frame and releases the 40 bytes.
        c.RA = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
        c.S0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        var_v0 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, var_v0);
        }
    }
}
