/*
 * Runs a polled exchange sequence for the record whose address arrives in A0, working on emulated
 * registers in CpuContext and emulated memory, and mirroring each step to PgxpCpu only while
 * Pgxp.CpuTracking is set. An optional probe phase runs first, then a loop that advances a
 * per-slot state word and performs one exchange per pass, then a final retry phase that appends
 * one received byte to the record's buffer. All three phases share a countdown word at 0x80080000
 * - 4044, which every pass decrements, so it bounds the total work. V0 returns 0 on success,
 * 0xFFFFFFFD when _padClrIntSio0_spyro reports zero, or a negative result passed up from
 * func_80063C50 or _padSioRW.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80064B24(CpuContext c, IMemory m) {
        // The rest of the method needs the concrete PSMemory type, so any other IMemory passed in
        // makes this cast throw.
        var mem = (PSMemory)m;
        uint t = c.SP; // temporary, used for calculations
        // Opens a 48-byte stack frame; RA and S0 to S5 are saved in it and restored from the same
        // offsets at L_Epilogue, so the frame layout must match in both places.
        c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t);
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 keeps the record address for the whole call; every later helper receives it again in
        // A0.
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4152u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4152u, c.V0);
        mem.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        mem.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // Indirect calls load a function pointer word into V0 and set RA to the return point
        // before Dispatcher.Call. This first one still has the incoming record in A0.
        c.RA = 0x80064B54u;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4088u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4088u, c.V0);
        // S4 is the flag that later goes to every call through the word at -4156. It is 1 only if
        // the word at -4088 is non-zero, the high nibble of the first byte of the buffer at S1+60
        // is 8, and the byte at S1+54 is zero.
        c.S4 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        if (c.V0 == 0) goto L_SkipProbeCheck;
        c.V0 = mem.ReadU32(c.S1 + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 60u, c.V0);
        c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x8u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        t = c.V0;
        // The byte is zero-extended, so the arithmetic shift just yields its high nibble; for
        // example, 0x83 gives 8 and passes the check.
        c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t);
        if (c.V0 != c.V1) goto L_SkipProbeCheck;
        c.V0 = mem.ReadU8(c.S1 + 54u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.V0;
        c.S4 = (uint)(c.V0 < 1u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(20, 2, 1, c.S4, t);
        L_SkipProbeCheck:
        if (c.S4 == 0) goto L_Main;
        // S0 counts probe passes from -1 and S2 steps by 240 from -240 (0xFFFFFF10). On the first
        // pass S0 is negative, so the call is skipped. The next four passes call with offsets 0,
        // 240, 480 and 720 past the word at S1+12, and the pass that brings S0 to 4 leaves the
        // loop.
        c.S0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.S2 = 0xFFFFFF10u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        L_ProbeLoop:
        Interrupts.Poll(c, m);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4044u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4044u, c.V0);
        t = c.V0;
        c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t);
        c.At = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 4044u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4044u, c.V0);
        // When the shared countdown runs out, probing stops early and control goes straight to
        // L_Main.
        if ((int)c.V0 <= 0) goto L_Main;
        if ((int)c.S0 < 0) goto L_ProbeSkipCall;
        c.A0 = mem.ReadU32(c.S1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12u, c.A0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4152u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4152u, c.V0);
        t = c.A0;
        c.A0 = t + c.S2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 18, c.A0, t, c.S2);
        c.RA = 0x80064BDCu;
        Dispatcher.Call(c, m, c.V0);
        L_ProbeSkipCall:
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The low byte returned through the word at -4156 (called with A1 = 1) becomes
        // func_80063C50's second argument. A negative result from func_80063C50 is returned
        // unchanged, because V0 still holds it at the epilogue.
        c.V0 = mem.ReadU32(c.V0 - 4156u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4156u, c.V0);
        c.A1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80064BF4u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        t = c.V0;
        c.A1 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, t);
        c.RA = 0x80064C00u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80063C50(c, m);
        if ((int)c.V0 < 0) goto L_Epilogue;
        c.A0 = 0x3Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80064C10u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800659B0 takes 0x3C in A0. A zero result from _padClrIntSio0_spyro ends the whole
        // call with 0xFFFFFFFD.
        func_800659B0(c, m);
        c.RA = 0x80064C18u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padClrIntSio0_spyro(c, m);
        t = c.S0;
        c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t);
        if (c.V0 == 0) goto L_Timeout;
        t = c.S0;
        c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, t);
        if (c.V0 == 0) goto L_ProbeDone;
        t = c.S2;
        c.S2 = c.S2 + 240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 240, c.S2, t);
        goto L_ProbeLoop;

        L_ProbeDone:
        t = c.S2;
        c.S2 = c.S2 + 240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 240, c.S2, t);

        L_Main:
        c.V1 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 4100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4100u, c.V1);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4044u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4044u, c.V0);
        t = c.V0;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, t);
        t = c.V1;
        c.A0 = (uint)(c.V1 < 1u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 3, 1, c.A0, t);
        // With fewer than 2 counts left, the state loop is skipped, so S0 and S2 are not reset and
        // control goes to L_Retry.
        if (c.V0 != 0) goto L_Retry;
        c.V1 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        c.V1 = c.V1 - 4076u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4076, c.V1, t);
        t = c.A0;
        c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t);
        c.S0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, c.V0, c.V1);
        t = c.A0;
        c.V0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, t);
        t = c.V0;
        c.V0 = t - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t, c.A0);
        t = c.V0;
        c.S2 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 4, c.S2, t);
        // S5 holds the constant 3, used both for the equality test and as the value stored into
        // the state word.
        c.S5 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        L_PortLoop:
        Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        // A negative state word means no slot work, so control goes directly to the retry phase.
        if ((int)c.A0 < 0) goto L_Retry;
        t = c.A0;
        c.V0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, t);
        if ((int)c.A0 <= 0) goto L_CheckState;
        // For a positive state n, S3 becomes the pointer at offset 12 of the entry at the word at
        // -4112 plus S2, plus (n - 1) * 240. For example, state 2 gives that pointer + 240. That
        // address is passed to the routine at -4132.
        c.V1 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 4112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4112u, c.V1);
        t = c.V0;
        c.V0 = t - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t, c.A0);
        t = c.V1;
        c.V1 = c.S2 + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, c.S2, t);
        c.V1 = mem.ReadU32(c.V1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12u, c.V1);
        t = c.V0;
        c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
        t = c.V1;
        c.V1 = t + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, c.V0);
        c.S3 = c.V1 - 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, -240, c.S3, c.V1);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4132u, c.V0);
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 0x80064CB8u;
        Dispatcher.Call(c, m, c.V0);
        L_CheckState:
        c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        if (c.V1 == c.S5) goto L_State3;
        t = c.V1;
        c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, t);
        if (c.V0 == 0) goto L_StateHigh;
        t = c.V1;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        if (c.V0 == 0) goto L_Exchange;
        if ((int)c.V1 >= 0) goto L_StateLow;
        goto L_Exchange;

        L_StateHigh:
        t = c.V1;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t);
        // The slti result above is overwritten here, so only the test against 4 decides this
        // branch.
        c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        if (c.V1 != c.V0) goto L_Exchange;
        mem.WriteU32(c.S0, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0, c.S5);
        goto L_Exchange;

        L_State3:
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4132u, c.V0);
        t = c.S3;
        c.A0 = c.S3 - 240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, -240, c.A0, t);
        c.RA = 0x80064D14u;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_StoreState;

        L_StateLow:
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4112u, c.V0);
        c.S3 = c.V0 + c.S2; if (Pgxp.CpuTracking) PgxpCpu.Add(19, 2, 18, c.S3, c.V0, c.S2);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4132u, c.V0);
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 0x80064D40u;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4128u, c.V0);
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 0x80064D54u;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        L_StoreState:
        mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        L_Exchange:
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4156u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4156u, c.V0);
        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.RA = 0x80064D74u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        t = c.V0;
        c.A1 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, t);
        c.RA = 0x80064D80u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padSioRW(c, m);
        if ((int)c.V0 < 0) goto L_Epilogue;
        c.A0 = 0x3Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80064D90u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800659B0(c, m);
        c.RA = 0x80064D98u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padClrIntSio0_spyro(c, m);
        if (c.V0 != 0) goto L_NextPort;

        L_Timeout:
        c.V0 = 0xFFFFFFFDu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_Epilogue;

        // The same state word in S0 is used on every pass. Only the countdown moves, and once it
        // falls below 2 the retry phase takes over, which decrements it once more at L_Retry.
        L_NextPort:
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4044u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4044u, c.V0);
        t = c.V0;
        c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t);
        c.At = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 4044u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4044u, c.V0);
        t = c.V0;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, t);
        if (c.V0 != 0) goto L_Retry;
        goto L_PortLoop;

        // Repeats the exchange with the same S4 flag until the countdown reaches zero, but with no
        // state handling. A zero from _padClrIntSio0_spyro still returns 0xFFFFFFFD.
        L_RetryLoop:
        Interrupts.Poll(c, m);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4156u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4156u, c.V0);
        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.RA = 0x80064DECu;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        t = c.V0;
        c.A1 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, t);
        c.RA = 0x80064DF8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padSioRW(c, m);
        if ((int)c.V0 < 0) goto L_Epilogue;
        c.A0 = 0x3Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80064E08u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800659B0(c, m);
        c.RA = 0x80064E10u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padClrIntSio0_spyro(c, m);
        if (c.V0 == 0) goto L_Timeout;
        // This value is overwritten at L_Retry, so it does not reach the caller from here.
        c.V0 = 0xFFFFFFFDu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // If the countdown is still positive after this decrement, the loop repeats. Otherwise the
        // final byte is taken, so reaching L_Retry with a count of 1 or less skips every further
        // exchange.
        L_Retry:
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4044u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4044u, c.V0);
        t = c.V0;
        c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t);
        c.At = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 4044u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4044u, c.V0);
        if ((int)c.V0 > 0) goto L_RetryLoop;
        c.RA = 0x80064E3Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padWaitRXready_spyro(c, m);
        // The byte at S1+68 is a write index into the buffer at S1+60. The byte read through the
        // pointer word at -4040 is stored at the old index, and the index is then incremented as a
        // byte, so it wraps from 255 to 0.
        c.V1 = mem.ReadU8(c.S1 + 68u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        t = c.V1;
        c.V0 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, t);
        mem.WriteU8(c.S1 + 68u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 68u, c.V0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4040u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4040u, c.V0);
        c.A0 = mem.ReadU32(c.S1 + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 60u, c.A0);
        c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.V1;
        c.V1 = t + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, c.A0);
        mem.WriteU8(c.V1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V0 = 0x80080000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Calls the routine at -4164 with A0 = 0, and V0 is then cleared so the caller sees 0 for
        // a completed sequence.
        c.V0 = mem.ReadU32(c.V0 - 4164u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4164u, c.V0);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80064E78u;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

        // Every exit path arrives here with its return value already in V0; only the saved
        // registers and SP are restored.
        L_Epilogue:
        c.RA = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        t = c.SP;
        c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t);
    }
}
