/*
 * Advances a state machine kept in the word at GP+672, for a record pointer passed in A0 that S0
 * keeps across the nested calls. State 0 does nothing. State 4 counts the halfword at GP+404 down
 * and drops to state 1 when it reaches zero. State 3 compares the record with the word at GP+640
 * and may call func_800531E8, which arms a 30-step countdown and moves to state 4; otherwise state
 * 3 ends by choosing mono or stereo output. States 1 and 2 pass the record to func_80034D14.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035078(CpuContext c, IMemory m) {
        var rdram = (PSMemory)m;
        c.V1 = rdram.ReadU32(c.GP + 672U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 672U, c.V1);
        uint oldSp = c.SP;
        c.SP -= 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, oldSp);
        rdram.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // State 0 skips everything. RA is stored on both paths so the frame is complete before the
        // shared exit reloads it.
        if (c.V1 == (uint)0) {
            rdram.WriteU32(c.SP + 20U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
            goto L_80035234;
        }
        rdram.WriteU32(c.SP + 20U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        c.V0 = (uint)4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only state 4 runs the countdown; any other nonzero state goes straight to the state-3
        // check.
        if (c.V1 != c.V0) {
            goto L_80035144;
        }
        // The counter is read twice: sign-extended for the zero test and zero-extended for the
        // decrement.
        c.V0 = (uint)(short)rdram.ReadU16(c.GP + 404U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.GP + 404U, c.V0);
        c.V1 = rdram.ReadU16(c.GP + 404U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.GP + 404U, c.V1);
        // A counter already at 0 is neither decremented nor written back; it goes directly to
        // setting state 1.
        if (c.V0 != (uint)0) {
            goto L_800350E8;
        }
        uint v73 = c.V1;
        c.V0 = c.V1 - 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFFF), c.V0, v73);
        goto L_80035134;
    L_800350E8:
        uint v55 = c.V1;
        c.V0 = c.V1 - 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFFF), c.V0, v55);
        rdram.WriteU16(c.GP + 404U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.GP + 404U, c.V0);
        uint value = c.V0;
        // Shifting left by 16 tests only the 16 bits written back. For example, a counter of 1
        // becomes 0 here and switches the state to 1, while 30 becomes 29 and keeps state 4.
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, value);
        if (c.V0 != 0U) {
            goto L_80035144;
        }
    L_80035134:
        c.V0 = (uint)1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        rdram.WriteU32(c.GP + 672U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 672U, c.V0);
    L_80035144:
        c.V1 = rdram.ReadU32(c.GP + 672U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 672U, c.V1);
        c.V0 = (uint)3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            goto L_800351BC;
        }
        // The record's first word is either a value with bit 0 set, compared directly with the
        // word at GP+640, or a pointer whose word at offset 4 is compared instead.
        c.A0 = rdram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        uint a06 = c.A0;
        c.V0 = c.A0 & 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, a06);
        if (c.V0 == (uint)0) {
            goto L_80035190;
        }
        c.V0 = rdram.ReadU32(c.GP + 640U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 640U, c.V0);
        // A match keeps state 3 and falls through to the mono/stereo choice; a mismatch goes on to
        // the start conditions.
        if (c.V0 != c.A0) {
            goto L_80035174;
        }
        goto L_800351BC;
    L_80035190:
        c.V1 = rdram.ReadU32(c.GP + 640U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 640U, c.V1);
        c.V0 = rdram.ReadU32(c.A0 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4U, c.V0);
        if (c.V1 == c.V0) {
            goto L_800351B4;
        }
    L_80035174:
        c.V0 = rdram.ReadU32(c.GP + 656U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 656U, c.V0);
        if (c.V0 != (uint)0) {
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_800351B4;
        }
        c.V0 = 4294967295U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = (uint)(short)rdram.ReadU16(c.GP + 676U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.GP + 676U, c.V1);
        if (c.V1 == c.V0) {
            goto L_800351B4;
        }
        c.V0 = rdram.ReadU32(c.GP + 408U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 408U, c.V0);
        if (c.V0 != (uint)0) {
            goto L_800351A4;
        }
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A3 = (uint)30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A0 = (uint)(short)rdram.ReadU16(c.GP + 678U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.GP + 678U, c.A0);
        c.A2 = rdram.ReadU16(c.GP + 634U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.GP + 634U, c.A2);
        c.A1 = (uint)(short)rdram.ReadU16(c.V0 - 12344U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 12344U, c.A1);
        uint v710 = c.A2;
        // Shifting left 16 and then arithmetic right 23 sign-extends the halfword at GP+634 and
        // divides it by 128, rounding down. For example, 1024 gives 8 and -128 gives -1.
        c.A2 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, v710);
        uint v88 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 23);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 23, c.A2, v88);
        c.RA = 2147701088U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800531E8(c, m);
        c.V0 = (uint)30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // After the call, the countdown is set to 30, the record goes into the word at GP+408 and
        // the state becomes 4. While GP+408 stays nonzero, later state-3 passes skip the start.
        // The function then exits without the state dispatch.
        rdram.WriteU16(c.GP + 404U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.GP + 404U, c.V0);
        c.V0 = (uint)4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        rdram.WriteU32(c.GP + 408U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 408U, c.S0);
        rdram.WriteU32(c.GP + 672U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 672U, c.V0);
        goto L_80035234;
    L_800351A4:
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    L_800351B4:
        c.V1 = rdram.ReadU32(c.GP + 672U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 672U, c.V1);
    L_800351BC:
        if ((int)c.V1 > 0) {
            goto L_800351D8;
        }
        uint value2 = c.V1;
        c.V0 = (int)c.V1 < 3 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, value2);
        goto L_80035234;
    L_800351D8:
        uint value3 = c.V1;
        c.V0 = (int)c.V1 < 3 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, value3);
        // States 1 and 2 pass the record to func_80034D14; states above 3 exit with no action.
        if (c.V0 != 0U) {
            c.V0 = (uint)3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_800351F0;
        }
        c.V0 = (uint)3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80035234;
        }
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        goto L_80035218;
    L_800351F0:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147701164U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80034D14(c, m);
        goto L_80035234;
    L_80035218:
        c.V0 = rdram.ReadU32(c.V0 - 28804U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28804U, c.V0);
        if (c.V0 == (uint)0) {
            goto L_80035230;
        }
        c.RA = 2147701196U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SsSetMono(c, m);
        goto L_80035234;
    L_80035230:
        c.RA = 2147701212U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SsSetStereo(c, m);
    L_80035234:
        c.RA = rdram.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        c.S0 = rdram.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint oldSp2 = c.SP;
        c.SP = c.SP + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, oldSp2);
        return;
    }
}
