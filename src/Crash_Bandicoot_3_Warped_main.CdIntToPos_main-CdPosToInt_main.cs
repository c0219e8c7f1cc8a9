/*
 * Converts between a plain integer sector count and a three-byte packed BCD position of minutes,
 * seconds and frames, in both directions. CdIntToPos_main reads the count from A0 and a
 * destination pointer from A1. It adds 150, then splits the total into minutes, seconds (0 to 59)
 * and frames (0 to 74) using multiply-high reciprocal divisions. Each part is stored as a BCD
 * byte: minutes at offset 0, seconds at 1, frames at 2. CdPosToInt_main reads those three bytes
 * from the pointer in A0, unpacks each digit pair, rebuilds (minutes*60 + seconds)*75 + frames,
 * and leaves that minus 150 in V0. When Pgxp.CpuTracking is set, each register step is also
 * reported to PgxpCpu by register index.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
	/// <summary>
	/// Example: input 16 gives a total of 166, which is 2 seconds and 16 frames, so the bytes
	/// written are 0x00, 0x02, 0x16. Input 0 gives 0x00, 0x02, 0x00. V0 is left holding the
	/// destination pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void CdIntToPos_main(CpuContext c, IMemory m)
	{
		// The IMemory argument must really be a PSMemory, since the cast throws otherwise.
		PSMemory bya = (PSMemory)m;
		c.V1 = 458096640;
		// Each tracked step passes the destination and source register indices (3 is V1, 4 A0, 5
		// A1) with the new and old values, so the tracker's shadow state follows the arithmetic.
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		var @as = c.V1;
		c.V1 |= 33205;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 33205, c.V1, @as);
		var by = c.A0;
		// The 150 offset is added before splitting, so sector 0 maps to 0:02:00; CdPosToInt_main
		// subtracts the same amount.
		c.A0 += 150;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 150, c.A0, by);
		var @do = c.A0;
		var @if = c.V1;
		var @in = (long)(int)@do * (long)(int)@if;
		c.LO = (uint)@in;
		c.HI = (uint)((ulong)@in >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, @do, @if, true);
		// The pointer moves to V0 because A1 is reused for the next reciprocal, and V0 keeps it
		// for all three stores.
		c.V0 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
		// Reciprocal for dividing the seconds total by 60; it is used with the dividend added back
		// to the high word and a shift right of 5.
		c.A1 = 2290614272;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
		var @is = c.A1;
		c.A1 |= 34953;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 34953, c.A1, @is);
		c.V1 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
		var on = c.V1;
		// The high word of input*V1 shifted right by 3 is the quotient by 75, as the remainder
		// step below, which subtracts 75 times it, relies on.
		c.A3 = (uint)((int)c.V1 >> 3);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 3, c.A3, on);
		var @or = c.A0;
		// Subtracting the sign word (0 or all ones) adds 1 for a negative dividend, so this
		// quotient and the later ones truncate toward zero.
		c.V1 = (uint)((int)c.A0 >> 31);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, @or);
		var @add = c.A3;
		var @and = c.V1;
		c.A3 = @add - @and;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, @add, @and);
		var bvg = c.A3;
		var bvh = c.A1;
		var bvi = (long)(int)bvg * (long)(int)bvh;
		c.LO = (uint)bvi;
		c.HI = (uint)((ulong)bvi >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 5, c.HI, c.LO, bvg, bvh, true);
		// T1 is the reciprocal for division by 10 (high word shifted right 2), reused for the
		// frames, seconds and minutes digits.
		c.T1 = 1717960704;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
		var bvj = c.T1;
		c.T1 |= 26215;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 26215, c.T1, bvj);
		var bvk = c.A3;
		// 5*A3 shifted left 4, minus 5*A3, forms 75*A3; taking it from A0 leaves the frame
		// remainder, 0 to 74 for non-negative totals.
		c.A1 = c.A3 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 2, c.A1, bvk);
		var bvl = c.A1;
		var bvm = c.A3;
		c.A1 = bvl + bvm;
		if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, bvl, bvm);
		var bvn = c.A1;
		c.V1 = c.A1 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 4, c.V1, bvn);
		c.A2 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
		var bvo = c.V1;
		var bvp = c.A1;
		c.V1 = bvo - bvp;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, bvo, bvp);
		var bvq = c.A0;
		var bvr = c.V1;
		c.A0 = bvq - bvr;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, bvq, bvr);
		var bvs = c.A0;
		var bvt = c.T1;
		var bvu = (long)(int)bvs * (long)(int)bvt;
		c.LO = (uint)bvu;
		c.HI = (uint)((ulong)bvu >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 9, c.HI, c.LO, bvs, bvt, true);
		var bvv = c.A3;
		c.V1 = (uint)((int)c.A3 >> 31);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, bvv);
		var bvw = c.A2;
		var bvx = c.A3;
		// The reciprocal for 60 exceeds 2^31, so as a signed factor it is negative, and the
		// dividend A3 must be added back to the high word before shifting.
		c.T0 = bvw + bvx;
		if (Pgxp.CpuTracking) PgxpCpu.Add(8, 6, 7, c.T0, bvw, bvx);
		var bvy = c.T0;
		c.T0 = (uint)((int)c.T0 >> 5);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 5, c.T0, bvy);
		var bvz = c.T0;
		var bwa = c.V1;
		c.T0 = bvz - bwa;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, bvz, bwa);
		var bwb = c.T0;
		// 15*T0 shifted left 2 is 60*T0; subtracting it from A3 leaves the seconds, 0 to 59.
		c.V1 = c.T0 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, bwb);
		var bwc = c.V1;
		var bwd = c.T0;
		c.V1 = bwc - bwd;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, bwc, bwd);
		c.A1 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
		var bwe = c.V1;
		c.V1 = c.V1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, bwe);
		var bwf = c.A3;
		var bwg = c.V1;
		c.A3 = bwf - bwg;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, bwf, bwg);
		var bwh = c.A3;
		var bwi = c.T1;
		var bwj = (long)(int)bwh * (long)(int)bwi;
		c.LO = (uint)bwj;
		c.HI = (uint)((ulong)bwj >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 9, c.HI, c.LO, bwh, bwi, true);
		var bwk = c.A0;
		c.V1 = (uint)((int)c.A0 >> 31);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, bwk);
		var bwl = c.A1;
		c.A1 = (uint)((int)c.A1 >> 2);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, bwl);
		var bwm = c.A1;
		var bwn = c.V1;
		c.A1 = bwm - bwn;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, bwm, bwn);
		var bwo = c.A1;
		// Each BCD byte is built the same way: the tens digit shifted left 4, plus the units,
		// where units is the value minus 10 times the tens digit ((t*4 + t)*2).
		c.A2 = c.A1 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 5, 4, c.A2, bwo);
		var bwp = c.A1;
		c.V1 = c.A1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, bwp);
		var bwq = c.V1;
		var bwr = c.A1;
		c.V1 = bwq + bwr;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, bwq, bwr);
		var bws = c.V1;
		c.V1 = c.V1 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, bws);
		var bwt = c.A0;
		var bwu = c.V1;
		c.A0 = bwt - bwu;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, bwt, bwu);
		c.T3 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
		var bwv = c.A2;
		var bww = c.A0;
		c.A2 = bwv + bww;
		if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, bwv, bww);
		var bwx = c.A3;
		c.V1 = (uint)((int)c.A3 >> 31);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, bwx);
		var bwy = c.T0;
		var bwz = c.T1;
		var bxa = (long)(int)bwy * (long)(int)bwz;
		c.LO = (uint)bxa;
		c.HI = (uint)((ulong)bxa >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 9, c.HI, c.LO, bwy, bwz, true);
		// Frames are stored while the minutes-by-10 multiply is still pending; its HI is read only
		// after the seconds byte is written.
		bya.WriteU8(c.V0 + 2u, (byte)c.A2);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.A2);
		var bxb = c.T3;
		c.A0 = (uint)((int)c.T3 >> 2);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, 2, c.A0, bxb);
		var bxc = c.A0;
		var bxd = c.V1;
		c.A0 = bxc - bxd;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, bxc, bxd);
		var bxe = c.A0;
		c.A1 = c.A0 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 4, c.A1, bxe);
		var bxf = c.A0;
		c.V1 = c.A0 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, bxf);
		var bxg = c.V1;
		var bxh = c.A0;
		c.V1 = bxg + bxh;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, bxg, bxh);
		var bxi = c.V1;
		c.V1 = c.V1 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, bxi);
		var bxj = c.A3;
		var bxk = c.V1;
		c.A3 = bxj - bxk;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, bxj, bxk);
		var bxl = c.A1;
		var bxm = c.A3;
		c.A1 = bxl + bxm;
		if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, bxl, bxm);
		var bxn = c.T0;
		c.V1 = (uint)((int)c.T0 >> 31);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 31, c.V1, bxn);
		bya.WriteU8(c.V0 + 1u, (byte)c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1u, c.A1);
		c.T1 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
		var bxo = c.T1;
		c.A0 = (uint)((int)c.T1 >> 2);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 9, 2, c.A0, bxo);
		var bxp = c.A0;
		var bxq = c.V1;
		c.A0 = bxp - bxq;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, bxp, bxq);
		var bxr = c.A0;
		c.A1 = c.A0 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 4, c.A1, bxr);
		var bxs = c.A0;
		c.V1 = c.A0 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, bxs);
		var bxt = c.V1;
		var bxu = c.A0;
		c.V1 = bxt + bxu;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, bxt, bxu);
		var bxv = c.V1;
		c.V1 = c.V1 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, bxv);
		var bxw = c.T0;
		var bxx = c.V1;
		c.T0 = bxw - bxx;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, bxw, bxx);
		var bxy = c.A1;
		var bxz = c.T0;
		c.A1 = bxy + bxz;
		if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, bxy, bxz);
		// Only the low 8 bits are stored, so a minutes value of 100 or more does not fit the
		// two-digit encoding.
		bya.WriteU8(c.V0, (byte)c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A1);
	}
	/// <summary>
	/// Example: bytes 0x00, 0x02, 0x16 give 0*60 + 2 = 2 seconds, then 2*75 + 16 = 166, then 166 -
	/// 150 = 16 in V0. Digits are not checked, so a nibble above 9 still adds its raw value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void CdPosToInt_main(CpuContext c, IMemory m)
	{
		PSMemory @as = (PSMemory)m;
		// Bytes are read zero-extended, so the logical shift right by 4 yields the tens nibble and
		// the mask of 15 yields the units nibble.
		c.V1 = @as.ReadU8(c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		c.A2 = @as.ReadU8(c.A0 + 1u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
		var by = c.V1;
		c.A1 = c.V1 >> 4;
		if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 3, 4, c.A1, by);
		var @do = c.A1;
		// (tens*4 + tens)*2 is tens*10; adding the units nibble then gives minutes in binary.
		c.V0 = c.A1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, @do);
		var @if = c.V0;
		var @in = c.A1;
		c.V0 = @if + @in;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, @if, @in);
		var @is = c.V0;
		c.V0 = c.V0 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, @is);
		var on = c.V1;
		c.V1 &= 15;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, on);
		var @or = c.V0;
		var @add = c.V1;
		c.V0 = @or + @add;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, @or, @add);
		var @and = c.V0;
		// minutes*16 - minutes is 15*minutes, and shifting that left 2 gives 60*minutes.
		c.A1 = c.V0 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 4, c.A1, @and);
		var bvg = c.A1;
		var bvh = c.V0;
		c.A1 = bvg - bvh;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, bvg, bvh);
		var bvi = c.A1;
		c.A1 = c.A1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, bvi);
		var bvj = c.A2;
		c.V1 = c.A2 >> 4;
		if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 4, c.V1, bvj);
		var bvk = c.V1;
		c.V0 = c.V1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, bvk);
		var bvl = c.V0;
		var bvm = c.V1;
		c.V0 = bvl + bvm;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bvl, bvm);
		var bvn = c.V0;
		c.V0 = c.V0 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, bvn);
		var bvo = c.A2;
		c.A2 &= 15;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 15, c.A2, bvo);
		var bvp = c.V0;
		var bvq = c.A2;
		c.V0 = bvp + bvq;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, bvp, bvq);
		var bvr = c.A1;
		var bvs = c.V0;
		// A1 now holds the total seconds, minutes*60 + seconds.
		c.A1 = bvr + bvs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, bvr, bvs);
		var bvt = c.A1;
		// 5*A1 shifted left 4 is 80*A1; subtracting 5*A1 afterwards yields 75*A1, the frame count
		// of the whole seconds.
		c.V1 = c.A1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, bvt);
		var bvu = c.V1;
		var bvv = c.A1;
		c.V1 = bvu + bvv;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, bvu, bvv);
		var bvw = c.V1;
		c.V0 = c.V1 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, bvw);
		// The third byte is loaded between the shift and the subtraction; it only overwrites A1,
		// whose value is already carried in V0 and V1.
		c.A1 = @as.ReadU8(c.A0 + 2u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
		var bvx = c.V0;
		var bvy = c.V1;
		c.V0 = bvx - bvy;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bvx, bvy);
		var bvz = c.A1;
		c.A0 = c.A1 >> 4;
		if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 4, c.A0, bvz);
		var bwa = c.A0;
		c.V1 = c.A0 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, bwa);
		var bwb = c.V1;
		var bwc = c.A0;
		c.V1 = bwb + bwc;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, bwb, bwc);
		var bwd = c.V1;
		c.V1 = c.V1 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, bwd);
		var bwe = c.A1;
		c.A1 &= 15;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 15, c.A1, bwe);
		var bwf = c.V1;
		var bwg = c.A1;
		c.V1 = bwf + bwg;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, bwf, bwg);
		var bwh = c.V0;
		var bwi = c.V1;
		c.V0 = bwh + bwi;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bwh, bwi);
		var bwj = c.V0;
		// Removing the offset mirrors CdIntToPos_main; positions before 0:02:00 produce a negative
		// result that wraps in the unsigned V0.
		c.V0 -= 150;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -150, c.V0, bwj);
	}
}
