/*
 * Sign-extends the first three arguments to 16 bits and passes them, with the fourth argument
 * untouched, to func_80052DF8. The callee therefore receives its id parts and its amount already
 * cut to signed halfwords.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_main
	{
		/// <summary>
		/// Keeps RA at SP+16 in a 24-byte frame around the call, and restores RA and SP afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80052F60(CpuContext c, IMemory m)
		{
			PSMemory @as = (PSMemory)m;
			uint by = c.SP;
			c.SP = c.SP - 24u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, -24, c.SP, by);
			@as.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(31, c.SP + 16u, c.RA);
			// Each argument is shifted left by 16 and then arithmetic-shifted right by 16, keeping
			// its low halfword as a signed value; e.g. 0x0001FFFF becomes 0xFFFFFFFF (−1).
			uint @do = c.A0;
			c.A0 = c.A0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(4, 4, 16, c.A0, @do);
			uint @if = c.A1;
			c.A1 = c.A1 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(5, 5, 16, c.A1, @if);
			uint @in = c.A2;
			c.A2 = c.A2 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(6, 6, 16, c.A2, @in);
			uint @is = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(4, 4, 16, c.A0, @is);
			uint on = c.A1;
			c.A1 = (uint)((int)c.A1 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(5, 5, 16, c.A1, on);
			uint @or = c.A2;
			c.A2 = (uint)((int)c.A2 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(6, 6, 16, c.A2, @or);
			// RA gets this call site's fixed return address before the jump.
			c.RA = 2147823492u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			func_80052DF8(c, m);
			c.RA = @as.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			uint @add = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 24, c.SP, @add);
		}
	}
}
