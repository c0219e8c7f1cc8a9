/*
 * Two routines read and write word-sized globals just below 0x80060000; some of these globals hold
 * pointers that are dereferenced. func_8004EB80 calls VSync_main with -1 and compares the result
 * with one global. When that global is not below the result, it bumps a counter and returns 0
 * until the counter's old value exceeds 0xF0000. Otherwise it calls func_80048110 and makes a
 * series of pointer writes between two SetIntrMask_main calls, then returns -1. func_8004ECC4
 * writes a fixed word through one pointer, tests the low 24 bits of another pointer's target and
 * returns 0, 1 or 2 in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Returns -1 in V0 after doing the main work, or 0 when it skips it. The work is skipped only
    /// when the word at 0x80060000-2796 is not below VSync_main's V0 and the old counter at
    /// 0x80060000-2792 is at most 0xF0000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004EB80(CpuContext c, IMemory m) {
        var mp = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        // Opens a 32-byte frame: RA is saved at SP+24, and SP+16 holds the fifth argument for
        // func_80048110. The frame is undone at the shared exit, so both return paths must leave
        // SP unchanged.
        c.SP = (uint)(c.SP - 32u);

        // Every CpuTracking block reports the same operation to PgxpCpu, using MIPS register
        // numbers (29 is SP, 31 is RA, 2 is V0, 3 is V1, 4 to 7 are A0 to A3). Keep each block in
        // step with the register change above it.
        if (CpuTracking) {
            PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
        }
        mp.WriteU32((uint)(c.SP + 24u), c.RA);

        if (CpuTracking) {
            PgxpCpu.Sw(31, (uint)(c.SP + 24u), c.RA);
        }
        // Sets the argument for VSync_main to 0xFFFFFFFF, which is -1 as a signed value. RA is set
        // to a fixed return address before each call so that callees see the expected link value.
        c.A0 = 4294967295u;

        if (CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 2147806096u;

        if (CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        VSync_main(c, m);
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2796u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2796u), c.V1);
        }
        uint src_1;
        src_1 = c.V1;
        uint src_2;
        src_2 = c.V0;
        // This is a signed compare: V1 becomes 1 only when the stored global is less than
        // VSync_main's V0 as signed ints. In that case the block below is skipped and the work
        // runs at once.
        c.V1 = ((int)src_1 < (int)src_2) ? 1u : 0u;

        if (CpuTracking) {
            PgxpCpu.Slt(3, 3, 2, c.V1, src_1, src_2);
        }

        if (c.V1 == 0u) {
            c.V1 = 2147876864u;

            if (CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint at_hi_16;
            at_hi_16 = c.V1;
            // V1 now holds the counter's address, not its value, so the same pointer serves for
            // both the load and the store-back.
            c.V1 = c.V1 - 2792u;

            if (CpuTracking) {
                PgxpCpu.Addi(3, 3, -2792, c.V1, at_hi_16);
            }
            c.V0 = mp.ReadU32((uint)(c.V1));

            if (CpuTracking) {
                PgxpCpu.Lw(2, (uint)(c.V1), c.V0);
            }
            // A0 keeps the count from before the increment, so the threshold test below uses the
            // old value.
            c.A0 = c.V0;

            if (CpuTracking) {
                PgxpCpu.Move(4, 2, c.A0);
            }
            uint val;
            val = c.V0;
            c.V0 = c.V0 + 1u;

            if (CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, val);
            }
            mp.WriteU32((uint)(c.V1), c.V0);

            if (CpuTracking) {
                PgxpCpu.Sw(2, (uint)(c.V1), c.V0);
            }
            c.V0 = 983040u;

            if (CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint src_1_1;
            src_1_1 = c.V0;
            uint src_2_1;
            src_2_1 = c.A0;
            // The test is signed 0xF0000 < old count. For example, an old count of 983041 gives 1
            // and falls through to the work, while 983040 or less takes the goto and returns 0.
            c.V0 = ((int)src_1_1 < (int)src_2_1) ? 1u : 0u;

            if (CpuTracking) {
                PgxpCpu.Slt(2, 2, 4, c.V0, src_1_1, src_2_1);
            }

            if (c.V0 == 0u) {
                goto L_80163CBC;
            }
        }
        // Gathers the arguments for func_80048110: A0 is 0x80010EB4, and A2 and A3 are the words
        // that the pointers at -2848 and -2836 point to.
        c.A2 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        c.A2 = mp.ReadU32((uint)(c.A2 - 2848u));

        if (CpuTracking) {
            PgxpCpu.Lw(6, (uint)(c.A2 - 2848u), c.A2);
        }
        c.A0 = 2147549184u;

        if (CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        uint at_hi_16_1;
        at_hi_16_1 = c.A0;
        c.A0 = c.A0 + 3764u;

        if (CpuTracking) {
            PgxpCpu.Addi(4, 4, 3764, c.A0, at_hi_16_1);
        }
        c.V0 = mp.ReadU32((uint)(c.A2));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.A2), c.V0);
        }
        c.A1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        c.A1 = mp.ReadU32((uint)(c.A1 - 2816u));

        if (CpuTracking) {
            PgxpCpu.Lw(5, (uint)(c.A1 - 2816u), c.A1);
        }
        c.V0 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mp.ReadU32((uint)(c.V0 - 2844u));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.V0 - 2844u), c.V0);
        }
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2812u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2812u), c.V1);
        }
        c.V0 = mp.ReadU32((uint)(c.V0));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.V0), c.V0);
        }
        uint rd;
        rd = c.A1;
        uint src_2_2;
        src_2_2 = c.V1;
        // A1 is the difference of the globals at -2816 and -2812, and the AND below keeps its low
        // two bits. For example, 9 - 4 = 5 gives 1, and 2 - 4 wraps around but still gives 2.
        c.A1 = rd - src_2_2;

        if (CpuTracking) {
            PgxpCpu.Sub(5, 5, 3, c.A1, rd, src_2_2);
        }
        // This stores the word behind the pointer at -2844 into the caller's outgoing-argument
        // slot. It must happen before the call, because the callee reads it there as its fifth
        // argument.
        mp.WriteU32((uint)(c.SP + 16u), c.V0);

        if (CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0);
        }
        c.V0 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mp.ReadU32((uint)(c.V0 - 2836u));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.V0 - 2836u), c.V0);
        }
        c.A2 = mp.ReadU32((uint)(c.A2));

        if (CpuTracking) {
            PgxpCpu.Lw(6, (uint)(c.A2), c.A2);
        }
        c.A3 = mp.ReadU32((uint)(c.V0));

        if (CpuTracking) {
            PgxpCpu.Lw(7, (uint)(c.V0), c.A3);
        }
        uint val_1;
        val_1 = c.A1;
        c.A1 = c.A1 & 3u;

        if (CpuTracking) {
            PgxpCpu.Andi(5, 5, 3, c.A1, val_1);
        }
        c.RA = 2147806244u;

        if (CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80048110(c, m);
        c.A0 = 0u;

        if (CpuTracking) {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2147806252u;

        if (CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Calls SetIntrMask_main with A0 = 0. Whatever it leaves in V0 is kept and stored at -2800
        // below, then passed back to the second SetIntrMask_main call.
        SetIntrMask_main(c, m);
        c.At = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        // Clears the global at -2812, reloads the resulting 0 and stores it at -2816, so both
        // globals that fed A1 end up zero.
        mp.WriteU32((uint)(c.At - 2812u), 0u);

        if (CpuTracking) {
            PgxpCpu.Sw(0, (uint)(c.At - 2812u), 0u);
        }
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2812u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2812u), c.V1);
        }
        c.At = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        mp.WriteU32((uint)(c.At - 2800u), c.V0);

        if (CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.At - 2800u), c.V0);
        }
        c.At = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        mp.WriteU32((uint)(c.At - 2816u), c.V1);

        if (CpuTracking) {
            PgxpCpu.Sw(3, (uint)(c.At - 2816u), c.V1);
        }
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2836u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2836u), c.V1);
        }
        c.V0 = 1025u;

        if (CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Writes 1025 through the pointer held at -2836.
        mp.WriteU32((uint)(c.V1), c.V0);

        if (CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.V1), c.V0);
        }
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2820u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2820u), c.V1);
        }
        c.V0 = mp.ReadU32((uint)(c.V1));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.V1), c.V0);
        }
        uint val_2;
        val_2 = c.V0;
        // This is a read-modify-write that sets bit 11 (2048) in the word behind the pointer at
        // -2820 and keeps its other bits.
        c.V0 = c.V0 | 2048u;

        if (CpuTracking) {
            PgxpCpu.Ori(2, 2, 2048, c.V0, val_2);
        }
        mp.WriteU32((uint)(c.V1), c.V0);

        if (CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.V1), c.V0);
        }
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2848u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2848u), c.V1);
        }
        c.V0 = 33554432u;

        if (CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Two words, 0x02000000 and then 0x01000000, are written in turn through the same pointer
        // at -2848. Both stores are kept and their order matters; the second does not replace the
        // need for the first.
        mp.WriteU32((uint)(c.V1), c.V0);

        if (CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.V1), c.V0);
        }
        c.V1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mp.ReadU32((uint)(c.V1 - 2848u));

        if (CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V1 - 2848u), c.V1);
        }
        c.V0 = 16777216u;

        if (CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        mp.WriteU32((uint)(c.V1), c.V0);

        if (CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.V1), c.V0);
        }
        c.A0 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        // Passes the V0 value saved from the first SetIntrMask_main call to the second call,
        // closing the span opened by the call with 0.
        c.A0 = mp.ReadU32((uint)(c.A0 - 2800u));

        if (CpuTracking) {
            PgxpCpu.Lw(4, (uint)(c.A0 - 2800u), c.A0);
        }
        c.RA = 2147806376u;

        if (CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        SetIntrMask_main(c, m);
        // The path that did the work returns 0xFFFFFFFF, which is -1.
        c.V0 = 4294967295u;
        if (CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }

        goto L_80163E70;
        // The skip path returns 0 and goes straight to the shared exit.
        L_80163CBC:
        c.V0 = 0u;

        if (CpuTracking) {
            PgxpCpu.Move(2, 0, c.V0);
        }
        L_80163E70:
        c.RA = mp.ReadU32((uint)(c.SP + 24u));

        if (CpuTracking) {
            PgxpCpu.Lw(31, (uint)(c.SP + 24u), c.RA);
        }
        uint rd_1;
        rd_1 = c.SP;
        c.SP = (uint)(c.SP + 32u);

        if (CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, rd_1);
        }
        return;
    }
    /// <summary>
    /// Starts by writing 0x10000007 through the pointer at -2848, then branches on the word behind
    /// the pointer at -2852. V0 returns 0 when that word's low 24 bits are not 2. Otherwise V0
    /// returns 1 or 2, depending on bit 3 of the caller's A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004ECC4(CpuContext c, IMemory m) {
        var mp = (PSMemory)m;
        c.V1 = 268435456u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mp.ReadU32((uint)(c.V0 - 2848u));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.V0 - 2848u), c.V0);
        }
        uint val;
        val = c.V1;
        c.V1 = c.V1 | 7u;

        if (CpuTracking) {
            PgxpCpu.Ori(3, 3, 7, c.V1, val);
        }
        mp.WriteU32((uint)(c.V0), c.V1);

        if (CpuTracking) {
            PgxpCpu.Sw(3, (uint)(c.V0), c.V1);
        }
        c.A1 = 2147876864u;

        if (CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        c.A1 = mp.ReadU32((uint)(c.A1 - 2852u));

        if (CpuTracking) {
            PgxpCpu.Lw(5, (uint)(c.A1 - 2852u), c.A1);
        }
        c.V1 = 16711680u;

        if (CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // Masks the word with 0x00FFFFFF. For example, 0x12000002 keeps 0x000002 and takes the
        // equal branch.
        c.V0 = mp.ReadU32((uint)(c.A1));

        if (CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.A1), c.V0);
        }
        uint val_1;
        val_1 = c.V1;
        c.V1 = c.V1 | 65535u;

        if (CpuTracking) {
            PgxpCpu.Ori(3, 3, 65535, c.V1, val_1);
        }
        uint val_2;
        val_2 = c.V0;
        uint val_3;
        val_3 = c.V1;
        c.V0 = val_2 & val_3;

        if (CpuTracking) {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, val_2, val_3);
        }
        c.V1 = 2u;

        if (CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }

        if (c.V0 == c.V1) {
            c.V1 = 3774873600u;

            if (CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V1 = 3774873600u;

            if (CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 2147876864u;

            if (CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // This read goes through the same pointer that was just written with 0x10000007, so
            // the write-then-read order must be kept.
            c.V0 = mp.ReadU32((uint)(c.V0 - 2848u));

            if (CpuTracking) {
                PgxpCpu.Lw(2, (uint)(c.V0 - 2848u), c.V0);
            }
            c.V0 = mp.ReadU32((uint)(c.V0));

            if (CpuTracking) {
                PgxpCpu.Lw(2, (uint)(c.V0), c.V0);
            }
            uint val_4;
            val_4 = c.V1;
            c.V1 = c.V1 | 4096u;

            if (CpuTracking) {
                PgxpCpu.Ori(3, 3, 4096, c.V1, val_4);
            }
            uint val_5;
            val_5 = c.V0;
            // Keeps the low 14 bits and merges them into 0xE1001000. For example, a read of 0x0123
            // stores 0xE1001123 through the pointer at -2852.
            c.V0 = c.V0 & 16383u;

            if (CpuTracking) {
                PgxpCpu.Andi(2, 2, 16383, c.V0, val_5);
            }
            uint val1;
            val1 = c.V0;
            uint val2;
            val2 = c.V1;
            c.V0 = val1 | val2;

            if (CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, val1, val2);
            }
            mp.WriteU32((uint)(c.A1), c.V0);

            if (CpuTracking) {
                PgxpCpu.Sw(2, (uint)(c.A1), c.V0);
            }
            c.V1 = 2147876864u;

            if (CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mp.ReadU32((uint)(c.V1 - 2852u));

            if (CpuTracking) {
                PgxpCpu.Lw(3, (uint)(c.V1 - 2852u), c.V1);
            }
            // Returns 0, with V1 holding the word read back through the pointer at -2852 after the
            // store.
            c.V0 = 0u;

            if (CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V1 = mp.ReadU32((uint)(c.V1));

            if (CpuTracking) {
                PgxpCpu.Lw(3, (uint)(c.V1), c.V1);
            }
            return;
        }
        uint val_6;
        val_6 = c.A0;
        // Tests bit 3 (value 8) of the caller's A0. A0 is then replaced whichever way the branch
        // goes.
        c.V0 = c.A0 & 8u;

        if (CpuTracking) {
            PgxpCpu.Andi(2, 4, 8, c.V0, val_6);
        }

        if (c.V0 == 0u) {
            // When bit 3 is clear, A0 is set to 0x09000000 but nothing is written, and the routine
            // falls through to return 1.
            c.A0 = 150994944u;

            if (CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
        } else {
            c.A0 = 150994944u;

            if (CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            uint val_7;
            val_7 = c.A0;
            c.A0 = c.A0 | 1u;

            if (CpuTracking) {
                PgxpCpu.Ori(4, 4, 1, c.A0, val_7);
            }
            c.V1 = 2147876864u;

            if (CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mp.ReadU32((uint)(c.V1 - 2848u));

            if (CpuTracking) {
                PgxpCpu.Lw(3, (uint)(c.V1 - 2848u), c.V1);
            }
            c.V0 = 2u;

            if (CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // When bit 3 is set, 0x09000001 is written through the pointer at -2848 and the
            // routine returns 2.
            mp.WriteU32((uint)(c.V1), c.A0);

            if (CpuTracking) {
                PgxpCpu.Sw(4, (uint)(c.V1), c.A0);
            }
            return;
        }
        // Returns 1; A0 still holds 0x09000000 and V1 still holds 0xE1000000.
        c.V0 = 1u;

        if (CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        return;
    }

}
