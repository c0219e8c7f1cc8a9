/*
 * Two small routines. The first returns in V0 a halfword read from the scratchpad area at
 * 0x1F800000. The second makes two calls to the same dispatched routine, one for the upper and one
 * for the lower 512-by-240 half of a 512-by-480 area, and then calls DrawSync. It builds its
 * rectangle in its own stack frame and saves and restores S0 and RA around the calls.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // RECOMP_FUNC("func_800175D0")
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800175D0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.At = 0x1f800000u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(1, c.At);}
        // Reads the halfword at offset 4384 from 0x1F800000 and leaves it in V0 as the result;
        // apart from At, no other register changes.
        c.V0 = ps.ReadU16(c.At + 4384u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.At + 4384u, c.V0);}
    }

    // RECOMP_FUNC("func_800175E0")
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800175E0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint old;

        // Reserves 32 bytes: offsets 16 to 22 hold the rectangle as four halfwords, offset 24 the
        // saved S0 and offset 28 the return address.
        old = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, -32, c.SP, old);}
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);}
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 0, c.A1);}
        c.A2 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 0, c.A2);}
        c.A3 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(7, 0, c.A3);}
        c.V0 = 512u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        ps.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 24u, c.S0);}
        c.S0 = 240u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(16, c.S0);}
        ps.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 28u, c.RA);}
        // The rectangle starts as x 0, y 0, width 512, height 240; S0 keeps 240 so it can be
        // reused as the second y.
        ps.WriteU16(c.SP + 16u, (ushort)(0));
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 16u, 0u);}
        ps.WriteU16(c.SP + 18u, (ushort)(0));
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 18u, 0u);}
        ps.WriteU16(c.SP + 20u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}
        ps.WriteU16(c.SP + 22u, (ushort)(c.S0));
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 22u, c.S0);}
        // RA is loaded with the address that follows the call site before each dispatch, since the
        // called code returns through RA.
        c.RA = 0x80017618u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        // First call, with A0 pointing at the rectangle and A1 to A3 zero.
        Dispatcher.Call(c, m, 2147859096u);
        // A0 to A3 are reloaded because argument registers are not preserved across the call; only
        // y changes, to 240, so the second call covers rows 240 to 479.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);}
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 0, c.A1);}
        c.A2 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 0, c.A2);}
        c.A3 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(7, 0, c.A3);}
        ps.WriteU16(c.SP + 18u, (ushort)(c.S0));
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 18u, c.S0);}
        c.RA = 0x80017630u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        Dispatcher.Call(c, m, 2147859096u);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
        c.RA = 0x80017638u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        // DrawSync is called with A0 = 0 only after both calls have been made.
        DrawSync_spyro(c, m);
        // S0 and RA are restored from the frame before the 32 bytes are released.
        c.RA = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 28u, c.RA);}
        c.S0 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 24u, c.S0);}
        old = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, 32, c.SP, old);}
    }
}
