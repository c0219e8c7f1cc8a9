/*
 * Two routines work on a guest CPU context and memory. func_80019A38 calls the guest function
 * whose address arrives in A0 once for each of eight consecutive 8-byte entries at a fixed
 * address, passing A1 and A2 through unchanged. func_80019AAC returns the pointer in A0 only when
 * the word 184 bytes into it equals A1, and 0 otherwise. When Pgxp.CpuTracking is set, every
 * register move, load and store is mirrored to PgxpCpu, so that tracking stays in step with the
 * registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019A38(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        var _oldSP = c.SP;
        // Reserves a 40-byte frame: S0 to S4 go at offsets 16 to 32 and RA at 36, and they are
        // restored from there before the frame is released.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _oldSP);
        ps.WriteU32(c.SP+24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 to S4 hold the callback address and its two extra arguments across all eight calls,
        // because a callee may overwrite A0 to A2.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ps.WriteU32(c.SP+28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        ps.WriteU32(c.SP+32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        ps.WriteU32(c.SP+20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 counts completed calls, starting from 0.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.SP+16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        {
            var _imm = c.V0;
            // S0 is the current entry pointer, starting at V0 minus 29024.
            c.S0 = c.V0 - 29024u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -29024, c.S0, _imm);
        }
        ps.WriteU32(c.SP+36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            // RA is set so the dispatched callee returns into this loop.
            c.RA = 2147588732u;
            // Each call receives the entry address in A0 and the caller's original A1 and A2.
            Dispatcher.Call(c, m, c.S2);
            {
                var _old = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _old);
            }
            var _t2 = c.S1;
            // The signed compare ends the loop once S1 reaches 8, so entries at base, base+8, up
            // to base+56 are visited.
            c.V0 = (int)(c.S1) < (int)(8u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 8, c.V0, _t2);
            if (c.V0 == 0) break;
            {
                var _old = c.S0;
                c.S0 = c.S0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, _old);
            }
        } while (true);
        {
            // S0 advances once more on exit, and the restore below then overwrites it.
            var _base = (c.S0 + 8u) - 8u;
            c.S0 = (c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, _base);
        }
        c.RA = ps.ReadU32(c.SP+36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = ps.ReadU32(c.SP+32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = ps.ReadU32(c.SP+28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ps.ReadU32(c.SP+24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ps.ReadU32(c.SP+20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP+16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            var _oldSP2 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _oldSP2);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019AAC(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        // Reads the word at offset 184 of the record A0 points to.
        c.V1 = ps.ReadU32(c.V0+184u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 184u, c.V1);
        // On a match V0 keeps A0 as the result; a stored 7 with A1 = 5 returns 0.
        if (c.V1 != c.A1)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        return;
    }
}
