/*
 * Loads a matrix from a fixed memory address into the GTE, multiplies it with a vector read at A0,
 * and stores three words at A1. The input is remapped exactly as in func_80016644. The results,
 * however, are stored as MAC1, MAC2 and MAC3 in order with no negation, so the output stays in the
 * GTE's axis order. The matrix stays loaded afterward, so func_800166BC can reuse it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001670C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;

        // The base address is 2147942400 + 12344, and the matrix words lie 20 to 36 bytes past it.
        // The value 12344 fits in the signed 16-bit immediate, so the addition never alters the
        // upper half.
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        prev = c.At;
        c.At = c.At + 12344u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)12344, c.At, prev);

        c.A2 = mem.ReadU32(c.At + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At + 20u, c.A2);
        c.A3 = mem.ReadU32(c.At + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At + 24u, c.A3);
        c.T0 = mem.ReadU32(c.At + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.At + 28u, c.T0);
        c.T1 = mem.ReadU32(c.At + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.At + 32u, c.T1);
        c.T2 = mem.ReadU32(c.At + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.At + 36u, c.T2);

        // Control registers 0–4 receive the five packed words, replacing any matrix that was
        // loaded before.
        Gte.WriteControl(0, c.A2);
        Gte.WriteControl(1, c.A3);
        Gte.WriteControl(2, c.T0);
        Gte.WriteControl(3, c.T1);
        Gte.WriteControl(4, c.T2);

        c.At = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0, c.At);
        c.V0 = mem.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);

        // Same input mapping as func_80016644: IR3 = x, IR1 = −y and IR2 = −z.
        Gte.Write(11, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 1, c.At);
        lhs = 0u;
        rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
        Gte.Write(9, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 2, c.V0);
        lhs = 0u;
        rhs = c.V1;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
        Gte.Write(10, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 3, c.V1);

        Gte.MvmvaOp(12, false, 0, 3, 3);

        // MAC1–MAC3 are stored directly. With results (10, 20, 30) the output words are 10, 20 and
        // 30, whereas func_80016644 would store 30, −10 and −20.
        c.At = Gte.Read(25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = Gte.Read(26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = Gte.Read(27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);

        mem.WriteU32(c.A1, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
        mem.WriteU32(c.A1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
        mem.WriteU32(c.A1 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8u, c.V1);
    }
}
