/*
 * Copies three signed halfwords at A1 into three 32-bit words at A0, sign-extending each with no
 * scaling, so 0x8000 becomes 0xFFFF8000.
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
	public static void func_80017248(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		c.At = (uint)(short)mem.ReadU16(c.A1 + 0);
		if (CpuTracking) Lh(1, c.A1 + 0, c.At);
		c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
		if (CpuTracking) Lh(2, c.A1 + 2, c.V0);
		c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
		if (CpuTracking) Lh(3, c.A1 + 4, c.V1);
		// Destination words sit 4 bytes apart while the source halfwords sit 2 apart, so a 6-byte
		// input becomes a 12-byte output.
		mem.WriteU32(c.A0 + 0, c.At);
		if (CpuTracking) Sw(1, c.A0 + 0, c.At);
		mem.WriteU32(c.A0 + 4, c.V0);
		if (CpuTracking) Sw(2, c.A0 + 4, c.V0);
		mem.WriteU32(c.A0 + 8, c.V1);
		if (CpuTracking) Sw(3, c.A0 + 8, c.V1);
		return;
	}
}
