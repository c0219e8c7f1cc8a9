/*
 * Two routines, translated from MIPS code, that work on a record whose address arrives in A0. Each
 * register and memory step is also passed to PgxpCpu when Pgxp.CpuTracking is set.
 * _padRecvAtLoadInfo_main branches on the state byte at offset 70 and works through the buffer
 * whose address is the word at offset 60. At state 4, once the counter at 71 reaches the limit at
 * 234, it asks _padGetActSize_main for a size, and that size decides whether _padLoadActInfo_main
 * runs. Results come back in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_main
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void _padRecvAtLoadInfo_main(CpuContext c, IMemory m)
		{
			// The cast requires m to be a PSMemory.
			PSMemory memory = (PSMemory)m;
			uint oldValue;
			uint oldValue2;
			
			// Prologue: reserve a 24-byte frame and save S0 and RA at SP+16 and SP+20, which
			// L_800541F8 restores. S0 keeps the record address across the calls below.
			oldValue = c.SP;
			c.SP -= 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldValue);
			memory.WriteU32(c.SP + 16u, (uint)c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
			memory.WriteU32(c.SP + 20u, (uint)c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
			// State byte. The branches below send 3 to L_800541B4, 2 to L_80054168 and 4 to
			// L_800541D4. Any other value goes straight to the epilogue with V0 = 1.
			c.V1 = memory.ReadU8(c.S0 + 70u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 3u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0)
			{
				oldValue = c.V1;
				// This result is never used, because L_800541B4 overwrites V0 before reading it.
				c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, oldValue);
				goto L_800541B4;
			}
			oldValue = c.V1;
			c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, oldValue);
			// The byte is zero-extended, so this signed test only splits 0..3 from 4..255.
			if (c.V0 == 0) goto L_80054148;
			c.V0 = 2;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0)
			{
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				goto L_80054168;
			}
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			goto L_800541F8;
		L_80054148:
			c.V0 = 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.V0 = 4u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0)
			{
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				goto L_800541D4;
			}
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			goto L_800541F8;
		L_80054168:
			c.V0 = memory.ReadU32(c.S0 + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
			c.V1 = memory.ReadU32(c.S0 + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 60u, c.V1);
			c.V0 = memory.ReadU8(c.V0 + 3u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			memory.WriteU8(c.S0 + 227u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 227u, c.V0);
			c.V0 = memory.ReadU8(c.V1 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = memory.ReadU32(c.S0 + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 60u, c.V1);
			memory.WriteU16(c.S0 + 230u, (ushort)0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 230u, 0u);
			memory.WriteU8(c.S0 + 228u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 228u, c.V0);
			c.V0 = memory.ReadU8(c.V1 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = memory.ReadU32(c.S0 + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 60u, c.V1);
			memory.WriteU8(c.S0 + 233u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 233u, c.V0);
			c.V0 = memory.ReadU8(c.V1 + 6u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			memory.WriteU32(c.S0 + 236u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 236u, 0u);
			memory.WriteU8(c.S0 + 234u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 234u, c.V0);
			goto L_800541F4;
		L_800541B4:
			c.V0 = memory.ReadU32(c.S0 + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
			c.V1 = memory.ReadU8(c.V0 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = memory.ReadU8(c.V0 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			memory.WriteU8(c.S0 + 71u, (byte)0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 71u, 0u);
			oldValue = c.V1;
			// The & 31 masks the shift amount as MIPS does, so the shift stays 8.
			c.V1 <<= 8 & 31;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldValue);
			oldValue = c.V0;
			oldValue2 = c.V1;
			c.V0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldValue, oldValue2);
			memory.WriteU16(c.S0 + 230u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 230u, c.V0);
			goto L_800541F4;
		L_800541D4:
			c.A0 = memory.ReadU32(c.S0 + 236u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 236u, c.A0);
			c.V0 = memory.ReadU8(c.S0 + 71u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = memory.ReadU32(c.S0 + 60u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 60u, c.V1);
			oldValue = c.V0;
			c.V0 += 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, oldValue);
			c.V1 = memory.ReadU8(c.V1 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			oldValue = c.A0;
			c.A0 += 8u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, oldValue);
			memory.WriteU8(c.S0 + 71u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 71u, c.V0);
			oldValue = c.V1;
			c.V1 += 3u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, oldValue);
			oldValue = c.V1;
			c.V1 &= 508u;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)508), c.V1, oldValue);
			oldValue = c.A0;
			oldValue2 = c.V1;
			c.A0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, oldValue, oldValue2);
			c.V1 = memory.ReadU8(c.S0 + 234u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			oldValue = c.V0;
			// The counter is compared as a byte, so a count that wraps from 255 to 0 is below any
			// nonzero limit. A limit of 0 always takes the sizing path.
			c.V0 &= 255u;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, oldValue);
			oldValue = c.V0;
			oldValue2 = c.V1;
			c.V0 = (oldValue < oldValue2) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, oldValue, oldValue2);
			// Both branches store the new offset. The limit-reached path then sizes the data, and
			// the other path returns 0.
			if (c.V0 == 0) goto L_80054240;
			memory.WriteU32(c.S0 + 236u, (uint)c.A0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 236u, c.A0);
		L_80054208:
			Interrupts.Poll(c, m);
			c.V0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			goto L_800541F8;
		L_80054240:
			memory.WriteU32(c.S0 + 236u, (uint)c.A0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 236u, c.A0);
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			// This sets RA as the MIPS jal would. The C# call still returns normally to the next
			// line.
			c.RA = 2147786212u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			_padGetActSize_main(c, m);
			oldValue = c.V0;
			// A size of up to 128 goes to L_800542F0 and loads. A larger size sets the state to
			// 254 and byte 73 to 2 without loading.
			c.V0 = ((int)c.V0 < 129) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)129), c.V0, oldValue);
			if (c.V0 != 0) goto L_800542F0;
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.V0 = 254u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU8(c.S0 + 70u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
			c.V0 = 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU8(c.S0 + 73u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 73u, c.V0);
			goto L_80054208;
		L_800542F0:
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			// The state byte holds 255 while _padLoadActInfo_main runs with A0 = record and A1 =
			// record + 99. Afterwards it becomes 2, so unless other code changes it, the next call
			// repeats the state 2 header copy.
			c.V0 = 255u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			oldValue = (uint)c.S0;
			c.A1 = c.S0 + 99;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)99), c.A1, oldValue);
			memory.WriteU8(c.S0 + 70u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
			c.RA = 2147786260u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			_padLoadActInfo_main(c, m);
			c.V0 = 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU8(c.S0 + 70u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
			goto L_80054208;
		L_800541F4:
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		L_800541F8:
			c.RA = memory.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
			c.S0 = memory.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			oldValue = c.SP;
			c.SP += 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldValue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void _padGetActSize_main(CpuContext c, IMemory m)
		{
			PSMemory memory = (PSMemory)m;
			uint oldValue;
			uint oldValue2;
			
			// Leaf routine with no frame. V0 = 4 * ((byte 227 + 1) >> 1) + (5 * byte 233 rounded
			// up to 4) + 4 + word 236. For example, byte 227 = 5 and byte 233 = 3 give 12 + 16 + 4
			// = 32 plus the offset.
			c.V0 = memory.ReadU8(c.A0 + 227u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.A1 = memory.ReadU8(c.A0 + 233u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
			// A0 is replaced by the offset only after both bytes have been read through it.
			c.A0 = memory.ReadU32(c.A0 + 236u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 236u, c.A0);
			oldValue = c.V0;
			c.V0 += 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, oldValue);
			oldValue = c.V0;
			// The bytes are zero-extended, so this arithmetic shift halves without sign effects,
			// and odd values round up: 5 + 1 becomes 3.
			c.V0 = (uint)((int)c.V0 >> 1);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, oldValue);
			oldValue = c.V0;
			c.V0 <<= 2 & 31;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, oldValue);
			oldValue = c.A1;
			c.V1 = c.A1 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, oldValue);
			oldValue = c.V1;
			oldValue2 = c.A1;
			c.V1 += c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, oldValue, oldValue2);
			oldValue = c.V1;
			c.V1 += 3u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, oldValue);
			oldValue = c.V1;
			// This rounds 5 * byte 233 up to a multiple of 4. The largest case, 1275 + 3, stays
			// within the 4092 mask.
			c.V1 &= 4092u;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)4092), c.V1, oldValue);
			oldValue = c.V1;
			c.V1 += 4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, oldValue);
			oldValue = c.V0;
			oldValue2 = c.V1;
			c.V0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldValue, oldValue2);
			oldValue = c.V0;
			oldValue2 = c.A0;
			// The running offset from state 4 is added last, so the caller's limit of 128 applies
			// to the whole total.
			c.V0 += c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, oldValue, oldValue2);
		}
	}
}
