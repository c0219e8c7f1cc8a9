/*
 * Three routines run on an emulated CPU context and work on a shared block whose address is stored
 * in the word at 0x80060908. Each one reserves a stack frame, saves RA there (and S0/S1 where it
 * uses them), passes arguments in A0–A3, reads results from V0, and restores the frame before
 * returning. func_8006FCAC gets a state code from func_80070F50 and branches on 0 to 3 into
 * helper-call sequences that update fields of the shared block. func_8006FE5C runs a similarly
 * gated sequence, driven by a record passed in A0, and then always calls func_80071408.
 * func_8006FE28 compares two signed arguments and may call a function by address. When
 * Pgxp.CpuTracking is set, most register and memory steps are mirrored to PgxpCpu, so each mirror
 * call must stay paired with its step.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_warpscus
    {
        /// <summary>
        /// Returns nothing in V0. The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. S1
        /// keeps 0x80060000 across every call so that the block pointer can be reloaded from
        /// S1+2312 after callees clobber V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FCAC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint tmp0, tmp1, tmp2;
            tmp0 = c.SP; c.SP = c.SP - 32U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, tmp0);
            mem.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            c.S1 = 0x8006_0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // 0x80060000 + 2312 = 0x80060908, the word holding the shared block pointer.
            c.V0 = mem.ReadU32(c.S1 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2312U, c.V0);
            mem.WriteU32(c.SP + 24U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            mem.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            // A nonzero word at block+24 means func_8007101C and func_8005B628 must run before the
            // state dispatch.
            c.V0 = mem.ReadU32(c.V0 + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24U, c.V0);
            bool skipToReturn = false;
            if (c.V0 != 0U)
            {
                c.RA = 0x8006FCDCU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_8007101C(c, m);
                // delay slot: addu $a0, $0, $0
                c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // A0 is cleared as the argument to this call, not to func_8007101C.
                c.RA = 0x8006FCE4U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Crash_Bandicoot_3_Warped_main.func_8005B628(c, m);
                // A zero result ends the routine at once, so func_80070F50 and every later call
                // are skipped.
                if (c.V0 == 0U)
                {
                    skipToReturn = true;
                }
                else
                {
                    // The pointer is reloaded because V0 now holds the callee result. Clearing
                    // block+24 makes the next entry skip this pre-step.
                    c.V0 = mem.ReadU32(c.S1 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2312U, c.V0);
                    // sw $0, 24(v0)
                    mem.WriteU32(c.V0 + 24U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24U, 0U);
                }
            }
            if (!skipToReturn)
            {
                // V1 receives the state code. Only 0, 1, 2 and 3 lead to calls; negative codes and
                // codes above 3 fall straight to the epilogue.
                c.RA = 0x8006FD00U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80070F50(c, m);
                // addu $v1, $v0, $0
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // ori $v0, $0, 1
                c.V0 = 0x0000_0001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool callStatus = false;
                uint statusReturn = 0U;
                bool callPrepare = false;
                bool callFinish = false;
                // The flags replace jumps into shared tails. Status runs func_80070F28, prepare
                // runs func_80071500(2), and finish runs func_800715B4 with whatever A0 holds.
                if (c.V1 == c.V0)
                {
                    // This V0 value is never used on this path, because the status call overwrites
                    // V0.
                    tmp0 = c.V1; c.V0 = ((int)c.V1 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, tmp0);
                    callStatus = true; statusReturn = 0x8006FDF8U;
                }
                else
                {
                    tmp0 = c.V1; c.V0 = ((int)c.V1 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, tmp0);
                    if (c.V0 != 0U)
                    {
                        // A0 is set for every code below 2, but only code 0 uses it. A negative
                        // code leaves all flags false.
                        c.A0 = 0x8007_0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        if (c.V1 == 0U)
                        {
                            c.A1 = mem.ReadU32(c.S1 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 2312U, c.A1);
                            // 0x80070000 − 5476 = 0x8006EA9C, passed with block+1180 to
                            // func_80071194.
                            tmp1 = c.A0; c.A0 = c.A0 - 5476U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-5476, c.A0, tmp1);
                            tmp2 = c.A1; c.A1 = c.A1 + 1180U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, /*1180*/(short)0x049C, c.A1, tmp2);
                            // The result is kept in S0 so that it survives func_8007121C and can
                            // be stored at block+32 later.
                            c.RA = 0x8006FD54U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071194(c, m);
                            // addu $s0, $v0, $0
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.A0 = mem.ReadU32(c.S1 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 2312U, c.A0);
                            // a1 = s0
                            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            tmp2 = c.A0; c.A0 = c.A0 + 1180U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, /*1180*/(short)0x049C, c.A0, tmp2);
                            c.RA = 0x8006FD68U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_8007121C(c, m);
                            bool skipResultCalls = false;
                            // The comparison is signed, so a result of 0 or any negative value
                            // counts as a failure.
                            if ((int)c.S0 <= 0)
                            {
                                c.V1 = mem.ReadU32(c.S1 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 2312U, c.V1);
                                // v0 = [v1+0x1c]
                                c.V0 = mem.ReadU32(c.V1 + 28U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 28U, c.V0);
                                // block+28 counts failures. The stored value is the incremented
                                // one, e.g. 9 becomes 10.
                                tmp0 = c.V0; c.V0 = c.V0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp0);
                                mem.WriteU32(c.V1 + 28U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 28U, c.V0);
                                // While the new count is under 11, only func_800715B4(1) runs.
                                // When the count reaches 11 (a stored 10 becomes 11), the full
                                // result sequence below runs even though S0 is not positive.
                                tmp0 = c.V0; c.V0 = ((int)c.V0 < 11) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)11, c.V0, tmp0);
                                c.A0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                if (c.V0 != 0U)
                                {
                                    skipResultCalls = true;
                                    callFinish = true;
                                }
                            }
                            if (!skipResultCalls)
                            {
                                // These calls happen in a fixed order with fixed arguments:
                                // func_80071590(2), then func_8007152C and func_800719D8, then
                                // func_800715B4(5) and func_80070F0C(0x20).
                                c.A0 = 2U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.RA = 0x8006FD9CU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071590(c, m);
                                c.RA = 0x8006FDA4U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_8007152C(c, m);
                                c.RA = 0x8006FDACU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800719D8(c, m);
                                c.A0 = 5U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); c.RA = 0x8006FDB4U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800715B4(c, m);
                                c.A0 = 0x0000_0020u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); c.RA = 0x8006FDBCU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80070F0C(c, m);
                                // The pointer is reloaded through V0 from 0x80060000, the same
                                // address that S1 holds.
                                c.V0 = 0x8006_0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2312U, c.V0);
                                // sw $0, 8(v0)
                                mem.WriteU32(c.V0 + 8U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8U, 0U);
                                // sw $s0, 32(v0)
                                mem.WriteU32(c.V0 + 32U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 32U, c.S0);
                                // After the sequence, block+8 is cleared, block+32 gets the
                                // func_80071194 result, and block+36 is cleared.
                                mem.WriteU32(c.V0 + 36U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 36U, 0U);
                            }
                        }
                    }
                    else
                    {
                        // At this point V1 is at least 2, so only the exact values 2 and 3 are
                        // acted on.
                        c.V0 = 2U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x0000_0003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            callStatus = true; statusReturn = 0x8006FDE0U;
                        }
                        else
                        {
                            // Code 3 skips the status check and always runs prepare and then
                            // finish. Because prepare leaves A0 at 0, finish gets 0.
                            c.V0 = 3U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                callPrepare = true;
                                callFinish = true;
                            }
                        }
                    }
                }
                // The status result chooses the finish argument. Zero skips prepare and finish
                // gets A0=1. Nonzero runs prepare, then finish gets A0=0.
                if (callStatus)
                {
                    c.RA = statusReturn; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80070F28(c, m);
                    callPrepare = c.V0 != 0U;
                    callFinish = true;
                    c.A0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                // func_80071500 gets 2, and A0 is then zeroed for the finish call that follows.
                if (callPrepare)
                {
                    c.A0 = 2U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8006FE08U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071500(c, m);
                    c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                if (callFinish)
                {
                    c.RA = 0x8006FE14U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800715B4(c, m);
                }
            }
            // Every path reaches this point, including the early exit, so S0, S1 and RA always
            // come back as they were on entry.
            c.RA = mem.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            tmp0 = c.SP; c.SP = c.SP + 32U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp0);
        }

        /// <summary>
        /// Returns V0=1 after calling the function at address A2 with A3 as its only argument, but
        /// only when A0 ≥ A1 (signed). For example, A0=5 and A1=3, or A0=A1, make the call. A0=2
        /// and A1=3 return 0 without a call. RA is saved at SP+16 on both paths, so the shared
        /// restore is valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FE28(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint tmp0, tmp1;
            tmp0 = c.SP; c.SP = c.SP - 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, tmp0);
            tmp0 = c.A0; tmp1 = c.A1; c.A0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 5, c.A0, tmp0, tmp1);
            if (c.A0 == 0U)
            {
                mem.WriteU32(c.SP + 16U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
                c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                // Dispatcher.Call resolves A2 at run time, so any code address can be the target.
                // Its return value is discarded, because V0 is overwritten with 1.
                c.RA = 0x8006FE48U; Dispatcher.Call(c, m, c.A2);
                c.V0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 16U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
                c.V0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            tmp0 = c.SP; c.SP = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp0);
        }

        /// <summary>
        /// A0 points to a record: its word at +0 is passed to func_80071408, and its word at +4 is
        /// an index into 76-byte entries in the shared block. S0 holds 0x80060000 and S1 holds the
        /// record pointer across the calls, which is why both are saved in the 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FE5C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint tmp0, tmp1;
            tmp0 = c.SP; c.SP = c.SP - 32U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, tmp0);
            mem.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            mem.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            // A nonzero result from func_80070F28 enables the whole gated block. A zero result
            // leaves only the final func_80071408 call.
            c.RA = 0x8006FE74U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80070F28(c, m);
            // S0 is loaded after the call because it is callee-saved and must hold the base
            // address through func_80071564 and func_800715B4.
            c.S0 = 0x8006_0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            if (c.V0 != 0U)
            {
                c.V0 = mem.ReadU32(c.S0 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 2312U, c.V0);
                c.A0 = 2U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // block+8 is cleared before func_80071564(2) and func_800715B4(0) run.
                mem.WriteU32(c.V0 + 8U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8U, 0U);
                c.RA = 0x8006FE8CU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071564(c, m);
                c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8006FE94U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800715B4(c, m);
                c.V1 = mem.ReadU32(c.S1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4U, c.V1);
                // v0 = ((v1 * 5 * 4) - v1) * 4
                tmp0 = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp0);
                tmp0 = c.V0; tmp1 = c.V1; c.V0 = tmp0 + tmp1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp0, tmp1);
                tmp0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp0);
                tmp0 = c.V0; tmp1 = c.V1; c.V0 = tmp0 - tmp1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp0, tmp1);
                c.V1 = mem.ReadU32(c.S0 + 2312U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 2312U, c.V1);
                // The final shift makes the offset index × 76. For index 2: 8, then 10, then 40,
                // then 38, then 152. The arithmetic is unsigned and wraps at 32 bits.
                tmp0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp0);
                tmp0 = c.V1; tmp1 = c.V0; c.V1 = tmp0 + tmp1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp0, tmp1);
                // This reads the word at block + 76·index + 40, e.g. block+192 for index 2.
                c.V0 = mem.ReadU32(c.V1 + 40U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 40U, c.V0);
                if (c.V0 != 0U)
                {
                    // Only when that entry word is nonzero do func_80071564(128), func_80071A64
                    // and func_800719D8 run, in that order.
                    c.A0 = 128U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8006FED0U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071564(c, m);
                    c.RA = 0x8006FED8U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071A64(c, m);
                    c.RA = 0x8006FEE0U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800719D8(c, m);
                }
            }
            // This runs on every path. S1 still holds the record pointer because it was saved on
            // entry and no callee may change it.
            c.A0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.RA = 0x8006FEECU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80071408(c, m);
            c.RA = mem.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            tmp0 = c.SP; c.SP = c.SP + 32U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp0);
        }
    }
}
