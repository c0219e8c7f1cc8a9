/*
 * Clamps a signed 16-bit amount against two values that _SsVmGetSeqVol writes into this routine's
 * stack frame, hands the result to _SsSndSetVolData, then updates one flag word. The first two
 * arguments are packed into a single 16-bit id for the first call. The third argument is the
 * amount: if adding it to the first fetched value reaches 128, it is cut to 128 minus that value;
 * otherwise the second fetched value is checked the same way. After the second call, the first
 * argument indexes a table of pointers, and the second argument selects a 176-byte record; bit 4
 * is set and bit 5 is cleared in that record's word at offset 152.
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
		/// Runs a MIPS routine on the CpuContext registers and PSMemory. Arguments arrive in A0–A3,
		/// and S0–S4 and RA are kept in a 48-byte stack frame that is restored before return. When
		/// Pgxp.CpuTracking is on, every register or memory change is mirrored to PGXP. The cast of
		/// m to PSMemory throws if m is any other IMemory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80052DF8(CpuContext c, IMemory m)
		{
			PSMemory @as = (PSMemory)m;
			uint by = c.SP;
			c.SP = c.SP - 48u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, -48, c.SP, by);
			c.V0 = c.A0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(2, 4, c.V0);
			c.V1 = c.A1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(3, 5, c.V1);
			// Callee-saved registers go to SP+24 through SP+44, which leaves SP+16 and SP+18 free
			// as the two halfword slots that _SsVmGetSeqVol fills.
			@as.WriteU32(c.SP + 24u, c.S0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(16, c.SP + 24u, c.S0);
			c.S0 = c.A2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(16, 6, c.S0);
			@as.WriteU32(c.SP + 40u, c.S4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(20, c.SP + 40u, c.S4);
			c.S4 = c.A3;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(20, 7, c.S4);
			@as.WriteU32(c.SP + 32u, c.S2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(18, c.SP + 32u, c.S2);
			// S2 starts as the unclamped amount and keeps it only on the path where neither sum
			// reaches 128.
			c.S2 = c.S0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(18, 16, c.S2);
			// Builds the id as (A1 << 8) | A0, then shifts left and arithmetic right by 16 to
			// sign-extend the low halfword; e.g. A0 = 3 and A1 = 2 give 0x203 = 515.
			uint @do = c.V1;
			c.A0 = c.V1 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(4, 3, 8, c.A0, @do);
			uint @if = c.V0;
			uint @in = c.A0;
			c.A0 = @if | @in;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise(4, 2, 4, c.A0, @if, @in);
			uint @is = c.A0;
			c.A0 = c.A0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(4, 4, 16, c.A0, @is);
			uint on = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(4, 4, 16, c.A0, on);
			uint @or = c.SP;
			// A1 and A2 point the callee at the two halfword slots in this frame.
			c.A1 = c.SP + 16u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(5, 29, 16, c.A1, @or);
			uint @add = c.SP;
			c.A2 = c.SP + 18u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(6, 29, 18, c.A2, @add);
			@as.WriteU32(c.SP + 28u, c.S1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(17, c.SP + 28u, c.S1);
			// S1 and S3 keep the first and second arguments for after the calls, because the
			// argument registers are rebuilt for each call.
			c.S1 = c.V0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(17, 2, c.S1);
			@as.WriteU32(c.SP + 36u, c.S3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(19, c.SP + 36u, c.S3);
			@as.WriteU32(c.SP + 44u, c.RA);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(31, c.SP + 44u, c.RA);
			c.S3 = c.V1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(19, 3, c.S3);
			// RA gets this call site's fixed return address, as a jump-and-link would set it.
			c.RA = 2147823180u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			_SsVmGetSeqVol(c, m);
			// Sign-extends the third argument to 16 bits; this signed amount is added to each
			// fetched value.
			uint @and = c.S0;
			c.S0 = c.S0 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(16, 16, 16, c.S0, @and);
			// Reads the first fetched value; its sum with the amount is compared as a signed
			// 32-bit number against 128.
			c.V1 = @as.ReadU16(c.SP + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(3, c.SP + 16u, c.V1);
			uint bvg = c.S0;
			c.S0 = (uint)((int)c.S0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(16, 16, 16, c.S0, bvg);
			uint bvh = c.V1;
			uint bvi = c.S0;
			c.V0 = bvh + bvi;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(2, 3, 16, c.V0, bvh, bvi);
			uint bvj = c.V0;
			c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Slti(2, 2, 128, c.V0, bvj);
			uint bvk;
			uint bvl;
			uint bvm;
			uint bvn;
			uint bvo;
			bool withinLimit = false;
			// The sum is 128 or more, so the amount becomes 128 minus the first value and the
			// second value is never checked; e.g. first = 100 and amount = 40 give 140, so 28 is
			// passed on.
			if (c.V0 == 0u)
			{
				c.V0 = 128u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(2, c.V0);
			}
			else
			{
				// The first sum is below 128, so the second value at SP+18 is checked the same
				// way; e.g. first = 50, second = 120 and amount = 20 give 70 and then 140, so the
				// amount becomes 128 − 120 = 8.
				c.V0 = 128u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(2, c.V0);
				c.V1 = @as.ReadU16(c.SP + 18u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(3, c.SP + 18u, c.V1);
				bvk = c.V1;
				bvl = c.S0;
				c.V0 = bvk + bvl;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(2, 3, 16, c.V0, bvk, bvl);
				bvm = c.V0;
				c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Slti(2, 2, 128, c.V0, bvm);
				if (c.V0 != 0u)
				{
					bvn = c.S1;
					c.S0 = c.S1 << 16;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sll(16, 17, 16, c.S0, bvn);
					// Both sums stay below 128, so S2 keeps the unclamped amount and the
					// subtraction below is skipped.
					withinLimit = true;
				}
				else
				{
					bvo = c.S1;
					c.S0 = c.S1 << 16;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sll(16, 17, 16, c.S0, bvo);
					c.V0 = 128u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(2, c.V0);
				}
			}
			// V1 holds whichever fetched value reached the limit, so S2 = 128 − that value.
			if (!withinLimit)
			{
				uint bvp = c.V0;
				uint bvq = c.V1;
				c.S2 = bvp - bvq;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub(18, 2, 3, c.S2, bvp, bvq);
				uint bvr = c.S1;
				c.S0 = c.S1 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(16, 17, 16, c.S0, bvr);
			}
			// Sets up the second call: A0 and A1 get the sign-extended first and second arguments,
			// A2 gets the amount cut to 16 bits and sign-extended, and A3 gets the fourth argument
			// unchanged.
			uint bvs = c.S0;
			c.S0 = (uint)((int)c.S0 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(16, 16, 16, c.S0, bvs);
			c.A0 = c.S0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(4, 16, c.A0);
			uint bvt = c.S3;
			c.S1 = c.S3 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(17, 19, 16, c.S1, bvt);
			uint bvu = c.S1;
			c.S1 = (uint)((int)c.S1 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(17, 17, 16, c.S1, bvu);
			c.A1 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(5, 17, c.A1);
			uint bvv = c.S2;
			c.A2 = c.S2 << 16;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(6, 18, 16, c.A2, bvv);
			uint bvw = c.A2;
			c.A2 = (uint)((int)c.A2 >> 16);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra(6, 6, 16, c.A2, bvw);
			c.A3 = c.S4;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(7, 20, c.A3);
			c.RA = 2147823280u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			_SsSndSetVolData(c, m);
			// V0 becomes the base of a table of 4-byte entries, indexed below by the sign-extended
			// first argument times 4.
			c.V0 = 2147942400u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(2, c.V0);
			uint bvx = c.V0;
			c.V0 = c.V0 - 10256u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(2, 2, -10256, c.V0, bvx);
			uint bvy = c.S0;
			c.S0 = c.S0 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(16, 16, 2, c.S0, bvy);
			uint bvz = c.S0;
			uint bwa = c.V0;
			c.S0 = bvz + bwa;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(16, 16, 2, c.S0, bvz, bwa);
			// Computes 11 × the second argument through shifts and adds (2x + x = 3x, ×4 = 12x, −x
			// = 11x); the ×16 below makes a 176-byte stride, so a second argument of 2 gives an
			// offset of 352.
			uint bwb = c.S1;
			c.V1 = c.S1 << 1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(3, 17, 1, c.V1, bwb);
			uint bwc = c.V1;
			uint bwd = c.S1;
			c.V1 = bwc + bwd;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(3, 3, 17, c.V1, bwc, bwd);
			uint bwe = c.V1;
			c.V1 = c.V1 << 2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(3, 3, 2, c.V1, bwe);
			uint bwf = c.V1;
			uint bwg = c.S1;
			c.V1 = bwf - bwg;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sub(3, 3, 17, c.V1, bwf, bwg);
			// Loads the table entry and adds the stride offset; the flag word lies 152 bytes
			// further on, e.g. 504 bytes past the entry's pointer for a second argument of 2.
			c.A0 = @as.ReadU32(c.S0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(4, c.S0, c.A0);
			uint bwh = c.V1;
			c.V1 = c.V1 << 4;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll(3, 3, 4, c.V1, bwh);
			uint bwi = c.V1;
			uint bwj = c.A0;
			c.A0 = bwi + bwj;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(4, 3, 4, c.A0, bwi, bwj);
			c.V0 = @as.ReadU32(c.A0 + 152u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(2, c.A0 + 152u, c.V0);
			uint bwk = c.V0;
			// Sets bit 4 (value 16) and writes the word back.
			c.V0 = c.V0 | 16u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Ori(2, 2, 16, c.V0, bwk);
			@as.WriteU32(c.A0 + 152u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(2, c.A0 + 152u, c.V0);
			// Reloads the table entry and rebuilds the address from it, then clears a bit in the
			// word at +152.
			c.V0 = @as.ReadU32(c.S0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(2, c.S0, c.V0);
			uint bwl = c.V1;
			uint bwm = c.V0;
			c.V1 = bwl + bwm;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(3, 3, 2, c.V1, bwl, bwm);
			c.V0 = @as.ReadU32(c.V1 + 152u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
			// 4294967263 is ~32 as an unsigned value, so the AND clears only bit 5.
			c.A0 = 4294967263u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(4, c.A0);
			uint bwn = c.V0;
			uint bwo = c.A0;
			c.V0 = bwn & bwo;
			if (Pgxp.CpuTracking)
				PgxpCpu.Bitwise(2, 2, 4, c.V0, bwn, bwo);
			@as.WriteU32(c.V1 + 152u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
			// Restores RA and S0–S4 from the frame and releases the 48 bytes, leaving SP as it was
			// on entry.
			c.RA = @as.ReadU32(c.SP + 44u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, c.SP + 44u, c.RA);
			c.S4 = @as.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(20, c.SP + 40u, c.S4);
			c.S3 = @as.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(19, c.SP + 36u, c.S3);
			c.S2 = @as.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(18, c.SP + 32u, c.S2);
			c.S1 = @as.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(17, c.SP + 28u, c.S1);
			c.S0 = @as.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(16, c.SP + 24u, c.S0);
			uint bwp = c.SP;
			c.SP = c.SP + 48u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 48, c.SP, bwp);
		}
	}
}
