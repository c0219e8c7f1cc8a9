/*
 * Works on a three-word record held in its own stack frame, and does so only when the first word
 * of a global block is non-negative. On that path, func_80016CEC gets the record at SP+56 and
 * func_800172B4 gets the block's first word and the area at SP+16. A three-pass loop then calls
 * func_80016D88 on each 12-byte entry at SP+16 with the next 12-byte slice of the block, and
 * func_80016D54 on the record with that entry. The record's words are then divided by 3 and passed
 * to func_80016CFC and func_800167F8, and a result of 33 or more sets a global word to 1. When
 * CpuTracking is on, each register and memory step is mirrored to the Pgxp tracker.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Kept out of line so the routine stays a separate call that works only on the shared
    /// CpuContext registers and the memory object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B7B0(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for direct word reads and writes; any other
        // IMemory implementation would fail this cast.
        PSMemory a = (PSMemory)m;

        // Opens a 96-byte frame. SP+16..SP+51 hold three 12-byte entries, SP+56..SP+67 hold the
        // three-word record, and SP+72..SP+88 hold saved registers. The old SP is kept only so the
        // tracker can be given the before and after values.
        uint oldSp = c.SP;
        c.SP = c.SP - 96U;
        if (CpuTracking)
        {
            Addi(29, 29, (short)-96, c.SP, oldSp);
        }
        // S1 is saved before it is overwritten with the global block address below. The epilogue
        // reloads it from the same slot.
        a.WriteU32(c.SP + 76U, c.S1);
        if (CpuTracking)
        {
            Sw(17, c.SP + 76U, c.S1);
        }
        // The high half and the following 20276 offset form the block's address in S1. S1 is later
        // stepped to walk the block.
        c.S1 = 2147942400U;
        if (CpuTracking)
        {
            Lui(17, c.S1);
        }
        uint oldS1 = c.S1;
        c.S1 = c.S1 + 20276U;
        if (CpuTracking)
        {
            Addi(17, 17, (short)20276, c.S1, oldS1);
        }
        // RA has to be saved because each call below overwrites it with a fixed constant. It is
        // restored from SP+88 at exit.
        a.WriteU32(c.SP + 88U, c.RA);
        if (CpuTracking)
        {
            Sw(31, c.SP + 88U, c.RA);
        }
        a.WriteU32(c.SP + 84U, c.S3);
        if (CpuTracking)
        {
            Sw(19, c.SP + 84U, c.S3);
        }
        a.WriteU32(c.SP + 80U, c.S2);
        if (CpuTracking)
        {
            Sw(18, c.SP + 80U, c.S2);
        }
        a.WriteU32(c.SP + 72U, c.S0);
        if (CpuTracking)
        {
            Sw(16, c.SP + 72U, c.S0);
        }
        // The first word of the block decides which path runs. It is tested as a signed value, so
        // any word with the top bit set counts as negative.
        c.V0 = a.ReadU32(c.S1);
        if (CpuTracking)
        {
            Lw(2, c.S1, c.V0);
        }

        // On the negative path only S0 is set, and no helper is called. V0 still holds the
        // negative word when the routine returns.
        if ((int)(c.V0) < 0)
        {
            uint baseSp = c.SP;
            c.S0 = c.SP + 56U;
            if (CpuTracking)
            {
                Addi(16, 29, (short)56, c.S0, baseSp);
            }
        }
        else
        {
            uint baseSp = c.SP;
            c.S0 = c.SP + 56U;
            if (CpuTracking)
            {
                Addi(16, 29, (short)56, c.S0, baseSp);
            }
            // The record's address at SP+56 is the only argument given to func_80016CEC.
            c.A0 = c.S0;
            if (CpuTracking)
            {
                Move(4, 16, c.A0);
            }
            c.RA = 2147727336U;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            func_80016CEC(c, m);

            // The block's first word is read again after the call and given to func_800172B4 along
            // with the entry area at SP+16.
            c.A0 = a.ReadU32(c.S1);
            if (CpuTracking)
            {
                Lw(4, c.S1, c.A0);
            }
            uint spForA1 = c.SP;
            c.A1 = c.SP + 16U;
            if (CpuTracking)
            {
                Addi(5, 29, (short)16, c.A1, spForA1);
            }
            // The loop state is set up here: S2 counts passes from 0, S3 stays fixed on the
            // record, S1 will point 4 bytes into the block, and S0 will point at the first entry.
            // These are callee-saved registers, so they hold across the calls.
            c.S2 = 0U;
            if (CpuTracking)
            {
                Move(18, 0, c.S2);
            }
            c.S3 = c.S0;
            if (CpuTracking)
            {
                Move(19, 16, c.S3);
            }
            uint s1BeforeStep = c.S1;
            c.S1 = c.S1 + 4U;
            if (CpuTracking)
            {
                Addi(17, 17, (short)4, c.S1, s1BeforeStep);
            }
            uint spForS0 = c.SP;
            c.S0 = c.SP + 16U;
            if (CpuTracking)
            {
                Addi(16, 29, (short)16, c.S0, spForS0);
            }
            c.RA = 2147727364U;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            func_800172B4(c, m);

            // The loop runs exactly three times, for S2 = 0, 1 and 2. On pass n, S0 is SP+16+12n
            // and S1 is the block address plus 4+12n.
            while (true)
            {
                // Pending interrupts are serviced once per pass, before the helper calls.
                Interrupts.Poll(c, m);
                c.A0 = c.S0;
                if (CpuTracking)
                {
                    Move(4, 16, c.A0);
                }
                c.A1 = c.S0;
                if (CpuTracking)
                {
                    Move(5, 16, c.A1);
                }
                c.A2 = c.S1;
                if (CpuTracking)
                {
                    Move(6, 17, c.A2);
                }
                c.RA = 2147727380U;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                // The current entry is passed as both the first and second argument, and the
                // current block slice as the third.
                func_80016D88(c, m);

                c.A0 = c.S3;
                if (CpuTracking)
                {
                    Move(4, 19, c.A0);
                }
                c.A1 = c.S3;
                if (CpuTracking)
                {
                    Move(5, 19, c.A1);
                }
                c.A2 = c.S0;
                if (CpuTracking)
                {
                    Move(6, 16, c.A2);
                }
                c.RA = 2147727396U;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                // The record is passed as both the first and second argument, and the entry just
                // processed as the third.
                func_80016D54(c, m);

                uint s1BeforeNext = c.S1;
                c.S1 = c.S1 + 12U;
                if (CpuTracking)
                {
                    Addi(17, 17, (short)12, c.S1, s1BeforeNext);
                }
                uint counterBefore = c.S2;
                c.S2 = c.S2 + 1U;
                if (CpuTracking)
                {
                    Addi(18, 18, (short)1, c.S2, counterBefore);
                }
                uint counter = c.S2;
                // Signed test: V0 becomes 0 once S2 reaches 3, which ends the loop before S0
                // advances again.
                c.V0 = ((int)(c.S2) < 3) ? 1U : 0U;
                if (CpuTracking)
                {
                    Slti(2, 18, (short)3, c.V0, counter);
                }
                if (c.V0 == 0U)
                {
                    break;
                }
                uint s0BeforeNext = c.S0;
                c.S0 = c.S0 + 12U;
                if (CpuTracking)
                {
                    Addi(16, 16, (short)12, c.S0, s0BeforeNext);
                }
            }

            // S0 ends at SP+52 and is not read again before the epilogue reloads it.
            uint s0AfterLoop = c.S0;
            c.S0 = c.S0 + 12U;
            if (CpuTracking)
            {
                Addi(16, 16, (short)12, c.S0, s0AfterLoop);
            }
            // The upper half 1431633920 is combined with 21846 below to give the multiplier
            // 1431655766.
            c.A0 = 1431633920U;
            if (CpuTracking)
            {
                Lui(4, c.A0);
            }
            c.V0 = a.ReadU32(c.SP + 56U);
            if (CpuTracking)
            {
                Lw(2, c.SP + 56U, c.V0);
            }
            uint a0BeforeOri = c.A0;
            c.A0 = c.A0 | 21846U;
            if (CpuTracking)
            {
                Ori(4, 4, (ushort)21846, c.A0, a0BeforeOri);
            }

            uint xValue = c.V0;
            uint xFactor = c.A0;
            // Each record word is multiplied as a signed value, and only the high word of the
            // 64-bit product is kept. For 9 the product is 3*2^32+6, so the high word is 3.
            long xProduct = (long)(int)xValue * (long)(int)xFactor;
            c.LO = (uint)xProduct;
            c.HI = (uint)(xProduct >> 32);
            if (CpuTracking)
            {
                Mult(2, 4, c.HI, c.LO, xValue, xFactor, true);
            }
            c.T2 = c.HI;
            if (CpuTracking)
            {
                Mfhi(10, c.T2, c.HI);
            }
            c.V1 = a.ReadU32(c.SP + 60U);
            if (CpuTracking)
            {
                Lw(3, c.SP + 60U, c.V1);
            }

            uint yValue = c.V1;
            uint yFactor = c.A0;
            long yProduct = (long)(int)yValue * (long)(int)yFactor;
            c.LO = (uint)yProduct;
            c.HI = (uint)(yProduct >> 32);
            if (CpuTracking)
            {
                Mult(3, 4, c.HI, c.LO, yValue, yFactor, true);
            }
            c.A3 = c.HI;
            if (CpuTracking)
            {
                Mfhi(7, c.A3, c.HI);
            }
            c.A2 = a.ReadU32(c.SP + 64U);
            if (CpuTracking)
            {
                Lw(6, c.SP + 64U, c.A2);
            }

            uint zValue = c.A2;
            uint zFactor = c.A0;
            long zProduct = (long)(int)zValue * (long)(int)zFactor;
            c.LO = (uint)zProduct;
            c.HI = (uint)(zProduct >> 32);
            if (CpuTracking)
            {
                Mult(6, 4, c.HI, c.LO, zValue, zFactor, true);
            }
            c.A1 = c.S3;
            if (CpuTracking)
            {
                Move(5, 19, c.A1);
            }

            uint v0BeforeShift = c.V0;
            // The sign mask is 0 for non-negative words and -1 for negative ones. Subtracting it
            // from the high word turns the floored quotient into a quotient truncated toward zero.
            // Example: -9 gives a high word of -4, and -4 - (-1) = -3.
            c.V0 = (uint)(((int)c.V0) >> 31);
            if (CpuTracking)
            {
                Sra(2, 2, 31, c.V0, v0BeforeShift);
            }
            uint xHigh = c.T2;
            uint xSign = c.V0;
            c.V0 = xHigh - xSign;
            if (CpuTracking)
            {
                Sub(2, 10, 2, c.V0, xHigh, xSign);
            }
            uint v1BeforeShift = c.V1;
            c.V1 = (uint)(((int)c.V1) >> 31);
            if (CpuTracking)
            {
                Sra(3, 3, 31, c.V1, v1BeforeShift);
            }
            // Each quotient overwrites its own record word, so SP+56, +60 and +64 now hold the
            // original words divided by 3.
            a.WriteU32(c.SP + 56U, c.V0);
            if (CpuTracking)
            {
                Sw(2, c.SP + 56U, c.V0);
            }
            // A second global address, 19948 past the same high half, is the first argument to
            // func_80016CFC. The record (A1 = S3) is the second.
            c.A0 = 2147942400U;
            if (CpuTracking)
            {
                Lui(4, c.A0);
            }
            uint a0BeforeAdd = c.A0;
            c.A0 = c.A0 + 19948U;
            if (CpuTracking)
            {
                Addi(4, 4, (short)19948, c.A0, a0BeforeAdd);
            }
            uint yHigh = c.A3;
            uint ySign = c.V1;
            c.V1 = yHigh - ySign;
            if (CpuTracking)
            {
                Sub(3, 7, 3, c.V1, yHigh, ySign);
            }
            uint a2BeforeShift = c.A2;
            c.A2 = (uint)(((int)c.A2) >> 31);
            if (CpuTracking)
            {
                Sra(6, 6, 31, c.A2, a2BeforeShift);
            }
            a.WriteU32(c.SP + 60U, c.V1);
            if (CpuTracking)
            {
                Sw(3, c.SP + 60U, c.V1);
            }
            // HI still holds the third product here, because no multiply has run since it.
            c.T0 = c.HI;
            if (CpuTracking)
            {
                Mfhi(8, c.T0, c.HI);
            }
            uint zHigh = c.T0;
            uint zSign = c.A2;
            c.A2 = zHigh - zSign;
            if (CpuTracking)
            {
                Sub(6, 8, 6, c.A2, zHigh, zSign);
            }
            a.WriteU32(c.SP + 64U, c.A2);
            if (CpuTracking)
            {
                Sw(6, c.SP + 64U, c.A2);
            }
            c.RA = 2147727520U;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            func_80016CFC(c, m);

            c.A0 = c.S3;
            if (CpuTracking)
            {
                Move(4, 19, c.A0);
            }
            c.A1 = 1U;
            if (CpuTracking)
            {
                Const(5, c.A1);
            }
            c.RA = 2147727532U;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            // The record and the constant 1 are passed. The signed result in V0 picks the branch
            // below.
            func_800167F8(c, m);

            uint result = c.V0;
            // A result of 32 or less leaves the global word untouched. A result of 33 or more
            // takes the else branch.
            c.V0 = ((int)(c.V0) < 33) ? 1U : 0U;
            if (CpuTracking)
            {
                Slti(2, 2, (short)33, c.V0, result);
            }
            if (c.V0 != 0U)
            {
                c.V0 = 1U;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
            }
            else
            {
                // Both branches leave V0 at 1. Only the else branch also stores that 1 into the
                // word 12584 past the shared high half.
                c.V0 = 1U;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                c.At = 2147942400U;
                if (CpuTracking)
                {
                    Lui(1, c.At);
                }
                a.WriteU32(c.At + 12584U, c.V0);
                if (CpuTracking)
                {
                    Sw(2, c.At + 12584U, c.V0);
                }
            }
        }

        // The saved registers are reloaded from the same slots the prologue used, so the caller
        // gets S0–S3 and RA back unchanged.
        c.RA = a.ReadU32(c.SP + 88U);
        if (CpuTracking)
        {
            Lw(31, c.SP + 88U, c.RA);
        }
        c.S3 = a.ReadU32(c.SP + 84U);
        if (CpuTracking)
        {
            Lw(19, c.SP + 84U, c.S3);
        }
        c.S2 = a.ReadU32(c.SP + 80U);
        if (CpuTracking)
        {
            Lw(18, c.SP + 80U, c.S2);
        }
        c.S1 = a.ReadU32(c.SP + 76U);
        if (CpuTracking)
        {
            Lw(17, c.SP + 76U, c.S1);
        }
        c.S0 = a.ReadU32(c.SP + 72U);
        if (CpuTracking)
        {
            Lw(16, c.SP + 72U, c.S0);
        }
        uint spBeforeRelease = c.SP;
        // Releases the 96-byte frame, which puts SP back to its value on entry.
        c.SP = c.SP + 96U;
        if (CpuTracking)
        {
            Addi(29, 29, (short)96, c.SP, spBeforeRelease);
        }
    }
}
