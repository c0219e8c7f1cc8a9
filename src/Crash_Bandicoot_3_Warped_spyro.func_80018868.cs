/*
 * Runs a fixed sequence of calls on the shared CPU context and memory. It first calls
 * func_8001DD34, then func_80015F10 with A0 = 0x80069BDC, A1 = 0 and A2 = 2304, then five more
 * unconditional calls. It then calls func_800226A0 and func_80056C54 only if the word at
 * 0x8006F82C is zero, calls func_80055F70 only if the byte at 0x800749C8 is nonzero, and ends with
 * func_80055DB4. A 24-byte stack frame keeps the caller's RA at SP+16, because every call
 * overwrites RA.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018868(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var p = (PSMemory)m;
        uint _t;
        // SP0 keeps the old stack pointer so the PGXP Addi record gets both the source and the
        // result value.
        var SP0 = c.SP;
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, SP0);
        p.WriteU32(c.SP + 16u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Before each call, RA is set to the address just after the call site (here 0x80018878),
        // as a MIPS jal would set it. Callees that save or read RA then see the expected value.
        c.RA = 2147584120u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8001DD34(c, m);
        c.A0 = 2147942400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        _t = c.A0;
        // Lui plus a negative add builds the first argument: 0x80070000 - 0x6424 = 0x80069BDC.
        c.A0 = c.A0 - 25636u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)-25636), c.A0, _t);
        c.A1 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 2304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        c.RA = 2147584140u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        c.RA = 2147584148u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8001E374(c, m);
        c.RA = 2147584156u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8001F4D8(c, m);
        c.RA = 2147584164u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8001FB10(c, m);
        c.RA = 2147584172u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80021608(c, m);
        c.RA = 2147584180u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80057198(c, m);
        c.V0 = 2147942400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Reads the word at 0x80070000 - 2004 = 0x8006F82C.
        c.V0 = p.ReadU32(c.V0 - 2004u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 2004u, c.V0);
        if (c.V0 == 0u) {
            c.RA = 2147584208u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800226A0(c, m);
            c.RA = 2147584216u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80056C54(c, m);
        }
        c.V0 = 2147942400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Reads the byte at 0x80070000 + 18888 = 0x800749C8. PGXP marks V0 invalid here instead of
        // recording a load.
        c.V0 = p.ReadU8(c.V0 + 18888u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        if (c.V0 != 0u) {
            c.RA = 2147584244u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80055F70(c, m);
        }
        c.RA = 2147584252u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80055DB4(c, m);
        // Reloads the caller's RA saved at entry, then releases the 24-byte frame, so SP leaves as
        // it came in.
        c.RA = p.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var SP1 = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, SP1);
    }
}
