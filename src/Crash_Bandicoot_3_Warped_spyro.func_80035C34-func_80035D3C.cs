/*
 * Two MIPS-convention routines run on the emulated CPU state, taking arguments in A0/A1 and
 * returning a result in V0. func_80035C34 passes a stack buffer and its two arguments to
 * func_80016D88, then reads back two words x and y from that buffer. It combines them with signed
 * 16-bit entries from two fixed tables, picked by an index in the A1 record. It returns 1 only
 * when both absolute results fall below two limits from the same record. func_80035D3C returns the
 * absolute value of a three-term signed dot product of two word arrays, shifted right by 10, plus
 * a fourth word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_spyro
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80035C34(CpuContext c, IMemory m)
		{
			// The cast throws InvalidCastException if the memory passed in is not a PSMemory.
			PSMemory @as = (PSMemory)m;
			
			uint var_80035CA0 = c.SP;
			// The 64-byte frame holds S0 at +48, S1 at +52 and RA at +56, all restored before
			// return. It also holds a two-word buffer at +32/+36 and scratch words at +16/+20.
			c.SP = c.SP - 64;
			// Each of these blocks reports the operation just done to PgxpCpu when tracking is on,
			// using MIPS register numbers such as 29 for SP, 2 for V0 and 4 for A0.
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(29, 29, -64, c.SP, var_80035CA0);
			}
			
			// The first argument is parked in V0 because A0 is overwritten below with the buffer
			// address.
			c.V0 = c.A0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(2, 4, c.V0);
			}
			@as.WriteU32(c.SP + 52, c.S1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(17, c.SP + 52, c.S1);
			}

			// S1 keeps the A1 record pointer across the call, since it is a saved register
			// restored from the frame.
			c.S1 = c.A1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(17, 5, c.S1);
			}
			
			uint var_80035CC8 = c.SP;
			// This sets up the call arguments: A0 gets the buffer at SP+32, A1 gets the caller's
			// original A0, and A2 gets the record.
			c.A0 = c.SP + 32;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(4, 29, 32, c.A0, var_80035CC8);
			}
			c.A1 = c.V0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(5, 2, c.A1);
			}

			@as.WriteU32(c.SP + 56, c.RA);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(31, c.SP + 56, c.RA);
			}
			@as.WriteU32(c.SP + 48, c.S0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(16, c.SP + 48, c.S0);
			}
			
			// The table index at record+20 is loaded before the call into S0, which the code
			// relies on to survive func_80016D88.
			c.S0 = @as.ReadU32(c.S1 + 20);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(16, c.S1 + 20, c.S0);
			}
			
			c.A2 = c.S1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(6, 17, c.A2);
			}
			// RA is given a fixed return address, as the original jump-and-link would set it.
			c.RA = 2147703904;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(31, c.RA);
			}
			func_80016D88(c, m);
			// The first table base is built from an upper half plus 27400. The second base is
			// built later the same way with 27272.
			c.V1 = 2147876864;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(3, c.V1);
			}
			uint var_80035D08 = c.V1;
			c.V1 = c.V1 + 27400;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(3, 3, 27400, c.V1, var_80035D08);
			}
			
			c.A2 = @as.ReadU32(c.SP + 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(6, c.SP + 32, c.A2);
			}
			
			uint var_80035D20 = c.S0;
			// Table entries are 16-bit, so the index is doubled into a byte offset; index 5
			// becomes offset 10.
			c.S0 = c.S0 << (int)(1 & 0x1F);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sll(16, 16, 1, c.S0, var_80035D20);
			}
			
			uint var_80035D2C = c.S0;
			uint var_80035D30 = c.V1;
			c.V1 = var_80035D2C + var_80035D30;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(3, 16, 3, c.V1, var_80035D2C, var_80035D30);
			}
			
			// The halfword is sign-extended, so entries range from -32768 to 32767.
			c.V0 = (uint)(short)@as.ReadU16(c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(2, c.V1, c.V0);
			}
			
			uint var_80035D38 = c.A2;
			uint var_80035D40 = c.V0;
			// Only LO is read afterwards, so each product keeps its low 32 bits and wraps on
			// overflow.
			long var_80035D3C = (long)(int)var_80035D38 * (long)(int)var_80035D40;
			c.LO = (uint)var_80035D3C;
			c.HI = (uint)(var_80035D3C >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(6, 2, c.HI, c.LO, var_80035D38, var_80035D40, true);
			}
			
			c.A1 = @as.ReadU32(c.SP + 36);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(5, c.SP + 36, c.A1);
			}
			
			c.V0 = 2147876864;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			uint var_80035D88 = c.V0;
			c.V0 = c.V0 + 27272;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(2, 2, 27272, c.V0, var_80035D88);
			}
			
			uint var_80035D90 = c.S0;
			uint var_80035D98 = c.V0;
			c.S0 = var_80035D90 + var_80035D98;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(16, 16, 2, c.S0, var_80035D90, var_80035D98);
			}
			
			c.A0 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(4, c.A0, c.LO);
			}
			
			c.V0 = (uint)(short)@as.ReadU16(c.S0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(2, c.S0, c.V0);
			}
			
			uint var_80035DC0 = c.A1;
			uint var_80035DC8 = c.V0;
			long var_80035DC4 = (long)(int)var_80035DC0 * (long)(int)var_80035DC8;
			c.LO = (uint)var_80035DC4;
			c.HI = (uint)(var_80035DC4 >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(5, 2, c.HI, c.LO, var_80035DC0, var_80035DC8, true);
			}
			
			uint var_80035DD8 = c.A0;
			// This computes a = (x*T1[i] >> 12) - (y*T2[i] >> 12). The arithmetic shifts round
			// each term toward negative infinity before subtracting.
			c.A0 = (uint)((int)c.A0 >> (int)(12 & 0x1F));
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sra(4, 4, 12, c.A0, var_80035DD8);
			}
			
			c.T0 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(8, c.T0, c.LO);
			}
			
			uint var_80035DEC = c.T0;
			c.V0 = (uint)((int)c.T0 >> (int)(12 & 0x1F));
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sra(2, 8, 12, c.V0, var_80035DEC);
			}
			
			uint var_80035DF8 = c.A0;
			uint var_80035E00 = c.V0;
			c.A0 = var_80035DF8 - var_80035E00;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(4, 4, 2, c.A0, var_80035DF8, var_80035E00);
			}
			@as.WriteU32(c.SP + 16, c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(4, c.SP + 16, c.A0);
			}

			c.V0 = (uint)(short)@as.ReadU16(c.S0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(2, c.S0, c.V0);
			}
			
			uint var_80035E38 = c.A2;
			uint var_80035E40 = c.V0;
			long var_80035E3C = (long)(int)var_80035E38 * (long)(int)var_80035E40;
			c.LO = (uint)var_80035E3C;
			c.HI = (uint)(var_80035E3C >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(6, 2, c.HI, c.LO, var_80035E38, var_80035E40, true);
			}
			
			c.A2 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(6, c.A2, c.LO);
			}
			
			// The second table entry is re-read from S0 and the first from V1, so the mixed
			// products x*T2[i] and y*T1[i] are formed next.
			c.V0 = (uint)(short)@as.ReadU16(c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(2, c.V1, c.V0);
			}
			
			uint var_80035E68 = c.A1;
			uint var_80035E70 = c.V0;
			long var_80035E6C = (long)(int)var_80035E68 * (long)(int)var_80035E70;
			c.LO = (uint)var_80035E6C;
			c.HI = (uint)(var_80035E6C >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(5, 2, c.HI, c.LO, var_80035E68, var_80035E70, true);
			}
			
			// This takes |a|. Negating 0x80000000 leaves it unchanged, so that value stays
			// negative for the signed compare below.
			if ((int)c.A0 < 0)
			{
				uint var_80035E88 = 0;
				uint var_80035E90 = c.A0;
				c.A0 = var_80035E88- var_80035E90;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sub(4, 0, 4, c.A0, var_80035E88, var_80035E90);
				}
			}
			@as.WriteU32(c.SP + 16, c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(4, c.SP + 16, c.A0);
			}

			uint var_80035EA0 = c.A2;
			c.V0 = (uint)((int)c.A2 >> (int)(12 & 0x1F));
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sra(2, 6, 12, c.V0, var_80035EA0);
			}

			c.V1 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(3, c.V1, c.LO);
			}
			
			uint var_80035EAC = c.V1;
			c.V1 = (uint)((int)c.V1 >> (int)(12 & 0x1F));
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sra(3, 3, 12, c.V1, var_80035EAC);
			}
			
			uint var_80035EB0 = c.V0;
			uint var_80035EB8 = c.V1;
			// This computes b = (x*T2[i] >> 12) + (y*T1[i] >> 12). For example, x=8192, y=4096,
			// T1[i]=4096, T2[i]=0 gives a=8192 and b=4096.
			c.V0 = var_80035EB0 + var_80035EB8;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(2, 2, 3, c.V0, var_80035EB0, var_80035EB8);
			}
			
			// V0 keeps the signed b, and A1 receives |b| for the second limit test.
			if ((int)c.V0 >= 0)
			{
				c.A1 = c.V0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(5, 2, c.A1);
				}
			}
			else
			{
				c.A1 = c.V0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(5, 2, c.A1);
				}
				
				uint var_80035F08 = 0;
				uint var_80035F10 = c.A1;
				c.A1 = var_80035F08 - var_80035F10;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sub(5, 0, 5, c.A1, var_80035F08, var_80035F10);
				}
			}
			@as.WriteU32(c.SP + 20, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.SP + 20, c.V0);
			}
			@as.WriteU32(c.SP + 20, c.A1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(5, c.SP + 20, c.A1);
			}
			
			c.V1 = @as.ReadU32(c.S1 + 12);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(3, c.S1 + 12, c.V1);
			}
			
			uint var_80035F28 = c.A0;
			uint var_80035F30 = c.V1;
			// |a| is compared as a signed value against the limit word at record+12.
			c.A0 = (uint)((int)var_80035F28 < (int)var_80035F30 ? 1 : 0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slt(4, 4, 3, c.A0, var_80035F28, var_80035F30);
			}
			
			// If |a| is not below the first limit, the second test is skipped and V0 returns 0.
			if (c.A0 == 0)
			{
				c.V0 = 0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(2, 0, c.V0);
				}
			} else {
				c.V0 = 0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(2, 0, c.V0);
				}
				// The result is 1 only if |b| is also below the limit at record+16. For example,
				// |a|=8192 and |b|=4096 with limits 10000 and 4096 gives 0, since 4096 is not
				// below 4096.
				c.V0 = @as.ReadU32(c.S1 + 16);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(2, c.S1 + 16, c.V0);
				}
				
				uint var_80035F50 = c.A1;
				uint var_80035F58 = c.V0;
				c.V0 = (uint)((int)var_80035F50 < (int)var_80035F58 ? 1 : 0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slt(2, 5, 2, c.V0, var_80035F50, var_80035F58);
				}
			}
			// This restores RA, S1 and S0 and releases the frame so the caller's saved registers
			// are intact.
			c.RA = @as.ReadU32(c.SP + 56);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(31, c.SP + 56, c.RA);
			}
			c.S1 = @as.ReadU32(c.SP + 52);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(17, c.SP + 52, c.S1);
			}
			c.S0 = @as.ReadU32(c.SP + 48);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(16, c.SP + 48, c.S0);
			}
			uint var_80035F70 = c.SP;
			c.SP = c.SP + 64;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(29, 29, 64, c.SP, var_80035F70);
			}
			return;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80035D3C(CpuContext c, IMemory m)
		{
			PSMemory @as = (PSMemory)m;
			
			// The three words at A1, A1+4 and A1+8 are multiplied pairwise with the words at A0,
			// A0+4 and A0+8. Only the low 32 bits of each product are kept from LO.
			c.V1 = @as.ReadU32(c.A1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(3, c.A1, c.V1);
			}
			
			c.V0 = @as.ReadU32(c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.A0, c.V0);
			}
			
			uint var_80035D5C = c.V1;
			uint var_80035D64 = c.V0;
			long var_80035D60 = (long)(int)var_80035D5C * (long)(int)var_80035D64;
			c.LO = (uint)var_80035D60;
			c.HI = (uint)(var_80035D60 >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(3, 2, c.HI, c.LO, var_80035D5C, var_80035D64, true);
			}
			
			c.V1 = @as.ReadU32(c.A1 + 4);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(3, c.A1 + 4, c.V1);
			}
			
			c.A3 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(7, c.A3, c.LO);
			}

			c.V0 = @as.ReadU32(c.A0 + 4);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.A0 + 4, c.V0);
			}
			
			uint var_80035D98 = c.V1;
			uint var_80035DA0 = c.V0;
			long var_80035D9C = (long)(int)var_80035D98 * (long)(int)var_80035DA0;
			c.LO = (uint)var_80035D9C;
			c.HI = (uint)(var_80035D9C >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(3, 2, c.HI, c.LO, var_80035D98, var_80035DA0, true);
			}
			
			c.V1 = @as.ReadU32(c.A1 + 8);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(3, c.A1 + 8, c.V1);
			}
			
			c.A2 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(6, c.A2, c.LO);
			}
			
			c.V0 = @as.ReadU32(c.A0 + 8);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.A0 + 8, c.V0);
			}
			
			uint var_80035DDC = c.V1;
			uint var_80035DE4 = c.V0;
			long var_80035DE0 = (long)(int)var_80035DDC * (long)(int)var_80035DE4;
			c.LO = (uint)var_80035DE0;
			c.HI = (uint)(var_80035DE0 >> 32);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mult(3, 2, c.HI, c.LO, var_80035DDC, var_80035DE4, true);
			}
			uint var_80035E04 = c.SP;
			// The 16-byte frame is allocated here and released before return with nothing stored
			// in it, so SP ends unchanged.
			c.SP = c.SP - 16;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(29, 29, -16, c.SP, var_80035E04);
			}
			
			uint var_80035E10 = c.A3;
			uint var_80035E18 = c.A2;
			c.V0 = var_80035E10 + var_80035E18;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(2, 7, 6, c.V0, var_80035E10, var_80035E18);
			}

			c.V1 = c.LO;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Mflo(3, c.V1, c.LO);
			}
			
			uint var_80035E20 = c.V0;
			uint var_80035E28 = c.V1;
			c.V0 = var_80035E20 + var_80035E28;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(2, 2, 3, c.V0, var_80035E20, var_80035E28);
			}
			
			c.V1 = @as.ReadU32(c.A1 + 12);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(3, c.A1 + 12, c.V1);
			}
			
			uint var_80035E40 = c.V0;
			// The shift by 10 is applied once to the wrapped 32-bit sum, not to each product, so
			// the low bits of all three products count toward the result.
			c.V0 = (uint)((int)c.V0 >> (int)(10 & 0x1F));
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sra(2, 2, 10, c.V0, var_80035E40);
			}
			
			uint var_80035E50 = c.V0;
			uint var_80035E58 = c.V1;
			// The fourth word at A1+12 is added after the shift, so it is in the unshifted scale.
			c.V0 = var_80035E50 + var_80035E58;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(2, 2, 3, c.V0, var_80035E50, var_80035E58);
			}
			
			// V0 returns the absolute value. For example, A0 = (1024,0,0) and A1 = (2,0,0,-5)
			// gives 2048 >> 10 = 2, then 2 - 5 = -3, returned as 3.
			if ((int)c.V0 < 0)
			{
				uint var_80035E70 = 0;
				uint var_80035E78 = c.V0;
				c.V0 = var_80035E70 - var_80035E78;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sub(2, 0, 2, c.V0, var_80035E70, var_80035E78);
				}
			}
			uint var_80035E88 = c.SP;
			c.SP = c.SP + 16;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(29, 29, 16, c.SP, var_80035E88);
			}
			return;
		}
		
	}
}
