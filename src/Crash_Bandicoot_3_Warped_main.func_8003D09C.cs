/*
 * Uses the same save, call and restore pattern keyed on V1, but both calls take A0 = V1+0x20:
 * func_80041EF0 runs first, then func_80042058, with RA kept at V1+0x64 across them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D09C(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        memory.WriteU32((c.V1 + 0x64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 0x64u, c.RA);
        {
            var temp_v1 = c.V1;
            c.A0 = c.V1 + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)(0x20)), c.A0, temp_v1);
        }
        c.RA = 0x8003D0A8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041EF0(c, m);
        {
            var temp_v1_2 = c.V1;
            // A0 is recomputed from V1 before the second call, so the argument does not depend on
            // what the first call leaves in A0.
            c.A0 = c.V1 + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)(0x20)), c.A0, temp_v1_2);
        }
        c.RA = 0x8003D0B0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042058(c, m);
        // Restoring RA last keeps the caller's return address, which both earlier RA constants
        // overwrote.
        c.RA = memory.ReadU32((c.V1 + 0x64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 0x64u, c.RA);
    }
}
