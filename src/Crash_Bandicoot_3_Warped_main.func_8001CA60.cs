/*
 * Writes a zero 16-bit value to the address in A0 plus 36.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interpreter;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    /* 0x8001CA60 */ public static void func_8001CA60(CpuContext c, IMemory m)
    {
	((PSMemory)m).WriteU16(c.A0 + 36, (ushort)0);
	// Reports the same halfword store to PGXP, but only while CPU tracking is on.
	if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 36, 0); }

        return;
    }
}
