/*
 * Computes a score from register inputs and passes it in A2 to func_80042D2C. The score has two
 * budgets, each starting at 1300. The first budget is reduced by |A0 - T0| and by the absolute
 * signed upper and lower 16-bit halves of T8 - T3. The second is reduced the same way by |A0 - At|
 * and the halves of T8 - S2. A budget that goes negative at any step counts as zero, and the two
 * results are summed. Only CpuContext registers are touched (A0, A2, A3 and S6 are overwritten),
 * memory m is handed on unread, and when Pgxp.CpuTracking is set each register write is mirrored
 * to PgxpCpu with the same operands.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Recompiled;



namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs are A0, T0, At, T3, S2 and T8. Register values are uint, so every sign test casts
        /// to int and every negation is a wrapping 0 - x.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042BA4(CpuContext c, IMemory m)
        {
            // First budget begins with A2 = A0 - T0, wrapped as 32-bit; it is made absolute below.
            uint t0 = c.A0;
            uint t1 = c.T0;
            c.A2 = t0 - t1;
            // Reporting the same operands to PgxpCpu keeps its tracked A2 matching the integer
            // result; every register write below follows this pattern.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.A0, PgxpState.Register.T0, c.A2, t0, t1);
            }
            c.A3 = 1300;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(PgxpState.Register.A3, c.A3);
            }
            uint t2;
            uint t3;
            uint t4;
            uint t5;
            uint t6;
            uint t7;
            // Both arms compute S6 = T8 - T3 identically, so S6 does not depend on the sign of A2;
            // only the negative arm negates A2 to get |A0 - T0|. Example: A0 = 1000 and T0 = 400
            // give A2 = 600.
            if ((int)c.A2 >= 0)
            {
                t2 = c.T8;
                t3 = c.T3;
                c.S6 = t2 - t3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.S6, PgxpState.Register.T8, PgxpState.Register.T3, c.S6, t2, t3);
                }
            }
            else
            {
                t4 = c.T8;
                t5 = c.T3;
                c.S6 = t4 - t5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.S6, PgxpState.Register.T8, PgxpState.Register.T3, c.S6, t4, t5);
                }
                t6 = 0;
                t7 = c.A2;
                c.A2 = t6 - t7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.Zero, PgxpState.Register.A2, c.A2, t6, t7);
                }
            }
            // A3 = 1300 - |A0 - T0|, which is 700 in the example; with |A0 - T0| = 1500 it would
            // be -200, and the budget is zeroed below.
            uint t8 = c.A3;
            uint t9 = c.A2;
            c.A3 = t8 - t9;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(PgxpState.Register.A3, PgxpState.Register.A3, PgxpState.Register.A2, c.A3, t8, t9);
            }
            uint tA;
            uint tB;
            uint tC;
            uint tD;
            uint tE;
            uint tF;
            uint tG;
            uint tH;
            uint tI;
            uint tJ;
            uint tK;
            uint tL;
            uint tM;
            uint tN;
            // Defaulting to true makes every path that finds the budget negative end with A3 = 0.
            // Only the path that subtracts all three terms can keep a value.
            bool clearA3 = true;
            if ((int)c.A3 < 0)
            {
                tA = c.S6;
                // A2 is reloaded with 1300 before it is read again, so this shifted value does not
                // reach the result.
                c.A2 = (uint)((int)c.S6 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(PgxpState.Register.A2, PgxpState.Register.S6, 16, c.A2, tA);
                }
            }
            else
            {
                tB = c.S6;
                // Arithmetic shift yields the upper 16 bits of T8 - T3 as a signed value. S6 is
                // then shifted left so that a later >> 16 yields the sign-extended lower 16 bits.
                c.A2 = (uint)((int)c.S6 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(PgxpState.Register.A2, PgxpState.Register.S6, 16, c.A2, tB);
                }
                // Both arms shift S6 left; only the negative arm negates A2, so A2 becomes the
                // absolute upper half.
                if ((int)c.A2 >= 0)
                {
                    tC = c.S6;
                    c.S6 = c.S6 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpState.Register.S6, PgxpState.Register.S6, 16, c.S6, tC);
                    }
                }
                else
                {
                    tD = c.S6;
                    c.S6 = c.S6 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpState.Register.S6, PgxpState.Register.S6, 16, c.S6, tD);
                    }
                    tE = 0;
                    tF = c.A2;
                    c.A2 = tE - tF;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.Zero, PgxpState.Register.A2, c.A2, tE, tF);
                    }
                }
                // A3 -= |upper half|. Example: S6 = 0x00640032 has upper half 100 and lower half
                // 50, so 700 becomes 600.
                tG = c.A3;
                tH = c.A2;
                c.A3 = tG - tH;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.A3, PgxpState.Register.A3, PgxpState.Register.A2, c.A3, tG, tH);
                }
                if ((int)c.A3 < 0)
                {
                    tI = c.S6;
                    c.A2 = (uint)((int)c.S6 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpState.Register.A2, PgxpState.Register.S6, 16, c.A2, tI);
                    }
                }
                else
                {
                    tJ = c.S6;
                    // S6 now carries the old lower half in its top 16 bits, so this shift gives
                    // that half sign-extended; 0xFF38 becomes -200, then 200 after negation.
                    c.A2 = (uint)((int)c.S6 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpState.Register.A2, PgxpState.Register.S6, 16, c.A2, tJ);
                    }
                    if ((int)c.A2 < 0)
                    {
                        tK = 0;
                        tL = c.A2;
                        c.A2 = tK - tL;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.Zero, PgxpState.Register.A2, c.A2, tK, tL);
                        }
                    }
                    tM = c.A3;
                    tN = c.A2;
                    // A3 -= |lower half|; the example ends at 600 - 50 = 550, which survives as
                    // the first budget.
                    c.A3 = tM - tN;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(PgxpState.Register.A3, PgxpState.Register.A3, PgxpState.Register.A2, c.A3, tM, tN);
                    }
                    // A3 is kept only if all three subtractions left it non-negative.
                    clearA3 = (int)c.A3 < 0;
                }
            }
            if (clearA3)
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(PgxpState.Register.A3, c.A3);
                }
            }
            // Second budget uses A0 as it was on entry, since the first part only read it: A0 = A0
            // - At.
            uint tO = c.A0;
            uint tP = c.At;
            c.A0 = tO - tP;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(PgxpState.Register.A0, PgxpState.Register.A0, PgxpState.Register.At, c.A0, tO, tP);
            }
            // A2 is reused as the second budget counter; whatever the first part left in it is
            // discarded.
            c.A2 = 1300;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(PgxpState.Register.A2, c.A2);
            }
            uint tQ;
            uint tR;
            uint tS;
            uint tT;
            uint tU;
            uint tV;
            uint tW;
            uint tX;
            uint tY;
            uint tZ;
            uint uA;
            uint uB;
            // As before, S6 = T8 - S2 on both arms and only the negative arm turns A0 into |A0 -
            // At|.
            if ((int)c.A0 >= 0)
            {
                tQ = c.T8;
                tR = c.S2;
                c.S6 = tQ - tR;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.S6, PgxpState.Register.T8, PgxpState.Register.S2, c.S6, tQ, tR);
                }
            }
            else
            {
                tS = c.T8;
                tT = c.S2;
                c.S6 = tS - tT;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.S6, PgxpState.Register.T8, PgxpState.Register.S2, c.S6, tS, tT);
                }
                tU = 0;
                tV = c.A0;
                c.A0 = tU - tV;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.A0, PgxpState.Register.Zero, PgxpState.Register.A0, c.A0, tU, tV);
                }
            }
            uint uC = c.A2;
            uint uD = c.A0;
            c.A2 = uC - uD;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.A2, PgxpState.Register.A0, c.A2, uC, uD);
            }
            // A negative budget here leads to the tail, which passes only A3; the A0 load on this
            // arm does not affect the score.
            if ((int)c.A2 < 0)
            {
                tW = c.S6;
                c.A0 = (uint)((int)c.S6 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(PgxpState.Register.A0, PgxpState.Register.S6, 16, c.A0, tW);
                }
            }
            else
            {
                tX = c.S6;
                // Same split as the first budget: A0 gets the signed upper half of T8 - S2, and S6
                // is shifted so its lower half can be read next.
                c.A0 = (uint)((int)c.S6 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(PgxpState.Register.A0, PgxpState.Register.S6, 16, c.A0, tX);
                }
                if ((int)c.A0 >= 0)
                {
                    tY = c.S6;
                    c.S6 = c.S6 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpState.Register.S6, PgxpState.Register.S6, 16, c.S6, tY);
                    }
                }
                else
                {
                    tZ = c.S6;
                    c.S6 = c.S6 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpState.Register.S6, PgxpState.Register.S6, 16, c.S6, tZ);
                    }
                    uA = 0;
                    uB = c.A0;
                    c.A0 = uA - uB;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(PgxpState.Register.A0, PgxpState.Register.Zero, PgxpState.Register.A0, c.A0, uA, uB);
                    }
                }
                uint uC1 = c.A2;
                uint uD1 = c.A0;
                // A2 -= |upper half of T8 - S2|.
                c.A2 = uC1 - uD1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.A2, PgxpState.Register.A0, c.A2, uC1, uD1);
                }
                if ((int)c.A2 < 0)
                {
                    uint uE2 = c.S6;
                    c.A0 = (uint)((int)c.S6 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpState.Register.A0, PgxpState.Register.S6, 16, c.A0, uE2);
                    }
                }
                else
                {
                    uint uE3 = c.S6;
                    // Sign-extended lower half of T8 - S2, negated below if negative.
                    c.A0 = (uint)((int)c.S6 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpState.Register.A0, PgxpState.Register.S6, 16, c.A0, uE3);
                    }
                    if ((int)c.A0 < 0)
                    {
                        uint uE4 = 0;
                        uint uE5 = c.A0;
                        c.A0 = uE4 - uE5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(PgxpState.Register.A0, PgxpState.Register.Zero, PgxpState.Register.A0, c.A0, uE4, uE5);
                        }
                    }
                    uint uE6 = c.A2;
                    uint uE7 = c.A0;
                    c.A2 = uE6 - uE7;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(PgxpState.Register.A2, PgxpState.Register.A2, PgxpState.Register.A0, c.A2, uE6, uE7);
                    }
                    // The second budget is added only if it stays non-negative after all three
                    // subtractions.
                    if ((int)c.A2 >= 0)
                    {
                        uint uE8 = c.A3;
                        uint uE9 = c.A2;
                        // Sum of both budgets, for example 550 + 300 = 850, is passed in A2.
                        // Returning right after the call keeps it the last action, as on the other
                        // path.
                        c.A2 = uE8 + uE9;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(PgxpState.Register.A2, PgxpState.Register.A3, PgxpState.Register.A2, c.A2, uE8, uE9);
                        }
                        func_80042D2C(c, m);
                        return;
                    }
                }
            }
            // Every path where the second budget went negative ends here and passes the first
            // budget alone; if both went negative, A2 is 0.
            c.A2 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(PgxpState.Register.A2, PgxpState.Register.A3, c.A2);
            }
            func_80042D2C(c, m);
        }
    }
}
