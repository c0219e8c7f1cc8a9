/*
 * Fills a table of 44-byte entries at 0x80060BB8 in three passes. Each entry gets its own index as
 * a halfword at +12, halfwords at +4 and +6, and usually a word at +28 taken from a running offset
 * kept in T0. The first pass splits the size in A2 into ceil(A2 / 65424) entries, written from the
 * highest index down, with the offset starting at 0x80000 minus A1 and stepping down. The second
 * pass appends |T2| entries, where T2 is the word at SP+16, and their offset drops by A3 each. The
 * third pass fills the remaining slots up to index 9. When CpuTracking is set, every step is also
 * mirrored into PgxpCpu using the CPU register numbers it stands for.
 */
#pragma warning disable CS0164, CS0169, CS0219

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs arrive in A1 (subtracted from 0x80000 to seed the offset), A2 (a byte size), A3 (the
    /// offset step of the second pass) and the stack word at SP+16. Nothing is returned, but A0–A3,
    /// V0, V1, T0–T5, HI and LO are all left changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015230(CpuContext c, IMemory m)
    {
        // The cast throws unless the IMemory passed in is a PSMemory, because the direct
        // ReadU32/WriteU16/WriteU32 calls below need it.
        PSMemory mem = (PSMemory)m;

        // The Lui/Ori pair builds the constant 0x8038188B. As a signed int in the multiply it is
        // negative, which is why the high word is later added back to the dividend before
        // shifting.
        c.A0 = 0x80380000u;
        if (CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        uint a0High = c.A0;
        c.A0 = c.A0 | 0x188Bu;
        if (CpuTracking)
        {
            PgxpCpu.Ori(4, 4, 0x188B, c.A0, a0High);
        }
        uint zero = 0u;
        // V0 becomes A2 + 65423, one less than the 65424 divisor, so the division below rounds up.
        // Example: A2 = 100000 gives 165423, and the quotient is 2.
        c.V0 = 0xFF8Fu;
        if (CpuTracking)
        {
            PgxpCpu.Ori(2, 0, 0xFF8F, c.V0, zero);
        }
        uint sumLhs = c.A2;
        uint sumRhs = c.V0;
        c.V0 = sumLhs + sumRhs;
        if (CpuTracking)
        {
            PgxpCpu.Add(2, 6, 2, c.V0, sumLhs, sumRhs);
        }
        uint mulLhs = c.V0;
        uint mulRhs = c.A0;
        // This is a signed 64-bit product, and only HI is used afterward: high word plus dividend,
        // shifted right 15, divides by 65424.
        long product = (long)(int)mulLhs * (int)mulRhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (CpuTracking)
        {
            PgxpCpu.Mult(2, 4, c.HI, c.LO, mulLhs, mulRhs, true);
        }
        c.V1 = 0x80000u;
        if (CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint spanBase = c.V1;
        uint spanStart = c.A1;
        // T0 is the running offset, 0x80000 minus A1. It is what lands at 0x80061A60 if the first
        // pass writes nothing.
        c.T0 = spanBase - spanStart;
        if (CpuTracking)
        {
            PgxpCpu.Sub(8, 3, 5, c.T0, spanBase, spanStart);
        }
        // T2 is the stack argument at SP+16. Its sign decides how many entries the second pass
        // adds and whether that pass's offset changes survive.
        c.T2 = mem.ReadU32(c.SP + 16u);
        if (CpuTracking)
        {
            PgxpCpu.Lw(10, c.SP + 16u, c.T2);
        }
        c.T5 = c.HI;
        if (CpuTracking)
        {
            PgxpCpu.Mfhi(13, c.T5, c.HI);
        }
        uint quotHigh = c.T5;
        uint quotAdd = c.V0;
        c.V1 = quotHigh + quotAdd;
        if (CpuTracking)
        {
            PgxpCpu.Add(3, 13, 2, c.V1, quotHigh, quotAdd);
        }
        uint quotRaw = c.V1;
        c.V1 = (uint)((int)c.V1 >> 15);
        if (CpuTracking)
        {
            PgxpCpu.Sra(3, 3, 15, c.V1, quotRaw);
        }
        uint signSource = c.V0;
        // The >>31 gives -1 for a negative V0 and 0 otherwise. Subtracting it turns the floor from
        // the arithmetic shift into truncation toward zero, as a C-style signed division does.
        c.V0 = (uint)((int)c.V0 >> 31);
        if (CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 31, c.V0, signSource);
        }
        uint quotShifted = c.V1;
        uint quotSign = c.V0;
        c.T1 = quotShifted - quotSign;
        if (CpuTracking)
        {
            PgxpCpu.Sub(9, 3, 2, c.T1, quotShifted, quotSign);
        }
        uint count = c.T1;
        // A1 is the highest index of the first pass. When T1 ≤ 0 (for example A2 = 0 gives 65423 /
        // 65424 = 0), A1 is -1 and the whole first pass is skipped.
        c.A1 = c.T1 - 1u;
        if (CpuTracking)
        {
            PgxpCpu.Addi(5, 9, -1, c.A1, count);
        }

        uint remLhs = c.A2;
        uint remRhs = c.A0;
        // A2 alone is multiplied by the same constant here, before the branch. Its HI is only read
        // inside the first-pass block, where it yields A2 / 65424.
        long remProduct = (long)(int)remLhs * (int)remRhs;
        c.LO = (uint)remProduct;
        c.HI = (uint)(remProduct >> 32);
        if (CpuTracking)
        {
            PgxpCpu.Mult(6, 4, c.HI, c.LO, remLhs, remRhs, true);
        }

        if ((int)c.A1 >= 0)
        {
            c.T4 = 1u;
            if (CpuTracking)
            {
                PgxpCpu.Const(12, c.T4);
            }
            c.T3 = 4u;
            if (CpuTracking)
            {
                PgxpCpu.Const(11, c.T3);
            }
            c.V1 = 0x80060000u;
            if (CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint tableHigh = c.V1;
            c.V1 = c.V1 + 0xBB8u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 0xBB8, c.V1, tableHigh);
            }
            uint index = c.A1;
            // Shifts and adds compute index × 44 as ((i·2 + i)·4 − i)·4, so A0 points at entry A1.
            // Example: i = 1 gives 44 bytes past 0x80060BB8.
            c.V0 = c.A1 << 1;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 1, c.V0, index);
            }
            uint twice = c.V0;
            c.V0 = twice + index;
            if (CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, twice, index);
            }
            uint thrice = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, thrice);
            }
            uint twelveTimes = c.V0;
            c.V0 = twelveTimes - index;
            if (CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, twelveTimes, index);
            }
            uint elevenTimes = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, elevenTimes);
            }
            uint entryOffset = c.V0;
            uint tableBase = c.V1;
            c.A0 = entryOffset + tableBase;
            if (CpuTracking)
            {
                PgxpCpu.Add(4, 2, 3, c.A0, entryOffset, tableBase);
            }
            uint dividend = c.A2;
            // V1 = A2 / 65424 is computed the same way as T1, but without the round-up bias. The
            // steps below multiply it back to get the remainder.
            c.V0 = (uint)((int)c.A2 >> 31);
            if (CpuTracking)
            {
                PgxpCpu.Sra(2, 6, 31, c.V0, dividend);
            }
            c.T5 = c.HI;
            if (CpuTracking)
            {
                PgxpCpu.Mfhi(13, c.T5, c.HI);
            }
            uint divHigh = c.T5;
            c.V1 = divHigh + dividend;
            if (CpuTracking)
            {
                PgxpCpu.Add(3, 13, 6, c.V1, divHigh, dividend);
            }
            uint divRaw = c.V1;
            c.V1 = (uint)((int)c.V1 >> 15);
            if (CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 15, c.V1, divRaw);
            }
            uint divShifted = c.V1;
            uint divSign = c.V0;
            c.V1 = divShifted - divSign;
            if (CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, divShifted, divSign);
            }
            uint wraps = c.V1;
            // The quotient is multiplied by 65424 as ((q·512 − q)·8 + q)·16 = q·4089·16, and
            // subtracted from A2. Example: A2 = 100000, q = 1, remainder 34576.
            c.V0 = c.V1 << 9;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 9, c.V0, wraps);
            }
            uint times512 = c.V0;
            c.V0 = times512 - wraps;
            if (CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, times512, wraps);
            }
            uint times511 = c.V0;
            c.V0 = c.V0 << 3;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, times511);
            }
            uint times4088 = c.V0;
            c.V0 = times4088 + wraps;
            if (CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, times4088, wraps);
            }
            uint times4089 = c.V0;
            c.V0 = c.V0 << 4;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, times4089);
            }
            uint remainderBase = c.A2;
            uint wrapSpan = c.V0;
            c.A2 = remainderBase - wrapSpan;
            if (CpuTracking)
            {
                PgxpCpu.Sub(6, 6, 2, c.A2, remainderBase, wrapSpan);
            }

            // Walks from the top index down to 0, moving A0 back 44 bytes per entry. +4 is set to
            // 1 and +6 to 4 on every entry of this pass.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint lastCount = c.T1;
                c.V0 = c.T1 - 1u;
                if (CpuTracking)
                {
                    PgxpCpu.Addi(2, 9, -1, c.V0, lastCount);
                }
                mem.WriteU16(c.A0 + 12u, (ushort)c.A1);
                if (CpuTracking)
                {
                    PgxpCpu.Sh(5, c.A0 + 12u, c.A1);
                }
                mem.WriteU16(c.A0 + 4u, (ushort)c.T4);
                if (CpuTracking)
                {
                    PgxpCpu.Sh(12, c.A0 + 4u, c.T4);
                }
                mem.WriteU16(c.A0 + 6u, (ushort)c.T3);
                if (CpuTracking)
                {
                    PgxpCpu.Sh(11, c.A0 + 6u, c.T3);
                }
                // V0 is T1 − 1, the starting index, so this branch is taken only for the first
                // (topmost) entry. That entry is sized by the remainder rather than by a full
                // 65424.
                if (c.A1 == c.V0)
                {
                    uint roundBase = c.A2;
                    // Rounds the remainder up to a multiple of 16 as (A2 + 15) >> 4. If that comes
                    // out negative, it is recomputed from A2 + 30 instead. Example: 34576 stays
                    // 34576, so with A1 = 0 the offset becomes 524288 − 34576 = 489712.
                    c.V0 = c.A2 + 15u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(2, 6, 15, c.V0, roundBase);
                    }
                    uint rounded = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 4, c.V0, rounded);
                    }
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = c.A2 + 30u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(2, 6, 30, c.V0, roundBase);
                        }
                        uint roundedAgain = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 4, c.V0, roundedAgain);
                        }
                    }
                    uint blocks = c.V0;
                    c.V0 = c.V0 << 4;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 4, c.V0, blocks);
                    }
                    uint offsetBefore = c.T0;
                    uint trimmed = c.V0;
                    c.T0 = offsetBefore - trimmed;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sub(8, 8, 2, c.T0, offsetBefore, trimmed);
                    }
                }
                else
                {
                    // 0xFFFF0070 is −65424 in two's complement, so each lower entry sits one full
                    // 65424-byte chunk below the previous one. Example: 489712 becomes 424288 for
                    // entry 0.
                    c.V0 = 0xFFFF0000u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint stepHigh = c.V0;
                    c.V0 = c.V0 | 0x70u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 0x70, c.V0, stepHigh);
                    }
                    uint offsetPrev = c.T0;
                    uint step = c.V0;
                    c.T0 = offsetPrev + step;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(8, 8, 2, c.T0, offsetPrev, step);
                    }
                }
                mem.WriteU32(c.A0 + 28u, c.T0);
                if (CpuTracking)
                {
                    PgxpCpu.Sw(8, c.A0 + 28u, c.T0);
                }
                uint indexBefore = c.A1;
                c.A1 = c.A1 - 1u;
                if (CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, -1, c.A1, indexBefore);
                }
                // The loop exits once A1 drops below zero, after entry 0 has been written, so T0
                // holds entry 0's offset.
                if ((int)c.A1 < 0)
                {
                    break;
                }
                uint entryBefore = c.A0;
                c.A0 = c.A0 - 44u;
                if (CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -44, c.A0, entryBefore);
                }
            }
            uint lastEntry = c.A0;
            c.A0 = c.A0 - 44u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(4, 4, -44, c.A0, lastEntry);
            }
        }

        c.V0 = 0x80060000u;
        if (CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Saves the lowest offset the first pass reached, or the unchanged 0x80000 − A1 when it
        // wrote nothing, to the word at 0x80061A60.
        mem.WriteU32(c.V0 + 0x1A60u, c.T0);
        if (CpuTracking)
        {
            PgxpCpu.Sw(8, c.V0 + 0x1A60u, c.T0);
        }
        // The second pass starts at index T1, just above the first pass. A2 keeps the current
        // offset so it can be restored afterward when T2 is negative.
        c.A1 = c.T1;
        if (CpuTracking)
        {
            PgxpCpu.Move(5, 9, c.A1);
        }
        c.A2 = c.T0;
        if (CpuTracking)
        {
            PgxpCpu.Move(6, 8, c.A2);
        }
        // The limit is T1 + |T2|: a non-negative T2 is added, and a negative one is subtracted.
        // Example: T1 = 2, T2 = −3 gives limit 5, so indices 2–4 are appended.
        if ((int)c.T2 >= 0)
        {
            uint firstIndex = c.A1;
            uint extra = c.T2;
            c.V0 = firstIndex + extra;
            if (CpuTracking)
            {
                PgxpCpu.Add(2, 5, 10, c.V0, firstIndex, extra);
            }
        }
        else
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint limitBase = c.T1;
            uint shortfall = c.T2;
            c.V0 = limitBase - shortfall;
            if (CpuTracking)
            {
                PgxpCpu.Sub(2, 9, 10, c.V0, limitBase, shortfall);
            }
        }

        // Appends entries while the signed index is below the limit. The limit is rebuilt at the
        // end of each pass from T1 and T2, which do not change, so it stays the same.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint current = c.A1;
            uint limit = c.V0;
            c.V0 = (int)current < (int)limit ? 1u : 0u;
            if (CpuTracking)
            {
                PgxpCpu.Slt(2, 5, 2, c.V0, current, limit);
            }
            // The high half of 0x6396347F is loaded before the exit test. The full word is only
            // completed and stored at +24 when an entry is actually written.
            c.A0 = 0x63960000u;
            if (CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            if (c.V0 == 0u)
            {
                break;
            }
            uint flagsHigh = c.A0;
            c.A0 = c.A0 | 0x347Fu;
            if (CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 0x347F, c.A0, flagsHigh);
            }
            uint offsetPrev = c.T0;
            uint gap = c.A3;
            // The offset is lowered by A3 before each write, so even the first appended entry sits
            // A3 below the value saved at 0x80061A60.
            c.T0 = offsetPrev - gap;
            if (CpuTracking)
            {
                PgxpCpu.Sub(8, 8, 7, c.T0, offsetPrev, gap);
            }
            c.V1 = 0x80060000u;
            if (CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint tableHigh = c.V1;
            c.V1 = c.V1 + 0xBB8u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 0xBB8, c.V1, tableHigh);
            }
            uint index = c.A1;
            c.V0 = c.A1 << 1;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 1, c.V0, index);
            }
            uint twice = c.V0;
            c.V0 = twice + index;
            if (CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, twice, index);
            }
            uint thrice = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, thrice);
            }
            uint twelveTimes = c.V0;
            c.V0 = twelveTimes - index;
            if (CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, twelveTimes, index);
            }
            uint elevenTimes = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, elevenTimes);
            }
            uint entryOffset = c.V0;
            uint tableBase = c.V1;
            c.V0 = entryOffset + tableBase;
            if (CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, entryOffset, tableBase);
            }
            mem.WriteU16(c.V0 + 12u, (ushort)c.A1);
            if (CpuTracking)
            {
                PgxpCpu.Sh(5, c.V0 + 12u, c.A1);
            }
            uint indexBefore = c.A1;
            c.A1 = c.A1 + 1u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(5, 5, 1, c.A1, indexBefore);
            }
            // Appended entries get 1 at +4 and 5 at +6, unlike the 4 at +6 used by the first pass.
            c.V1 = 1u;
            if (CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU16(c.V0 + 4u, (ushort)c.V1);
            if (CpuTracking)
            {
                PgxpCpu.Sh(3, c.V0 + 4u, c.V1);
            }
            c.V1 = 5u;
            if (CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU16(c.V0 + 6u, (ushort)c.V1);
            if (CpuTracking)
            {
                PgxpCpu.Sh(3, c.V0 + 6u, c.V1);
            }
            mem.WriteU32(c.V0 + 24u, c.A0);
            if (CpuTracking)
            {
                PgxpCpu.Sw(4, c.V0 + 24u, c.A0);
            }
            mem.WriteU32(c.V0 + 28u, c.T0);
            if (CpuTracking)
            {
                PgxpCpu.Sw(8, c.V0 + 28u, c.T0);
            }
            if ((int)c.T2 < 0)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint limitBase = c.T1;
                uint shortfall = c.T2;
                c.V0 = limitBase - shortfall;
                if (CpuTracking)
                {
                    PgxpCpu.Sub(2, 9, 10, c.V0, limitBase, shortfall);
                }
            }
            else
            {
                uint countBase = c.T1;
                uint extraCount = c.T2;
                c.V0 = countBase + extraCount;
                if (CpuTracking)
                {
                    PgxpCpu.Add(2, 9, 10, c.V0, countBase, extraCount);
                }
            }
        }

        uint finalIndex = c.A1;
        // V0 records whether any index below 10 is left for the third pass.
        c.V0 = (int)c.A1 < 10 ? 1u : 0u;
        if (CpuTracking)
        {
            PgxpCpu.Slti(2, 5, 10, c.V0, finalIndex);
        }
        // With a negative T2, the offset rewinds to its value before the second pass, so the A3
        // steps of the appended entries do not carry into the third pass.
        if ((int)c.T2 < 0)
        {
            c.T0 = c.A2;
            if (CpuTracking)
            {
                PgxpCpu.Move(8, 6, c.T0);
            }
        }
        // T2 is reused as the constant 3 for +6 in the third pass; the stack word is not read
        // again after this.
        c.T2 = 3u;
        if (CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        if (c.V0 != 0u)
        {
            // T1 now holds 0xFFFF0000, which adds as −65536 to form each candidate offset.
            c.T1 = 0xFFFF0000u;
            if (CpuTracking)
            {
                PgxpCpu.Lui(9, c.T1);
            }
            c.A3 = 30u;
            if (CpuTracking)
            {
                PgxpCpu.Const(7, c.A3);
            }
            c.A2 = 1u;
            if (CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V1 = 0x80060000u;
            if (CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint tableHigh = c.V1;
            c.V1 = c.V1 + 0xBB8u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 0xBB8, c.V1, tableHigh);
            }
            uint index = c.A1;
            c.V0 = c.A1 << 1;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 1, c.V0, index);
            }
            uint twice = c.V0;
            c.V0 = twice + index;
            if (CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, twice, index);
            }
            uint thrice = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, thrice);
            }
            uint twelveTimes = c.V0;
            c.V0 = twelveTimes - index;
            if (CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, twelveTimes, index);
            }
            uint elevenTimes = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, elevenTimes);
            }
            uint entryOffset = c.V0;
            uint tableBase = c.V1;
            c.A0 = entryOffset + tableBase;
            if (CpuTracking)
            {
                PgxpCpu.Add(4, 2, 3, c.A0, entryOffset, tableBase);
            }

            // Fills entries from the current index up to 9, advancing A0 by 44 bytes each step.
            // +12 and +6 are written on every entry.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint offsetNow = c.T0;
                uint bias = c.T1;
                // The candidate is T0 − 65536, compared signed against 0x1010. Example: T0 = 70000
                // gives 4464, which is not below 4112, so it is accepted.
                c.V1 = offsetNow + bias;
                if (CpuTracking)
                {
                    PgxpCpu.Add(3, 8, 9, c.V1, offsetNow, bias);
                }
                uint candidate = c.V1;
                c.V0 = (int)c.V1 < 0x1010 ? 1u : 0u;
                if (CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, 0x1010, c.V0, candidate);
                }
                mem.WriteU16(c.A0 + 12u, (ushort)c.A1);
                if (CpuTracking)
                {
                    PgxpCpu.Sh(5, c.A0 + 12u, c.A1);
                }
                mem.WriteU16(c.A0 + 6u, (ushort)c.T2);
                if (CpuTracking)
                {
                    PgxpCpu.Sh(10, c.A0 + 6u, c.T2);
                }
                // A rejected candidate writes 30 at +4, leaves +28 untouched and keeps T0
                // unchanged, so every later entry tests the same candidate. An accepted one
                // becomes the new T0, and that entry gets 1 at +4 and the offset at +28.
                if (c.V0 != 0u)
                {
                    mem.WriteU16(c.A0 + 4u, (ushort)c.A3);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(7, c.A0 + 4u, c.A3);
                    }
                }
                else
                {
                    c.T0 = c.V1;
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(8, 3, c.T0);
                    }
                    mem.WriteU16(c.A0 + 4u, (ushort)c.A2);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(6, c.A0 + 4u, c.A2);
                    }
                    mem.WriteU32(c.A0 + 28u, c.T0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(8, c.A0 + 28u, c.T0);
                    }
                }
                uint indexBefore = c.A1;
                c.A1 = c.A1 + 1u;
                if (CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, 1, c.A1, indexBefore);
                }
                uint indexAfter = c.A1;
                c.V0 = (int)c.A1 < 10 ? 1u : 0u;
                if (CpuTracking)
                {
                    PgxpCpu.Slti(2, 5, 10, c.V0, indexAfter);
                }
                // The pass ends once the index reaches 10.
                if (c.V0 == 0u)
                {
                    break;
                }
                uint entryBefore = c.A0;
                c.A0 = c.A0 + 44u;
                if (CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 44, c.A0, entryBefore);
                }
            }
            uint lastEntry = c.A0;
            c.A0 = c.A0 + 44u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 44, c.A0, lastEntry);
            }
        }
    }
}
