/*
 * Runs one step of a state-driven routine on an emulated CPU context. It saves RA, S1 and S0 in a
 * 32-byte stack frame, clears one word, calls two fixed routines, then branches on the selector
 * word at 0x80070000 - 2068. A zero selector runs a longer chain of calls, two of them through
 * function pointers read from memory via Dispatcher.Call. That chain stops early if the re-read
 * selector has become 1, 4, 5, 7, 11 or 12. A nonzero selector picks one handler for values 1 to
 * 13. On the normal path func_800540E0 runs last and the saved registers and stack pointer are
 * restored; each register change is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Buffers.Binary;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using Recompiled;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes all inputs from registers in c and words in m and returns nothing, so callers see
        /// its effects only through memory, the registers it leaves set, and what the called
        /// routines do. S1 and S0 are used as scratch below, so they are saved first and restored
        /// at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800308E0(CpuContext c, IMemory m)
        {
            // m is cast to PSMemory so that reads and writes use its ReadU32 and WriteU32; passing
            // any other IMemory implementation throws InvalidCastException here.
            var ram = (PSMemory)m;
            // sp keeps the old stack pointer only so the tracking call can be given both the
            // before and after values. The frame is 32 bytes, with RA, S1 and S0 stored at offsets
            // 24, 20 and 16.
            var sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
            // RA must be saved before the first call below overwrites it with a return marker; it
            // is reloaded from this slot at the end.
            ram.WriteU32((uint)(c.SP + 24), (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, (uint)c.RA);
            // S1 and S0 are saved because the zero-selector path loads 7 and 1 into them for later
            // comparisons.
            ram.WriteU32((uint)(c.SP + 20), (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, (uint)c.S1);
            ram.WriteU32((uint)(c.SP + 16), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, (uint)c.S0);
            // At is used as the base 0x80070000. Subtracting 2128 addresses a word just below that
            // base, which is cleared to zero before anything else runs.
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32((uint)(c.At - (uint)2128), (uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - (uint)2128, (uint)(0));
            // Each call first sets RA to its own marker value, which passes the return point to
            // the called code. Two call sites further down compare RA against their marker after
            // the call returns.
            c.RA = 0x80030900u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053588(c, m);
            c.RA = 0x80030908u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002A704(c, m);
            // V1 now holds the selector word. Zero takes the long path below; any other value goes
            // to the handler chain in the else branch.
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)(ram.ReadU32((uint)(c.V1 - 2068u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2068, c.V1);
            // skipEnd stays false on the nonzero-selector path, because only the zero path sets
            // it. Setting it suppresses the final func_800540E0 call but not the register restore.
            bool skipEnd = false;
            if (c.V1 == 0)
            {
                // The 1 written to V0 is overwritten by the next instruction and never read.
                c.V0 = (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at base - 2240 is a counter. It is read, incremented by one and written
                // back, so each zero-selector pass adds one, wrapping from 0xFFFFFFFF to 0 under
                // uint arithmetic.
                c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2240u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2240, c.V0);
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // A0 receives the word at base - 2340 as the argument for func_800292D8. The same
                // word is read again later as an argument and as the amount subtracted from the
                // word at base - 1752.
                c.A0 = (uint)(ram.ReadU32((uint)(c.A0 - 2340u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
                var v0_1 = c.V0;
                c.V0 = (uint)(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, v0_1);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU32((uint)(c.At - (uint)2240), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - (uint)2240, (uint)(c.V0));
                c.RA = 0x80030A80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800292D8(c, m);
                // The target of this call is not fixed: it is the word stored at base - 2232.
                // Dispatcher.Call runs whatever routine that value selects, with RA set as for a
                // direct call.
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2232u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2232, c.V0);
                c.RA = 0x80030A94u;
                Dispatcher.Call(c, m, c.V0);
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The selector is re-read because the routines just called may have changed it.
                c.V1 = (uint)(ram.ReadU32((uint)(c.V1 - 2068u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2068, c.V1);
                var v1_1 = c.V1;
                // Computing V1 - 11 and comparing it unsigned against 2 tests V1 for 11 or 12 in
                // one step. For V1 = 12 the difference is 1 and the test passes; for V1 = 3 it
                // wraps to 0xFFFFFFF8 and fails.
                c.V0 = (uint)(c.V1 - 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -11, c.V0, v1_1);
                var v0_2 = c.V0;
                c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, v0_2);
                skipEnd = c.V0 != 0;
                // S1 is loaded with 7 whether or not the test passed. S0 gets 1 only when the test
                // failed, and the later comparisons against S0 are only reached in that case.
                c.S1 = (uint)(7);
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                if (!skipEnd)
                {
                    c.S0 = (uint)(1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    // The path also stops here when the selector is now 7 or 1.
                    skipEnd = c.V1 == c.S1 || c.V1 == c.S0;
                }
                if (!skipEnd)
                {
                    c.RA = 0x80030AC8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After func_800473F8 the selector is read a third time and the same style of
                    // test runs with 4: V1 - 4 below 2 unsigned means 4 or 5. Values 7 and 1,
                    // still held in S1 and S0, also stop the path.
                    func_800473F8(c, m);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = (uint)(ram.ReadU32((uint)(c.V1 - 2068u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2068, c.V1);
                    var v1_2 = c.V1;
                    c.V0 = (uint)(c.V1 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, v1_2);
                    var v0_3 = c.V0;
                    c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, v0_3);
                    skipEnd = c.V0 != 0 || c.V1 == c.S1 || c.V1 == c.S0;
                }
                if (!skipEnd)
                {
                    // This is the second indirect call. A0 is again the word at base - 2340, and
                    // the target is the word at base - 2356.
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = (uint)(ram.ReadU32((uint)(c.A0 - 2340u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2356u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2356, c.V0);
                    c.RA = 0x80030B10u;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2400u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2400, c.V0);
                    // func_80051B94 runs only when the word at base - 2400 is zero.
                    if (c.V0 == 0)
                    {
                        c.RA = 0x80030B2Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80051B94(c, m);
                    }
                    c.RA = 0x80030B34u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80055DE4 and then func_80034BBC run on every pass that reaches this
                    // point, in that order.
                    func_80055DE4(c, m);
                    c.RA = 0x80030B3Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80034BBC(c, m);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = (uint)(ram.ReadU32((uint)(c.V1 - 1752u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1752, c.V1);
                    // A nonzero word at base - 1752 is lowered by the word at base - 2340 and
                    // clamped at zero; a zero word is left untouched. For example, 5 minus 8 first
                    // stores -3 (0xFFFFFFFD), which the signed test below sees as negative and
                    // replaces with 0, while 10 minus 3 stores 7.
                    if (c.V1 != 0)
                    {
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2340u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
                        var or_1 = c.V1;
                        var add_1 = c.V0;
                        c.V0 = (uint)(or_1 - add_1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, or_1, add_1);
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ram.WriteU32((uint)(c.At - (uint)1752), (uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - (uint)1752, (uint)(c.V0));
                        // The difference is already in memory, so a negative result is overwritten
                        // after the fact. The comparison uses the signed view of the word.
                        if ((int)c.V0 < 0)
                        {
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            ram.WriteU32((uint)(c.At - (uint)1752), (uint)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - (uint)1752, (uint)(0));
                        }
                    }
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2068u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2068, c.V0);
                    // The remaining block runs only when the selector, read a fourth time, is
                    // still zero and the word at base - 2276 is also zero.
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2276u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2276, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = (uint)(ram.ReadU32((uint)(c.V0 + (uint)20004)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20004, c.V0);
                            // A negative word at base + 20004 ends the block. V1 is loaded with
                            // 0x80000000 on both branches but is only used on the non-negative
                            // one.
                            if ((int)c.V0 < 0)
                            {
                                c.V1 = 0x80000000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            }
                            else
                            {
                                c.V1 = 0x80000000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V0 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = (uint)(ram.ReadU32((uint)(c.V0 + (uint)12432)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432, c.V0);
                                var and_1 = c.V1;
                                // ORing 14 into 0x80000000 gives 0x8000000E. That is the one value
                                // of the word at base + 12432 that ends the block here.
                                c.V1 = (uint)(c.V1 | (uint)(14));
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)14), c.V1, and_1);
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = 0x80070000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = (uint)(ram.ReadU32((uint)(c.V0 + (uint)13804)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13804, c.V0);
                                    var v0_4 = c.V0;
                                    // The word at base + 13804 is tested for 0 or 1 (unsigned less
                                    // than 2). Either of those values leads straight to
                                    // func_8002AF44 without reading the flag word.
                                    c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, v0_4);
                                    // checkSecondFlag records which branch reached the flag test.
                                    // It is true only when the value was 2 or more and bit 2048 of
                                    // the word at base + 13792 is clear.
                                    var checkSecondFlag = false;
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        c.V1 = (uint)(ram.ReadU32((uint)(c.V1 + (uint)13792)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13792, c.V1);
                                        var and_2 = c.V1;
                                        // When bit 2048 is set, bit 256 is still extracted into V0
                                        // but checkSecondFlag stays false, so func_8002AF44 runs
                                        // regardless of bit 256.
                                        c.V0 = (uint)(c.V1 & 2048u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)2048), c.V0, and_2);
                                        if (c.V0 == 0)
                                        {
                                            var and_3 = c.V1;
                                            c.V0 = (uint)(c.V1 & 256u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)256), c.V0, and_3);
                                            checkSecondFlag = true;
                                        }
                                        else
                                        {
                                            var and_4 = c.V1;
                                            c.V0 = (uint)(c.V1 & 256u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)256), c.V0, and_4);
                                        }
                                    }
                                    // There are three outcomes. A value below 2, or bit 2048 set,
                                    // calls func_8002AF44 with A0 = 1. A value of 2 or more with
                                    // bit 2048 clear and bit 256 set calls func_8002B238 with A0 =
                                    // 1. If bits 2048 and 256 are both clear, neither runs. For
                                    // example, value 3 with flags 0x100 reaches func_8002B238.
                                    if (!checkSecondFlag)
                                    {
                                        c.A0 = (uint)(1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.RA = 0x80030C00u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8002AF44(c, m);
                                    }
                                    else if (c.V0 != 0)
                                    {
                                        c.A0 = (uint)(1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.RA = 0x80030C18u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8002B238(c, m);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The do/while(false) acts as a switch: each selector value from 1 to 13 matches
                // one case, runs its handler and breaks out. Any other nonzero value runs no
                // handler but still reaches func_800540E0.
                do
                {
                    c.V0 = (uint)(1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(2);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x8003092Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002BF08(c, m);
                        break;
                    }
                    c.V0 = (uint)(2);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(3);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x80030944u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002C098(c, m);
                        // When func_8002C098 returns with RA no longer equal to its marker, this
                        // method returns at once. In that case neither func_800540E0 nor the
                        // restore of RA, S1, S0 and SP below runs.
                        if (c.RA != 0x80030944u)
                        {
                            return;
                        }
                        break;
                    }
                    c.V0 = (uint)(3);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(4);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x8003095Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002C990(c, m);
                        break;
                    }
                    // Selectors 4 and 5 share the same handler, func_8002CC14, and even the same
                    // RA marker.
                    c.V0 = (uint)(4);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(5);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x8003097Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002CC14(c, m);
                        break;
                    }
                    c.V0 = (uint)(5);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(6);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x8003097Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002CC14(c, m);
                        break;
                    }
                    c.V0 = (uint)(6);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(7);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x80030994u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002D1E8(c, m);
                        break;
                    }
                    c.V0 = (uint)(7);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(8);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Selector 7 calls through the function pointer stored at base - 2092
                        // rather than a fixed routine.
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = (uint)(ram.ReadU32((uint)(c.V0 - 2092u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2092, c.V0);
                        c.RA = 0x800309B8u;
                        Dispatcher.Call(c, m, c.V0);
                        break;
                    }
                    c.V0 = (uint)(8);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(9);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x800309D0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002D208(c, m);
                        // Selector 8 uses the same RA check as selector 2, returning early without
                        // the final call or the register restore.
                        if (c.RA != 0x800309D0u)
                        {
                            return;
                        }
                        break;
                    }
                    c.V0 = (uint)(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(10);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x800309E8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002BF6C(c, m);
                        break;
                    }
                    c.V0 = (uint)(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Cases 10 to 13 compare against a fresh read of the selector word instead of
                    // the V1 loaded at the top.
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = (uint)(ram.ReadU32((uint)(c.V1 - 2068u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2068, c.V1);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(11);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x80030A0Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002BFF0(c, m);
                        break;
                    }
                    c.V0 = (uint)(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(12);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x80030A24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002F2DC(c, m);
                        break;
                    }
                    c.V0 = (uint)(12);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(13);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.RA = 0x80030A3Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002FEEC(c, m);
                        break;
                    }
                    c.V0 = (uint)(13);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // Selector 13 is the last case, so any selector above 13 leaves the switch
                        // without calling a handler.
                        c.RA = 0x80030A54u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80030434(c, m);
                    }
                } while (false);
            }
            // func_800540E0 runs after every selector case that breaks normally. It also runs
            // after a zero-selector pass that was not cut short by the 1, 4, 5, 7, 11 or 12
            // checks.
            if (!skipEnd)
            {
                c.RA = 0x80030C20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800540E0(c, m);
            }
            // The saved RA, S1 and S0 are reloaded from the frame and SP is raised by 32. This
            // undoes the prologue, so the caller gets back the registers it had before the call.
            c.RA = ram.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var sp_1 = c.SP;
            c.SP = (uint)(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, sp_1);
        }
    }
}
