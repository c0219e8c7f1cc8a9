/*
 * Scales the three-word vector at A0 in place by the ratio A2 / A1. The ratio becomes a
 * fixed-point quotient with 12 fraction bits (A2 shifted left by 12, divided by A1) and is loaded
 * into IR0. The GTE's GPL then multiplies it into each component in MAC1–MAC3, and each result is
 * shifted back down by 12 before it is stored. Afterwards A1 holds the quotient and At, V0 and V1
 * hold the stored components.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016BB4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        {
            // The shift keeps A2's value only for −524288 ≤ A2 < 524288; outside that range the
            // high bits are lost and the numerator changes.
            uint old = c.A2;
            c.A2 = c.A2 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 12, c.A2, old);
        }
        {
            uint d = c.A1, n = c.A2;
            // With A1 of zero LO gets the hardware's all ones (1 for a negative numerator) and HI
            // the numerator; that LO is then used as the ratio.
            if (d != 0)
            {
                // In C#, int.MinValue / −1 throws OverflowException, so that pair is given the
                // hardware result directly.
                if (n == 0x80000000u && d == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)n / (int)d);
                    c.HI = (uint)((int)n % (int)d);
                }
            }
            else
            {
                c.LO = (int)n < 0 ? 1u : 0xFFFFFFFFu;
                c.HI = n;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(6, 5, c.HI, c.LO, n, d, true);
        }
        {
            // The vector goes straight into IR1–IR3, and MAC1–MAC3 are cleared below so that GPL's
            // multiply-add starts from zero.
            uint v = mem.ReadU32(c.A0 + 0);
            Gte.Write(0 + 9, v);
            PgxpCpu.Lwc2(9, c.A0 + 0, v);
        }
        {
            uint v = mem.ReadU32(c.A0 + 4);
            Gte.Write(0 + 10, v);
            PgxpCpu.Lwc2(10, c.A0 + 4, v);
        }
        {
            uint v = mem.ReadU32(c.A0 + 8);
            Gte.Write(0 + 11, v);
            PgxpCpu.Lwc2(11, c.A0 + 8, v);
        }
        Gte.Write(0 + 25, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(25, 0, 0);
        Gte.Write(0 + 26, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(26, 0, 0);
        Gte.Write(0 + 27, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(27, 0, 0);
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        Gte.Write(0 + 8, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 5, c.A1);
        Gte.Gpl(0, false);
        c.At = Gte.Read(0 + 25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = Gte.Read(0 + 26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = Gte.Read(0 + 27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
        {
            // Example: A2 = 1 and A1 = 3 give 4096 / 3 = 1365, and the vector (300, −600, 90)
            // gives MAC values 409500, −819000 and 122850. These are stored as 99, −200 and 29,
            // because the arithmetic shift rounds toward minus infinity.
            uint old = c.At;
            c.At = (uint)((int)c.At >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 12, c.At, old);
        }
        {
            uint old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, old);
        }
        {
            uint old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, old);
        }
        mem.WriteU32(c.A0 + 0, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A0 + 0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 8, c.V1);
    }
}
