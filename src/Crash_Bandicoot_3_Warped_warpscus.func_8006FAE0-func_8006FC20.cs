/*
 * Two routines act on a structure reached through the word stored at S0+2312, and both follow MIPS
 * calling rules on the shared CpuContext and memory: arguments go in A0, results come back in V0,
 * the return address is set in RA, and stack frames are cut from SP. func_8006FAE0 may first be
 * gated by the field at offset 24 of that structure. It then branches on the code returned by
 * func_80070F50 into stages that can fall into one another: status check, clear, reset and finish.
 * Each stage calls helpers with small constant arguments. func_8006FC20 zeroes that same field at
 * offset 24 and returns 1 or 0 in V0, based on func_80071758 and then func_80070F28.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Memory.PSMemory;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
	/// <summary>
	/// Uses a 24-byte frame with S0 saved at SP+16 and RA at SP+20, because the nested calls
	/// overwrite both.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006FAE0(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint oldSp = c.SP;
		c.SP = c.SP - 24;
		// Each PgxpCpu call mirrors the step just done, using MIPS register numbers (29 SP, 31 RA,
		// 16 S0, 2 V0, 3 V1, 4 A0), and runs only while Pgxp.CpuTracking is on.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		c.S0 = 2147876864;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		// The word at S0+2312 is used as a pointer, and its field at offset 24 decides whether
		// func_8005B618 must succeed first.
		c.V0 = mem.ReadU32(c.S0 + 2312);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 2312, c.V0);
		mem.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
		c.V0 = mem.ReadU32(c.V0 + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24, c.V0);
		bool proceed = true;
		// A nonzero field calls func_8005B618 with A0 = 0. A nonzero result zeroes the field and
		// goes on, while zero leaves every flag unset, so the routine ends with no further calls.
		if (c.V0 != 0)
		{
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 2147941132;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_main.func_8005B618(c, m);
			if (c.V0 != 0)
			{
				// The pointer is loaded again because the call overwrote V0.
				c.V0 = mem.ReadU32(c.S0 + 2312);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 2312, c.V0);
				mem.WriteU32(c.V0 + 24, 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24, 0);
			}
			else
			{
				proceed = false;
			}
		}
		// These flags model fall-through between stages: a clear that fails at func_8007110C falls
		// into reset, and both clear and reset end in finish.
		bool checkStatus = false;
		bool clearCard = false;
		bool resetCard = false;
		bool finish = false;
		if (proceed)
		{
			c.RA = 2147941160;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80070F50(c, m);
			c.V1 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// isOne is taken before V0 is reused for the signed V1 < 2 test, so both tests judge
			// the same result. Example: 0 sets checkStatus, -1 passes the < 2 test but is not 0 so
			// nothing runs, 2 resets, 3 clears, and 4 or more does nothing.
			bool isOne = c.V1 == c.V0;
			c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
			// Code 1 only calls func_800715B4(0) and func_80071564(2) and sets no flag, so no
			// later stage runs.
			if (isOne)
			{
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.RA = 2147941236;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800715B4(c, m);
				c.A0 = 2;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941244;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80071564(c, m);
			}
			else if (c.V0 != 0)
			{
				checkStatus = c.V1 == 0;
			}
			else
			{
				c.V0 = 2;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				bool isTwo = c.V1 == c.V0;
				c.V0 = 3;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (isTwo)
				{
					resetCard = true;
				}
				else if (c.V1 == c.V0)
				{
					clearCard = true;
				}
			}
		}
		if (checkStatus)
		{
			c.RA = 2147941260;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071648(c, m);
			uint unmasked = c.V0;
			// Only the bit of value 4 is tested. Example: status 6 gives 6 & 4 = 4, so the clear
			// stage runs. Status 2 gives 0, so func_800715B4(0) is called and the routine ends.
			c.V0 = c.V0 & 4;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, unmasked);
			if (c.V0 == 0)
			{
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.RA = 2147941280;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800715B4(c, m);
			}
			else
			{
				clearCard = true;
			}
		}
		if (clearCard)
		{
			c.RA = 2147941296;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8007113C(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 2147941304;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_main._card_clear(c, m);
			c.RA = 2147941312;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8007110C(c, m);
			// A zero from func_8007110C leads to calls with arguments 6, 24, 4 and 150 and then
			// finish; a nonzero result falls into the reset stage.
			if (c.V0 == 0)
			{
				c.A0 = 6;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941328;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80071590(c, m);
				c.A0 = 24;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941336;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80071564(c, m);
				c.A0 = 4;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941344;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800715B4(c, m);
				c.A0 = 150;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941352;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80070F0C(c, m);
				finish = true;
			}
			else
			{
				resetCard = true;
			}
		}
		// Reached from code 2 or after a failed clear; it calls with 0, 4 and 8 and then goes on
		// to finish.
		if (resetCard)
		{
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 2147941368;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800715B4(c, m);
			c.A0 = 4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 2147941376;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071564(c, m);
			c.A0 = 8;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 2147941384;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071590(c, m);
			finish = true;
		}
		// Every path through clear or reset ends with func_80071500(0).
		if (finish)
		{
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 2147941392;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071500(c, m);
		}
		// RA and S0 are restored from the frame so the caller gets them back unchanged despite the
		// nested calls.
		c.RA = mem.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
		c.S0 = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint frameSp = c.SP;
		c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
	}

	/// <summary>
	/// Saves only RA, at SP+16, since S0 is not used; the result is left in V0 as 1 or 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006FC20(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint oldSp = c.SP;
		c.SP = c.SP - 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
		c.V0 = 2147876864;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = mem.ReadU32(c.V0 + 2312);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2312, c.V0);
		c.A0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
		mem.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		// The field at offset 24 is zeroed before any call, whatever happens next; func_8006FAE0
		// tests and clears this same field.
		mem.WriteU32(c.V0 + 24, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24, 0);
		c.RA = 2147941436;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_80071758(c, m);
		c.V1 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		// func_80071758 gets A0 = 0. A result of exactly 1 leads to calls with 10 and 0, then
		// func_800714AC, and returns 1.
		if (c.V0 == c.V1)
		{
			c.A0 = 10;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 2147941456;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80071590(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 2147941464;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800715B4(c, m);
			c.RA = 2147941472;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800714AC(c, m);
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		else
		{
			c.RA = 2147941488;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80070F28(c, m);
			// Otherwise func_80070F28 decides: zero returns 0 with no more calls, and nonzero
			// calls func_80071500(0), func_80071590(6), func_80071564(8) and func_800715B4(0) and
			// then returns 1.
			if (c.V0 == 0)
			{
				c.V0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			}
			else
			{
				c.V0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.RA = 2147941504;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80071500(c, m);
				c.A0 = 6;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941512;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80071590(c, m);
				c.A0 = 8;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2147941520;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80071564(c, m);
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.RA = 2147941528;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_800715B4(c, m);
				// V0 is set after the last call because callees overwrite it.
				c.V0 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
		}
		// RA is restored so the return goes to this routine's caller and not to the last helper's
		// call site.
		c.RA = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint frameSp = c.SP;
		c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
	}
}
