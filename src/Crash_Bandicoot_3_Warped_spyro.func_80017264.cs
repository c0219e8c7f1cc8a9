/*
 * Narrows three 32-bit words at A1 to three halfwords at A0 by keeping each word's low 16 bits,
 * with no shift or range check.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80017264(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		c.At = mem.ReadU32(c.A1 + 0);
		if (CpuTracking) Lw(1, c.A1 + 0, c.At);
		c.V0 = mem.ReadU32(c.A1 + 4);
		if (CpuTracking) Lw(2, c.A1 + 4, c.V0);
		c.V1 = mem.ReadU32(c.A1 + 8);
		if (CpuTracking) Lw(3, c.A1 + 8, c.V1);
		// A word of 0x00012345 is stored as 0x2345, so values outside the 16-bit range do not keep
		// their sign.
		mem.WriteU16(c.A0 + 0, (ushort)c.At);
		if (CpuTracking) Sh(1, c.A0 + 0, c.At);
		mem.WriteU16(c.A0 + 2, (ushort)c.V0);
		if (CpuTracking) Sh(2, c.A0 + 2, c.V0);
		mem.WriteU16(c.A0 + 4, (ushort)c.V1);
		if (CpuTracking) Sh(3, c.A0 + 4, c.V1);
		return;
	}
}
