/*
 * Copies a run of 16-bit halfwords from the address in A0 to the address in A1, with the count in
 * A2, and mirrors each emulated MIPS step into the Pgxp tracker when CPU tracking is on. Counts
 * below five go straight to a table of per-count tail code. Larger counts pick one of three block
 * loops from the low two bits of the source and destination, after copying one extra halfword when
 * both are misaligned. Each loop moves eight halfwords per pass, then at most one short pass of
 * four, updating A0, A1 and A2 in place. With fewer than four halfwords left, the shared tail
 * loads the next source halfword into At and calls the table slot for that count; a loop may
 * instead call a computed address itself, and the method then returns at once.
 */
using System;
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
        public static void func_8003A928(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires the passed memory to be a PSMemory. The typed reference does every
            // read and write, while m is passed on to Interrupts.Poll and Dispatcher.Call.
            PSMemory mem = (PSMemory)m;

            // slti $at, $a2, 5
            uint countIn = c.A2;
            // The compare is signed, so a count that is negative as an int is also treated as
            // small and goes to the tail.
            c.At = (uint)((int)c.A2 < 5 ? 1 : 0);
            // Pgxp calls take MIPS register numbers (1 at, 2 v0, 3 v1, 4 a0, 5 a1, 6 a2, 8 t0, 9
            // t1, 10 t2), then the result, then input values captured before the register was
            // overwritten.
            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 6, (short)5, c.At, countIn);

            if (c.At != 0u)
            {
                // andi $at, $a0, 3
                uint srcIn = c.A0;
                c.At = c.A0 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 4, (ushort)3, c.At, srcIn);
            }
            else
            {
                // andi $at, $a0, 3
                uint srcIn = c.A0;
                c.At = c.A0 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 4, (ushort)3, c.At, srcIn);

                // andi $v0, $a1, 3
                uint dstIn = c.A1;
                c.V0 = c.A1 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)3, c.V0, dstIn);

                bool reachedTail;
                // At is nonzero when the source has low bits set and V0 when the destination does.
                // An aligned source picks by the destination; a misaligned source with an aligned
                // destination uses CopyFromUnaligned.
                if (c.At == 0u)
                {
                    reachedTail = c.V0 != 0u ? CopyToUnaligned(c, m, mem) : CopyAligned(c, m, mem);
                }
                else if (c.V0 == 0u)
                {
                    reachedTail = CopyFromUnaligned(c, m, mem);
                }
                else
                {
                    // both misaligned: copy one halfword, then both are word aligned
                    c.At = mem.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0, c.At);

                    uint src = c.A0;
                    // Both pointers step past the copied halfword. For example, two addresses each
                    // two bytes past a word boundary become word aligned, and a count of 9 becomes
                    // 8.
                    c.A0 = c.A0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2, c.A0, src);

                    mem.WriteU16(c.A1, (ushort)c.At);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(1, c.A1, c.At);

                    uint dst = c.A1;
                    c.A1 = c.A1 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, dst);

                    uint count = c.A2;
                    // The count was at least five to get here, so at least four remain and
                    // CopyAligned starts with a real block.
                    c.A2 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-1), c.A2, count);

                    reachedTail = CopyAligned(c, m, mem);
                }

                // False means a loop has already called its computed address, so the tail must not
                // dispatch a second time.
                if (!reachedTail) return;
            }

            // remaining halfwords: jump into the tail table
            c.At = mem.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0, c.At);

            // The slot address is a fixed base minus 21636, plus 32 bytes per remaining halfword;
            // with A2 = 3 the call goes to base - 21636 + 96.
            c.T0 = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);

            uint tableBase = c.T0;
            c.T0 = c.T0 - 21636u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-21636), c.T0, tableBase);

            uint remaining = c.A2;
            // The shift by five multiplies the count by the 32-byte slot size.
            c.V0 = c.A2 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, remaining);

            uint tailBase = c.T0;
            uint tailOffset = c.V0;
            c.T0 = tailBase + tailOffset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, tailBase, tailOffset);

            // The slot receives At holding the first remaining source halfword, and A0, A1, A2 as
            // the loops left them.
            Dispatcher.Call(c, m, c.T0);

            // Starts a block: false when fewer than four halfwords remain.
            // Otherwise $at tells whether fewer than nine remain and $v1 holds the count modulo 4.
            static bool BeginBlock(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
            {
                // Interrupts are polled once per block, so a long copy gives them a chance between
                // passes.
                Interrupts.Poll(c, m);

                uint count = c.A2;
                c.At = (uint)(c.A2 < 4u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(1, 6, (ushort)4, c.At, count);
                bool fewerThanFour = c.At != 0u;

                // The second compare overwrites At, so callers see "fewer than nine" in At; the
                // "fewer than four" result lives only in the local.
                count = c.A2;
                c.At = (uint)(c.A2 < 9u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(1, 6, (ushort)9, c.At, count);

                if (fewerThanFour) return false;

                count = c.A2;
                // V1 keeps the count modulo 4; TakeWholeBlocks and AdvanceBlock read it later in
                // the same pass.
                c.V1 = c.A2 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, (ushort)3, c.V1, count);
                return true;
            }

            // Only called when BeginBlock left 4 to 8 halfwords, so the count rounds down to 4 or
            // 8 (7 gives 4 with V1 = 3). T0 is reset to the base that each loop offsets into its
            // own entry table.
            static void TakeWholeBlocks(CpuContext c)
            {
                uint count = c.A2;
                uint rest = c.V1;
                c.A2 = count - rest;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, count, rest);

                c.T0 = 2147745792u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            }

            // Adding the count twice moves each byte pointer two bytes per halfword: 8 halfwords
            // advance 16 bytes. A2 then takes V1, which is count minus 8 after a full pass, or a
            // remainder below four after a short pass, and that ends the loop.
            static void AdvanceBlock(CpuContext c)
            {
                for (int i = 0; i < 2; i++)
                {
                    uint src = c.A0;
                    uint step = c.A2;
                    c.A0 = src + step;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, src, step);
                }

                for (int i = 0; i < 2; i++)
                {
                    uint dst = c.A1;
                    uint step = c.A2;
                    c.A1 = dst + step;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, dst, step);
                }

                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            }

            // Saves the count left after this pass before SetEight overwrites A2; 21 leaves V1 =
            // 13.
            static void SplitAfterEight(CpuContext c)
            {
                uint count = c.A2;
                c.V1 = count - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)(-8), c.V1, count);
            }

            static void SetEight(CpuContext c)
            {
                c.A2 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }

            // T1 becomes the byte length of the block; AddToT1 then turns it into the address just
            // past the block.
            static void DoubleCount(CpuContext c)
            {
                uint count = c.A2;
                c.T1 = count + count;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, 6, 6, c.T1, count, count);
            }

            static void AddToT1(CpuContext c, uint pointer, int pointerReg)
            {
                uint offs = c.T1;
                c.T1 = pointer + offs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, pointerReg, 9, c.T1, pointer, offs);
            }

            // ShiftUp, ShiftDown and Combine build V0 from two 32-bit values: the low half of one
            // becomes the high half, and the high half of the other becomes the low half.
            static void ShiftUp(CpuContext c, uint value, int reg)
            {
                c.V0 = value << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, reg, 16, c.V0, value);
            }

            static void ShiftDown(CpuContext c, uint value, int reg)
            {
                c.T1 = value >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(9, reg, 16, c.T1, value);
            }

            static void Combine(CpuContext c)
            {
                uint hi = c.V0;
                uint lo = c.T1;
                c.V0 = hi | lo;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, hi, lo);
            }

            static void LoadAt32(CpuContext c, PSMemory mem, uint address)
            {
                c.At = mem.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, address, c.At);
            }

            static void LoadT2(CpuContext c, PSMemory mem, uint address)
            {
                c.T2 = mem.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, address, c.T2);
            }

            static void StoreV0(CpuContext c, PSMemory mem, uint address)
            {
                mem.WriteU32(address, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, address, c.V0);
            }

            static void LoadAt16(CpuContext c, PSMemory mem, uint address)
            {
                c.At = mem.ReadU16(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(1, address, c.At);
            }

            // Source and destination word aligned: four words per block.
            static bool CopyAligned(CpuContext c, RecompOne.Runtime.Memory.IMemory m, PSMemory mem)
            {
                while (BeginBlock(c, m))
                {
                    // Entry 0 runs every step, which is a full eight-halfword pass. A short pass
                    // starts partway down the list, skipping the steps before its computed entry.
                    int entry = 0;
                    if (c.At != 0u)
                    {
                        TakeWholeBlocks(c);

                        uint t0Old = c.T0;
                        // T0 ends as base - 22076 - 4*A2, so offset = 40 - 4*A2. A2 = 8 gives
                        // entry 2, which copies four words without re-splitting the count. A2 = 4
                        // gives entry 6, which copies only the words at +4 and +0.
                        c.T0 = c.T0 - 22076u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-22076), c.T0, t0Old);

                        uint count = c.A2;
                        c.At = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 6, 2, c.At, count);

                        uint tbase = c.T0;
                        uint scaled = c.At;
                        c.T0 = tbase - scaled;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 1, c.T0, tbase, scaled);

                        uint offset = c.T0 - 2147723676u;
                        // An address that is not a multiple of four, or lies past the last
                        // emulated step, is called through the dispatcher instead. The false
                        // result then stops the outer method.
                        if (offset % 4u != 0u || offset > 40u)
                        {
                            Dispatcher.Call(c, m, c.T0);
                            return false;
                        }
                        entry = (int)(offset / 4u);
                    }

                    if (entry <= 0) SplitAfterEight(c);
                    if (entry <= 1) SetEight(c);
                    if (entry <= 2)
                    {
                        // Words are handled in pairs from the top of the block down, and both
                        // words of a pair are loaded before either is stored.
                        c.V0 = mem.ReadU32(c.A0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
                    }
                    if (entry <= 3) LoadAt32(c, mem, c.A0 + 8u);
                    if (entry <= 4) StoreV0(c, mem, c.A1 + 12u);
                    if (entry <= 5)
                    {
                        mem.WriteU32(c.A1 + 8u, c.At);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1 + 8u, c.At);
                    }
                    if (entry <= 6)
                    {
                        c.V0 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                    }
                    if (entry <= 7) LoadAt32(c, mem, c.A0);
                    if (entry <= 8) StoreV0(c, mem, c.A1 + 4u);
                    if (entry <= 9)
                    {
                        mem.WriteU32(c.A1, c.At);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
                    }
                    AdvanceBlock(c);
                }
                return true;
            }

            // Source word aligned, destination halfword aligned.
            static bool CopyToUnaligned(CpuContext c, RecompOne.Runtime.Memory.IMemory m, PSMemory mem)
            {
                while (BeginBlock(c, m))
                {
                    int entry = 0;
                    if (c.At != 0u)
                    {
                        TakeWholeBlocks(c);

                        uint t0Old = c.T0;
                        // T0 ends as base - 21884 - 10*A2 (A2*4 + A2, then doubled), so offset =
                        // 100 - 10*A2. A2 = 8 gives entry 5 and A2 = 4 gives entry 15.
                        c.T0 = c.T0 - 21884u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-21884), c.T0, t0Old);

                        uint count = c.A2;
                        c.V0 = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, count);

                        uint v0Old = c.V0;
                        count = c.A2;
                        c.V0 = v0Old + count;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0Old, count);

                        v0Old = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0Old);

                        t0Old = c.T0;
                        uint scaled = c.V0;
                        c.T0 = t0Old - scaled;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, t0Old, scaled);

                        // Both reachable entries start after step 4, so the header does
                        // DoubleCount, AddToT1 and LoadAt16 itself. This leaves At holding the
                        // destination halfword just past the block.
                        DoubleCount(c);
                        AddToT1(c, c.A1, 5);
                        LoadAt16(c, mem, c.T1);

                        uint offset = c.T0 - 2147723808u;
                        if (offset % 4u != 0u || offset > 100u)
                        {
                            Dispatcher.Call(c, m, c.T0);
                            return false;
                        }
                        entry = (int)(offset / 4u);
                    }

                    if (entry <= 0) SplitAfterEight(c);
                    if (entry <= 1) SetEight(c);
                    if (entry <= 2) DoubleCount(c);
                    if (entry <= 3) AddToT1(c, c.A1, 5);
                    if (entry <= 4) LoadAt16(c, mem, c.T1);
                    if (entry <= 5) LoadT2(c, mem, c.A0 + 12u);
                    // Each word stored at A1+14, +10, +6 and +2 has as its high half the low half
                    // of the higher source word and as its low half the high half of the next
                    // lower one. The first store takes its high half from the destination halfword
                    // read at the block end, so that halfword is written back with the value it
                    // held.
                    if (entry <= 6) ShiftUp(c, c.At, 1);
                    if (entry <= 7) ShiftDown(c, c.T2, 10);
                    if (entry <= 8) Combine(c);
                    if (entry <= 9) StoreV0(c, mem, c.A1 + 14u);
                    if (entry <= 10) LoadAt32(c, mem, c.A0 + 8u);
                    if (entry <= 11) ShiftUp(c, c.T2, 10);
                    if (entry <= 12) ShiftDown(c, c.At, 1);
                    if (entry <= 13) Combine(c);
                    if (entry <= 14) StoreV0(c, mem, c.A1 + 10u);
                    if (entry <= 15) LoadT2(c, mem, c.A0 + 4u);
                    if (entry <= 16) ShiftUp(c, c.At, 1);
                    if (entry <= 17) ShiftDown(c, c.T2, 10);
                    if (entry <= 18) Combine(c);
                    if (entry <= 19) StoreV0(c, mem, c.A1 + 6u);
                    if (entry <= 20) LoadAt32(c, mem, c.A0);
                    if (entry <= 21) ShiftUp(c, c.T2, 10);
                    if (entry <= 22) ShiftDown(c, c.At, 1);
                    if (entry <= 23) Combine(c);
                    if (entry <= 24) StoreV0(c, mem, c.A1 + 2u);
                    // The last halfword store writes the low half of the source word at A0 to A1,
                    // the two bytes the word stores do not cover.
                    mem.WriteU16(c.A1, (ushort)c.At);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(1, c.A1, c.At);
                    AdvanceBlock(c);
                }
                return true;
            }

            // Source halfword aligned, destination word aligned.
            static bool CopyFromUnaligned(CpuContext c, RecompOne.Runtime.Memory.IMemory m, PSMemory mem)
            {
                while (BeginBlock(c, m))
                {
                    int entry = 0;
                    if (c.At != 0u)
                    {
                        TakeWholeBlocks(c);

                        uint t0Old = c.T0;
                        // Same arithmetic as CopyToUnaligned with its own base: offset = 100 -
                        // 10*A2, giving entry 5 for eight halfwords and entry 15 for four.
                        c.T0 = c.T0 - 21688u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-21688), c.T0, t0Old);

                        uint count = c.A2;
                        c.V0 = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, count);

                        uint v0Old = c.V0;
                        count = c.A2;
                        c.V0 = v0Old + count;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0Old, count);

                        v0Old = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0Old);

                        t0Old = c.T0;
                        uint scaled = c.V0;
                        c.T0 = t0Old - scaled;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, t0Old, scaled);

                        DoubleCount(c);
                        AddToT1(c, c.A0, 4);
                        // At gets the last source halfword of the block, at A0 + 2*A2 - 2; it is
                        // the high half of the first stored word.
                        LoadAt16(c, mem, c.T1 - 2u);

                        uint offset = c.T0 - 2147724004u;
                        if (offset % 4u != 0u || offset > 100u)
                        {
                            Dispatcher.Call(c, m, c.T0);
                            return false;
                        }
                        entry = (int)(offset / 4u);
                    }

                    if (entry <= 0) SplitAfterEight(c);
                    if (entry <= 1) SetEight(c);
                    if (entry <= 2) DoubleCount(c);
                    if (entry <= 3) AddToT1(c, c.A0, 4);
                    if (entry <= 4) LoadAt16(c, mem, c.T1 - 2u);
                    // Each word load starts two bytes below its matching store (A0+10 for A1+12,
                    // down to A0-2 for A1). Each stored word joins the high half of one load with
                    // the low half of the next higher one. Entry 15 runs only the loads at A0+2
                    // and A0-2 and the stores at A1+4 and A1.
                    if (entry <= 5) LoadT2(c, mem, c.A0 + 10u);
                    if (entry <= 6) ShiftUp(c, c.At, 1);
                    if (entry <= 7) ShiftDown(c, c.T2, 10);
                    if (entry <= 8) Combine(c);
                    if (entry <= 9) StoreV0(c, mem, c.A1 + 12u);
                    if (entry <= 10) LoadAt32(c, mem, c.A0 + 6u);
                    if (entry <= 11) ShiftUp(c, c.T2, 10);
                    if (entry <= 12) ShiftDown(c, c.At, 1);
                    if (entry <= 13) Combine(c);
                    if (entry <= 14) StoreV0(c, mem, c.A1 + 8u);
                    if (entry <= 15) LoadT2(c, mem, c.A0 + 2u);
                    if (entry <= 16) ShiftUp(c, c.At, 1);
                    if (entry <= 17) ShiftDown(c, c.T2, 10);
                    if (entry <= 18) Combine(c);
                    if (entry <= 19) StoreV0(c, mem, c.A1 + 4u);
                    if (entry <= 20) LoadAt32(c, mem, c.A0 - 2u);
                    if (entry <= 21) ShiftUp(c, c.T2, 10);
                    if (entry <= 22) ShiftDown(c, c.At, 1);
                    if (entry <= 23) Combine(c);
                    if (entry <= 24) StoreV0(c, mem, c.A1);
                    // No closing halfword store is needed here, because every destination word in
                    // the block is written whole.
                    AdvanceBlock(c);
                }
                return true;
            }
        }
    }
}
