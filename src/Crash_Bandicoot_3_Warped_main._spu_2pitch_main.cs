/*
 * Scales the value in A0 by a factor picked from A1 and returns the result in V0, running the MIPS
 * steps on CpuContext registers and on a stack word in PSMemory. The high bits of A1 count how
 * many times a 4155/4096 multiplier is applied. The low five bits blend linearly between the last
 * two products in thirty-seconds. Each step also reports register provenance to PgxpCpu when
 * Pgxp.CpuTracking is set, using MIPS register numbers (3 is V1, 4 is A0, 29 is SP). The eight
 * bytes reserved below SP hold one product between the loop and the blend, and are released before
 * return.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using RecompOne.Runtime.Pgxp;

using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_2pitch_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // V1 is the running multiplier. Each loop pass sets it to (V1 * 4155) >> 12, so its first
        // value gives 4155 and its next gives 4214.
        c.V1 = 4155;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        uint in2, in1, lo, hi, mr1out, mr2out, mr11out, mr4out, mr12out, mr8out, mr5out, in0, mr9out;
        long mlt;
        in2 = c.A0;
        in1 = c.V1;
        mlt = ((long)(int)(in2) * (long)(int)(in1));
        c.LO = lo = (uint)(mlt >> 0);
        c.HI = hi = (uint)(mlt >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(4, 3, c.HI, c.LO, in2, in1, true);
        }
        mr2out = c.SP;
        c.SP = c.SP - 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, mr2out);
        }
        mr11out = c.A0;
        // A0 * 4096 is the lower bound of the blend when A3 is 0; the loop replaces it otherwise.
        c.T0 = c.A0 << 12;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(8, 4, 12, c.T0, mr11out);
        }
        c.A2 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 0, c.A2);
        }
        mr4out = c.A1;
        // A3 is the number of loop passes, and A1 keeps the fraction 0..31 out of 32.
        c.A3 = c.A1 >> 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(7, 5, 5, c.A3, mr4out);
        }
        mr12out = c.A1;
        c.A1 = c.A1 & 31;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(5, 5, 31, c.A1, mr12out);
        }
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(9, c.T1, lo);
        }
        if (c.A3 == 0) {
            mem.WriteU32(c.SP, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.SP, c.T1);
            }
        }
        else {
            mem.WriteU32(c.SP, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.SP, c.T1);
            }
            in1 = c.A0;
            in2 = c.V1;
            // This recomputes the same A0 * 4155 product, so the first pass can read it into T0.
            mlt = ((long)(int)(in1) * (long)(int)(in2));
            c.LO = lo = (uint)(mlt >> 0);
            c.HI = hi = (uint)(mlt >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(4, 3, c.HI, c.LO, in1, in2, true);
            }
            // Each pass moves the pair along by one step. T0 takes the previous product A0 * V1,
            // V1 advances, and T1 becomes A0 times the new V1. A2 counts passes until it reaches
            // A3.
            while (true) {
                Interrupts.Poll(c, m);
                mr8out = c.V1;
                // 4155 * V1 is built from shifts and subtractions: (((64+1)*16 − 1)*4 − 1) * V1 =
                // 4155 * V1.
                c.V0 = c.V1 << 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 6, c.V0, mr8out);
                }
                mr5out = c.V0;
                in0 = c.V1;
                c.V0 = mr5out + in0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, mr5out, in0);
                }
                mr9out = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 4, c.V0, mr9out);
                }
                mr5out = c.V0;
                in0 = c.V1;
                c.V0 = mr5out - in0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, mr5out, in0);
                }
                mr9out = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, mr9out);
                }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(8, c.T0, lo);
                }
                mr5out = c.V0;
                in0 = c.V1;
                c.V1 = mr5out - in0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 2, 3, c.V1, mr5out, in0);
                }
                mr8out = c.V1;
                c.V1 = c.V1 >> 12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 3, 12, c.V1, mr8out);
                }
                in2 = c.A0;
                in0 = c.V1;
                mlt = ((long)(int)(in2) * (long)(int)(in0));
                c.LO = lo = (uint)(mlt >> 0);
                c.HI = hi = (uint)(mlt >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(4, 3, c.HI, c.LO, in2, in0, true);
                }
                mr4out = c.A2;
                c.A2 = c.A2 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, 1, c.A2, mr4out);
                }
                mr4out = c.A2;
                mr11out = c.A3;
                // The comparison is signed, but A3 is below 2^27 after the logical shift, so the
                // loop runs exactly A3 passes.
                c.V0 = unchecked((int)(mr4out) < (int)(mr11out) ? 1U : 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 6, 7, c.V0, mr4out, mr11out);
                }
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(9, c.T1, lo);
                }
                if (c.V0 == 0) {
                    break;
                }
                mem.WriteU32(c.SP, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.SP, c.T1);
                }
            }
            mem.WriteU32(c.SP, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.SP, c.T1);
            }
        }
        // T1 is reloaded from the stack slot, and it holds the upper product on both paths.
        c.T1 = mem.ReadU32(c.SP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(9, c.SP, c.T1);
        }
        mr5out = c.T1;
        mr9out = c.T0;
        // Worked case with A0=1000 and A1=40 (so A3=1, A1=8). The bounds are T0=4155000 and
        // T1=4214000. The difference 59000 >> 5 gives 1843, and 1843 * 8 gives 14744.
        c.V0 = mr5out - mr9out;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 9, 8, c.V0, mr5out, mr9out);
        }
        mr2out = c.V0;
        c.V0 = c.V0 >> 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 2, 5, c.V0, mr2out);
        }
        in1 = c.V0;
        in2 = c.A1;
        mlt = ((long)(int)(in1) * (long)(int)(in2));
        c.LO = lo = (uint)(mlt >> 0);
        c.HI = hi = (uint)(mlt >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(2, 5, c.HI, c.LO, in1, in2, true);
        }
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(9, c.T1, lo);
        }
        mr8out = c.T0;
        mr5out = c.T1;
        c.V0 = mr8out + mr5out;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 8, 9, c.V0, mr8out, mr5out);
        }
        mr2out = c.V0;
        // In the same case, 4155000 + 14744 = 4169744, and 4169744 >> 12 returns 1018. When A3 is
        // 0, the product A0 * 4096 shifts back to A0 at fraction 0.
        c.V0 = c.V0 >> 12;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 2, 12, c.V0, mr2out);
        }
        mr1out = c.SP;
        // This restores SP to its value on entry and frees the temporary word.
        c.SP = c.SP + 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 8, c.SP, mr1out);
        }
        return;
    }
}
