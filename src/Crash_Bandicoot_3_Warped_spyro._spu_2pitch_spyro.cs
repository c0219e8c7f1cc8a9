/*
 * Scales the value in A0 by a 12-bit fixed-point factor chosen by A1 and leaves the result in V0.
 * The upper bits of A1 (A1 >> 5) count how many times the ratio 4155/4096 is applied, each step
 * truncated with >> 12. The low five bits then interpolate linearly, in 32nds, between that step
 * and the next. A word at SP+8 in a 16-byte stack frame carries the upper product. Each operation
 * is echoed to PgxpCpu when tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime;
using System.Runtime.CompilerServices;



namespace Recompiled;


public static partial class Crash_Bandicoot_3_Warped_spyro {


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_2pitch_spyro(CpuContext c, IMemory m) {
        PSMemory memory = ( PSMemory ) m;
        // 4155 is the first ratio r1, with 4096 standing for 1.0; LO = A0 * r1 becomes the upper
        // bound when A1 >> 5 is zero.
        c.V1 = 0x103Bu;
        // PgxpCpu arguments are MIPS register numbers, such as 3 for V1, 4 for A0, 8 for T0, 9 for
        // T1 and 29 for SP.
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint multiplicand = c.A0;
        uint multiplier = c.V1;
        // Signed 64-bit product split into LO and HI; only LO is read afterwards.
        long product = ( long ) ( ( int ) multiplicand ) * ( long ) ( ( int ) multiplier );
        c.LO = ( uint ) product;
        c.HI = ( uint ) ( product >> 32 );
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, multiplicand, multiplier, true);
        uint oldSp = c.SP;
        c.SP = c.SP - 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked( ( short ) ( 0xFFF0 ) ), c.SP, oldSp);
        uint baseSource = c.A0;
        // T0 = A0 * 4096 is the lower bound A0 * r0 used when there are no whole steps.
        c.T0 = c.A0 << 12;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 4, 12, c.T0, baseSource);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        uint countSource = c.A1;
        // For A1 = 37, A3 becomes 1 whole step and A1 keeps 5 thirty-seconds.
        c.A3 = c.A1 >> 5;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 5, 5, c.A3, countSource);
        uint fractionSource = c.A1;
        c.A1 = c.A1 & 0x1F;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, ( ushort ) ( 0x1F ), c.A1, fractionSource);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        // With no whole steps, the bounds stay A0 * 4096 in T0 and A0 * 4155 in T1.
        if (c.A3 == 0) {
            memory.WriteU32(c.SP + 8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 8, c.T1);
        } else {
            memory.WriteU32(c.SP + 8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 8, c.T1);
            uint stepMultiplicand = c.A0;
            uint stepMultiplier = c.V1;
            // LO again holds A0 * r1, so the loop's first read of LO gives the lower bound for
            // step one.
            long stepProduct = ( long ) ( ( int ) stepMultiplicand ) * ( long ) ( ( int ) stepMultiplier );
            c.LO = ( uint ) stepProduct;
            c.HI = ( uint ) ( stepProduct >> 32 );
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, stepMultiplicand, stepMultiplier, true);

            while (true) {
                // Interrupts are polled once per step.
                Interrupts.Poll(c, m);
                uint firstShiftSource = c.V1;
                // The shift chain gives ((V1 * 65) * 16 - V1) * 4 = V1 * 4156, and subtracting V1
                // gives V1 * 4155; for example, r2 = 17264025 >> 12 = 4214.
                c.V0 = c.V1 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, firstShiftSource);
                uint sumLeft = c.V0;
                uint sumRight = c.V1;
                c.V0 = sumLeft + sumRight;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sumLeft, sumRight);
                uint secondShiftSource = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, secondShiftSource);
                uint diffLeft = c.V0;
                uint diffRight = c.V1;
                c.V0 = diffLeft - diffRight;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, diffLeft, diffRight);
                uint thirdShiftSource = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, thirdShiftSource);
                // T0 takes the previous product A0 * r_i before LO is replaced by A0 * r_(i+1).
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint stepLeft = c.V0;
                uint stepRight = c.V1;
                c.V1 = stepLeft - stepRight;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, stepLeft, stepRight);
                uint scaledSource = c.V1;
                c.V1 = c.V1 >> 12;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 12, c.V1, scaledSource);
                uint loopMultiplicand = c.A0;
                uint loopMultiplier = c.V1;
                long loopProduct = ( long ) ( ( int ) loopMultiplicand ) * ( long ) ( ( int ) loopMultiplier );
                c.LO = ( uint ) loopProduct;
                c.HI = ( uint ) ( loopProduct >> 32 );
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, loopMultiplicand, loopMultiplier, true);
                uint oldCounter = c.A2;
                c.A2 = c.A2 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x1, c.A2, oldCounter);
                uint counter = c.A2;
                uint limit = c.A3;
                // Signed compare: the loop stops when the counter reaches A3, leaving T0 = A0 *
                // r_n and T1 = A0 * r_(n+1).
                c.V0 = ( int ) counter < ( int ) limit ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 7, c.V0, counter, limit);
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                if (c.V0 == 0) break;
                memory.WriteU32(c.SP + 8, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 8, c.T1);
            }

            memory.WriteU32(c.SP + 8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 8, c.T1);
        }

        // Every path stores the final T1 at SP+8 before this reload, so the loaded value is the
        // upper bound.
        c.T1 = memory.ReadU32(c.SP + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 8, c.T1);
        uint upperValue = c.T1;
        uint lowerValue = c.T0;
        c.V0 = upperValue - lowerValue;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 8, c.V0, upperValue, lowerValue);
        uint deltaSource = c.V0;
        // The gap is cut into 32 parts: for A0 = 1000 and n = 1, (4214000 - 4155000) >> 5 = 1843.
        c.V0 = c.V0 >> 5;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, deltaSource);
        uint delta = c.V0;
        uint fraction = c.A1;
        // Continuing with fraction 5: 1843 * 5 = 9215.
        long interpolation = ( long ) ( ( int ) delta ) * ( long ) ( ( int ) fraction );
        c.LO = ( uint ) interpolation;
        c.HI = ( uint ) ( interpolation >> 32 );
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, delta, fraction, true);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint sumBase = c.T0;
        uint sumOffset = c.T1;
        c.V0 = sumBase + sumOffset;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 9, c.V0, sumBase, sumOffset);
        uint resultSource = c.V0;
        // 4155000 + 9215 = 4164215, and >> 12 gives 1016 in V0.
        c.V0 = c.V0 >> 12;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 12, c.V0, resultSource);
        uint restoredSp = c.SP;
        // Releases the frame; besides V0, the registers A1, A2, A3, T0, T1, HI and LO are left
        // changed.
        c.SP = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x10, c.SP, restoredSp);
    }
}
