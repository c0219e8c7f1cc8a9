/*
 * Loads a packed matrix of five words from A0 into the GTE, multiplies it with a three-word vector
 * read at A1, and stores three words at A2. Axes are remapped on the way in and again on the way
 * out. Input (x, y, z) enters as IR1 = −y, IR2 = −z and IR3 = x. The result is stored as (MAC3,
 * −MAC1, −MAC2), so it comes back in the caller's axis order. The matrix stays in the GTE
 * afterward, and func_800166BC relies on a matrix that is already loaded there.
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
    public static void func_80016644(CpuContext c, IMemory m)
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
        // GTE control registers 0–4 take the matrix as five packed words, in the same layout that
        // func_800165CC transposes.
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);

        c.At = mem.ReadU32(c.A0 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0 + 12u, c.At);
        c.V0 = mem.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
        Gte.WriteControl(3, c.At);
        Gte.WriteControl(4, c.V0);

        c.At = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
        c.V0 = mem.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8u, c.V1);

        // Negation is computed as 0 − value in unsigned arithmetic, which is two's complement, so
        // 0x80000000 maps to itself. For example, input (5, 7, 9) loads IR3 = 5, IR1 = −7 and IR2
        // = −9.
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

        // The multiply comes after both the matrix load and the IR writes, so the GTE state those
        // steps set is already in place when it runs.
        Gte.MvmvaOp(12, false, 0, 3, 3);

        // MAC3 is read first because it becomes the first output word. MAC1 and MAC2 are negated
        // into the second and third words, which reverses the input mapping.
        c.At = Gte.Read(27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 27, c.At);
        c.V0 = Gte.Read(25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 25, c.V0);
        c.V1 = Gte.Read(26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 26, c.V1);

        lhs = 0u;
        rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
        lhs = 0u;
        rhs = c.V1;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);

        // Every store happens after every read, so the output at A2 may overlap either input.
        mem.WriteU32(c.A2, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A2, c.At);
        mem.WriteU32(c.A2 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4u, c.V0);
        mem.WriteU32(c.A2 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 8u, c.V1);
    }
}
