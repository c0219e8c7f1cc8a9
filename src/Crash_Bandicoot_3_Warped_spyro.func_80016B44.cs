/*
 * Computes the cross product of two edges of a triangle and stores its three words at A3; the
 * vertices are three-word vectors at A0, A1 and A2. The first edge (A1 vertex minus A0 vertex)
 * goes into the diagonal of the GTE rotation matrix and the second (A2 minus A0) into IR1–IR3. The
 * outer-product op then leaves first × second in MAC1–MAC3. A0, A1 and A2 end up holding the
 * second edge.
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
    public static void func_80016B44(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.At = mem.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0 + 0, c.At);
        c.V0 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
        c.T0 = mem.ReadU32(c.A1 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 0, c.T0);
        c.T1 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 4, c.T1);
        c.T2 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 8, c.T2);
        c.A0 = mem.ReadU32(c.A2 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 0, c.A0);
        c.A1 = mem.ReadU32(c.A2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 4, c.A1);
        // This load replaces the base pointer in A2, so its +8 word is read last, once the address
        // has been formed.
        c.A2 = mem.ReadU32(c.A2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 8, c.A2);
        {
            uint old = c.A0;
            c.A0 = c.A0 - c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 1, c.A0, old, c.At);
        }
        {
            uint old = c.A1;
            c.A1 = c.A1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, old, c.V0);
        }
        {
            uint old = c.A2;
            c.A2 = c.A2 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, old, c.V1);
        }
        {
            uint old = c.At;
            c.At = c.T0 - c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 8, 1, c.At, c.T0, old);
        }
        {
            uint old = c.V0;
            c.V0 = c.T1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, c.T1, old);
        }
        {
            uint old = c.V1;
            c.V1 = c.T2 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 10, 3, c.V1, c.T2, old);
        }
        // Only the low 16 bits of each control word serve as a diagonal entry, so the GTE works
        // with each edge component as a signed 16-bit value.
        Gte.Write(0 + 9, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
        Gte.Write(0 + 10, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
        Gte.Write(0 + 11, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 6, c.A2);
        Gte.WriteControl(0 + 0, c.At);
        Gte.WriteControl(0 + 2, c.V0);
        Gte.WriteControl(0 + 4, c.V1);
        // Example: vertices (0,0,0), (1,0,0) and (0,1,0) give edges (1,0,0) and (0,1,0), and the
        // stored result is (0,0,1).
        Gte.Cross(0, false);
        {
            uint v = Gte.Read(0 + 25);
            mem.WriteU32(c.A3 + 0, v);
            PgxpCpu.Swc2(0 + 25, c.A3 + 0, v);
        }
        {
            uint v = Gte.Read(0 + 26);
            mem.WriteU32(c.A3 + 4, v);
            PgxpCpu.Swc2(0 + 26, c.A3 + 4, v);
        }
        {
            uint v = Gte.Read(0 + 27);
            mem.WriteU32(c.A3 + 8, v);
            PgxpCpu.Swc2(0 + 27, c.A3 + 8, v);
        }
    }
}
