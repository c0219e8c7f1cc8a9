/*
 * Advances a state machine kept in globals addressed off GP. It takes a record pointer in A0 and
 * returns 0 in V0, or -1 when the word at GP+656 is nonzero. When the state word at GP+672 is 1, a
 * counter at GP+420 holds the work back until it passes 2, then the record's seven-slot list is
 * walked with func_800142B4 and func_8001440C. The loading path, reached directly for any other
 * state or after that walk, sets the state to 2 and then 3. It calls SsVabFakeHead, SsVabFakeBody
 * and SsSepOpen, keeping their results at GP+676 and GP+678, and ends with one call per table
 * entry. Each register operation is also mirrored to PgxpCpu while CpuTracking is set.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using Pgxp = RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034D14(CpuContext c, IMemory m) {
        // The memory interface is cast to PSMemory, so callers must pass that concrete type or the
        // cast throws.
        var mem = (PSMemory)m;
        // The halfword at GP+676 is sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF. The NOR
        // below then maps exactly that value to zero.
        c.V0 = unchecked((uint)((short)mem.ReadU16(c.GP + 676u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.GP + 676u, c.V0);
        // The word at GP+656 is read before the frame is built. If it is nonzero, the method bails
        // out with -1.
        c.V1 = mem.ReadU32(c.GP + 656u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.GP + 656u, c.V1);
        uint _sp_0 = c.SP;
        // Reserves a 56-byte frame. Offsets 24 to 52 hold S0–S6 and RA, and offset 16 is scratch
        // space used later as an argument buffer.
        c.SP = c.SP - 56;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, _sp_0);
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        // The caller's record pointer is kept in S4 because A0 is reused for every call below.
        c.S4 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(20, 4, c.S4);
        mem.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        mem.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        uint _rs_0 = 0u;
        uint _rt_0 = c.V0;
        // NOR with zero is a bitwise complement. For example, GP+676 = -1 gives V0 = 0, and GP+676
        // = 5 gives V0 = 0xFFFFFFFA.
        c.V0 = ~(_rs_0 | _rt_0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(2, 0, 2, c.V0, _rs_0, _rt_0);
        if (c.V1 == 0) {
        uint _a0_2 = c.V0;
        // S6 becomes 1 only when the entry value of GP+676 was -1. This flag, taken once at entry,
        // later picks which branch of the final per-entry loop runs, even though GP+676 is
        // rewritten in between.
        c.S6 = (uint)((c.V0 < 1) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(22, 2, 1, c.S6, _a0_2);
        } else {
        uint _a0_3 = c.V0;
        c.S6 = (uint)((c.V0 < 1) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(22, 2, 1, c.S6, _a0_3);
        // A nonzero GP+656 skips all work and returns -1 through the shared epilogue.
        c.V0 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        goto block_4;
        }
        // The state word at GP+672 is read. Only the value 1 takes the throttled branch; every
        // other value goes straight to block_0.
        c.V1 = mem.ReadU32(c.GP + 672u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.GP + 672u, c.V1);
        c.V0 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
        c.V0 = 1670774784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        } else {
        c.V0 = 1670774784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        // The throttle counter at GP+420 is post-incremented and stored back. Its old value is
        // tested with a signed compare against 3.
        c.V0 = mem.ReadU32(c.GP + 420u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.GP + 420u, c.V0);
        c.V1 = c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(3, 2, c.V1);
        uint _orig_0 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, _orig_0);
        uint _rs_1 = c.V1;
        c.V1 = (uint)(((int)c.V1 < 3) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(3, 3, 3, c.V1, _rs_1);
        mem.WriteU32(c.GP + 420u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.GP + 420u, c.V0);
        // With an old value of 0, 1 or 2 the call returns 0 and does nothing else. For example, a
        // counter of 2 is written as 3 and the call returns; on the next call 3 is not below 3, so
        // work proceeds.
        if (c.V1 != 0) {
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        goto block_4;
        }
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        c.S0 = 1670774784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
        c.V0 = mem.ReadU32(c.GP + 640u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.GP + 640u, c.V0);
        uint _rs_3 = c.S0;
        // Builds the marker value 1670774784 | 13439 in S0. Slots holding this exact word are
        // skipped by the list walks below.
        c.S0 = c.S0 | unchecked((ushort)(13439));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(16, 16, unchecked((ushort)(13439)), c.S0, _rs_3);
        // The counter is reset to 0 as soon as the work goes ahead, so the next pass again waits
        // through three returns.
        mem.WriteU32(c.GP + 420u, 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.GP + 420u, 0u);
        // The two calls run only when the word at GP+640 is not the marker, so a value left there
        // by an earlier pass decides whether they happen.
        if (c.V0 != c.S0) {
        // The signed halfword at GP+678 is passed to func_80052DD4 as its only argument.
        c.A0 = unchecked((uint)((short)mem.ReadU16(c.GP + 678u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
        c.RA = 2147700140u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80052DD4(c, m);
        uint _rs_5 = c.SP;
        // A0 points at the scratch slot SP+16, which is filled with the GP+640 word before the
        // call. func_8001440C therefore receives that value by address, with A1 = 1.
        c.A0 = c.SP + 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, _rs_5);
        c.V0 = mem.ReadU32(c.GP + 640u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.GP + 640u, c.V0);
        c.A1 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.RA = 2147700160u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_8001440C(c, m);
        }
        // Compared against S0, which is expected still to hold the marker after the calls because
        // S registers are preserved across them.
        c.V0 = mem.ReadU32(c.S4 + 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S4 + 0u, c.V0);
        // A record whose first word is the marker skips the walk. Control drops to storing that
        // marker into GP+640 and returning 0.
        if (c.V0 == c.S0) {
        c.A0 = c.S4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 20, c.A0);
        } else {
        c.A0 = c.S4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 20, c.A0);
        c.A1 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
        c.A2 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 5, c.A2);
        c.RA = 2147700188u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // func_800142B4(record, 1, 1) returns a pointer kept in S2. The method reads S2+4, S2+16
        // and S2+24 from it.
        func_800142B4(c, m);
        c.S2 = c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(18, 2, c.S2);
        c.S0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 0, c.S0);
        c.S3 = 1670774784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(19, c.S3);
        uint _rs_7 = c.S3;
        c.S3 = c.S3 | unchecked((ushort)(13439));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(19, 19, unchecked((ushort)(13439)), c.S3, _rs_7);
        c.V0 = mem.ReadU32(c.S2 + 4u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
        c.S1 = 8u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17, c.S1);
        // The word at S2+4 becomes the new GP+640 value, which the check at the top of this branch
        // reads on the next pass.
        mem.WriteU32(c.GP + 640u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.GP + 640u, c.V0);
        // Visits exactly seven slots (S0 = 0..6). The marker test reads the word at base+S0*4+8,
        // where base is the word at S2+16. S1 starts at 8 and grows by 4 per slot, so A0 = base+S1
        // addresses the same slot.
        do {
        Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.S2 + 16u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S2 + 16u, c.A0);
        uint _rt_1 = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, _rt_1);
        uint _rs_9 = c.V0;
        uint _rt_2 = c.A0;
        c.V0 = _rs_9 + _rt_2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _rs_9, _rt_2);
        c.V0 = mem.ReadU32(c.V0 + 8u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
        // Marker slots only get the address computed. Other slots are passed to func_800142B4 with
        // A1 = 0 and A2 = 1, and its result is ignored.
        if (c.V0 == c.S3) {
        uint _rs_13 = c.A0;
        uint _rt_4 = c.S1;
        c.A0 = _rs_13 + _rt_4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, _rs_13, _rt_4);
        } else {
        uint _rs_11 = c.A0;
        uint _rt_3 = c.S1;
        c.A0 = _rs_11 + _rt_3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, _rs_11, _rt_3);
        c.A1 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6, c.A2);
        c.RA = 2147700256u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_800142B4(c, m);
        }
        uint _rs_15 = c.S0;
        c.S0 = c.S0 + 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, _rs_15);
        uint _rs_17 = c.S0;
        c.V0 = (uint)(((int)c.S0 < 7) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 16, 7, c.V0, _rs_17);
        // The exit test comes before S1 is advanced, so the last slot leaves S1 at 32. The extra
        // add after the loop brings it to 36.
        if (c.V0 == 0) break;
        uint _rs_19 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 4, c.S1, _rs_19);
        } while (true);
        uint _rs_21 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 4, c.S1, _rs_21);
        c.V0 = 1670774784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        // After the walk, control continues into the loading path with V0 holding the upper half
        // of the marker, which block_0 completes with the ORI.
        goto block_0;
        }
        mem.WriteU32(c.GP + 640u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.GP + 640u, c.V0);
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        goto block_4;
        }
        // Loading path. A record whose first word is the marker clears the state to 0, stores the
        // marker in GP+640, and returns 0 without loading.
        block_0:
        c.V1 = mem.ReadU32(c.S4 + 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S4 + 0u, c.V1);
        uint _rs_24 = c.V0;
        c.V0 = c.V0 | unchecked((ushort)(13439));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)(13439)), c.V0, _rs_24);
        if (c.V1 != c.V0) {
        c.A0 = c.S4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 20, c.A0);
        } else {
        c.A0 = c.S4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 20, c.A0);
        mem.WriteU32(c.GP + 640u, c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.GP + 640u, c.V1);
        mem.WriteU32(c.GP + 672u, 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.GP + 672u, 0u);
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        goto block_4;
        }
        c.A1 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
        c.V0 = 2u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        // State 2 is stored before the slot walk. If a slot fails below, the method returns with
        // the state still at 2.
        mem.WriteU32(c.GP + 672u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.GP + 672u, c.V0);
        c.A2 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147700344u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // func_800142B4(record, 1, 0) returns the pointer kept in S2, as in the throttled branch
        // but with A2 = 0.
        func_800142B4(c, m);
        c.S2 = c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(18, 2, c.S2);
        c.S0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 0, c.S0);
        c.S3 = 1670774784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(19, c.S3);
        uint _rs_26 = c.S3;
        c.S3 = c.S3 | unchecked((ushort)(13439));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(19, 19, unchecked((ushort)(13439)), c.S3, _rs_26);
        c.S1 = 8u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17, c.S1);
        // The word at GP+408 is cleared before any slot is processed.
        mem.WriteU32(c.GP + 408u, 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.GP + 408u, 0u);
        // Uses the same seven-slot layout and marker skip as the earlier walk, but each non-marker
        // slot goes to func_8001440C with A1 = 0.
        do {
        Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.S2 + 16u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S2 + 16u, c.A0);
        uint _rt_5 = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, _rt_5);
        uint _rs_29 = c.V0;
        uint _rt_6 = c.A0;
        c.V0 = _rs_29 + _rt_6;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _rs_29, _rt_6);
        c.V0 = mem.ReadU32(c.V0 + 8u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
        if (c.V0 == c.S3) {
        uint _rs_33 = c.A0;
        uint _rt_8 = c.S1;
        c.A0 = _rs_33 + _rt_8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, _rs_33, _rt_8);
        } else {
        uint _rs_31 = c.A0;
        uint _rt_7 = c.S1;
        c.A0 = _rs_31 + _rt_7;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, _rs_31, _rt_7);
        c.A1 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147700404u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_8001440C(c, m);
        // A zero result from func_8001440C aborts the whole load at once and returns 0, leaving
        // the remaining slots unvisited.
        if (c.V0 == 0) {
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        goto block_4;
        }
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
        uint _rs_35 = c.S0;
        c.S0 = c.S0 + 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, _rs_35);
        uint _rs_37 = c.S0;
        c.V0 = (uint)(((int)c.S0 < 7) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 16, 7, c.V0, _rs_37);
        if (c.V0 == 0) break;
        uint _rs_39 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 4, c.S1, _rs_39);
        } while (true);
        uint _rs_41 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 4, c.S1, _rs_41);
        c.V0 = mem.ReadU32(c.S2 + 16u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S2 + 16u, c.V0);
        // The entry value of GP+676 is reloaded into S0 so the handle returned by SsVabFakeHead
        // can be compared with it.
        c.S0 = unchecked((uint)((short)mem.ReadU16(c.GP + 676u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(16, c.GP + 676u, c.S0);
        // The first halfword at the base address (the word at S2+16) is saved as the count at
        // GP+644. This count bounds the per-entry loop and is passed to SsSepOpen.
        c.V1 = mem.ReadU16(c.V0 + 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, c.V0 + 0u, c.V1);
        c.V0 = 3u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        // State 3 is stored once all seven slots have succeeded.
        mem.WriteU32(c.GP + 672u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.GP + 672u, c.V0);
        c.V0 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.GP + 644u, unchecked((ushort)(c.V1)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, c.GP + 644u, c.V1);
        // The SsVabFakeHead / SsVabFakeBody sequence runs only when GP+676 still holds -1.
        // Otherwise the value already there is reused.
        if (c.S0 != c.V0) {
        c.A1 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
        } else {
        c.A1 = 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
        c.A0 = mem.ReadU32(c.S2 + 16u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S2 + 16u, c.A0);
        c.A2 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 5, c.A2);
        uint _rs_42 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, 4, c.A0, _rs_42);
        c.RA = 2147700480u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // func_800142B4 is called on base+4 with A1 = A2 = 1. The word at offset 20 of its result
        // becomes SsVabFakeHead's first argument, with A1 = -1 and A2 taken from a fixed global
        // word.
        func_800142B4(c, m);
        c.A0 = mem.ReadU32(c.V0 + 20u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.V0 + 20u, c.A0);
        c.V0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        c.A2 = mem.ReadU32(c.V0 + 6752u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.V0 + 6752u, c.A2);
        c.A1 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
        c.RA = 2147700500u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        SsVabFakeHead(c, m);
        // Each result is stored as a halfword at GP+676. The shift pair sign-extends its low 16
        // bits, so the stored value and the compared value match.
        mem.WriteU16(c.GP + 676u, unchecked((ushort)(c.V0)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.GP + 676u, c.V0);
        uint _rt_9 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _rt_9);
        uint _rs_43 = c.V0;
        c.A0 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(4, 2, 16, c.A0, _rs_43);
        // A result equal to the entry value of GP+676 (here -1) triggers func_80048040(-1).
        // Execution continues afterwards either way.
        if (c.A0 == c.S0) {
        c.A0 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
        c.RA = 2147700528u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80048040(c, m);
        }
        c.RA = 2147700536u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // SsVabFakeBody is called with whatever argument registers remain from the preceding
        // calls. Its result replaces GP+676 under the same -1 check.
        SsVabFakeBody(c, m);
        mem.WriteU16(c.GP + 676u, unchecked((ushort)(c.V0)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.GP + 676u, c.V0);
        uint _rt_11 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _rt_11);
        uint _rs_45 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, _rs_45);
        if (c.V0 == c.S0) {
        c.A0 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
        c.RA = 2147700564u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80048040(c, m);
        }
        c.RA = 2147700572u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80055480(c, m);
        }
        // SsSepOpen gets the word at S2+24, the signed halfword at GP+676 and the count at GP+644.
        c.A0 = mem.ReadU32(c.S2 + 24u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S2 + 24u, c.A0);
        c.A1 = unchecked((uint)((short)mem.ReadU16(c.GP + 676u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(5, c.GP + 676u, c.A1);
        c.A2 = unchecked((uint)((short)mem.ReadU16(c.GP + 644u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(6, c.GP + 644u, c.A2);
        c.RA = 2147700592u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        SsSepOpen(c, m);
        mem.WriteU16(c.GP + 678u, unchecked((ushort)(c.V0)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.GP + 678u, c.V0);
        uint _rt_13 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _rt_13);
        uint _rs_47 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, _rs_47);
        c.V1 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
        // Only an exact -1 from SsSepOpen (after 16-bit sign extension) calls func_80048040(-1).
        // The result is stored at GP+678 either way.
        if (c.V0 == c.V1) {
        c.A0 = c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 3, c.A0);
        c.RA = 2147700624u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80048040(c, m);
        }
        c.V0 = unchecked((uint)((short)mem.ReadU16(c.GP + 644u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.GP + 644u, c.V0);
        // A count of zero or less skips the per-entry loop entirely.
        if ((int)c.V0 <= 0) {
        c.S0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 0, c.S0);
        } else {
        c.S0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 0, c.S0);
        c.V0 = 2147942400u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        uint _rt_15 = c.V0;
        // S1 walks a fixed table of 20-byte entries starting at 2147942400 - 12344. The same base
        // is passed to func_800352FC after the loop.
        c.S1 = c.V0 - 12344u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 2, unchecked((short)(-12344)), c.S1, _rt_15);
        do {
        Interrupts.Poll(c, m);
        // Branch chosen by the S6 flag captured at entry. When GP+676 was not -1 at entry,
        // func_80035224 is followed by func_80052F60.
        if (c.S6 == 0) {
        c.A0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 16, c.A2);
        // S5 is never written in this method, so func_80035224 receives the caller's S5 as its
        // fourth argument.
        c.A3 = c.S5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 21, c.A3);
        c.RA = 2147700712u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80035224(c, m);
        c.A3 = 30u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(7, c.A3);
        c.A0 = unchecked((uint)((short)mem.ReadU16(c.GP + 678u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(4, c.GP + 678u, c.A0);
        c.A2 = mem.ReadU16(c.GP + 634u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(6, c.GP + 634u, c.A2);
        // The entry's first halfword, sign-extended, is passed as A1 to func_80052F60. A0 is the
        // handle from GP+678 and A3 is 30.
        c.A1 = unchecked((uint)((short)mem.ReadU16(c.S1 + 0u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(5, c.S1 + 0u, c.A1);
        uint _rt_23 = c.A2;
        c.A2 = c.A2 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, _rt_23);
        uint _rt_25 = c.A2;
        // The halfword at GP+634 is moved to the top and arithmetically shifted right by 23,
        // giving its signed value divided by 128. For example, 0x3F80 gives 127, and 0xFF80 gives
        // -1.
        c.A2 = unchecked((uint)((int)c.A2 >> 23));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(6, 6, 23, c.A2, _rt_25);
        c.RA = 2147700740u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80052F60(c, m);
        uint _rs_51 = c.S1;
        c.S1 = c.S1 + 20u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 20, c.S1, _rs_51);
        } else {
        c.A0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        c.A2 = c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 16, c.A2);
        c.A1 = mem.ReadU16(c.GP + 634u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(5, c.GP + 634u, c.A1);
        c.A3 = c.S5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 21, c.A3);
        uint _rt_18 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, _rt_18);
        uint _rt_20 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 23));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(5, 5, 23, c.A1, _rt_20);
        uint _rt_19 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, _rt_19);
        uint _rs_49 = c.A1;
        uint _rt_21 = c.V0;
        // The same value scaled by 1/128 is copied into both 16-bit halves of A1. For example, 127
        // becomes 0x007F007F.
        c.A1 = _rs_49 | _rt_21;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(5, 5, 2, c.A1, _rs_49, _rt_21);
        c.RA = 2147700688u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80035224(c, m);
        uint _rs_23 = c.S1;
        c.S1 = c.S1 + 20u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 20, c.S1, _rs_23);
        }
        // The count is reread from GP+644 on every pass, so a change made by a callee alters the
        // loop bound. The compare is signed.
        c.V0 = unchecked((uint)((short)mem.ReadU16(c.GP + 644u)));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.GP + 644u, c.V0);
        uint _rs_53 = c.S0;
        c.S0 = c.S0 + 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, _rs_53);
        uint _rs_55 = c.S0;
        uint _rt_28 = c.V0;
        c.V0 = (uint)(((int)_rs_55 < (int)_rt_28) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, _rs_55, _rt_28);
        } while (c.V0 != 0);
        }
        c.A0 = 2147942400u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
        uint _rt_29 = c.A0;
        c.A0 = c.A0 - 12344u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-12344)), c.A0, _rt_29);
        c.A1 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 5, c.A2);
        c.RA = 2147700784u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // func_800352FC is called on the table base with A1 = A2 = 0, after all entries have been
        // handled.
        func_800352FC(c, m);
        // If the callee left RA different from the return address set just before the call, the
        // method returns at once. In that case the saved registers and the stack pointer are not
        // restored here.
        if (c.RA != 2147700784u) {
        return;
        }
        c.V0 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        block_4:
        c.RA = mem.ReadU32(c.SP + 52u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 52u, c.RA);
        c.S6 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint _rs_57 = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(56)), c.SP, _rs_57);
    }
}
