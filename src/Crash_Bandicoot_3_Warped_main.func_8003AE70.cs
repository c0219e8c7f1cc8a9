/*
 * Adds one to the 32-bit word at address 0x8003AE8C and writes it back. V1 is left holding that
 * address and V0 the new value. When Pgxp.CpuTracking is set, each step is also reported to
 * PgxpCpu with its register numbers and values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AE70(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint previous;
        c.V1 = 0x80040000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        previous = c.V1;
        // 0x80040000 - 0x5174 gives 0x8003AE8C, the address read and written below.
        c.V1 += unchecked((uint)-0x5174);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x5174), c.V1, previous);
        c.V0 = memory.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        previous = c.V0;
        // Unsigned and unchecked, so 0xFFFFFFFF wraps to 0.
        c.V0 += unchecked((uint)0x0000000001);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0000000001), c.V0, previous);
        memory.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
    }
}
