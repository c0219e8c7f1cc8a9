/*
 * Runs a callback right away or adds it to a four-slot ring queue, depending on the queue and some
 * status words in memory. A0 is the callback address, A1 a data pointer, A2 a byte count and A3 an
 * extra value. These are copied into S3, S0, S1 and S2 so they survive the calls made here. While
 * the ring is full, the code alternates func_8004EB80 and func_8004E660 until a slot frees up, or
 * it gives up with -1. Interrupts are masked with SetIntrMask_main(0) around the decision and the
 * queue update, and the value that call returned is passed back to it afterwards. V0 ends as -1
 * (gave up), 0 (ran directly) or the number of pending entries after queuing.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Recompiled;

namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_main
	{
		/// <summary>
		/// The whole method works on CpuContext registers and PSMemory. Arguments come in through
		/// A0..A3 and the result goes out through V0, so any caller must set those registers before
		/// the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004E3B0(CpuContext c, IMemory m)
		{
			// The cast means m must really be a PSMemory; any other IMemory throws
			// InvalidCastException here, before the stack frame is touched.
			PSMemory mAs = (PSMemory)m;
			uint prev;
			prev = c.SP;
			// Reserves a 40-byte frame. Offsets 16..32 hold S0, S1, S2, S3 and RA, and the code at
			// L_8004E660 reloads them, so every exit path has to go through that label.
			c.SP = c.SP - 40;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, prev); }
			mAs.WriteU32(c.SP + 28, c.S3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
			mAs.WriteU32(c.SP + 16, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
			c.S0 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
			mAs.WriteU32(c.SP + 20, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
			c.S1 = c.A2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
			mAs.WriteU32(c.SP + 24, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
			mAs.WriteU32(c.SP + 32, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
			c.S2 = c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, c.S2); }
			// Each RA constant is the address just past the matching call, so callees see the same
			// return-address register a real jump-and-link would leave.
			c.RA = 2147804124;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// func_8004EB4C runs once before the first capacity check; control then jumps straight
			// to the check instead of the wait block above it.
			func_8004EB4C(c, m);
			goto L_8004E418;

			// Reached only when the ring is full.
			L_8004E40C:
				Interrupts.Poll(c, m);
				c.RA = 2147804140;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
				func_8004EB80(c, m);
				// A nonzero V0 from func_8004EB80 abandons the call and returns -1 without
				// touching the queue.
				if (c.V0 != 0)
				{
					c.V0 = unchecked((uint)-1);
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					goto L_8004E660;
				}
				else
				{
					c.V0 = unchecked((uint)-1);
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					c.RA = 2147804156;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					// After func_8004E660, execution falls through into the capacity check below
					// and tests again.
					func_8004E660(c, m);
				}
			// Loads the head index and the tail index, from the words at offsets -2816 and -2812.
			L_8004E418:
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			c.V0 = mAs.ReadU32(c.V0 - 2816);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2816, c.V0); }
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V1 = mAs.ReadU32(c.V1 - 2812);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2812, c.V1); }
			uint headBefore = c.V0;
			c.V0 = c.V0 + 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, headBefore); }
			uint headIncremented = c.V0;
			c.V0 = c.V0 & 3;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, headIncremented); }
			// The ring counts as full when head+1, masked to two bits, equals tail. For example,
			// head 2 and tail 3 gives (3 & 3) = 3, which is full, so at most three of the four
			// slots are ever in use.
			if (c.V0 == c.V1)
			{
				goto L_8004E40C;
			}
			// Masks interrupts with SetIntrMask_main(0). The V0 it leaves is saved at offset
			// -2808, and both later SetIntrMask_main calls pass that saved word back.
			c.A0 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
			c.RA = 2147804196;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			SetIntrMask_main(c, m);
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			uint queueBase = c.A0;
			c.A0 = c.A0 - 3064;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-3064), c.A0, queueBase); }
			c.At = 2147876864;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			mAs.WriteU32(c.At - 2808, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2808, c.V0); }
			// Reads the byte at queueBase+1. Both branches below store 1 at queueBase+8 before
			// deciding anything else.
			c.V1 = mAs.ReadU8(c.A0 + 1);
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
			c.V0 = 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			// A zero byte always takes the direct path. Otherwise the direct path is used only
			// when head equals tail (queue empty), bit 0x01000000 of the word addressed through
			// offset -2836 is clear, and the word at queueBase+12 is zero. Any failing test jumps
			// to the queuing code.
			if (c.V1 == 0)
			{
				mAs.WriteU32(c.A0 + 8, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
			}
			else
			{
				mAs.WriteU32(c.A0 + 8, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				c.V1 = mAs.ReadU32(c.V1 - 2816);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2816, c.V1); }
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
				c.V0 = mAs.ReadU32(c.V0 - 2812);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2812, c.V0); }
				if (c.V1 != c.V0)
				{
					goto L_8004E530;
				}
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
				c.V0 = mAs.ReadU32(c.V0 - 2836);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2836, c.V0); }
				c.V0 = mAs.ReadU32(c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
				c.V1 = 16777216u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				uint statusWord = c.V0;
				uint statusMask = c.V1;
				c.V0 = statusWord & statusMask;
				if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, statusWord, statusMask); }
				if (c.V0 != 0)
				{
					goto L_8004E530;
				}
				c.V0 = mAs.ReadU32(c.A0 + 12);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12, c.V0); }
				if (c.V0 != 0)
				{
					goto L_8004E530;
				}
			}
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			// Direct path: V1 holds the address read from offset -2848, and the loop spins until
			// that word has bit 0x04000000 set.
			c.V1 = mAs.ReadU32(c.V1 - 2848);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2848, c.V1); }
			c.A0 = 67108864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			uint pollWord, pollMask;
			do
			{
				// Polling interrupts on every pass lets interrupt handling run while this loop
				// waits.
				Interrupts.Poll(c, m);
				c.V0 = mAs.ReadU32(c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
				pollWord = c.V0;
				pollMask = c.A0;
				c.V0 = pollWord & pollMask;
				if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, pollWord, pollMask); }
			} while (c.V0 == 0);
			// The callback at S3 gets the data pointer in A0 and the extra value in A1. The byte
			// count in S1 is not passed on this path.
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
			c.A1 = c.S2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
			c.RA = 2147804348;
			Dispatcher.Call(c, m, c.S3);
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			// Passes the saved word from offset -2808 back to SetIntrMask_main, then returns 0.
			c.A0 = mAs.ReadU32(c.A0 - 2808);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 2808, c.A0); }
			c.RA = 2147804364;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			SetIntrMask_main(c, m);
			c.V0 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
			
			goto L_8004E660;
			
			// Queue path: calls DMACallback_main with A0 = 2 and A1 = the address 0x80050000-6560,
			// before the entry is written.
			L_8004E530:
			c.A1 = 2147811328u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
			uint callbackBase = c.A1;
			c.A1 = c.A1 - 6560;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-6560), c.A1, callbackBase); }
			c.A0 = 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			c.RA = 2147804388;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			DMACallback_main(c, m);
			// With a byte count of zero, nothing is copied and the code falls into L_8004E5C8,
			// which stores the caller's pointer S0 itself in the entry.
			if (c.S1 == 0)
			{
				c.A2 = 0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
			}
			else
			{
				c.A2 = 0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
				// T0 is the start of the copy area of slot 0. Each slot is 96 bytes, so a slot's
				// copy area is T0 + slot*96.
				c.T0 = 2147942400u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
				uint tableBaseHigh = c.T0;
				c.T0 = c.T0 - 10820;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)-10820), c.T0, tableBaseHigh); }
				c.A3 = c.S0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
				c.V0 = c.S1;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
				while (true)
				{
					Interrupts.Poll(c, m);
					// The byte count is divided by 4 with truncation toward zero: negatives get 3
					// added before the arithmetic shift. For example, 10 gives 2 words, and -5
					// gives (-2)>>2 = -1, so the loop copies nothing.
					if ((int)c.V0 < 0)
					{
						uint countBeforeRound = c.V0;
						c.V0 = c.V0 + 3;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, countBeforeRound); }
					}
					uint countRounded = c.V0;
					// The word count is recomputed from S1 on every pass, because V0 is reused for
					// address math and reloaded from S1 at the end of each pass.
					c.V0 = (uint)((int)c.V0 >> 2);
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, countRounded); }
					uint wordIndex = c.A2;
					uint wordCount = c.V0;
					c.V0 = (uint)((int)wordIndex < (int)wordCount ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 2, c.V0, wordIndex, wordCount); }
					if (c.V0 == 0)
					{
						// On exit A0 is set from the final index, but the code after the loop
						// overwrites A0 before using it.
						uint lastIndex = c.A2;
						c.A0 = c.A2 << 2;
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 2, c.A0, lastIndex); }
						break;
					}
					uint indexForOffset = c.A2;
					c.A0 = c.A2 << 2;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 2, c.A0, indexForOffset); }
					// Copies one word from the caller's buffer (A3 walks forward from S0) to slot
					// copy area + index*4. The head slot is reread from memory on each pass.
					c.A1 = mAs.ReadU32(c.A3);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A3, c.A1); }
					uint sourceBefore = c.A3;
					c.A3 = c.A3 + 4;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, sourceBefore); }
					c.V1 = 2147876864u;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
					c.V1 = mAs.ReadU32(c.V1 - 2816);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2816, c.V1); }
					uint indexBefore = c.A2;
					c.A2 = c.A2 + 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, indexBefore); }
					uint loopSlot = c.V1;
					// Slot*96 is formed as ((slot<<1)+slot)<<5. For example, slot 2 gives 4, then
					// 6, then 192.
					c.V0 = c.V1 << 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, loopSlot); }
					uint loopSlotDouble = c.V0;
					uint loopSlotSingle = c.V1;
					c.V0 = loopSlotDouble + loopSlotSingle;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, loopSlotDouble, loopSlotSingle); }
					uint loopSlotTriple = c.V0;
					c.V0 = c.V0 << 5;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, loopSlotTriple); }
					uint loopEntryOffset = c.V0;
					uint loopTableBase = c.T0;
					c.V0 = loopEntryOffset + loopTableBase;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, loopEntryOffset, loopTableBase); }
					uint loopWordOffset = c.A0;
					uint loopEntryAddress = c.V0;
					c.A0 = loopWordOffset + loopEntryAddress;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, loopWordOffset, loopEntryAddress); }
					mAs.WriteU32(c.A0, c.A1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0, c.A1); }
					c.V0 = c.S1;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
				}
				// After copying, the pointer field of the head slot (offset -10828 from entry base
				// 0x80070000 + slot*96) is set to that slot's own copy area. The queued callback
				// therefore receives the copy, not the caller's buffer.
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
				c.V0 = mAs.ReadU32(c.V0 - 2816);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2816, c.V0); }
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				c.V1 = mAs.ReadU32(c.V1 - 2816);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2816, c.V1); }
				uint entrySlot = c.V0;
				c.A0 = c.V0 << 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 1, c.A0, entrySlot); }
				uint entrySlotDouble = c.A0;
				uint entrySlotSingle = c.V0;
				c.A0 = entrySlotDouble + entrySlotSingle;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, entrySlotDouble, entrySlotSingle); }
				uint entrySlotTriple = c.A0;
				c.A0 = c.A0 << 5;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, entrySlotTriple); }
				uint dataSlot = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, dataSlot); }
				uint dataSlotDouble = c.V0;
				uint dataSlotSingle = c.V1;
				c.V0 = dataSlotDouble + dataSlotSingle;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, dataSlotDouble, dataSlotSingle); }
				uint dataSlotTriple = c.V0;
				c.V0 = c.V0 << 5;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, dataSlotTriple); }
				c.V1 = 2147942400u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				uint dataTableHigh = c.V1;
				c.V1 = c.V1 - 10820;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-10820), c.V1, dataTableHigh); }
				uint dataEntryOffset = c.V0;
				uint dataTableBase = c.V1;
				c.V0 = dataEntryOffset + dataTableBase;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, dataEntryOffset, dataTableBase); }
				c.At = 2147942400u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
				uint entryHigh = c.At;
				uint entryOffset = c.A0;
				c.At = entryHigh + entryOffset;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, entryHigh, entryOffset); }
				mAs.WriteU32(c.At - 10828, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 10828, c.V0); }
				goto L_8004E63C;
			}
			// Reached only with a zero byte count: the pointer field gets the caller's pointer
			// unchanged.
			L_8004E5C8:
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V1 = mAs.ReadU32(c.V1 - 2816);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2816, c.V1); }
			uint argSlot = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, argSlot); }
			uint argSlotDouble = c.V0;
			uint argSlotSingle = c.V1;
			c.V0 = argSlotDouble + argSlotSingle;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, argSlotDouble, argSlotSingle); }
			uint argSlotTriple = c.V0;
			c.V0 = c.V0 << 5;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, argSlotTriple); }
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			uint argHigh = c.At;
			uint argEntryOffset = c.V0;
			c.At = argHigh + argEntryOffset;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, argHigh, argEntryOffset); }
			mAs.WriteU32(c.At - 10828, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At - 10828, c.S0); }
			// Both queue paths meet here. Each 96-byte entry holds the callback at -10832, the
			// data pointer at -10828, the extra value at -10824, and copied words from -10820 on.
			L_8004E63C:
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V1 = mAs.ReadU32(c.V1 - 2816);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2816, c.V1); }
			uint sizeSlot = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, sizeSlot); }
			uint sizeSlotDouble = c.V0;
			uint sizeSlotSingle = c.V1;
			c.V0 = sizeSlotDouble + sizeSlotSingle;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, sizeSlotDouble, sizeSlotSingle); }
			uint sizeSlotTriple = c.V0;
			c.V0 = c.V0 << 5;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, sizeSlotTriple); }
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			uint sizeHigh = c.At;
			uint sizeEntryOffset = c.V0;
			c.At = sizeHigh + sizeEntryOffset;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, sizeHigh, sizeEntryOffset); }
			mAs.WriteU32(c.At - 10824, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.At - 10824, c.S2); }
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V1 = mAs.ReadU32(c.V1 - 2816);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2816, c.V1); }
			uint funcSlot = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, funcSlot); }
			uint funcSlotDouble = c.V0;
			uint funcSlotSingle = c.V1;
			c.V0 = funcSlotDouble + funcSlotSingle;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, funcSlotDouble, funcSlotSingle); }
			uint funcSlotTriple = c.V0;
			c.V0 = c.V0 << 5;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, funcSlotTriple); }
			c.At = 2147942400u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			uint funcHigh = c.At;
			uint funcEntryOffset = c.V0;
			c.At = funcHigh + funcEntryOffset;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, funcHigh, funcEntryOffset); }
			mAs.WriteU32(c.At - 10832, c.S3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.At - 10832, c.S3); }
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			c.V0 = mAs.ReadU32(c.V0 - 2816);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2816, c.V0); }
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			c.A0 = mAs.ReadU32(c.A0 - 2808);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 2808, c.A0); }
			// Advances head to (head+1)&3 and stores it while interrupts are still masked, so the
			// entry is complete before it becomes visible through head.
			uint nextHeadBefore = c.V0;
			c.V0 = c.V0 + 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, nextHeadBefore); }
			uint nextHeadUnmasked = c.V0;
			c.V0 = c.V0 & 3;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, nextHeadUnmasked); }
			c.At = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			mAs.WriteU32(c.At - 2816, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2816, c.V0); }
			c.RA = 2147804704;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// Passes the saved word back to SetIntrMask_main, then calls func_8004E660 with the
			// new entry already queued.
			SetIntrMask_main(c, m);
			c.RA = 2147804712;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_8004E660(c, m);
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			c.V0 = mAs.ReadU32(c.V0 - 2816);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2816, c.V0); }
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V1 = mAs.ReadU32(c.V1 - 2812);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2812, c.V1); }
			// The return value is (head - tail)&3, the number of pending entries after
			// func_8004E660 has run. For example, head 1 and tail 3 gives 0xFFFFFFFE & 3 = 2.
			uint head = c.V0;
			uint tail = c.V1;
			c.V0 = head - tail;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, head, tail); }
			uint pendingUnmasked = c.V0;
			c.V0 = c.V0 & 3;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, pendingUnmasked); }
			// Shared exit: reloads RA and S0..S3 from the frame and frees it, leaving V0 untouched
			// as the result.
			L_8004E660:
			c.RA = mAs.ReadU32(c.SP + 32);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
			c.S3 = mAs.ReadU32(c.SP + 28);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
			c.S2 = mAs.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
			c.S1 = mAs.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
			c.S0 = mAs.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
			uint spBefore = c.SP;
			c.SP = c.SP + 40;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, spBefore); }
			return;
		}
	}
}
