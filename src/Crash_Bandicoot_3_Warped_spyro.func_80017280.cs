/*
 * Adds two three-component vectors of signed 16-bit values, read from A1 and A2, one component at
 * a time, and writes the three sums as halfwords at A0. The first operand is loaded into At, V0
 * and V1 and the second into A3, T0 and T1, so all six registers are overwritten on return.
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
	public static void func_80017280(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		c.At = (uint)(short)mem.ReadU16(c.A1 + 0);
		if (CpuTracking) Lh(1, c.A1 + 0, c.At);
		c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
		if (CpuTracking) Lh(2, c.A1 + 2, c.V0);
		c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
		if (CpuTracking) Lh(3, c.A1 + 4, c.V1);
		c.A3 = (uint)(short)mem.ReadU16(c.A2 + 0);
		if (CpuTracking) Lh(7, c.A2 + 0, c.A3);
		c.T0 = (uint)(short)mem.ReadU16(c.A2 + 2);
		if (CpuTracking) Lh(8, c.A2 + 2, c.T0);
		c.T1 = (uint)(short)mem.ReadU16(c.A2 + 4);
		if (CpuTracking) Lh(9, c.A2 + 4, c.T1);
		uint a_val = c.At;
		uint b_val = c.A3;
		// The sum is computed in 32 bits and wraps only at the store: 30000 + 30000 = 60000 is
		// written as 0xEA60, which reads back as -5536.
		c.At = a_val + b_val;
		if (CpuTracking) Add(1, 1, 7, c.At, a_val, b_val);
		uint a_val_1 = c.V0;
		uint b_val_1 = c.T0;
		c.V0 = a_val_1 + b_val_1;
		if (CpuTracking) Add(2, 2, 8, c.V0, a_val_1, b_val_1);
		uint a_val_2 = c.V1;
		uint b_val_2 = c.T1;
		c.V1 = a_val_2 + b_val_2;
		if (CpuTracking) Add(3, 3, 9, c.V1, a_val_2, b_val_2);
		// A0 may equal A1 or A2, because every input is loaded before the first store.
		mem.WriteU16(c.A0 + 0, (ushort)c.At);
		if (CpuTracking) Sh(1, c.A0 + 0, c.At);
		mem.WriteU16(c.A0 + 2, (ushort)c.V0);
		if (CpuTracking) Sh(2, c.A0 + 2, c.V0);
		mem.WriteU16(c.A0 + 4, (ushort)c.V1);
		if (CpuTracking) Sh(3, c.A0 + 4, c.V1);
		return;
	}
}
