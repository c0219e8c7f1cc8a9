/*
 * Tests whether the point that A0 points to lies within a sphere around a fixed record at
 * 0x80074CC0. The radius is A1 plus 0x164. The words at offsets 0, 4 and 8 are compared one axis
 * at a time, and the routine returns 0 in V0 as soon as one absolute difference exceeds the
 * radius. Only when all three pass are the differences squared on the GTE and their sum compared
 * with the radius squared. On a hit it ORs A2 into the word at offset 0x2C of that record and
 * returns 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

// 0x8004B4F4
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B4F4(CpuContext c, IMemory m)
    {
        // The memory passed in must be a PSMemory, since any other IMemory implementation makes
        // this cast throw.
        PSMemory mem = (PSMemory)m;
        {
            uint __rhs = c.A1;
            // A1 becomes the effective radius, the caller's value plus 0x164, so a caller value of
            // 100 gives 456.
            c.A1 = c.A1 + 0x164;
            // Each PgxpCpu call passes MIPS register numbers (1 at, 2 v0, 3 v1, 5 a1, 6 a2, 7 a3,
            // 8 t0, 9 t1) along with the values involved, so the tracker can follow the same
            // operation when CPU tracking is on.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(0x164)), c.A1, __rhs); };
        };
        // T1 is built as 0x80074CC0 in two steps, upper half then add, and stays the base of the
        // reference record for the rest of the routine.
        c.T1 = 0x80070000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); };
        {
            uint __rhs = c.T1;
            c.T1 = c.T1 + 0x4cc0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(0x4cc0)), c.T1, __rhs); };
        };
        // For the X test, A3 holds the record's first word and At holds the point's, and At then
        // becomes their signed difference.
        c.A3 = mem.ReadU32(c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T1, c.A3); };
        c.At = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.A0, c.At); };
        {
            uint __lhs  = c.At;
            uint __rhs = c.A3;
            c.At = __lhs - __rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 1, 7, c.At, __lhs, __rhs); };
        };
        // Both branches leave T0 equal to the absolute difference minus the radius, because the
        // negative branch recomputes T0 after negating At and so overwrites its first subtraction.
        // With a difference of -300 and a radius of 456, At becomes 300 and T0 becomes -156.
        if ((int)c.At >= 0)
        {
            {
                uint __lhs  = c.At;
                uint __rhs = c.A1;
                c.T0 = __lhs - __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 1, 5, c.T0, __lhs, __rhs); };
            };
        }
        else
        {
            {
                uint __lhs  = c.At;
                uint __rhs = c.A1;
                c.T0 = __lhs - __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 1, 5, c.T0, __lhs, __rhs); };
            };
            {
                uint __lhs  = 0;
                uint __rhs = c.At;
                c.At = __lhs - __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 0, 1, c.At, __lhs, __rhs); };
            };
            {
                uint __lhs  = c.At;
                uint __rhs = c.A1;
                c.T0 = __lhs - __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 1, 5, c.T0, __lhs, __rhs); };
            };
        };
        // A positive T0 means the point is outside the box on this axis, so control drops to the
        // return of 0. The Y and Z tests repeat this pattern nested inside.
        if ((int)c.T0 <= 0)
        {
            // The Y test uses the words at offset 4 and keeps the absolute difference in V0 for
            // the later squaring.
            c.A3 = mem.ReadU32(c.T1 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T1 + 4, c.A3); };
            c.V0 = mem.ReadU32(c.A0 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); };
            {
                uint __lhs  = c.V0;
                uint __rhs = c.A3;
                c.V0 = __lhs - __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, __lhs, __rhs); };
            };
            if ((int)c.V0 >= 0)
            {
                {
                    uint __lhs  = c.V0;
                    uint __rhs = c.A1;
                    c.T0 = __lhs - __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 2, 5, c.T0, __lhs, __rhs); };
                };
            }
            else
            {
                {
                    uint __lhs  = c.V0;
                    uint __rhs = c.A1;
                    c.T0 = __lhs - __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 2, 5, c.T0, __lhs, __rhs); };
                };
                {
                    uint __lhs  = 0;
                    uint __rhs = c.V0;
                    c.V0 = __lhs - __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __lhs, __rhs); };
                };
                {
                    uint __lhs  = c.V0;
                    uint __rhs = c.A1;
                    c.T0 = __lhs - __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 2, 5, c.T0, __lhs, __rhs); };
                };
            };
            if ((int)c.T0 <= 0)
            {
                // The Z test uses the words at offset 8 and keeps the absolute difference in V1.
                c.A3 = mem.ReadU32(c.T1 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T1 + 8, c.A3); };
                c.V1 = mem.ReadU32(c.A0 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8, c.V1); };
                {
                    uint __lhs  = c.V1;
                    uint __rhs = c.A3;
                    c.V1 = __lhs - __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 7, c.V1, __lhs, __rhs); };
                };
                if ((int)c.V1 >= 0)
                {
                    {
                        uint __lhs  = c.V1;
                        uint __rhs = c.A1;
                        c.T0 = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 3, 5, c.T0, __lhs, __rhs); };
                    };
                }
                else
                {
                    {
                        uint __lhs  = c.V1;
                        uint __rhs = c.A1;
                        c.T0 = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 3, 5, c.T0, __lhs, __rhs); };
                    };
                    {
                        uint __lhs  = 0;
                        uint __rhs = c.V1;
                        c.V1 = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, __lhs, __rhs); };
                    };
                    {
                        uint __lhs  = c.V1;
                        uint __rhs = c.A1;
                        c.T0 = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 3, 5, c.T0, __lhs, __rhs); };
                    };
                };
                // The radius squared is formed in both branches as a signed 64-bit product in
                // HI:LO, and the outside path returns 0 without reading it.
                if ((int)c.T0 > 0)
                {
                    {
                        uint __lhs  = c.A1;
                        uint __rhs = c.A1;
                        ulong __result = (ulong)(int)__lhs * (ulong)(int)__rhs;
                        c.LO = (uint)(__result);
                        c.HI = (uint)((__result) >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 5, c.HI, c.LO, __lhs, __rhs, true); };
                    };
                }
                else
                {
                    {
                        uint __lhs  = c.A1;
                        uint __rhs = c.A1;
                        ulong __result = (ulong)(int)__lhs * (ulong)(int)__rhs;
                        c.LO = (uint)(__result);
                        c.HI = (uint)((__result) >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 5, c.HI, c.LO, __lhs, __rhs, true); };
                    };
                    // The three absolute differences go into GTE registers 9 to 11 and are squared
                    // by Sqr, whose results are read back from registers 25 to 27.
                    Gte.Write(9, c.At);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 1, c.At); };
                    Gte.Write(10, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 2, c.V0); };
                    Gte.Write(11, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 3, c.V1); };
                    Gte.Sqr(0, true);
                    c.At = Gte.Read(25);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 25, c.At); };
                    c.V0 = Gte.Read(26);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 26, c.V0); };
                    c.V1 = Gte.Read(27);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 27, c.V1); };
                    {
                        // This sums the squares, so differences of 300, 200 and 100 give 90000 +
                        // 40000 + 10000 = 140000.
                        uint __lhs  = c.At;
                        uint __rhs = c.V0;
                        c.At = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, __lhs, __rhs); };
                    };
                    {
                        uint __lhs  = c.At;
                        uint __rhs = c.V1;
                        c.At = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __lhs, __rhs); };
                    };
                    // Only the low 32 bits of the product are compared, so a radius of 456 gives
                    // 207936.
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); };
                    {
                        uint __lhs  = c.At;
                        uint __rhs = c.T0;
                        c.At = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 1, 8, c.At, __lhs, __rhs); };
                    };
                    // A point inside or on the sphere gives a result of zero or less, such as
                    // 140000 - 207936, so the hit branch runs.
                    if ((int)c.At <= 0)
                    {
                        // The word at offset 0x2C of the reference record collects flags, and A2's
                        // bits are ORed in, so repeated hits with the same A2 leave it unchanged.
                        c.At = mem.ReadU32(c.T1 + 0x2c);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.T1 + 44, c.At); };
                        {
                            uint __lhs  = c.At;
                            uint __rhs = c.A2;
                            c.At = __lhs | __rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(1, 1, 6, c.At, __lhs, __rhs); };
                        };
                        mem.WriteU32(c.T1 + 0x2c, c.At);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.T1 + 44, c.At); };
                        // V0 = 1 reports a hit to the caller.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                        return;
                    };
                };
            };
        };
        // This is reached when any axis test fails or the squared distance exceeds the radius
        // squared, and V0 = 0 reports a miss with no memory written.
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
        return;
    }
}
