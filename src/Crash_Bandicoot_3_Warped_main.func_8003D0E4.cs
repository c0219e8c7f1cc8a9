/*
 * Zeroes GTE control registers 21 to 23 and the word at V1+0xE8, then loads T8 from the stack at
 * SP+0x24 and leaves it in the context for later code.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D0E4(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        Gte.WriteControl(21, 0x00000000u);
        Gte.WriteControl(22, 0x00000000u);
        Gte.WriteControl(23, 0x00000000u);
        // PGXP is told the stored value comes from register 0, which always reads as zero.
        memory.WriteU32((c.V1 + 0xe8u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0xe8u, 0u);
        c.T8 = memory.ReadU32((c.SP + 0x24u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 0x24u, c.T8);
    }
}
