/*
 * Runs small routines against the CPU state in CpuContext and the memory behind IMemory, taking
 * arguments in A0 to A2 and returning results in V0. Several routines share one structure whose
 * address is stored in the word at 2147876864 + 2312. They set or clear bits in its word at offset
 * 4, zero fields at offsets 8, 20 and 28, and clear a byte in each of its 76-byte records. Other
 * routines wait on a changing word, uppercase a string in place, or pass a stored word on once and
 * then mark it -1. Routines that call others first save RA in a 24-byte stack frame, because
 * loading the callee's return address into RA would otherwise lose their own. Each register or
 * memory change is also reported to PgxpCpu when Pgxp.CpuTracking is set, so each tracking call
 * stays paired with the write it follows.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;


namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Calls func_800480A0 with three arguments: A0 is the fixed address 2147942400 - 5408 =
    /// 2147936992, A1 is this routine's own A0 argument, and A2 is 12. The callee's V0 result is
    /// then turned into a flag: V0 becomes 1 only when the callee returned 0, and 0 for any other
    /// value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800713DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The register locals are refs into CpuContext, so every assignment directly changes the
        // CPU state that callers and callees see.
        ref uint v0 = ref c.V0;
        ref uint a0 = ref c.A0;
        ref uint a1 = ref c.A1;
        ref uint a2 = ref c.A2;
        ref uint sp = ref c.SP;
        ref uint ra = ref c.RA;
        // The 24-byte frame is opened only to hold RA at sp+16, because RA is overwritten with the
        // return address for the nested call.
        uint __tmp = sp;
        sp = sp - 24u;
        // When tracking is on, PgxpCpu is given the register numbers involved (29 is SP, 31 is RA,
        // 4 is A0, 5 is A1) along with the new and old values.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, sp, __tmp);
        }
        // The incoming argument is copied to A1 before A0 is reused for the fixed address, so the
        // caller's value reaches the callee as its second argument.
        a1 = a0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, a1);
        }
        a0 = 2147942400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, a0);
        }
        __tmp = a0;
        a0 = a0 - 5408u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -5408, a0, __tmp);
        }
        mem.WriteU32(sp + 16u, ra);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, sp + 16u, ra);
        }
        a2 = 12u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, a2);
        }
        ra = 2147947512u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
        }
        Crash_Bandicoot_3_Warped_main.func_800480A0(c, m);
        ra = mem.ReadU32(sp + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, sp + 16u, ra);
        }
        __tmp = v0;
        // An unsigned compare against 1 is true only for 0. Example: a callee result of 0 gives 1,
        // while 5 or 4294967295 gives 0.
        v0 = unchecked((uint)(v0 < 1u ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 1, v0, __tmp);
        }
        __tmp = sp;
        sp = sp + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, sp, __tmp);
        }
        return;
    }
    /// <summary>
    /// Reads a word through the pointer in A0. If that word is non-negative as a signed int, it is
    /// passed in A0 to func_80048C88. In both cases the slot is then overwritten with 4294967295
    /// (-1). A second call on the same slot therefore sees a negative value and skips the callee.
    /// V0 returns 4294967295 whatever the callee returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071408(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint a0 = ref c.A0;
        ref uint sp = ref c.SP;
        ref uint ra = ref c.RA;
        ref uint s0 = ref c.S0;
        uint __tmp = sp;
        sp = sp - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, sp, __tmp);
        }
        // S0 keeps the slot pointer across the call. The caller's S0 is saved at sp+16 and RA at
        // sp+20, and both are restored before returning.
        mem.WriteU32(sp + 16u, s0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, sp + 16u, s0);
        }
        s0 = a0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, s0);
        }
        mem.WriteU32(sp + 20u, ra);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, sp + 20u, ra);
        }
        a0 = mem.ReadU32(s0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, s0, a0);
        }
        // The signed test treats any word with the top bit set, such as 4294967295, as already
        // empty.
        if ((int)a0 < 0) {
            v0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, v0);
            }
        } else {
            v0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, v0);
            }
            ra = 2147947568u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
            }
            Crash_Bandicoot_3_Warped_main.func_80048C88(c, m);
            // The callee's V0 is discarded here. The value stored into the slot is always this
            // constant, never the callee's result.
            v0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, v0);
            }
        }
        mem.WriteU32(s0, v0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, s0, v0);
        }
        ra = mem.ReadU32(sp + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, sp + 20u, ra);
        }
        s0 = mem.ReadU32(sp + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, sp + 16u, s0);
        }
        __tmp = sp;
        sp = sp + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, sp, __tmp);
        }
        return;
    }
    /// <summary>
    /// Busy-waits on the word at 2147745792 - 20852. Each pass computes the start value minus the
    /// current value as unsigned, and the loop continues while that difference is below A0.
    /// Example: with a start of 1000 and A0 of 3, a current value of 1000 gives 0, 999 gives 1, and
    /// 997 gives 3, which ends the wait. A current value above the start wraps the difference to a
    /// huge number and ends the wait at once. An A0 of 0 ends it after one read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071448(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint v1 = ref c.V1;
        ref uint a0 = ref c.A0;
        ref uint a1 = ref c.A1;
        a1 = 2147745792u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, a1);
        }
        // The start value is read once, outside the loop. Only the current value is reread on each
        // pass.
        v1 = mem.ReadU32(a1 - 20852u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, a1 - 20852u, v1);
        }
        do {
            // Polling inside the loop lets pending interrupts be serviced while the routine spins,
            // and the watched word is reread after each poll.
            Interrupts.Poll(c, m);
            v0 = mem.ReadU32(a1 - 20852u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, a1 - 20852u, v0);
            }
            uint __trans_tmp_0 = v1;
            uint __trans_tmp_1 = v0;
            v0 = __trans_tmp_0 - __trans_tmp_1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, v0, __trans_tmp_0, __trans_tmp_1);
            }
            uint __trans_tmp_2 = v0;
            uint __trans_tmp_3 = a0;
            v0 = unchecked(__trans_tmp_2 < __trans_tmp_3 ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 2, 4, v0, __trans_tmp_2, __trans_tmp_3);
            }
        } while (v0 != 0);
        return;
    }
    /// <summary>
    /// Uppercases a NUL-terminated byte string in place, starting at the address in A0. Only bytes
    /// 97 to 122 ('a' to 'z') are changed, each by subtracting 32, and every other byte is left as
    /// is. On return, A0 points at the terminating zero and V0 holds 0 - 97 wrapped, which is
    /// 4294967199.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071470(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint v1 = ref c.V1;
        ref uint a0 = ref c.A0;
        // Bytes are read unsigned, so values 128 to 255 stay positive and fail the range test
        // below.
        v1 = mem.ReadU8(a0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        }
        // An empty string, whose first byte is 0, returns without writing anything.
        if (v1 == 0) {
            uint __tmp = v1;
            v0 = v1 - 97u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -97, v0, __tmp);
            }
        } else {
            uint __tmp = v1;
            v0 = v1 - 97u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -97, v0, __tmp);
            }
            while (true) {
                Interrupts.Poll(c, m);
                __tmp = v0;
                // Subtracting 97 first makes bytes below 97 wrap to large unsigned values, so one
                // unsigned compare against 26 checks both bounds. Example: 113 gives 16, which is
                // below 26, so it is stored as 81. A byte of 123 gives 26 and a byte of 65 wraps,
                // so both stay unchanged.
                v0 = unchecked(v0 < 26u ? 1u : 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 26, v0, __tmp);
                }
                if (v0 == 0) {
                    __tmp = v1;
                    // V0 gets the byte minus 32 on both branches, but it is stored only on the
                    // lowercase branch. Either way it is overwritten before it is read again.
                    v0 = v1 - 32u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -32, v0, __tmp);
                    }
                } else {
                    __tmp = v1;
                    v0 = v1 - 32u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -32, v0, __tmp);
                    }
                    mem.WriteU8(a0, (byte)v0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(a0, v0);
                    }
                }
                __tmp = a0;
                a0 = a0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, a0, __tmp);
                }
                v1 = mem.ReadU8(a0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                // The loop ends only on the first zero byte, so the string must be terminated.
                if (v1 == 0) {
                    break;
                }
                __tmp = v1;
                v0 = v1 - 97u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -97, v0, __tmp);
                }
            }
            __tmp = v1;
            v0 = v1 - 97u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -97, v0, __tmp);
            }
        }
        return;
    }
    /// <summary>
    /// Calls func_80071648 and tests its V0 result against mask 13 (bits 0, 2 and 3). If any of
    /// those bits is set, the routine returns 1 and does nothing else. Otherwise it calls
    /// func_80071A64, then func_800715B4 with A0 = 1, then func_80070F0C with A0 = 64. It then
    /// zeroes the word at offset 28 of the shared structure and returns 0. Example: a result of 2
    /// masks to 0 and runs the sequence, while a result of 4 returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800714AC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint v1 = ref c.V1;
        ref uint a0 = ref c.A0;
        ref uint sp = ref c.SP;
        ref uint ra = ref c.RA;
        uint __tmp = sp;
        sp = sp - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, sp, __tmp);
        }
        mem.WriteU32(sp + 16u, ra);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, sp + 16u, ra);
        }
        // Each constant put in RA before a call is the return address the callee sees. RA's own
        // value was saved at sp+16 first and is reloaded at the end.
        ra = 2147947708u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
        }
        Crash_Bandicoot_3_Warped_warpscus.func_80071648(c, m);
        __tmp = v0;
        v0 = v0 & 13u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 13, v0, __tmp);
        }
        if (v0 != 0) {
            v0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, v0);
            }
        } else {
            // This 1 is not the result on this path: V0 is set to 0 after the three calls.
            v0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, v0);
            }
            ra = 2147947728u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
            }
            Crash_Bandicoot_3_Warped_warpscus.func_80071A64(c, m);
            a0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, a0);
            }
            ra = 2147947736u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
            }
            Crash_Bandicoot_3_Warped_warpscus.func_800715B4(c, m);
            a0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, a0);
            }
            ra = 2147947744u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
            }
            Crash_Bandicoot_3_Warped_warpscus.func_80070F0C(c, m);
            v0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, v0);
            }
            // The structure's address is read only after the three calls, so any change they make
            // to the stored pointer is seen here.
            v1 = mem.ReadU32(v0 + 2312u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, v0 + 2312u, v1);
            }
            v0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, v0);
            }
            mem.WriteU32(v1 + 28u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, v1 + 28u, 0u);
            }
        }
        ra = mem.ReadU32(sp + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, sp + 16u, ra);
        }
        __tmp = sp;
        sp = sp + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, sp, __tmp);
        }
        return;
    }
    /// <summary>
    /// Zeroes the words at offsets 8 and 20 of the shared structure, then calls func_80071564 with
    /// A0 untouched. The caller's A0 thus becomes the mask ORed into the structure's word at offset
    /// 4. Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071500(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint sp = ref c.SP;
        ref uint ra = ref c.RA;
        v0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, v0);
        }
        v0 = mem.ReadU32(v0 + 2312u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, v0 + 2312u, v0);
        }
        uint __tmp = sp;
        sp = sp - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, sp, __tmp);
        }
        mem.WriteU32(sp + 16u, ra);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, sp + 16u, ra);
        }
        // These writes go through the stored pointer as read. In this group, only func_8007152C
        // tests that pointer for 0.
        mem.WriteU32(v0 + 8u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, v0 + 8u, 0u);
        }
        mem.WriteU32(v0 + 20u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, v0 + 20u, 0u);
        }
        ra = 2147947804u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ra);
        }
        Crash_Bandicoot_3_Warped_warpscus.func_80071564(c, m);
        ra = mem.ReadU32(sp + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, sp + 16u, ra);
        }
        v0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, v0);
        }
        __tmp = sp;
        sp = sp + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, sp, __tmp);
        }
        return;
    }
    /// <summary>
    /// Clears one byte, at offset 52, in each of 15 consecutive 76-byte records inside the shared
    /// structure. The byte offsets written are 52, 128 and so on, up to 52 + 14 * 76 = 1116. A0
    /// counts from 0 to 14, and V1 carries the record offset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007152C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint v1 = ref c.V1;
        ref uint a0 = ref c.A0;
        ref uint a1 = ref c.A1;
        a0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, a0);
        }
        a1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, a1);
        }
        v1 = a0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, v1);
        }
        while (true) {
            Interrupts.Poll(c, m);
            // The structure pointer is reread on every pass. When it is 0, that pass writes
            // nothing, but the count and offset still advance, so the loop always runs 15 times.
            v0 = mem.ReadU32(a1 + 2312u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, a1 + 2312u, v0);
            }
            if (v0 == 0) {
                uint __trans_tmp_4 = v0;
                uint __trans_tmp_5 = v1;
                v0 = __trans_tmp_4 + __trans_tmp_5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, v0, __trans_tmp_4, __trans_tmp_5);
                }
            } else {
                uint __trans_tmp_6 = v0;
                uint __trans_tmp_7 = v1;
                v0 = __trans_tmp_6 + __trans_tmp_7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, v0, __trans_tmp_6, __trans_tmp_7);
                }
                mem.WriteU8(v0 + 52u, (byte)0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(v0 + 52u, 0u);
                }
            }
            uint __tmp = a0;
            a0 = a0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, a0, __tmp);
            }
            __tmp = a0;
            // A signed compare against 15 ends the loop after the pass with A0 = 14.
            v0 = unchecked((int)a0 < 15 ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 15, v0, __tmp);
            }
            if (v0 == 0) {
                break;
            }
            uint __trans_tmp_8 = v1;
            v1 = v1 + 76u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 76, v1, __trans_tmp_8);
            }
        }
        uint __trans_tmp_9 = v1;
        // After the loop, V1 is advanced once more, leaving it at 15 * 76 = 1140 and A0 at 15 on
        // return.
        v1 = v1 + 76u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 76, v1, __trans_tmp_9);
        }
        return;
    }
    /// <summary>
    /// ORs A0 into the word at offset 4 of the shared structure. The combined value is written back
    /// there and also to the fixed word at 2147942400 - 28700 = 2147913700. Example: a stored 5
    /// with A0 of 2 gives 7 in both places. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071564(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint v1 = ref c.V1;
        ref uint a0 = ref c.A0;
        v0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, v0);
        }
        v1 = mem.ReadU32(v0 + 2312u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, v0 + 2312u, v1);
        }
        v0 = mem.ReadU32(v1 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, v1 + 4u, v0);
        }
        uint __bitwise_or_tmp_0 = v0;
        uint __bitwise_or_tmp_1 = a0;
        v0 = __bitwise_or_tmp_0 | __bitwise_or_tmp_1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, v0, __bitwise_or_tmp_0, __bitwise_or_tmp_1);
        }
        mem.WriteU32(v1 + 4u, v0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, v1 + 4u, v0);
        }
        v1 = 2147942400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, v1);
        }
        // func_80071590 clears bits at offset 4 without writing to this address, so only this
        // routine updates the second copy.
        mem.WriteU32(v1 - 28700u, v0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, v1 - 28700u, v0);
        }
        v0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, v0);
        }
        return;
    }
    /// <summary>
    /// Clears the bits given in A0 from the word at offset 4 of the shared structure: A0 is
    /// complemented and then ANDed in. Example: a stored 7 with A0 of 2 gives 5. Returns 0, and A0
    /// is left holding the complement.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071590(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        ref uint v0 = ref c.V0;
        ref uint v1 = ref c.V1;
        ref uint a0 = ref c.A0;
        v0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, v0);
        }
        v1 = mem.ReadU32(v0 + 2312u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, v0 + 2312u, v1);
        }
        v0 = mem.ReadU32(v1 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, v1 + 4u, v0);
        }
        uint __bitwise_nor_tmp_0 = 0u;
        uint __bitwise_nor_tmp_1 = a0;
        // A NOR of zero and A0 equals the bitwise NOT of A0. For example, 2 becomes 4294967293.
        a0 = ~(__bitwise_nor_tmp_0 | __bitwise_nor_tmp_1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 0, 4, a0, __bitwise_nor_tmp_0, __bitwise_nor_tmp_1);
        }
        uint __trans_tmp_9 = v0;
        uint __trans_tmp_10 = a0;
        v0 = __trans_tmp_9 & __trans_tmp_10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, v0, __trans_tmp_9, __trans_tmp_10);
        }
        mem.WriteU32(v1 + 4u, v0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, v1 + 4u, v0);
        }
        v0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, v0);
        }
        return;
    }
}
