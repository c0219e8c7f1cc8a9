/*
 * Works on an object (A0, kept in S2) and a list of 16-byte records (A1, kept in S0), where the
 * list's byte at +1 is the current index and its byte at +0 is the count. When two range tests
 * pass, the index steps forward or backward with wraparound. The code then derives a value from
 * the current record and the object through func_800160B0 and func_80016F04. Depending on that
 * value it either calls two helpers with the object, or updates the object's byte at +70 and state
 * byte at +73. Every exit returns FP in V0: 0 when the index did not change, otherwise 256 plus
 * the new index.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class Crash_Bandicoot_3_Warped_spyro {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80036F40(CpuContext c, IMemory m) {
			var psMem = (PSMemory)m;
			uint tmp;
			bool b;
			// Prologue reserves a 64-byte frame. Callee-saved registers go to SP+24..SP+60 and are
			// reloaded from the same slots before return.
			c.SP = c.SP - 64u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, c.SP + 64u);
			psMem.WriteU32(c.SP + 48u, c.S6);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
			// After the 64-byte drop, SP+80..SP+96 are the caller's stack-argument slots (caller
			// SP+16..+32 under the MIPS o32 convention). Slot +84 is kept in S6, +88 in S5 and +92
			// in S7; +96 is a flag word and +80 is passed on later.
			c.S6 = psMem.ReadU32(c.SP + 84u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 84u, c.S6);
			psMem.WriteU32(c.SP + 44u, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
			c.S5 = psMem.ReadU32(c.SP + 88u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 88u, c.S5);
			psMem.WriteU32(c.SP + 32u, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
			c.S2 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
			psMem.WriteU32(c.SP + 24u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
			c.S0 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
			psMem.WriteU32(c.SP + 40u, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
			c.S4 = c.A2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
			psMem.WriteU32(c.SP + 36u, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
			c.S3 = c.A3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
			psMem.WriteU32(c.SP + 52u, c.S7);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
			c.S7 = psMem.ReadU32(c.SP + 92u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92u, c.S7);
			// The global word at 0x80070000 - 2348 scales S3 (the A3 argument). Value 3 multiplies
			// it by 1.5 using an arithmetic shift, e.g. 10 becomes 10 + 5 = 15. Value 4 doubles
			// it, and any other value leaves it unchanged.
			c.V1 = 0x80070000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = psMem.ReadU32(c.V1 - 2348u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2348u, c.V1);
			c.V0 = 3;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, 3);
			psMem.WriteU32(c.SP + 60u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60u, c.RA);
			psMem.WriteU32(c.SP + 56u, c.FP);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56u, c.FP);
			psMem.WriteU32(c.SP + 28u, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
			if (c.V1 == c.V0) {
				c.V0 = (uint)((int)c.S3 >> 1);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 1, c.V0, c.S3);
				tmp = c.S3;
				c.S3 = tmp + c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, tmp, c.V0);
			} else {
				c.V0 = 4;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, 4);
				if (c.V1 == c.V0) {
					tmp = c.S3;
					c.S3 = tmp << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 1, c.S3, tmp);
				}
			}
			c.T0 = psMem.ReadU32(c.SP + 96u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 96u, c.T0);
			// Bit 0x100 of the flag argument decides whether a range test on the object's word at
			// +20 is done. Without the bit, S1 is forced to 1, so only the second test below
			// decides whether the index steps.
			c.V0 = c.T0 & 0x100u;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 256, c.V0, c.T0);
			c.FP = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
			if (c.V0 == 0) {
				c.S1 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(17, 1);
			} else {
				// The current record starts at S0 + 8 + index*16, so S0 + index*16 + 16 is its
				// third word. S1 becomes 1 when the absolute difference between the object's word
				// at +20 and that word is below S4. Example: 100 and 130 with S4 = 40 gives 30 <
				// 40, so 1.
				c.V0 = psMem.ReadU8(c.S0 + 1u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				c.V1 = psMem.ReadU32(c.S2 + 20u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 20u, c.V1);
				tmp = c.V0;
				c.V0 = tmp << 4;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp);
				tmp = c.V0;
				c.V0 = c.S0 + tmp;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, tmp);
				c.V0 = psMem.ReadU32(c.V0 + 16u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
				tmp = c.V1;
				c.V1 = tmp - c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp, c.V0);
				b = (int)c.V1 < 0;
				c.S1 = c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
				// Negation gives the absolute difference. A difference of exactly 0x80000000 stays
				// negative and so compares as less than S4.
				if (b) {
					tmp = c.S1;
					c.S1 = 0u - tmp;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, 0u, tmp);
				}
				tmp = c.S1;
				c.S1 = (uint)((int)tmp < (int)c.S4 ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slt(17, 17, 20, c.S1, tmp, c.S4);
			}
			// func_80016F8C receives the address of the object's field at +12 and the current
			// record's address. Its result is compared (signed) against the same limit S4.
			c.A1 = psMem.ReadU8(c.S0 + 1u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
			c.A0 = c.S2 + 12u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, c.S2);
			tmp = c.A1;
			c.A1 = tmp << 4;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, tmp);
			tmp = c.A1;
			c.A1 = tmp + 8u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, tmp);
			tmp = c.A1;
			c.A1 = c.S0 + tmp;
			if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 5, c.A1, c.S0, tmp);
			c.RA = 0x80037014u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80037014u);
			func_80016F8C(c, m);
			tmp = c.V0;
			c.V0 = (uint)((int)tmp < (int)c.S4 ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, tmp, c.S4);
			// FP stays 0 unless both tests pass, which is how the caller can tell that the index
			// was not stepped.
			c.A2 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
			if (c.V0 != 0) {
				c.V0 = 0xFFFFFFFF;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, 0xFFFFFFFF);
				// Both tests passed, so the state byte at +73 is cleared and the index is stepped.
				// The signed halfword at list +6 chooses the direction: -1 means forward, anything
				// else means backward.
				if (c.S1 != 0) {
					psMem.WriteU8(c.S2 + 73u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 73u, 0u);
					c.V1 = (uint)(short)psMem.ReadU16(c.S0 + 6u);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6u, c.V1);
					b = c.V1 == c.V0;
					c.V1 = 0xFF;
					if (Pgxp.CpuTracking) PgxpCpu.Const(3, 255);
					if (b) {
						c.V0 = psMem.ReadU8(c.S0 + 1u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						// Forward step: index+1 wraps to 0 when it reaches the count at byte 0.
						// Example with count 4: 3 becomes 4, which is then reset to 0.
						c.V1 = psMem.ReadU8(c.S0);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						tmp = c.V0;
						c.V0 = tmp + 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmp);
						psMem.WriteU8(c.S0 + 1u, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, (uint)c.V0);
						tmp = c.V0;
						c.V0 = tmp & 0xFFu;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, tmp);
						if (c.V0 == c.V1) {
							psMem.WriteU8(c.S0 + 1u, 0);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
						}
					} else {
						// Backward step: index-1, where going below 0 yields 0xFF, which is then
						// replaced by count-1. Example with count 4: 0 becomes 3.
						c.V0 = psMem.ReadU8(c.S0 + 1u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						tmp = c.V0;
						c.V0 = tmp - 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp);
						psMem.WriteU8(c.S0 + 1u, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, (uint)c.V0);
						tmp = c.V0;
						c.V0 = tmp & 0xFFu;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, tmp);
						if (c.V0 == c.V1) {
							c.V0 = psMem.ReadU8(c.S0);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							tmp = c.V0;
							c.V0 = tmp - 1u;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp);
							psMem.WriteU8(c.S0 + 1u, (byte)c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, (uint)c.V0);
						}
					}
					c.V0 = psMem.ReadU8(c.S0 + 1u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					// Return value for a stepped index is 256 + new index. It is therefore never 0
					// and stays distinct from the unchanged case.
					c.FP = c.V0 + 256u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 256, c.FP, c.V0);
					c.A2 = 0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				}
			}
			// The index is re-read, so the record used below is the new one when a step just
			// happened. A0 and A1 become the record's first two words minus the object's words at
			// +12 and +16, and both are passed to func_800160B0.
			c.V0 = psMem.ReadU8(c.S0 + 1u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.A0 = psMem.ReadU32(c.S2 + 12u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 12u, c.A0);
			c.A1 = psMem.ReadU32(c.S2 + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 16u, c.A1);
			tmp = c.V0;
			c.V0 = tmp << 4;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp);
			tmp = c.V0;
			c.V0 = c.S0 + tmp;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, tmp);
			c.V1 = psMem.ReadU32(c.V0 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
			c.V0 = psMem.ReadU32(c.V0 + 12u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
			tmp = c.A0;
			c.A0 = c.V1 - tmp;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, c.V1, tmp);
			tmp = c.A1;
			c.A1 = c.V0 - tmp;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, c.V0, tmp);
			c.RA = 0x800370C4u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800370C4u);
			func_800160B0(c, m);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			// func_80016F04 takes that result and the object's byte at +70. If its result is not
			// greater than S5 (the +88 stack argument), the first branch is taken.
			c.A1 = psMem.ReadU8(c.S2 + 70u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x800370D4u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800370D4u);
			func_80016F04(c, m);
			tmp = c.V0;
			c.V0 = (uint)((int)c.S5 < (int)tmp ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, c.S5, tmp);
			c.A0 = c.S2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
			if (c.V0 == 0) {
				c.A1 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
				c.A2 = c.S6;
				if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
				c.A3 = c.S5;
				if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
				// State byte +73 is set to 1, and 1 goes into the outgoing fifth-argument slot at
				// SP+16. func_80035EC8 is then called with the object, the func_800160B0 result,
				// S6 and S5.
				c.V0 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
				psMem.WriteU8(c.S2 + 73u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 73u, (uint)c.V0);
				c.V0 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
				psMem.WriteU32(c.SP + 16u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
				c.RA = 0x80037100u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80037100u);
				func_80035EC8(c, m);
				c.A0 = c.S2;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
				c.A1 = c.S3;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
				// func_80036380 then gets the object, the scaled S3, the caller's fifth argument,
				// 0, and the flag word in the outgoing slot. T0 is reloaded from SP+96 because o32
				// does not preserve it across the preceding call.
				c.A2 = psMem.ReadU32(c.SP + 80u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 80u, c.A2);
				c.T0 = psMem.ReadU32(c.SP + 96u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 96u, c.T0);
				c.A3 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
				psMem.WriteU32(c.SP + 16u, c.T0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
				c.RA = 0x8003711Cu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8003711Cu);
				func_80036380(c, m);
				c.V0 = c.FP;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
			} else {
				// If state +73 is already nonzero, or S7 is 0xFF, only func_80016FEC is called.
				// Its low byte replaces +70, and the state byte is left as it is.
				c.V0 = psMem.ReadU8(c.S2 + 73u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				b = c.V0 != 0;
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				if (!b) {
					c.V0 = 0xFF;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, 255);
					b = c.S7 == c.V0;
				}
				c.A2 = c.S6;
				if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
				if (b) {
					c.A1 = psMem.ReadU8(c.S2 + 70u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
					c.A3 = c.S5;
					if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
					c.RA = 0x800371DCu;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800371DCu);
					func_80016FEC(c, m);
					psMem.WriteU8(c.S2 + 70u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 70u, (uint)c.V0);
					c.V0 = c.FP;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
				} else {
					// Otherwise the code walks a zero-terminated array of pointers at 0x80070000 -
					// 24612. It looks for an entry whose byte +67 equals S7, byte +72 is below 128
					// and byte +73 equals 1. A0 stays one slot past the pointer held in V1.
					c.A0 = 0x80070000u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					tmp = c.A0;
					c.A0 = tmp - 24612u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -24612, c.A0, tmp);
					c.V1 = psMem.ReadU32(c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
					tmp = c.A0;
					c.A0 = tmp + 4u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, tmp);
					if (c.V1 != 0) {
						c.A1 = 1;
						if (Pgxp.CpuTracking) PgxpCpu.Const(5, 1);
						while (true) {
							// Interrupts are polled on each step of the scan.
							Interrupts.Poll(c, m);
							c.V0 = psMem.ReadU8(c.V1 + 67u);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							if (c.V0 == c.S7) {
								c.V0 = psMem.ReadU8(c.V1 + 72u);
								if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
								tmp = c.V0;
								c.V0 = tmp < 128u ? 1u : 0u;
								if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, tmp);
								if (c.V0 != 0) {
									c.V0 = psMem.ReadU8(c.V1 + 73u);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
									// A match leaves V1 nonzero, so the update below is skipped
									// and only the return value is set.
									if (c.V0 == c.A1) break;
								}
							}
							c.V1 = psMem.ReadU32(c.A0);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
							tmp = c.A0;
							c.A0 = tmp + 4u;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, tmp);
							if (c.V1 == 0) break;
						}
						c.V0 = c.FP;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
					}
					// No match, which includes an empty array: byte +70 is updated via
					// func_80016FEC and state +73 is set to 2.
					if (c.V1 == 0) {
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
						c.A2 = c.S6;
						if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
						c.A1 = psMem.ReadU8(c.S2 + 70u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
						c.A3 = c.S5;
						if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
						c.RA = 0x800371BCu;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800371BCu);
						func_80016FEC(c, m);
						psMem.WriteU8(c.S2 + 70u, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 70u, (uint)c.V0);
						c.V0 = 2;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2);
						psMem.WriteU8(c.S2 + 73u, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 73u, (uint)c.V0);
						c.V0 = c.FP;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
					}
				}
			}
			// The epilogue reloads every saved register from the slots written in the prologue and
			// releases the frame. On every path V0 already holds FP at this point.
			c.RA = psMem.ReadU32(c.SP + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
			c.FP = psMem.ReadU32(c.SP + 56u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56u, c.FP);
			c.S7 = psMem.ReadU32(c.SP + 52u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
			c.S6 = psMem.ReadU32(c.SP + 48u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
			c.S5 = psMem.ReadU32(c.SP + 44u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
			c.S4 = psMem.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
			c.S3 = psMem.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
			c.S2 = psMem.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
			c.S1 = psMem.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
			c.S0 = psMem.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
			c.SP = c.SP + 64u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, c.SP - 64u);
			return;
		}
	}
}
