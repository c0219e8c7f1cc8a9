/*
 * Reads three 32-bit words at A1, divides each by 4 with an arithmetic right shift, and stores the
 * low 16 bits of each result as three consecutive halfwords at A0. Each guarded tracking call
 * repeats the step before it when CpuTracking is set.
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
	public static void func_800171F8(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		c.At = mem.ReadU32(c.A1 + 0);
		if (CpuTracking) Lw(1, c.A1 + 0, c.At);
		c.V0 = mem.ReadU32(c.A1 + 4);
		if (CpuTracking) Lw(2, c.A1 + 4, c.V0);
		c.V1 = mem.ReadU32(c.A1 + 8);
		if (CpuTracking) Lw(3, c.A1 + 8, c.V1);
		uint before = c.At;
		// The arithmetic shift keeps the sign, so -8 becomes -2 and is stored as 0xFFFE; results
		// outside -32768..32767 lose their high bits at the store.
		c.At = (uint)((int)c.At >> 2);
		if (CpuTracking) Sra(1, 1, 2, c.At, before);
		uint before_1 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 2);
		if (CpuTracking) Sra(2, 2, 2, c.V0, before_1);
		uint before_2 = c.V1;
		c.V1 = (uint)((int)c.V1 >> 2);
		if (CpuTracking) Sra(3, 3, 2, c.V1, before_2);
		mem.WriteU16(c.A0 + 0, (ushort)c.At);
		if (CpuTracking) Sh(1, c.A0 + 0, c.At);
		mem.WriteU16(c.A0 + 2, (ushort)c.V0);
		if (CpuTracking) Sh(2, c.A0 + 2, c.V0);
		mem.WriteU16(c.A0 + 4, (ushort)c.V1);
		if (CpuTracking) Sh(3, c.A0 + 4, c.V1);
		return;
	}
}
