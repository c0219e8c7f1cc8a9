/*
 * Advances a word counter, uses its old value to pick a routine address from a table of words and
 * calls that routine, then reacts to the signed result. A non-negative result may trigger
 * func_800659B0 and _padClrIntSio0_spyro, and can shrink the counter by one. A negative result
 * goes to the routine whose address is stored 4164 below the base. Calls through Dispatcher use
 * guest addresses held in memory, and when Pgxp tracking is on, each step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800639B0(CpuContext c, IMemory m) {
        var psMem = (PSMemory)m;
        uint oldSp;
        uint t;
        oldSp = c.SP;
        // A 24-byte frame is reserved and RA is saved at SP+16, because the dispatched calls
        // overwrite RA; it is restored before the frame is released at the end.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, oldSp); }
        c.A1 = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        t = c.A1;
        c.A1 = c.A1 - 4096;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -4096, c.A1, t); }
        psMem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        c.V1 = psMem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
        t = c.V1;
        // The old counter times 4 indexes words starting 4032 above the counter; for example,
        // counter 2 reads the word 8 bytes past that start.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t); }
        c.At = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        t = c.At;
        uint addend = c.V0;
        c.At = t + addend;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, t, addend); }
        c.V0 = psMem.ReadU32(c.At - 4032);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At - 4032, c.V0); }
        t = c.V1;
        // The incremented counter is stored before the call, so the called routine already sees
        // the new value.
        c.V1 = c.V1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, t); }
        psMem.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
        c.RA = 2147891684;
        // The return value in V0 becomes A0, which the later calls take as their argument.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        // The test is signed, so results with the top bit set take the else branch.
        if ((int)c.A0 >= 0) {
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psMem.ReadU32(c.V0 - 4096);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4096, c.V0); }
            if (c.V0 != 0) {
                c.A0 = 60;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147891724;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800659B0(c, m);
                c.RA = 2147891732;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                _padClrIntSio0_spyro(c, m);
                // The handler at base-4164 is called with A0 = -3 (4294967293 unsigned) only when
                // _padClrIntSio0_spyro returns zero.
                if (c.V0 == 0) {
                    c.V0 = 2147942400;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = psMem.ReadU32(c.V0 - 4164);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4164, c.V0); }
                    c.A0 = 4294967293;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2147891760;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = psMem.ReadU32(c.V1 - 4096);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 4096, c.V1); }
            t = c.V1;
            // A counter below 5 is left as it is, with V0 just holding counter-1; at 5 or more it
            // is decremented and written back, so 7 becomes 6.
            c.V0 = (int)c.V1 < 5 ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, t); }
            if (c.V0 != 0) {
                t = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, t); }
            } else {
                t = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, t); }
                c.At = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                psMem.WriteU32(c.At - 4096, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 4096, c.V0); }
            }
        } else {
            // The negative result stays in A0 for the handler, and the counter keeps its increment
            // on this path.
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psMem.ReadU32(c.V0 - 4164);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4164, c.V0); }
            c.RA = 2147891816;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }
        c.RA = psMem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, oldSp); }
    }
}
