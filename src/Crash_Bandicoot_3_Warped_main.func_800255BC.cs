using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

// Functions extracted from: main

/*
 * -----------------------------
 *  Recompiled MIPS code (C#)
 * -----------------------------
 */
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800255BC(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.T1 = ps.ReadU32(c.A0 + 0x0U);
        // T1 holds the current value at A0+0. Every path ends with it in V0, which is the return
        // value.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x9, c.A0 + 0x0U, c.T1); // Track CPU memory LOAD
        // A nonzero A2 picks the target directly. When A2 is zero, the word at A0+8 is used in its
        // place.
        if (c.A2 != 0)
        {
            uint bup;
            uint bvq;
            bup = 0x0U;
            bvq = c.A2;
            c.V0 = (uint)(~(bup | bvq));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 6, c.V0, bup, bvq); // Track CPU bitwise operation
        }
        else
        {
            uint bvr;
            uint bvs;
            bvr = 0x0U;
            bvs = c.A2;
            c.V0 = (uint)(~(bvr | bvs));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 6, c.V0, bvr, bvs); // Track CPU bitwise operation
            c.A2 = ps.ReadU32(c.A0 + 0x8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 0x8U, c.A2); // Track CPU memory LOAD
            // If both A2 and A0+8 are zero, nothing is stepped or stored, and the unchanged value
            // at A0+0 is returned.
            if (c.A2 == 0)
            {
                uint but;
                uint buv;
                but = 0x0U;
                buv = c.A2;
                c.V0 = (uint)(~(but | buv));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 6, c.V0, but, buv); // Track CPU bitwise operation
                c.V0 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 9, c.V0); // Track CPU move operation
                return;
            }
            else
            {
                uint buw;
                uint bux;
                buw = 0x0U;
                bux = c.A2;
                c.V0 = (uint)(~(buw | bux));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 6, c.V0, buw, bux); // Track CPU bitwise operation
            }
        }

        // V0 is ~A2 here. Shifting its sign bit across the word and masking with 0x400 gives a
        // target of 1024 when A2 is non-negative and 0 when A2 is negative. For example, A2 = 5
        // gives 1024, and A2 = 0xFFFFFFFF gives 0.
        uint buy = c.V0;
        c.V0 = (uint)(((int)c.V0) >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, buy); // Track CPU shift operation
        uint buz = c.V0;
        c.V0 = c.V0 & 0x400U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, buz); // Track CPU immediate bitwise operation
        // When the value already sits on the target, the speed at A0+4 is cleared so no leftover
        // motion is carried into the next call.
        if (c.T1 == c.V0)
        {
            uint bvc;
            uint bvd;
            bvc = c.V0;
            bvd = c.T1;
            c.A2 = (uint)((int)bvc - (int)bvd);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 9, c.A2, bvc, bvd); // Track CPU subtract operation
            ps.WriteU32(c.A0 + 0x4U, 0x0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x4U, 0x0U); // Track CPU memory store
        }
        else
        {
            uint bve;
            uint bvf;
            bve = c.V0;
            bvf = c.T1;
            c.A2 = (uint)((int)bve - (int)bvf);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 9, c.A2, bve, bvf); // Track CPU subtract operation
            // V1 becomes the distance |target - value|, while A2 keeps the signed difference.
            if ((int)c.A2 >= 0)
            {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1); // Track CPU move operation
            }
            else
            {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1); // Track CPU move operation
                uint bvg;
                uint bvh;
                bvg = 0x0U;
                bvh = c.V1;
                c.V1 = (uint)((int)bvg - (int)bvh);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, bvg, bvh); // Track CPU subtract operation
            }

            // A1 points to the limits. A1+0 is the distance below which motion eases off, A1+4 the
            // speed cap, A1+8 the speed change per call, and A1+C the easing shift. A3 is the
            // speed stored last call.
            c.V0 = ps.ReadU32(c.A1 + 0x0U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0U, c.V0); // Track CPU memory LOAD
            c.A3 = ps.ReadU32(c.A0 + 0x4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 0x4U, c.A3); // Track CPU memory LOAD
            uint bvi = c.V0;
            uint bvj = c.V1;
            c.V0 = ((int)bvi < (int)bvj) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, bvi, bvj); // Track CPU slt operation
            uint bvk;
            uint bvl;
            // When the distance is at or below A1+0, the wanted speed is the distance shifted
            // right by A1+C. It is at least 1, so the value still reaches the target. For example,
            // a distance of 40 with shift 3 wants speed 5, and a distance of 3 with shift 3 wants
            // speed 1. A2 takes the sign of the difference.
            if (c.V0 == 0)
            {
                c.V0 = ps.ReadU32(c.A1 + 0xCU);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0xCU, c.V0); // Track CPU memory LOAD
                bvk = c.V0;
                bvl = c.V1;
                c.V1 = (uint)((int)bvl >> (((int)bvk) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, ((int)bvk) & 31, c.V1, bvl); // Track CPU shift operation
                if (c.V1 == 0)
                {
                    c.V1 = 0x1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // Track CPU constant load
                }

                if ((int)c.A2 >= 0)
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0); // Track CPU move operation
                }
                else
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0); // Track CPU move operation
                    uint bvo;
                    uint bvp;
                    bvo = 0x0U;
                    bvp = c.V1;
                    c.V0 = (uint)((int)bvo - (int)bvp);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, bvo, bvp); // Track CPU subtract operation
                }

                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2); // Track CPU move operation
            }

            // The speed cap is compared against V1, which is the eased magnitude when easing
            // applied. Above the cap, A2 becomes the cap with the sign of the difference.
            c.T0 = ps.ReadU32(c.A1 + 0x4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 0x4U, c.T0); // Track CPU memory LOAD
            uint bvq = c.T0;
            uint bvr = c.V1;
            c.V0 = ((int)bvq < (int)bvr) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, bvq, bvr); // Track CPU slt operation
            uint bvs;
            uint bvt;
            uint bvu;
            uint bvv;
            uint bvw;
            uint bvx;
            uint bvy;
            uint bvz;
            if (c.V0 == 0)
            {
                bvs = c.A3;
                bvt = c.A2;
                c.V0 = ((int)bvs < (int)bvt) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, bvs, bvt); // Track CPU slt operation
            }
            else
            {
                bvu = c.A3;
                bvv = c.A2;
                c.V0 = ((int)bvu < (int)bvv) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, bvu, bvv); // Track CPU slt operation
                if ((int)c.A2 >= 0)
                {
                    c.V0 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0); // Track CPU move operation
                }
                else
                {
                    c.V0 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0); // Track CPU move operation
                    bvw = 0x0U;
                    bvx = c.V0;
                    c.V0 = (uint)((int)bvw - (int)bvx);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, bvw, bvx); // Track CPU subtract operation
                }

                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2); // Track CPU move operation
                bvy = c.A3;
                bvz = c.A2;
                c.V0 = ((int)bvy < (int)bvz) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, bvy, bvz); // Track CPU slt operation
            }

            // If the stored speed is below the wanted speed, it rises by A1+8. V0 then flags
            // overshoot past the wanted speed.
            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU32(c.A1 + 0x8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x8U, c.V0); // Track CPU memory LOAD
                uint bwa;
                uint bwb;
                bwa = c.A3;
                bwb = c.V0;
                c.A3 = (uint)((int)bwa + (int)bwb);
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, bwa, bwb); // Track CPU addition operation
                uint bwc = c.A2;
                uint bwd = c.A3;
                c.V0 = ((int)bwc < (int)bwd) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 7, c.V0, bwc, bwd); // Track CPU slt operation
            }
            else
            {
                // Otherwise, only a stored speed above the wanted one falls by A1+8. When they are
                // equal, the speed is kept as is.
                uint bwe;
                uint bwf;
                bwe = c.A2;
                bwf = c.A3;
                c.V0 = ((int)bwe < (int)bwf) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 7, c.V0, bwe, bwf); // Track CPU slt operation
                if (c.V0 != 0)
                {
                    c.V0 = ps.ReadU32(c.A1 + 0x8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x8U, c.V0); // Track CPU memory LOAD
                    uint bwg;
                    uint bwh;
                    bwg = c.A3;
                    bwh = c.V0;
                    c.A3 = (uint)((int)bwg - (int)bwh);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, bwg, bwh); // Track CPU subtract operation
                    uint bwi = c.A3;
                    uint bwj = c.A2;
                    c.V0 = ((int)bwi < (int)bwj) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, bwi, bwj); // Track CPU slt operation
                }
            }

            // On overshoot, the speed snaps to the wanted speed exactly. This stops it oscillating
            // around that speed.
            if (c.V0 != 0)
            {
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3); // Track CPU move operation
            }

            // The new value is the old value plus the adjusted speed. For example, a value of 1000
            // with speed 40 gives 1040, which is then clamped to 1024.
            uint bwk = c.T1;
            uint bwl = c.A3;
            c.T1 = (uint)((int)bwk + (int)bwl);
            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 7, c.T1, bwk, bwl); // Track CPU addition operation
            // The compare against 0x401 runs before a negative value is zeroed. A negative value
            // always yields V0 = 1, so only the upper clamp can follow it.
            if ((int)c.T1 >= 0)
            {
                uint bwm = c.T1;
                c.V0 = (uint)(((int)c.T1) < 0x401 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, ((short)0x401), c.V0, bwm); // Track CPU slti operation
            }
            else
            {
                uint bwn = c.T1;
                c.V0 = (uint)(((int)c.T1) < 0x401 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, ((short)0x401), c.V0, bwn); // Track CPU slti operation
                c.T1 = 0x0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1); // Track CPU move operation
            }

            // Anything above 1024 is clamped to 1024, so the stored value stays within 0..1024.
            if (c.V0 == 0)
            {
                c.T1 = 0x400U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1); // Track CPU constant load
            }

            // The speed is stored before the value. Both are written back only on this path; the
            // equal-to-target path stores just the zero speed.
            ps.WriteU32(c.A0 + 0x4U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 0x4U, c.A3); // Track CPU memory store
            ps.WriteU32(c.A0 + 0x0U, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 0x0U, c.T1); // Track CPU memory store
        }

        c.V0 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 9, c.V0); // Track CPU move operation
    }


}
