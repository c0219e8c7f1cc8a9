/*
 * Resets two groups of fields in one structure in emulated memory, whose base address is in A0.
 * func_800165F8 copies the word at A0+8340 into A0+8344 and zeroes A0+8336 and A0+8348.
 * func_8001660C does the same at offsets 4 to 8, zeroing offset 12, then calls func_800165F8 with
 * the same A0. When PGXP CPU tracking is on, each load or store is reported with its register
 * number.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800165F8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.A0 + 8340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8340u, (uint)c.V0);
        ram.WriteU32(c.A0 + 8336u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8336u, (uint)0u);
        ram.WriteU32(c.A0 + 8348u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8348u, (uint)0u);
        ram.WriteU32(c.A0 + 8344u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8344u, (uint)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001660C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint __oldSp = c.SP;
        // Opens a 24-byte stack frame to hold RA, which the nested call overwrites.
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __oldSp);
        ram.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, (uint)c.V0);
        ram.WriteU32(c.A0 + 12u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 12u, (uint)0u);
        ram.WriteU32(c.A0 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
        // Guest return address 0x80016624, the instruction after the call site, loaded into RA
        // before the call.
        c.RA = 2147575332u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800165F8(c, m);
        // Restoring RA from the frame keeps this routine's own return address intact after the
        // call.
        c.RA = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint __oldSp_1 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __oldSp_1);
    }
}
