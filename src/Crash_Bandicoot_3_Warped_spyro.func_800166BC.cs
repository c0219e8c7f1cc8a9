/*
 * Applies the same remapped vector transform as func_80016644 but loads no matrix. It uses
 * whatever matrix is already in GTE control registers 0–4, for example one left there by
 * func_80016644 or func_8001670C, so such a load must happen first. It reads three words at A0 and
 * writes three words at A1.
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
    public static void func_800166BC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint lhs;
        uint rhs;

        c.At = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0, c.At);
        c.V0 = mem.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);

        // Input mapping: x goes into IR3, −y into IR1 and −z into IR2. For example, (1, 2, 3)
        // gives IR1 = −2, IR2 = −3 and IR3 = 1.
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

        // Only the IR registers were written here, so the multiply uses the matrix that was loaded
        // earlier.
        Gte.MvmvaOp(12, false, 0, 3, 3);

        c.At = Gte.Read(27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 27, c.At);
        c.V0 = Gte.Read(25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 25, c.V0);
        c.V1 = Gte.Read(26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 26, c.V1);

        // The output is (MAC3, −MAC1, −MAC2), which is the inverse of the input mapping, so
        // results come back in the caller's axis order.
        lhs = 0u;
        rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
        lhs = 0u;
        rhs = c.V1;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);

        mem.WriteU32(c.A1, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
        mem.WriteU32(c.A1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
        mem.WriteU32(c.A1 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8u, c.V1);
    }
}
