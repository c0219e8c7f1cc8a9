/*
 * Does the same work as func_8003D078: RA is saved at V1+0x64, func_80041FD8 runs, then
 * func_80042058 runs with A0 = V1+0x20, and RA is reloaded; only the return-address constants
 * differ.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D0C0(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        memory.WriteU32((c.V1 + 0x64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 0x64u, c.RA);
        c.RA = 0x8003D0CCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FD8(c, m);
        {
            var temp_v1 = c.V1;
            // Addi tells PGXP that register 4 (A0) comes from register 3 (V1) plus 0x20, using the
            // V1 value captured before the write.
            c.A0 = c.V1 + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)(0x20)), c.A0, temp_v1);
        }
        c.RA = 0x8003D0D4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042058(c, m);
        c.RA = memory.ReadU32((c.V1 + 0x64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 0x64u, c.RA);
    }
}
