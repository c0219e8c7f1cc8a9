/*
 * Saves RA at V1+0x64, calls func_80041FD8, then calls func_80042058 with A0 set to V1+0x20, and
 * reloads RA from that slot so the caller gets its return address back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D078(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        memory.WriteU32((c.V1 + 0x64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 0x64u, c.RA);
        // Each call is given a fixed RA constant, and PGXP tracks it as a constant in register 31
        // when CpuTracking is on.
        c.RA = 0x8003D084u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FD8(c, m);
        {
            var temp_v1 = c.V1;
            c.A0 = c.V1 + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)(0x20)), c.A0, temp_v1);
        }
        c.RA = 0x8003D08Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042058(c, m);
        // The reload reads from V1+0x64, so it returns the saved RA only if V1 still holds the
        // same base as at entry.
        c.RA = memory.ReadU32((c.V1 + 0x64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 0x64u, c.RA);
    }
}
