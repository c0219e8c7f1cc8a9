/*
 * Emulated MIPS routines for controller and memory-card setup. Each takes the register file c and
 * memory m and works on them the way the machine code would: arguments in A0–A3, result in V0,
 * return address in RA, and saved registers spilled to a frame below SP. The five func_8005B6x8
 * stubs load a target into T2 and a selector into T1, then hand off to Dispatcher.Call;
 * _card_clear chains two of them. One word at 0x80060868 links the group: func_8005B758 stores A0
 * there, ReadInitPadFlag returns it, InitCARD tests it, and PAD_init sets it to 1 last. When
 * Pgxp.CpuTracking is on, each register write and memory access is mirrored to PgxpCpu by MIPS
 * register number (4 = A0, 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B618(CpuContext c, IMemory m) {
        // T2 holds the address Dispatcher.Call jumps to (here 0xA0), and T1 gets 0xAB before the
        // call, so the selector is already in place when control reaches the target.
        c.T2 = 0x000000A0u;
        // The 10 and 9 passed to PgxpCpu.Const are the MIPS numbers of T2 and T1, so the tracker's
        // shadow registers follow the same writes.
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T1 = 0x000000ABu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        // No frame is built and RA is left as the caller set it, so the dispatched code sees the
        // caller's return address and the caller's A0–A3.
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B628(CpuContext c, IMemory m) {
        // Same shape as func_8005B618, with 0xAC in T1.
        c.T2 = 0x000000A0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T1 = 0x000000ACu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B638(CpuContext c, IMemory m) {
        // T2 = 0xB0 and T1 = 0x4E; _card_clear reaches this stub with A0–A2 already filled.
        c.T2 = 0x000000B0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T1 = 0x0000004Eu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B648(CpuContext c, IMemory m) {
        // T2 = 0xB0 and T1 = 0x4F; argument registers are not touched.
        c.T2 = 0x000000B0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T1 = 0x0000004Fu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B658(CpuContext c, IMemory m) {
        // T2 = 0xB0 and T1 = 0x50; _card_clear calls this first, with its own A0 still in A0.
        c.T2 = 0x000000B0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T1 = 0x00000050u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Runs func_8005B658, then func_8005B638 with A0 = caller's A0, A1 = 0x3F, A2 = 0. V0 is not
    /// changed after the second call. The frame is 0x18 bytes, with S0 at +0x10 and RA at +0x14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _card_clear(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint tmp;
        /* addiu sp, sp, -0x18 */
        tmp = c.SP;
        // The frame is reserved before the S0 and RA stores, which address it at +0x10 and +0x14.
        // The uint subtraction wraps rather than throwing.
        c.SP = c.SP - 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp); }
        /* sw s0, 0x10(sp) */
        ps.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0); }
        /* addu s0, zero, a0 */
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        /* sw ra, 0x14(sp) */
        ps.WriteU32(c.SP + 0x00000014u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000014u, c.RA); }
        // RA gets the address after the matching jal, so any code that reads or saves RA sees the
        // return address the machine code would.
        c.RA = 0x8005B67Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005B658(c, m);
        /* addu a0, s0, zero */
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        /* addiu a1, zero, 0x3f */
        c.A1 = 0x0000003Fu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        /* addu a2, zero, zero */
        c.A2 = 0x00000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = 0x8005B68Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005B638(c, m);
        /* lw ra, 0x14(sp) */
        c.RA = ps.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000014u, c.RA); }
        /* lw s0, 0x10(sp) */
        c.S0 = ps.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010u, c.S0); }
        /* jr ra */
        tmp = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, tmp); }
        return;
    }

    /// <summary>
    /// Calls func_8004B48C(0) first, outside the critical section. Inside it, A0 is passed on to
    /// func_8005BBA8 only when the flag at 0x80060868 is nonzero; otherwise 0 is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitCARD(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint tmp;
        /* addiu sp, sp, -0x18 */
        tmp = c.SP;
        c.SP = c.SP - 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp); }
        /* sw s0, 0x10(sp) */
        ps.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0); }
        /* addu s0, zero, a0 */
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        /* sw ra, 0x14(sp) */
        ps.WriteU32(c.SP + 0x00000014u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000014u, c.RA); }
        /* addu a0, zero, zero */
        c.A0 = 0x00000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x8005B6B8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8004B48C(c, m);
        c.RA = 0x8005B6C0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        EnterCriticalSection_main(c, m);
        c.RA = 0x8005B6C8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ReadInitPadFlag(c, m);
        // ReadInitPadFlag leaves the flag in V0. With A0 = 1 and flag 0, S0 becomes 0 and
        // func_8005BBA8 gets A0 = 0. With flag 1, it gets A0 = 1.
        if (c.V0 == 0u) {
            /* addu s0, zero, zero */
            c.S0 = 0x00000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        }
        /* addu a0, s0, zero */
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x8005B6DCu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005BBA8(c, m);
        c.RA = 0x8005B6E4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // This call is reached on both sides of the flag test, so the Enter/Exit pair stays
        // balanced.
        ExitCriticalSection_main(c, m);
        /* lw ra, 0x14(sp) */
        c.RA = ps.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000014u, c.RA); }
        /* lw s0, 0x10(sp) */
        c.S0 = ps.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010u, c.S0); }
        /* jr ra */
        tmp = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, tmp); }
        return;
    }

    /// <summary>
    /// Only RA is saved, at +0x10, because no caller value has to survive the calls. Inside one
    /// critical section it runs func_8005BBB8, then func_8004B48C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartCARD(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint tmp;
        /* addiu sp, sp, -0x18 */
        tmp = c.SP;
        c.SP = c.SP - 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp); }
        /* sw ra, 0x10(sp) */
        ps.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA); }
        c.RA = 0x8005B708u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        EnterCriticalSection_main(c, m);
        c.RA = 0x8005B710u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005BBB8(c, m);
        /* addu a0, zero, zero */
        c.A0 = 0x00000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x8005B718u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8004B48C(c, m);
        c.RA = 0x8005B720u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ExitCriticalSection_main(c, m);
        /* lw ra, 0x10(sp) */
        c.RA = ps.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA); }
        /* jr ra */
        tmp = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, tmp); }
        return;
    }

    /// <summary>
    /// Runs with no critical section. It reaches the fixed address 0x8005BBC8 through
    /// Dispatcher.Call instead of a direct method call, then runs _ExitCard. A0–A3 are not set
    /// here, so the first target sees the caller's values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCARD(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint tmp;
        /* addiu sp, sp, -0x18 */
        tmp = c.SP;
        c.SP = c.SP - 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp); }
        /* sw ra, 0x10(sp) */
        ps.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA); }
        c.RA = 0x8005B730u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Dispatcher.Call(c, m, 0x8005BBC8u);
        c.RA = 0x8005B738u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _ExitCard(c, m);
        /* lw ra, 0x10(sp) */
        c.RA = ps.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA); }
        /* jr ra */
        tmp = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, tmp); }
        return;
    }

    /// <summary>
    /// Stores A0 into the word at 0x80060868, which ReadInitPadFlag reads and PAD_init sets to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B758(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        /* lui at, 0x8006 */
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        /* sw a0, 0x868(at) */
        ps.WriteU32(c.At + 0x00000868u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At + 0x00000868u, c.A0); }
        /* jr ra */
        return;
    }

    /// <summary>
    /// Returns the word at 0x80060868 in V0 and touches no other register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadInitPadFlag(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        /* lui v0, 0x8006 */
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        /* lw v0, 0x868(v0) */
        c.V0 = ps.ReadU32(c.V0 + 0x00000868u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x00000868u, c.V0); }
        /* jr ra */
        return;
    }

    /// <summary>
    /// Keeps its four arguments in S0–S3 across the setup calls, forwards them unchanged to
    /// func_8005BA88, and then sets the flag word to 1. The frame is 0x28 bytes: S0–S3 at
    /// +0x10..+0x1C and RA at +0x20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PAD_init(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint tmp;
        /* addiu sp, sp, -0x28 */
        tmp = c.SP;
        c.SP = c.SP - 0x00000028u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, tmp); }
        /* sw s0, 0x10(sp) */
        ps.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0); }
        /* addu s0, zero, a0 */
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        /* sw s1, 0x14(sp) */
        ps.WriteU32(c.SP + 0x00000014u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x00000014u, c.S1); }
        /* addu s1, zero, a1 */
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        /* sw s2, 0x18(sp) */
        ps.WriteU32(c.SP + 0x00000018u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x00000018u, c.S2); }
        /* addu s2, zero, a2 */
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        /* sw s3, 0x1c(sp) */
        ps.WriteU32(c.SP + 0x0000001Cu, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x0000001Cu, c.S3); }
        /* sw ra, 0x20(sp) */
        ps.WriteU32(c.SP + 0x00000020u, c.RA);
        // Every save and every copy of A0–A3 into S0–S3 comes before the first call, which may
        // change any caller-saved register.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000020u, c.RA); }
        /* addu s3, zero, a3 */
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        c.RA = 0x8005B7A0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // _remove_ChgclrPAD runs before the critical section; only _patch_pad runs inside it.
        _remove_ChgclrPAD(c, m);
        c.RA = 0x8005B7A8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        EnterCriticalSection_main(c, m);
        c.RA = 0x8005B7B0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _patch_pad(c, m);
        c.RA = 0x8005B7B8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ExitCriticalSection_main(c, m);
        /* addu a0, zero, zero */
        c.A0 = 0x00000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x8005B7C0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 = 0 is the argument, the same call shape InitCARD and StartCARD use.
        func_8004B48C(c, m);
        c.RA = 0x8005B7C8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005B8FC(c, m);
        /* addu a0, s0, zero */
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        /* addu a1, s1, zero */
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        /* addu a2, s2, zero */
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
        /* addu a3, s3, zero */
        c.A3 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
        c.RA = 0x8005B7DCu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0–A3 are rebuilt from S0–S3 because the calls above may have changed the argument
        // registers.
        func_8005BA88(c, m);
        /* addiu v0, zero, 0x1 */
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        /* lui at, 0x8006 */
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        /* sw v0, 0x868(at) */
        ps.WriteU32(c.At + 0x00000868u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0x00000868u, c.V0); }
        /* lw ra, 0x20(sp) */
        c.RA = ps.ReadU32(c.SP + 0x00000020u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000020u, c.RA); }
        /* lw s3, 0x1c(sp) */
        c.S3 = ps.ReadU32(c.SP + 0x0000001Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x0000001Cu, c.S3); }
        /* lw s2, 0x18(sp) */
        c.S2 = ps.ReadU32(c.SP + 0x00000018u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x00000018u, c.S2); }
        /* lw s1, 0x14(sp) */
        c.S1 = ps.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x00000014u, c.S1); }
        /* lw s0, 0x10(sp) */
        c.S0 = ps.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010u, c.S0); }
        /* jr ra */
        tmp = c.SP;
        c.SP = c.SP + 0x00000028u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, tmp); }
        return;
    }
}
