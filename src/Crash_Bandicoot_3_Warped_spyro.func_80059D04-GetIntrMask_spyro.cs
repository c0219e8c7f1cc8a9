/*
 * Wraps runtime services in MIPS-style entry points that each take the register context and
 * memory. Short stubs put a vector address in T2 and a function number in T1, then hand T2 to the
 * dispatcher. Two methods issue a BIOS syscall with a code in A0. A family of callback forwarders
 * reads a table pointer from the word at 0x8006E7D8, loads a function pointer from a fixed slot in
 * that table and calls it through the dispatcher. func_80059E8C waits on the word at 0x8006E80C
 * with a timeout. Most register writes are also reported to PgxpCpu, by MIPS register number, when
 * Pgxp CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Decompiled from MIPS submodule at:
    // -,7,0x80059d04
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059D04(CpuContext c, IMemory m)
    {
        // Loads vector address 0xB0 into T2 (register 10) and function number 0x0B into T1
        // (register 9). RA is not set, so the target sees whatever return address the caller had.
        c.T2 = 0x000000B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x0000000B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059d14
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059D14(CpuContext c, IMemory m)
    {
        // Same shape as func_80059D04, with function number 0x0C in T1.
        c.T2 = 0x000000B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x0000000C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059d24
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EnterCriticalSection_spyro(CpuContext c, IMemory m)
    {
        // The syscall code goes in A0 (register 4) before Bios.Syscall runs.
        // ExitCriticalSection_spyro differs only in passing 2.
        c.A0 = 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        Bios.Syscall(c, m);
        return;
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059d34
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ExitCriticalSection_spyro(CpuContext c, IMemory m)
    {
        c.A0 = 0x00000002;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        Bios.Syscall(c, m);
        return;
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059d44
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync_spyro(CpuContext c, IMemory m)
    {
        // Forwards straight to LibEtc.VSync with every register as the caller left it, so A0
        // reaches it unchanged.
        LibEtc.VSync(c, m);
        return;
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059e8c
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059E8C(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var t0 = c.SP;
        // Reserves a 32-byte frame. SP+16 holds the timeout counter and SP+24 the saved RA.
        c.SP = c.SP - 0x000000020;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t0);
        var t1 = c.A1;
        // The counter is A1 shifted left by 15. For example, A1 = 2 gives 0x10000 (65536); bits
        // shifted past bit 31 are lost.
        c.A1 = c.A1 << 0x0F;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 15, c.A1, t1);
        // delay slot: SW(5, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80070000 + 0xFFFFE80C wraps in 32-bit arithmetic to 0x8006E80C, the word this method
        // waits on.
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE80C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE80C, c.V0);
        var at = c.V0;
        var t2 = c.A0;
        // Signed compare: the wait starts only when that word is less than A0. Otherwise the loop
        // is skipped entirely and the method returns with V0 = 0.
        c.V0 = ((int)at < (int)t2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, at, t2);
        // Both branches store RA the same way, so the epilogue can restore it from SP+24 whichever
        // path ran.
        if (c.V0 == 0){
            // SW(31, 24, 29);
            ps.WriteU32(c.SP + 0x00000018, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        } else {
            // SW(31, 24, 29);
            ps.WriteU32(c.SP + 0x00000018, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // V1 = -1 is the sentinel that the decremented counter is tested against.
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            do
            {
                // Polling on each pass gives interrupt handlers a chance to run while the method
                // spins.
                Interrupts.Poll(c, m);
                // The counter lives on the stack, so it is read, decremented, written back and
                // read again before the test.
                c.V0 = ps.ReadU32(c.SP + 0x00000010);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                var t3 = c.V0;
                c.V0 = c.V0 - 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t3);
                // SW(2, 16, 29);
                ps.WriteU32(c.SP + 0x00000010, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = ps.ReadU32(c.SP + 0x00000010);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                var t4 = c.V0;
                var t5 = c.V1;
                // The timeout fires when a counter of 0 is decremented to 0xFFFFFFFF. With a
                // starting count of 65536 (A1 = 2), that happens on the 65537th pass.
                if (t4 == t5)
                {
                    // A0 = 0x80010000 + 0x14FC = 0x800114FC is the argument passed to puts.
                    c.A0 = 0x80010000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var t7 = c.A0;
                    c.A0 = c.A0 + 0x000014FC;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5372, c.A0, t7);
                    // Each call first sets RA to a fixed return address, because the callee may
                    // read or save RA.
                    c.RA = 0x80059EE4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    puts(c, m);
                    c.A0 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 0x80059EECu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After puts, func_80059F28 runs with A0 = 0, then func_80059F38 with A0 = 3
                    // and A1 = 0. The loop then exits with break instead of rechecking the word.
                    func_80059F28(c, m);
                    c.A0 = 0x00000003;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x80059EF8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80059F38(c, m);
                    break;
                }
                // Re-reads the watched word and repeats the signed compare against A0. The loop
                // continues only while the word is still below A0.
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 0xFFFFE80C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE80C, c.V0);
                var at2 = c.V0;
                var t6 = c.A0;
                c.V0 = ((int)at2 < (int)t6) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, at2, t6);
            } while (c.V0 != 0);
        }
        // Restores RA and releases the 32-byte frame. V0 is 0 after a normal wait and holds
        // whatever func_80059F38 left after a timeout.
        c.RA = ps.ReadU32(c.SP + 0x00000018);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        var t8 = c.SP;
        c.SP = c.SP + 0x00000020;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t8);
        return;
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059f28
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059F28(CpuContext c, IMemory m)
    {
        // Vector 0xB0 with function number 0x5B. func_80059E8C calls it on timeout with A0 = 0.
        c.T2 = 0x000000B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x0000005B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    // Decompiled from MIPS submodule at:
    // -,7,0x80059f38
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059F38(CpuContext c, IMemory m)
    {
        // Uses vector 0xC0 instead of 0xB0, with function number 0x0A in T1.
        c.T2 = 0x000000C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x0000000A;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Calls through the pointer at offset 12 of the table whose address is stored at 0x8006E7D8
    /// (0x80070000 + 0xFFFFE7D8 after wraparound). RA is saved on a 24-byte frame around the call,
    /// and argument registers pass to the target unchanged. The other forwarders below follow this
    /// pattern with different slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        // SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x0000000C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        c.RA = 0x80059F68u;
        Dispatcher.Call(c, m, c.V0);
        // RA is reloaded from the frame because the callee may have replaced it.
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Same forwarder as ResetCallback_spyro, using the slot at offset 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        // SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
        c.RA = 0x80059F98u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Uses the slot at offset 4 of the same table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        // SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        c.RA = 0x80059FC8u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Uses the slot at offset 20. It first moves the caller's A0 into A1 and sets A0 to 4, so the
    /// target receives 4 plus the original argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        // A1 must take A0's value before A0 is overwritten with 4 below.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // delay slot: SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x00000014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        c.A0 = 0x00000004;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80059FFCu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Reaches the same offset-20 slot as VSyncCallback_spyro, but passes the caller's A0 and A1
    /// through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        // SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x00000014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        c.RA = 0x8005A02Cu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Uses the slot at offset 16; no arguments are changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        // SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        c.RA = 0x8005A05Cu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Uses the slot at offset 24, the highest offset any forwarder in this class reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RestartCallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7D8, c.V0);
        var t0 = c.SP;
        c.SP = c.SP - 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        // SW(31, 16, 29);
        ps.WriteU32(c.SP + 0x00000010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 0x00000018);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24, c.V0);
        c.RA = 0x8005A08Cu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t1 = c.SP;
        c.SP = c.SP + 0x00000018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        return;
    }

    /// <summary>
    /// Returns in V0 the halfword at 0x8006D752 (0x80070000 + 0xFFFFD752 after 32-bit wraparound).
    /// Nothing is called and no frame is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU16(c.V0 + 0xFFFFD752);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFD752, c.V0);
        // nop;
    }

    /// <summary>
    /// Performs two loads: the word at 0x8006E7E0 is used as a pointer, and the halfword it points
    /// to becomes the result in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetIntrMask_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE7E0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE7E0, c.V0);
        c.V0 = ps.ReadU16(c.V0 + 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0, c.V0);
        // nop;
    }

}
