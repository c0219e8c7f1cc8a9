/*
 * Remaps four consecutive bytes at A0 in place, using per-index thresholds and scales from a table
 * at A1. For index i, a byte above the low threshold at A1+44+i is raised from 127 by the excess
 * times the halfword at A1+52+2i, shifted right by 7 and capped at 255. Otherwise it is checked
 * against the high threshold at A1+48+i: bytes at or above it become 127, and lower ones are
 * dropped from 127 by the shortfall times the halfword at A1+60+2i, floored at 0. With PGXP
 * tracking on, each step is mirrored to PgxpCpu.
 */
#pragma warning disable CS8981

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using Recompiled;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050B4C(CpuContext c, IMemory m)
        {
            // Byte and halfword access goes through the concrete PSMemory type, so the IMemory
            // passed in must be one.
            var d = (PSMemory)m;
            // T1 is the loop index 0 to 3, while T3 and T2 hold the constants 255 (cap) and 127
            // (midpoint) for every pass.
            c.T1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.T3 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
            c.T2 = 127;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            // T0 walks the halfword scale table, starting at A1 and moving 2 per index, so the
            // scales are read at T0+52 and T0+60.
            c.T0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
            while (true)
            {
                Interrupts.Poll(c, m);
                var sumLhs = c.A1;
                var sumRhs = c.T1;
                // V1 = A1 + index addresses the byte thresholds at +44 and +48, and it still holds
                // that value when the high-threshold path runs.
                c.V1 = sumLhs + sumRhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 9, c.V1, sumLhs, sumRhs);
                c.A2 = d.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = d.ReadU8(c.V1 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                var lowCmpLhs = c.A3;
                var lowCmpRhs = c.A2;
                // V0 is 1 only when the byte is strictly above the low threshold, so a byte equal
                // to it goes on to the high-threshold check.
                c.V0 = lowCmpLhs < lowCmpRhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 7, 6, c.V0, lowCmpLhs, lowCmpRhs);
                bool stored = false;
                bool storeV1 = false;
                if (c.V0 == 0)
                {
                    var lowDiffLhs = c.A2;
                    var lowDiffRhs = c.A3;
                    c.V0 = lowDiffLhs - lowDiffRhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 7, c.V0, lowDiffLhs, lowDiffRhs);
                }
                else
                {
                    var lowSubLhs = c.A2;
                    var lowSubRhs = c.A3;
                    c.V0 = lowSubLhs - lowSubRhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 7, c.V0, lowSubLhs, lowSubRhs);
                    c.V1 = d.ReadU16(c.T0 + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 52, c.V1);
                    var lowProdLhs = c.V0;
                    var lowProdRhs = (uint)c.V1;
                    // Both operands are widened to signed 64-bit, and only the low 32 bits (LO)
                    // feed the result. For example, an excess of 100 times a scale of 64 gives
                    // 6400.
                    var lowProduct = (long)(int)lowProdLhs * (long)(int)lowProdRhs;
                    c.LO = (uint)(lowProduct >> 0);
                    c.HI = (uint)(lowProduct >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lowProdLhs, lowProdRhs, true);
                    c.T4 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                    var lowShiftSrc = c.T4;
                    // The arithmetic shift divides by 128, rounding toward negative infinity: 6400
                    // >> 7 = 50, and adding 127 gives 177.
                    c.V0 = (uint)((int)c.T4 >> (int)7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 7, c.V0, lowShiftSrc);
                    var lowBiasSrc = c.V0;
                    c.V1 = c.V0 + 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 127, c.V1, lowBiasSrc);
                    var lowClampSrc = c.V1;
                    // This is a signed compare, so sums of 256 or more are written as 255 instead
                    // of wrapping when cast to a byte.
                    c.V0 = (int)c.V1 < (int)256 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 256, c.V0, lowClampSrc);
                    if (c.V0 == 0)
                    {
                        d.WriteU8(c.A0, (byte)c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T3);
                        stored = true;
                    }
                    else
                    {
                        // Sums below 256 are written from V1 by the shared store after both
                        // branches.
                        storeV1 = true;
                    }
                }
                // Reached only when the byte is at or below the low threshold.
                if (!stored && !storeV1)
                {
                    c.A3 = d.ReadU8(c.V1 + 48);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    var highCmpLhs = c.A2;
                    var highCmpRhs = c.A3;
                    c.V0 = highCmpLhs < highCmpRhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 7, c.V0, highCmpLhs, highCmpRhs);
                    // A byte at or above the high threshold is written as the midpoint 127.
                    if (c.V0 == 0)
                    {
                        var highDiffLhs = c.A3;
                        var highDiffRhs = c.A2;
                        c.V0 = highDiffLhs - highDiffRhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 6, c.V0, highDiffLhs, highDiffRhs);
                        d.WriteU8(c.A0, (byte)c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T2);
                    }
                    else
                    {
                        var highSubLhs = c.A3;
                        var highSubRhs = c.A2;
                        c.V0 = highSubLhs - highSubRhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 6, c.V0, highSubLhs, highSubRhs);
                        // For example, a byte of 20 under a high threshold of 60 gives a shortfall
                        // of 40. With a scale of 128, 5120 >> 7 = 40, so 127 - 40 = 87 is stored.
                        c.V1 = d.ReadU16(c.T0 + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 60, c.V1);
                        var highProdLhs = c.V0;
                        var highProdRhs = (uint)c.V1;
                        var highProduct = (long)(int)highProdLhs * (long)(int)highProdRhs;
                        c.LO = (uint)(highProduct >> 0);
                        c.HI = (uint)(highProduct >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, highProdLhs, highProdRhs, true);
                        c.T4 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                        var highShiftSrc = c.T4;
                        c.V0 = (uint)((int)c.T4 >> (int)7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 7, c.V0, highShiftSrc);
                        var highBaseLhs = c.T2;
                        var highBaseRhs = c.V0;
                        c.V1 = highBaseLhs - highBaseRhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 10, 2, c.V1, highBaseLhs, highBaseRhs);
                        // A shortfall that scales past 127 gives a negative value, which is
                        // written as 0 rather than wrapping.
                        if ((int)c.V1 < 0)
                        {
                            d.WriteU8(c.A0, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0);
                        }
                        else
                        {
                            storeV1 = true;
                        }
                    }
                }
                if (storeV1)
                {
                    d.WriteU8(c.A0, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V1);
                }
                // A0 advances one byte per pass, so on return it points just past the four bytes.
                var prevA0 = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prevA0);
                var prevIndex = c.T1;
                c.T1 = c.T1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, prevIndex);
                var indexCmp = c.T1;
                // The loop exits after index 3, and on that last pass T0 is not advanced inside
                // the loop.
                c.V0 = (int)c.T1 < (int)4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 4, c.V0, indexCmp);
                if (c.V0 == 0)
                    break;
                var prevT0 = c.T0;
                c.T0 = c.T0 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, prevT0);
            }
            // This final step brings T0 to A1+8, the same as four full advances.
            var lastT0 = c.T0;
            c.T0 = c.T0 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, lastT0);
        }
    }
}
