/*
 * Calls func_8001832C with A0 = 1, A1 = the word at offset 232 of the address passed in A0, A2 =
 * 0, and A3 = the address of the 8-byte entry selected by the incoming A2 in a table at
 * 0x8006AEC8. It then sets bit (incoming A2 & 31) in the word at GP+168. When Pgxp.CpuTracking is
 * on, each register or memory step is mirrored to PgxpCpu.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS0164 // unreferenced labels
#pragma warning disable CS0219 // unused local variables
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001CD28(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        uint by;
        by = c.SP;
        // Reserves a 24-byte frame, with S0 saved at SP+16 and RA at SP+20.
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, by);
        // Keeps the caller's A0 in V1, because A0 is set to 1 before the load at offset 232.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 holds the index through the call and is reloaded from the frame afterwards.
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        uint @do;
        @do = c.S0;
        c.V0 = c.S0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, @do);
        c.A3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        uint @if;
        @if = c.A3;
        // 0x80070000 - 20792 = 0x8006AEC8, the table base.
        c.A3 -= 20792u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-20792), c.A3, @if);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        ps.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        c.A1 = ps.ReadU32(c.V1 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 232u, c.A1);
        uint @in;
        uint @is;
        @in = c.V0;
        @is = c.A3;
        // For example, index 5 gives 0x8006AEC8 + 40 = 0x8006AEF0.
        c.A3 = @in + @is;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 7, c.A3, @in, @is);
        c.RA = 0x8001CD5Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001832C(c, m);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint on;
        uint @or;
        on = c.S0;
        @or = c.V0;
        // The shift count is masked to 5 bits, so index 5 and index 37 both give mask 0x20.
        c.V0 = @or << ((int)on & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)on & 31, c.V0, @or);
        c.V1 = ps.ReadU32(c.GP + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 168u, c.V1);
        c.RA = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint add;
        uint and;
        add = c.V1;
        and = c.V0;
        // The OR leaves the other bits of the word at GP+168 unchanged.
        c.V1 = add | and;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, add, and);
        ps.WriteU32(c.GP + 168u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 168u, c.V1);
        uint bvg;
        bvg = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, bvg);
    }
}
#pragma warning restore CS0164 // unreferenced labels
#pragma warning restore CS0219 // unused local variables
