/*
 * Forwards to func_80052DF8 with a zero second argument. The first and second arguments are
 * sign-extended to 16 bits and moved into the first and third slots, and the third argument moves
 * unchanged into the fourth slot.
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
		/// Uses a 24-byte frame only to keep RA at SP+16 across the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80052F2C(CpuContext c, IMemory m)
		{
			PSMemory @as = (PSMemory)m;
			uint by = c.SP;
			c.SP = c.SP - 24u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, -24, c.SP, by);
			@as.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(31, c.SP + 16u, c.RA);
			// A3 is copied before A2 is overwritten, so the third argument survives the shuffle.
			c.A3 = c.A2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(7, 6, c.A3);
			uint @do = c.A0;
			c.A0 = c.A0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(4, 4, 16, c.A0, @do);
			uint @if = c.A1;
			c.A2 = c.A1 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(6, 5, 16, c.A2, @if);
			uint @in = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(4, 4, 16, c.A0, @in);
			// With a zero second argument, the id that func_80052DF8 builds is just the
			// sign-extended first argument.
			c.A1 = 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(5, 0, c.A1);
			uint @is = c.A2;
			c.A2 = (uint)((int)c.A2 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(6, 6, 16, c.A2, @is);
			c.RA = 2147823440u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			func_80052DF8(c, m);
			c.RA = @as.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			uint on = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 24, c.SP, on);
		}
	}
}
