/*
 * Runs one pass of per-frame work on an emulated MIPS register context. It first alternates
 * between two 132-byte records and publishes the chosen one. It copies words from that record into
 * globals and calls a setup routine, then branches on a mode word to one of several handlers. Only
 * mode 0 reaches the frame finish: a fixed chain of update calls, a DrawSync, a wait until at
 * least two vertical blanks have passed since the last flip, then PutDispEnv, PutDrawEnv and
 * DrawOTag on the chosen record. Every path leaves through the shared epilogue at L_8001DA9C,
 * which restores the SP, RA and S0 saved on entry.
 */
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments go to callees in A0 to A3 and results come back in V0. Before each call, RA is
    /// loaded with a constant return address, so RA must be saved on entry and reloaded in the
    /// epilogue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D9BC(CpuContext c, IMemory m)
    {var mem = (PSMemory)m;
    {
        // The frame is 24 bytes: RA is kept at SP+20 and S0 at SP+16, and the epilogue reads both
        // back from those offsets before releasing the frame.
        uint t0 = c.SP;
        c.SP = c.SP - 24u;
        // Each step is repeated to PgxpCpu only when Pgxp.CpuTracking is on, passing MIPS register
        // numbers and the new and old values; 29 is SP, 31 is RA and 16 is S0.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, t0); }
        // 2147942400 is the base for every global this method touches; the word at base-1888 holds
        // the record pointer chosen on the previous pass.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 1888u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1888u, c.V0); }
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        // A2 starts at the first record, base+12616; the second record lies 132 bytes later, at
        // base+12748.
        uint t1 = c.A2;
        c.A2 = c.A2 + 12616u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)12616, c.A2, t1); }
        // RA is stored before any call, because each call below overwrites it.
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        // The chosen record toggles on each pass. If the stored pointer equals base+12616, the
        // second record (base+12748) is used. If it holds base+12748 or any other value, the first
        // record is used.
        if (c.V0 != c.A2) {
            // S0 is saved on both arms because the vertical-blank wait loop below uses S0 as a
            // pointer.
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        }
        else {
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            uint t2 = c.A2;
            c.A2 = c.A2 + 132u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)132, c.A2, t2); }
        }
        // A1 becomes 65536 | 49152 = 114688, the offset added to the word read from record+112.
        c.A1 = 65536u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // Three words sit after the draw record (bytes 0 to 91) and the display record (from byte
        // 92): the words at +112, +116 and +120.
        c.V1 = mem.ReadU32(c.A2 + 116u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 116u, c.V1); }
        c.A0 = mem.ReadU32(c.A2 + 120u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 120u, c.A0); }
        c.V0 = mem.ReadU32(c.A2 + 112u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 112u, c.V0); }
        uint t3 = c.A1;
        c.A1 = c.A1 | 49152u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)49152, c.A1, t3); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The chosen pointer is published here, before func_80030C38 runs; it is read back near
        // the end for PutDispEnv and PutDrawEnv.
        mem.WriteU32(c.At - 1888u, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.At - 1888u, c.A2); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 1848u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 1848u, 0u); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The raw word from record+112 goes to base-2108. The sum computed next goes to three
        // other globals.
        mem.WriteU32(c.At - 2108u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2108u, c.V0); }
        uint t4 = c.V0;
        uint t5 = c.A1;
        // For example, if record+112 holds 1000, V0 becomes 1000 + 114688 = 115688, and that value
        // is stored at base-2156, base-2292 and base-2272.
        c.V0 = t4 + t5;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, t4, t5); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 1992u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 1992u, c.V1); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 1996u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At - 1996u, c.A0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2156u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2156u, c.V0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2292u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2292u, c.V0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2272u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2272u, c.V0); }
        // func_80030C38 runs after all these globals are set, so it sees the new record and the
        // copied values.
        c.RA = 2147605056u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80030C38(c, m);
    }
    {
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // This mode word selects the handler. Only mode 0 skips every handler and goes on to the
        // frame finish; every other value returns through the epilogue.
        c.V1 = mem.ReadU32(c.V1 - 2068u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2068u, c.V1); }
        // The modes map to handlers as follows: 1 and 9 go to func_800192F0; 2, 3 and 6 to
        // func_800196AC; 4 and 5 to func_8001BF54; 7 to an indirect call; 8 to func_8001C4F4; 10
        // to 13 to four more functions. Any value above 13 calls nothing.
        if (c.V1 == 0u) {
            c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else {
            // V0 is set on both arms of every test, so it always holds the next value to compare
            // against when the following test runs.
            c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else {
                    c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.V0 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else {
                        c.V0 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0) {
                            c.V0 = 5u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else {
                            c.V0 = 5u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // For a mode of 6 or more, control jumps ahead with V0 = 6, and the
                            // test for 6 happens at L_8001D9F0.
                            if (c.V1 != c.V0) {
                                c.V0 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                goto L_8001D9F0;
                            }
                            c.V0 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        // Reached only for modes 4 and 5. Mode 4 arrives with V0 = 5 and mode 5
                        // with V0 = 6.
                        c.RA = 2147605124u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001BF54(c, m);
                        goto L_8001DA9C;
                    L_8001D9F0:
                        if (c.V1 != c.V0) {
                            c.V0 = 7u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            goto L_8001DA04;
                        }
                        c.V0 = 7u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
                // Reached for mode 2 (V0 = 3), mode 3 (V0 = 4) and mode 6 (V0 = 7, arriving from
                // L_8001D9F0).
                c.RA = 2147605148u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800196AC(c, m);
                goto L_8001DA9C;
            L_8001DA04:
                if (c.V1 != c.V0) {
                    c.V0 = 8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else {
                    c.V0 = 8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // For mode 7, the handler is a function pointer read from base-2420 and called
                    // through Dispatcher with RA set as for a direct call.
                    c.V0 = mem.ReadU32(c.V0 - 2420u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2420u, c.V0); }
                    c.RA = 2147605184u; Dispatcher.Call(c, m, c.V0);
                    goto L_8001DA9C;
                }
                if (c.V1 != c.V0) {
                    c.V0 = 9u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else {
                    c.V0 = 9u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.RA = 2147605208u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8001C4F4(c, m);
                    goto L_8001DA9C;
                }
                // Any mode from 10 up jumps to L_8001DA64 with V0 = 10 for the remaining tests.
                if (c.V1 != c.V0) {
                    c.V0 = 10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    goto L_8001DA64;
                }
                c.V0 = 10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // Reached for mode 1 (V0 = 2 from the first test) and mode 9.
            c.RA = 2147605232u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800192F0(c, m);
            goto L_8001DA9C;
        L_8001DA64:
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Reloads the mode word from base-2068 before the last four tests; V0 is 10 at this
            // point.
            c.V1 = mem.ReadU32(c.V1 - 2068u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2068u, c.V1); }
            if (c.V1 != c.V0) { c.V0 = 11u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } } else { c.V0 = 11u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } c.RA = 2147605268u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } func_8001BBB0(c, m); goto L_8001DA9C; }
            if (c.V1 != c.V0) { c.V0 = 12u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } } else { c.V0 = 12u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } c.RA = 2147605292u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } func_8001CC30(c, m); goto L_8001DA9C; }
            if (c.V1 != c.V0) { c.V0 = 13u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } } else { c.V0 = 13u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } c.RA = 2147605316u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } func_8001D284(c, m); goto L_8001DA9C; }
            // Modes above 13 return here without calling any handler.
            if (c.V1 != c.V0) { goto L_8001DA9C; }
            c.RA = 2147605340u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001D6F8(c, m);
            goto L_8001DA9C;
        }
    }
    {
        // Three bytes from base+19640 to base+19642 are copied to offsets 25 to 27 of both
        // records. For example, base+12641 is base+12616 + 25, and base+12773 is base+12748 + 25.
        // Whichever record is flipped to next therefore carries the same bytes.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU8(c.V0 + 19640u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU8(c.V1 + 19641u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = mem.ReadU8(c.A0 + 19642u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12641u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12641u, c.V0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12642u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12642u, c.V1); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12643u, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12643u, c.A0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12773u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12773u, c.V0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12774u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12774u, c.V1); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12775u, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12775u, c.A0); }
        c.RA = 2147605428u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Mode 0 work starts with func_8004F3CC, then two flag-gated calls, then four calls that
        // run in fixed order.
        func_8004F3CC(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 2400u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2400u, c.V0); }
        // func_800184C8 runs only when the word at base-2400 is zero.
        if (c.V0 == 0u) {
            c.RA = 2147605456u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800184C8(c, m);
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 2268u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2268u, c.V0); }
        // func_8001800C runs only when the word at base-2268 is nonzero.
        if (c.V0 != 0u) {
            c.RA = 2147605484u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001800C(c, m);
        }
        c.RA = 2147605492u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80018868(c, m);
        c.RA = 2147605500u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8002A5A8(c, m);
        c.RA = 2147605508u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8004DDDC(c, m);
        c.RA = 2147605516u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800545D4(c, m);
        c.A1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // A count is read from base-1752. If it is zero, only A0 = 2 is set and no call is made.
        c.A1 = mem.ReadU32(c.A1 - 1752u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 1752u, c.A1); }
        if (c.A1 == 0u) {
            c.A0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        }
        else {
            c.A0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            uint t6 = c.A1;
            // The count is multiplied by 8 and passed in A1, A2 and A3 with A0 = 2. For example, a
            // count of 5 gives 40 in all three registers.
            c.A1 = c.A1 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 3, c.A1, t6); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
            c.RA = 2147605552u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001829C(c, m);
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 2276u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2276u, c.V0); }
        if (c.V0 == 0u) {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 2352u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2352u, c.V0); }
            // func_800180F8 runs when either the word at base-2276 or the word at base-2352 is
            // nonzero; it is skipped only when both are zero.
            if (c.V0 == 0u) { goto L_8001DB1C;} } c.RA = 2147605600u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } func_800180F8(c, m); L_8001DB1C: c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 2147605608u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // In libgpu, DrawSync(0) blocks until the GPU drawing queue is finished, so drawing ends
        // before the buffers are flipped.
        DrawSync_spyro(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 2152u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2152u, c.V0); }
        // When the word at base-2152 is nonzero, VSync(0) adds a wait for one more vertical blank.
        if (c.V0 != 0u) {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2147605636u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            VSync_spyro(c, m);
        }
        // VSync(-1) returns in V0 the count of vertical blanks since start. That count is stored
        // at base-1700 and compared with the count from the last flip, kept at base-1704.
        c.A0 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147605644u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        VSync_spyro(c, m);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 - 1704u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1704u, c.V1); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 1700u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 1700u, c.V0); }
        uint t7 = c.V0;
        uint t8 = c.V1;
        c.V0 = t7 - t8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t7, t8); }
        uint t9 = c.V0;
        // The difference is tested as signed. For example, with a last count of 500 and a current
        // count of 501, 1 < 2 so the code waits. At 502, 2 is not less than 2, so it goes on. This
        // keeps at least two vertical blanks between flips.
        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, t9); }
        if (c.V0 != 0u) {
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint t10 = c.S0;
            // S0 = base-1700, so S0-4 is base-1704, the reference count reread on each pass.
            c.S0 = c.S0 - 1700u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)-1700, c.S0, t10); }
            do {
            // Each pass polls interrupts, waits for one vertical blank, then reads the count again
            // and retests the difference.
            Interrupts.Poll(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2147605692u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            VSync_spyro(c, m);
            c.A0 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147605700u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            VSync_spyro(c, m);
            c.V1 = mem.ReadU32(c.S0 - 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 - 4u, c.V1); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            mem.WriteU32(c.At - 1700u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 1700u, c.V0); }
            uint t11 = c.V0;
            uint t12 = c.V1;
            c.V0 = t11 - t12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t11, t12); }
            uint t13 = c.V0;
            c.V0 = (int)c.V0 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, t13); }
            } while (c.V0 != 0u);
        }
        c.A0 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147605736u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // After the wait, a fresh VSync(-1) count is stored at base-1704 as the reference for the
        // next pass; base-1700 keeps the last count from the wait.
        VSync_spyro(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = mem.ReadU32(c.A0 - 1888u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1888u, c.A0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 1704u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 1704u, c.V0); }
        uint t14 = c.A0;
        // The display record starts 92 bytes into the chosen record and goes to PutDispEnv. The
        // record start then goes to PutDrawEnv.
        c.A0 = c.A0 + 92u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)92, c.A0, t14); }
        c.RA = 2147605760u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        PutDispEnv_spyro(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = mem.ReadU32(c.A0 - 1888u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1888u, c.A0); }
        c.RA = 2147605776u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        PutDrawEnv_spyro(c, m);
        // func_80015D80 is called with 2048, and its V0 result is passed as A0 to DrawOTag. In
        // libgpu, DrawOTag takes an ordering-table pointer.
        c.A0 = 2048u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147605784u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015D80(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.RA = 2147605792u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        DrawOTag_spyro(c, m);
        goto L_8001DA9C;
    }
L_8001DA9C:
    {
        // Every path ends here: RA and S0 are reloaded from the frame before SP moves back up by
        // 24, because both loads use SP offsets.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint t15 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t15); }
        return;
    }
    }
}
}
