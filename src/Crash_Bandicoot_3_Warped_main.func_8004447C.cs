/*
 * Walks an index in S0 down toward GP. For each index it calls the routine whose address is stored
 * at V1+896 twice, and keeps the returned T8/T9 pairs for the previous and current index in S2,
 * S3, S4 and in scratch memory from V1+880 to V1+916. For each new index it tests the saved GTE
 * register 12 and the live registers 12 to 14 against the word at V1+908. Only when neither
 * resulting flag bit is set does it call the routine at T4. Before the walk, S0 may be clamped to
 * SP, with SP bumped and a halfword cleared.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004447C(CpuContext c, IMemory m)
		{
			// Requires m to be a PSMemory; any other IMemory makes this cast throw.
			PSMemory ms = (PSMemory)m;
			uint src;
			uint gteValue;
			// Parks the caller's RA at V1+904, because every dispatch below overwrites c.RA; it is
			// restored at the end.
			ms.WriteU32(c.V1 + 904, c.RA);
			// Each PgxpCpu call mirrors the operation before it into PGXP tracking, using MIPS
			// register numbers (31 = RA, 29 = SP, 16 = S0, 24 = T8).
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 904, c.RA);
			c.A0 = c.S0 - c.SP;if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 16, 29, c.A0, c.S0, c.SP);
			// S0 is kept when it does not exceed SP, judged by the signed difference.
			if ((int)c.A0 <= 0)
			{
				c.A0 = c.SP - 25;if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, -25, c.A0, c.SP);
			}
			else
			{
				c.A0 = c.SP - 25;if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, -25, c.A0, c.SP);
				// With S0 above SP, S0 is clamped to SP. If SP is also 25 or less, SP is first
				// incremented, S0 takes the new value and the halfword at V1 + 4*SP + 294 is
				// zeroed. Example: S0 = 10 and SP = 4 give SP = 5, S0 = 5 and a cleared halfword
				// at V1+314.
				if ((int)c.A0 > 0)
				{
					c.S0 = c.SP;if(Pgxp.CpuTracking)PgxpCpu.Move(16, 29, c.S0);
				}
				else
				{
					c.S0 = c.SP;if(Pgxp.CpuTracking)PgxpCpu.Move(16, 29, c.S0);
					src = c.SP; c.SP = src + 1;if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, 1, c.SP, src);
					c.S0 = c.SP;if(Pgxp.CpuTracking)PgxpCpu.Move(16, 29, c.S0);
					c.T8 = c.SP << 2;if(Pgxp.CpuTracking)PgxpCpu.Sll(24, 29, 2, c.T8, c.SP);
					c.S6 = c.T8 + c.V1;if(Pgxp.CpuTracking)PgxpCpu.Add(22, 24, 3, c.S6, c.T8, c.V1);
					ms.WriteU16(c.S6 + 294, 0);if(Pgxp.CpuTracking)PgxpCpu.Sh(0, c.S6 + 294, 0);
				}
			}
			// The routine pointer is reloaded from V1+896 before each call, and A0 is what
			// Dispatcher.Call jumps to. T8 carries the index, T9 carries S1 and A1 is -1;
			// afterwards T8 and T9 are read back as results.
			c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
			c.T8 = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(24, 16, c.T8);
			c.T9 = c.S1;if(Pgxp.CpuTracking)PgxpCpu.Move(25, 17, c.T9);
			c.A1 = 0xFFFFFFFF;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
			c.RA = 0x800444BC;
			Dispatcher.Call(c, m, c.A0);
			c.S2 = c.T8;if(Pgxp.CpuTracking)PgxpCpu.Move(18, 24, c.S2);
			ms.WriteU16(c.V1 + 880, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 880, c.T9);
			c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
			c.T8 = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(24, 16, c.T8);
			// The second call for the same index passes S1 - 256 and A1 = 0. Its T8 goes to S3 and
			// its T9 to V1+884, pairing them with S2 and V1+880.
			c.T9 = c.S1 - 256;if(Pgxp.CpuTracking)PgxpCpu.Addi(25, 17, -256, c.T9, c.S1);
			c.A1 = 0;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
			c.RA = 0x800444D8;
			Dispatcher.Call(c, m, c.A0);
			c.S3 = c.T8;if(Pgxp.CpuTracking)PgxpCpu.Move(19, 24, c.S3);
			ms.WriteU16(c.V1 + 884, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 884, c.T9);
			// T8 = GP - S0 is taken before S0 is decremented, so the walk ends once S0 has reached
			// GP. Example: S0 = 5 and GP = 3 handle index 5 above, then 4 and 3 in the loop, and
			// exit with S0 = 2.
			c.T8 = c.GP - c.S0;if(Pgxp.CpuTracking)PgxpCpu.Sub(24, 28, 16, c.T8, c.GP, c.S0);
			if ((int)c.T8 >= 0)
			{
				src = c.S0; c.S0 = src - 1;if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, src);
			}
			else
			{
				src = c.S0; c.S0 = src - 1;if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, src);
				bool callPending = false;
				while (true)
				{
					// Interrupts are polled once per index.
					Interrupts.Poll(c, m);
					c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
					c.T8 = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(24, 16, c.T8);
					c.T9 = c.S1;if(Pgxp.CpuTracking)PgxpCpu.Move(25, 17, c.T9);
					c.A1 = 0xFFFFFFFF;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
					c.RA = 0x80044500;
					Dispatcher.Call(c, m, c.A0);
					c.S4 = c.T8;if(Pgxp.CpuTracking)PgxpCpu.Move(20, 24, c.S4);
					ms.WriteU16(c.V1 + 888, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 888, c.T9);
					// GTE register 12 is captured right after the first call and saved at V1+912.
					// The test below therefore sees this earlier value next to registers 12 to 14
					// as they stand after the second call.
					gteValue = Gte.Read(12);
					ms.WriteU32(c.V1 + 912, gteValue);
					// This Swc2 mirror runs whether or not CPU tracking is on.
					PgxpCpu.Swc2(12, c.V1 + 912, gteValue);
					c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
					c.T8 = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(24, 16, c.T8);
					c.T9 = c.S1 - 256;if(Pgxp.CpuTracking)PgxpCpu.Addi(25, 17, -256, c.T9, c.S1);
					c.A1 = 0;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
					c.RA = 0x80044520;
					Dispatcher.Call(c, m, c.A0);
					ms.WriteU32(c.V1 + 916, c.T8);if(Pgxp.CpuTracking)PgxpCpu.Sw(24, c.V1 + 916, c.T8);
					ms.WriteU16(c.V1 + 890, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 890, c.T9);
					c.V0 = ms.ReadU32(c.V1 + 908);if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V1 + 908, c.V0);
					c.T8 = ms.ReadU32(c.V1 + 912);if(Pgxp.CpuTracking)PgxpCpu.Lw(24, c.V1 + 912, c.T8);
					c.T9 = Gte.Read(12);if(Pgxp.CpuTracking)PgxpCpu.Mfc2(25, 12, c.T9);
					c.A0 = Gte.Read(13);if(Pgxp.CpuTracking)PgxpCpu.Mfc2(4, 13, c.A0);
					c.A1 = Gte.Read(14);if(Pgxp.CpuTracking)PgxpCpu.Mfc2(5, 14, c.A1);
					// A2 becomes the AND of all four values, and each value then has the word at
					// V1+908 subtracted from it.
					c.A2 = c.T8 & c.T9;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(6, 24, 25, c.A2, c.T8, c.T9);
					src = c.T8; c.T8 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(24, 24, 2, c.T8, src, c.V0);
					// The GTE average-Z command is issued between the subtractions; this method
					// reads nothing from it.
					Gte.Avsz4();
					src = c.T9; c.T9 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(25, 25, 2, c.T9, src, c.V0);
					src = c.A2; c.A2 = src & c.A0;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(6, 6, 4, c.A2, src, c.A0);
					src = c.A0; c.A0 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 4, 2, c.A0, src, c.V0);
					src = c.A2; c.A2 = src & c.A1;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(6, 6, 5, c.A2, src, c.A1);
					src = c.A1; c.A1 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(5, 5, 2, c.A1, src, c.V0);
					src = c.T8; c.T8 = src | c.T9;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 25, c.T8, src, c.T9);
					src = c.T8; c.T8 = src | c.A0;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 4, c.T8, src, c.A0);
					// T8 becomes the inverted OR of the four differences, ORed with A2. Its bit 31
					// is set when every difference has bit 31 clear or every value has bit 31 set;
					// bit 15 follows the same rule.
					src = c.T8; c.T8 = ~(src | c.A1); if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 5, c.T8, src, c.A1);
					src = c.T8; c.T8 = src | c.A2;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 6, c.T8, src, c.A2);
					// A set bit 31 leads to the row shift. Otherwise, shifting left by 16 moves
					// bit 15 into the sign, and a clear bit 15 leaves the loop with the T4 call
					// pending, A1 = 0x770 and the shifted T8.
					if ((int)c.T8 < 0)
					{
						src = c.T8; c.T8 = src << 16;if(Pgxp.CpuTracking)PgxpCpu.Sll(24, 24, 16, c.T8, src);
					}
					else
					{
						src = c.T8; c.T8 = src << 16;if(Pgxp.CpuTracking)PgxpCpu.Sll(24, 24, 16, c.T8, src);
						c.A1 = 0x770;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
						if ((int)c.T8 >= 0)
						{
							callPending = true;
							break;
						}
					}
					// The current results become the previous ones: S4 goes to S2, the word at
					// V1+916 to S3, and the halfwords at 888/890 to 880/884. The next index is
					// then paired with this one.
					c.S2 = c.S4;if(Pgxp.CpuTracking)PgxpCpu.Move(18, 20, c.S2);
					c.S3 = ms.ReadU32(c.V1 + 916);if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.V1 + 916, c.S3);
					c.T8 = (uint)(short)ms.ReadU16(c.V1 + 888);if(Pgxp.CpuTracking)PgxpCpu.Lh(24, c.V1 + 888, c.T8);
					c.T9 = (uint)(short)ms.ReadU16(c.V1 + 890);if(Pgxp.CpuTracking)PgxpCpu.Lh(25, c.V1 + 890, c.T9);
					ms.WriteU16(c.V1 + 880, (ushort)(c.T8));if(Pgxp.CpuTracking)PgxpCpu.Sh(24, c.V1 + 880, c.T8);
					ms.WriteU16(c.V1 + 884, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 884, c.T9);
					// In this loop, SP follows the index just handled.
					c.SP = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(29, 16, c.SP);
					c.T8 = c.GP - c.S0;if(Pgxp.CpuTracking)PgxpCpu.Sub(24, 28, 16, c.T8, c.GP, c.S0);
					src = c.S0; c.S0 = src - 1;if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, src);
					if ((int)c.T8 >= 0) break;
				}
				if (!callPending)
				{
					// When the walk ends by its bound, A0 is left holding the routine pointer from
					// V1+896.
					c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
				}
				else
				{
					bool skipCall = false;
					// Finishes the walk once a T4 call is due. Each pass makes the pending call
					// unless skipCall is set, shifts the current results into the previous ones,
					// checks the bound, then repeats the two calls and the flag test for the next
					// index.
					while (true)
					{
						if (!skipCall)
						{
							c.RA = 0x80044640;
							// T4 is never set in this method, so the target is whatever T4 holds
							// at this point.
							Dispatcher.Call(c, m, c.T4);
						}
						c.S2 = c.S4;if(Pgxp.CpuTracking)PgxpCpu.Move(18, 20, c.S2);
						c.S3 = ms.ReadU32(c.V1 + 916);if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.V1 + 916, c.S3);
						c.T8 = (uint)(short)ms.ReadU16(c.V1 + 888);if(Pgxp.CpuTracking)PgxpCpu.Lh(24, c.V1 + 888, c.T8);
						c.T9 = (uint)(short)ms.ReadU16(c.V1 + 890);if(Pgxp.CpuTracking)PgxpCpu.Lh(25, c.V1 + 890, c.T9);
						ms.WriteU16(c.V1 + 880, (ushort)(c.T8));if(Pgxp.CpuTracking)PgxpCpu.Sh(24, c.V1 + 880, c.T8);
						ms.WriteU16(c.V1 + 884, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 884, c.T9);
						c.T8 = c.GP - c.S0;if(Pgxp.CpuTracking)PgxpCpu.Sub(24, 28, 16, c.T8, c.GP, c.S0);
						src = c.S0; c.S0 = src - 1;if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, src);
						if ((int)c.T8 >= 0) break;
						Interrupts.Poll(c, m);
						c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
						c.T8 = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(24, 16, c.T8);
						c.T9 = c.S1;if(Pgxp.CpuTracking)PgxpCpu.Move(25, 17, c.T9);
						c.A1 = 0xFFFFFFFF;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
						c.RA = 0x800445BC;
						Dispatcher.Call(c, m, c.A0);
						c.S4 = c.T8;if(Pgxp.CpuTracking)PgxpCpu.Move(20, 24, c.S4);
						ms.WriteU16(c.V1 + 888, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 888, c.T9);
						gteValue = Gte.Read(12);
						ms.WriteU32(c.V1 + 912, gteValue);
						PgxpCpu.Swc2(12, c.V1 + 912, gteValue);
						c.A0 = ms.ReadU32(c.V1 + 896);if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V1 + 896, c.A0);
						c.T8 = c.S0;if(Pgxp.CpuTracking)PgxpCpu.Move(24, 16, c.T8);
						c.T9 = c.S1 - 256;if(Pgxp.CpuTracking)PgxpCpu.Addi(25, 17, -256, c.T9, c.S1);
						c.A1 = 0;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
						c.RA = 0x800445DC;
						Dispatcher.Call(c, m, c.A0);
						ms.WriteU32(c.V1 + 916, c.T8);if(Pgxp.CpuTracking)PgxpCpu.Sw(24, c.V1 + 916, c.T8);
						ms.WriteU16(c.V1 + 890, (ushort)(c.T9));if(Pgxp.CpuTracking)PgxpCpu.Sh(25, c.V1 + 890, c.T9);
						c.V0 = ms.ReadU32(c.V1 + 908);if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V1 + 908, c.V0);
						c.T8 = ms.ReadU32(c.V1 + 912);if(Pgxp.CpuTracking)PgxpCpu.Lw(24, c.V1 + 912, c.T8);
						c.T9 = Gte.Read(12);if(Pgxp.CpuTracking)PgxpCpu.Mfc2(25, 12, c.T9);
						c.A0 = Gte.Read(13);if(Pgxp.CpuTracking)PgxpCpu.Mfc2(4, 13, c.A0);
						c.A1 = Gte.Read(14);if(Pgxp.CpuTracking)PgxpCpu.Mfc2(5, 14, c.A1);
						c.A2 = c.T8 & c.T9;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(6, 24, 25, c.A2, c.T8, c.T9);
						src = c.T8; c.T8 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(24, 24, 2, c.T8, src, c.V0);
						Gte.Avsz4();
						src = c.T9; c.T9 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(25, 25, 2, c.T9, src, c.V0);
						src = c.A2; c.A2 = src & c.A0;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(6, 6, 4, c.A2, src, c.A0);
						src = c.A0; c.A0 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 4, 2, c.A0, src, c.V0);
						src = c.A2; c.A2 = src & c.A1;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(6, 6, 5, c.A2, src, c.A1);
						src = c.A1; c.A1 = src - c.V0;if(Pgxp.CpuTracking)PgxpCpu.Sub(5, 5, 2, c.A1, src, c.V0);
						src = c.T8; c.T8 = src | c.T9;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 25, c.T8, src, c.T9);
						src = c.T8; c.T8 = src | c.A0;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 4, c.T8, src, c.A0);
						src = c.T8; c.T8 = ~(src | c.A1); if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 5, c.T8, src, c.A1);
						src = c.T8; c.T8 = src | c.A2;if(Pgxp.CpuTracking)PgxpCpu.Bitwise(24, 24, 6, c.T8, src, c.A2);
						// When either flag bit is set, the T4 handler is skipped for that point and
						// the loop goes on to the next one.
						if ((int)c.T8 < 0)
						{
							src = c.T8; c.T8 = src << 16;if(Pgxp.CpuTracking)PgxpCpu.Sll(24, 24, 16, c.T8, src);
							skipCall = true;
							continue;
						}
						src = c.T8; c.T8 = src << 16;if(Pgxp.CpuTracking)PgxpCpu.Sll(24, 24, 16, c.T8, src);
						c.A1 = 0x770;if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
						// Bit 31 was clear here, so bit 15, now the sign, decides the next pass:
						// set skips the T4 call, clear makes it.
						skipCall = (int)c.T8 < 0;
					}
				}
			}
			// Restores the caller's RA saved at entry, replacing the return addresses written for
			// the dispatches.
			c.RA = ms.ReadU32(c.V1 + 904);if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.V1 + 904, c.RA);
		}
    }
}
