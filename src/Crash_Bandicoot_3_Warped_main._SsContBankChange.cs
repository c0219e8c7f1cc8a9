/*
 * Takes two 16-bit indices in A0 and A1 and uses them to find a record of 176 bytes. A0 picks a
 * word from a table, and A1 picks the record counted from that word. It then takes one byte from
 * the record's read cursor, advances the cursor and stores the byte at offset 38. The value that
 * _SsReadDeltaValue returns is stored at offset 144. RA and S0 go onto the stack around the call
 * and come back afterwards.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContBankChange(CpuContext c, IMemory m)
    {
		var ptr = (PSMemory)m;
		var tmp_0 = c.SP;
		// Reserves a 24-byte frame: RA goes at +20 and S0 at +16, and the frame is released at the
		// end.
		c.SP = c.SP - 24;

		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, tmp_0);
		var tmp_1 = c.A0;

		c.A0 = c.A0 << 16;

		if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, tmp_1);
		var tmp_2 = c.A0;

		// The left shift followed by an arithmetic right shift sign-extends the low 16 bits, so
		// 0xFFFF becomes -1.
		c.A0 = (uint)((int)c.A0 >> 16);

		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, tmp_2);
		var tmp_3 = c.A0;

		c.V1 = c.A0 << 2;

		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, tmp_3);
		var tmp_4 = c.A1;

		c.A1 = c.A1 << 16;

		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, tmp_4);
		var tmp_5 = c.A1;

		c.A1 = (uint)((int)c.A1 >> 16);

		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, tmp_5);
		var tmp_6 = c.A1;

		c.V0 = c.A1 << 1;

		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, tmp_6);
		var tmp_7 = c.V0;

		var tmp_8 = c.A1;

		c.V0 = tmp_7 + tmp_8;

		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tmp_7, tmp_8);
		var tmp_9 = c.V0;

		c.V0 = c.V0 << 2;

		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_9);
		var tmp_10 = c.V0;

		var tmp_11 = c.A1;

		c.V0 = tmp_10 - tmp_11;

		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, tmp_10, tmp_11);
		ptr.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
		ptr.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		c.At = 2147942400;

		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		var tmp_12 = c.At;

		var tmp_13 = c.V1;

		c.At = tmp_12 + tmp_13;

		if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, tmp_12, tmp_13);

		// At plus 4*A0 selects the table word, and the record offset is added to it below.
		c.S0 = ptr.ReadU32(c.At - 10256);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At - 10256, c.S0);
		var tmp_14 = c.V0;

		c.V0 = c.V0 << 4;

		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp_14);
		var tmp_15 = c.S0;

		var tmp_16 = c.V0;

		c.S0 = tmp_15 + tmp_16;

		if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, tmp_15, tmp_16);

		// The cursor is post-incremented: the byte is read at the old address.
		c.V1 = ptr.ReadU32(c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
		var tmp_17 = c.V1;

		c.V0 = c.V1 + 1;

		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, tmp_17);
		ptr.WriteU32(c.S0, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);

		c.V0 = ptr.ReadU8(c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		ptr.WriteU8(c.S0 + 38, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 38, c.V0);

		c.RA = 2147825652;

		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

		// S0 is callee-preserved, so it still points at the record after this call returns.
		_SsReadDeltaValue(c, m);

		ptr.WriteU32(c.S0 + 144, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);


		c.RA = ptr.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
		c.S0 = ptr.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		var tmp_18 = c.SP;

		c.SP = c.SP + 24;

		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_18);
	}
}
