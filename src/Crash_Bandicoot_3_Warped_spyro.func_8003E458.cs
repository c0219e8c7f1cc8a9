/*
 * Filters a word of bits at 0x80074CEC through a mask and, depending on which bits are set, passes
 * event codes in A0 to the routine dispatched at 0x8003BBF0. It also updates two counters at
 * 0x80074E20 and 0x80074E24 and a flag word at 0x80074F10. All state lives in the CpuContext
 * registers and the emulated memory, and when Pgxp.CpuTracking is on, each register or memory step
 * is mirrored to PgxpCpu just after it. The result goes back in V0: 0 if the two guard words
 * differ, 1 if any code was dispatched, otherwise 0. A 56-byte stack frame holds S0–S3 and RA, and
 * the local Epilogue restores them.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    // func_8003E458
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E458(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory.
        PSMemory mm = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;

        // The words at 0x8006F8CC and 0x8006F974 are loaded here and compared after the frame is
        // built, so Epilogue always has saved registers to restore.
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mm.ReadU32(c.V1 - 1844u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1844u, c.V1); }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mm.ReadU32(c.V0 - 1676u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1676u, c.V0); }
        prev = c.SP;
        // The offsets 32 to 48 used below for S0, S1, S2, S3 and RA must match the offsets
        // Epilogue reads back.
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, prev); }
        mm.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
        // S1 starts as a 0xFFFF mask over the low 16 bits, and S2 collects the result: it becomes
        // 1 after any dispatch in the common tail or the code-12 case.
        c.S1 = 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 0, 0xFFFF, c.S1, 0u); }
        mm.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40u, c.S2); }
        c.S2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        mm.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
        mm.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44u, c.S3); }
        mm.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        // When the two guard words differ, the method returns 0 with no dispatch and no counter
        // change.
        if (c.V1 != c.V0)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            Epilogue();
            return;
        }

        // A2 = 0x80074E20, the first counter; A2 + 4 is the second counter. A2 stays in the
        // register for the counter branch further down.
        c.A2 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        prev = c.A2;
        c.A2 = c.A2 + 20000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 20000, c.A2, prev); }
        c.A0 = mm.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2, c.A0); }
        // While the first counter is nonzero, the mask 0xFE0E clears bits 0x1, 0x10, 0x20, 0x40,
        // 0x80 and 0x100 from the flag word.
        if (c.A0 != 0)
        {
            c.S1 = 0xFE0E;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 0, 0xFE0E, c.S1, 0u); }
        }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mm.ReadU32(c.V0 + 19692u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19692u, c.V0); }
        // From here on, every bit test reads S1, the masked flags, or S3, which is derived from
        // S1.
        lhs = c.S1;
        rhs = c.V0;
        c.S1 = lhs & rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 2, c.S1, lhs, rhs); }
        prev = c.S1;
        // Bits 0x2 and 0x4 pick the case, so V1 can only be 0, 2, 4 or 6. For example, S1 = 0x8006
        // gives V1 = 6. Case 4 sends code 12, case 6 may run the counter branch, case 2 runs the
        // distance test, and case 0 goes straight to the common tail.
        c.V1 = c.S1 & 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 17, 6, c.V1, prev); }
        c.V0 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // Both flags start false, so case 0 and any case whose test fails drop through to the
        // common tail.
        bool signalTwelve = false;
        bool checkTimer = false;
        if (c.V1 == c.V0)
        {
            prev = c.V1;
            c.V0 = (uint) ((int) c.V1 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, prev); }
            signalTwelve = true;
        }
        else
        {
            prev = c.V1;
            c.V0 = (uint) ((int) c.V1 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, prev); }
            // A zero V0 here means V1 ≥ 5, which with the possible values above can only be 6.
            if (c.V0 == 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The counter branch still needs the first counter to be zero. That is tested
                // later through A0, which holds the value loaded from 0x80074E20.
                checkTimer = c.V1 == c.V0;
                prev = c.S1;
                // Every path that reaches the common tail leaves V0 = S1 & 0x8000, because the
                // test just before the code-12 dispatch in the tail reads it.
                c.V0 = c.S1 & 0x8000;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x8000, c.V0, prev); }
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                bool isTwo = c.V1 == c.V0;
                prev = c.SP;
                // func_80016D88 gets A0 = SP+16, A1 = (word at GP+1976) + 12 and A2 = 0x80074CC0
                // (0x80074E20 − 352). The words at SP+16 and SP+20 are then passed to
                // func_800160B0 with A2 = 1.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, prev); }
                if (isTwo)
                {
                    c.A1 = mm.ReadU32(c.GP + 1976u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 1976u, c.A1); }
                    prev = c.A2;
                    c.A2 = c.A2 - 352u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -352, c.A2, prev); }
                    prev = c.A1;
                    c.A1 = c.A1 + 12u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 12, c.A1, prev); }
                    c.RA = 0x8003E50C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80016D88(c, m);
                    c.A0 = mm.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 16u, c.A0); }
                    c.A1 = mm.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 20u, c.A1); }
                    c.A2 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.RA = 0x8003E51C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800160B0(c, m);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = mm.ReadU32(c.V1 + 19932u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19932u, c.V1); }
                    lhs = c.V0;
                    rhs = c.V1;
                    // The value returned in V0 has the word at 0x80074DDC subtracted from it. The
                    // difference is reduced modulo 4096 into −2047..2048, and its absolute value
                    // must be below 512. For example, a difference of −3900 gives 196 after
                    // &0xFFF, which counts as near, while 3000 becomes −1096, so 1096, which does
                    // not.
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
                    prev = c.V0;
                    c.V1 = c.V0 & 0xFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0xFFF, c.V1, prev); }
                    prev = c.V1;
                    c.V0 = (uint) ((int) c.V1 < 2049 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 2049, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        prev = c.V1;
                        // Moves 2049..4095 down to −2047..−1, so the nearer way round the 4096
                        // cycle is measured.
                        c.V1 = c.V1 - 4096u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -4096, c.V1, prev); }
                    }
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                    if ((int) c.V1 < 0)
                    {
                        // Takes the absolute value so that both directions are checked against the
                        // same 512 limit.
                        lhs = 0;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
                    }
                    prev = c.V0;
                    c.V0 = (uint) ((int) c.V0 < 512 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 512, c.V0, prev); }
                    bool nearby = c.V0 != 0;
                    prev = c.S1;
                    c.V0 = c.S1 & 0x8000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x8000, c.V0, prev); }
                    // In case 2, code 12 is sent only when the distance is below 512.
                    signalTwelve = nearby;
                }
                else
                {
                    prev = c.S1;
                    c.V0 = c.S1 & 0x8000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x8000, c.V0, prev); }
                }
            }
        }

        if (signalTwelve)
        {
            // Code 12 is dispatched and S2 set to 1. V0 is then reset to the 0x8000 test, so the
            // common tail still runs and can send code 12 a second time.
            c.A0 = 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x8003E560;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Dispatcher.Call(c, m, 0x8003BBF0);
            // If the dispatched code left RA different from the expected return address, the
            // method returns at once without running Epilogue.
            if (c.RA != 0x8003E560) { return; }
            c.S2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            prev = c.S1;
            c.V0 = c.S1 & 0x8000;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x8000, c.V0, prev); }
        }
        else if (checkTimer && c.A0 == 0)
        {
            // Reached in case 6 when the first counter is zero. If the second counter at
            // 0x80074E24 is negative, control drops through to the common tail with nothing
            // dispatched here.
            c.V1 = mm.ReadU32(c.A2 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 4u, c.V1); }
            if ((int) c.V1 >= 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mm.ReadU32(c.V0 - 2384u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2384u, c.V0); }
                // The second counter is decremented only while the word at 0x8006F6B0 is zero.
                if (c.V0 == 0)
                {
                    c.V0 = 90;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    prev = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, prev); }
                    mm.WriteU32(c.A2 + 4u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 4u, c.V0); }
                }
                // Setting the first counter to 90 means later calls use the 0xFE0E mask and skip
                // this branch for as long as it stays nonzero.
                c.V0 = 90;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mm.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
                prev = c.S1;
                c.V0 = c.S1 & 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x10, c.V0, prev); }
                // The code is chosen by the first matching bit, in priority order 0x10, 0x20,
                // 0x40, 0x80, 0x100, 0x400; with none of them set, the code is 0xe.
                if (c.V0 != 0)
                {
                    prev = c.S1;
                    c.V0 = c.S1 & 0x20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x20, c.V0, prev); }
                    // The second counter is read again after the possible decrement, so a counter
                    // that was 0 becomes −1 and selects 0x1f instead of 0x19.
                    c.V0 = mm.ReadU32(c.A2 + 4u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 4u, c.V0); }
                    bool negative = (int) c.V0 < 0;
                    c.A0 = 0x19;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    if (negative)
                    {
                        c.A0 = 0x1f;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                }
                else
                {
                    prev = c.S1;
                    c.V0 = c.S1 & 0x20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x20, c.V0, prev); }
                    c.A0 = 7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    if (c.V0 == 0)
                    {
                        prev = c.S1;
                        c.V0 = c.S1 & 0x40;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x40, c.V0, prev); }
                        c.A0 = 0x1b;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        if (c.V0 == 0)
                        {
                            prev = c.S1;
                            c.V0 = c.S1 & 0x80;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x80, c.V0, prev); }
                            c.A0 = 0x1c;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            if (c.V0 == 0)
                            {
                                prev = c.S1;
                                c.V0 = c.S1 & 0x100;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x100, c.V0, prev); }
                                bool has100 = c.V0 != 0;
                                prev = c.S1;
                                c.V0 = c.S1 & 0x400;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x400, c.V0, prev); }
                                if (has100)
                                {
                                    c.A0 = 0x16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                }
                                else
                                {
                                    // With neither 0x100 nor a higher-priority bit set, bit 0x400
                                    // chooses 0x1d over the default 0xe.
                                    c.A0 = 0xe;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = 0x1d;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    }
                                }
                            }
                        }
                    }
                }
                c.RA = 0x8003E610;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // This branch returns 1 directly after its dispatch and skips the common tail.
                Dispatcher.Call(c, m, 0x8003BBF0);
                if (c.RA != 0x8003E610) { return; }
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                Epilogue();
                return;
            }
        }

        prev = c.S1;
        // S3 keeps the upper six bits (0xFC00); the 0x400 and 0x2000 tests below read S3.
        c.S3 = c.S1 & 0xFC00;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(19, 17, 0xFC00, c.S3, prev); }
        // With bit 0x8000 set, code 12 is sent, func_8001692C runs with A0 = 0x80074E48 and A1 =
        // 0x800, and func_80016CFC runs with A0 = 0x80074DB4 and A1 = 0x80074E48.
        if (c.V0 != 0)
        {
            c.A0 = 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x8003E62C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Dispatcher.Call(c, m, 0x8003BBF0);
            if (c.RA != 0x8003E62C) { return; }
            c.S0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            prev = c.S0;
            c.S0 = c.S0 + 20040u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 20040, c.S0, prev); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 0x800;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 0x8003E640;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001692C(c, m);
            prev = c.S0;
            c.A0 = c.S0 - 148u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, -148, c.A0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 0x8003E64C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016CFC(c, m);
            c.S2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        }

        prev = c.S1;
        c.V0 = c.S1 & 0x800;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 0x800, c.V0, prev); }
        bool has800 = c.V0 != 0;
        // Code 0x11 is sent only when bit 0x800 is set and the word at 0x80074D38 is not already
        // 0x11.
        c.V0 = 0x11;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (has800)
        {
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = mm.ReadU32(c.V1 + 19768u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19768u, c.V1); }
            if (c.V1 != c.V0)
            {
                prev = c.S3;
                c.V0 = c.S3 & 0x400;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 0x400, c.V0, prev); }
                c.A0 = 0x11;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x8003E678;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Dispatcher.Call(c, m, 0x8003BBF0);
                if (c.RA != 0x8003E678) { return; }
                c.S2 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            }
        }
        prev = c.S3;
        // Each path from here to the flag write leaves V0 = S3 & 0x2000 for the flag test.
        c.V0 = c.S3 & 0x400;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 0x400, c.V0, prev); }

        bool has400 = c.V0 != 0;
        prev = c.S3;
        c.V0 = c.S3 & 0x2000;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 0x2000, c.V0, prev); }
        if (has400)
        {
            c.S0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            prev = c.S0;
            // S0 points at the second counter, the same word the counter branch reads at A2 + 4.
            // The rest of this block runs only while that counter is non-negative.
            c.S0 = c.S0 + 20004u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 20004, c.S0, prev); }
            c.V0 = mm.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            bool counting = (int) c.V0 >= 0;
            prev = c.S3;
            c.V0 = c.S3 & 0x2000;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 0x2000, c.V0, prev); }
            if (counting)
            {
                c.RA = 0x8003E6A8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8003B10C(c, m);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // This is the same gate as in the counter branch: the counter is reloaded through
                // S0 after func_8003B10C and decremented only when the word at 0x8006F6B0 is zero.
                c.V0 = mm.ReadU32(c.V0 - 2384u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2384u, c.V0); }
                if (c.V0 == 0)
                {
                    c.V0 = mm.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                    mm.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Raises the first counter to at least 90. For example, 30 becomes 90, while 120
                // is left as it is.
                c.V0 = mm.ReadU32(c.V0 + 20000u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 20000u, c.V0); }
                prev = c.V0;
                c.V0 = (uint) ((int) c.V0 < 0x5a ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 0x5a, c.V0, prev); }
                bool below = c.V0 != 0;
                c.V0 = 0x5a;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (below)
                {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    mm.WriteU32(c.At + 20000u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 20000u, c.V0); }
                }
                // Code 0x1d is sent and S2 is set to 1 whenever bit 0x400 is set and the second
                // counter is non-negative.
                c.A0 = 0x1d;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x8003E6F4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Dispatcher.Call(c, m, 0x8003BBF0);
                if (c.RA != 0x8003E6F4) { return; }
                c.S2 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                prev = c.S3;
                c.V0 = c.S3 & 0x2000;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 0x2000, c.V0, prev); }
            }
        }

        // The word at 0x80074F10 is rewritten every time the tail runs: 1 if bit 0x2000 is set,
        // otherwise 0.
        bool has2000 = c.V0 != 0;
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        if (has2000)
        {
            mm.WriteU32(c.At + 20240u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 20240u, c.V0); }
        }
        else
        {
            mm.WriteU32(c.At + 20240u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 20240u, 0u); }
        }
        // Returns 1 if any dispatch in the common tail or the code-12 case happened, otherwise 0.
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
        Epilogue();

        // Restores RA and S0–S3 from the frame and pops its 56 bytes. Paths that leave through an
        // RA check skip it, so the frame stays in place on those paths.
        void Epilogue()
        {
            c.RA = mm.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
            c.S3 = mm.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
            c.S2 = mm.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); }
            c.S1 = mm.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
            c.S0 = mm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
            uint oldSp = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, oldSp); }
        }
    }
}
