/*
 * Three signed-integer box tests on six-word records in emulated memory, each returning 1 or 0 in
 * V0 through the shared CpuContext. func_800317C0 tests a three-word point at A1 against a record
 * at A0 holding a base corner plus extents, both scaled by 256 before comparing. func_80031868
 * follows the word at offset 20 of the A0 record and runs that same test with A1 unchanged.
 * func_8003188C tests a point at A0 against a box at A1 stored as min corner then max corner, and
 * func_8003191C tests two such min/max boxes for overlap. Each test returns 0 at the first failing
 * bound and reaches 1 only when all six bounds pass, while PgxpCpu mirrors every register write by
 * MIPS register number when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Point-in-box test. A0 points to a record whose words at 0, 4 and 8 are a base corner and
        /// whose words at 12, 16 and 20 are extents, in units 256 times coarser than the point at
        /// A1 (words 0, 4, 8). Each axis passes when base*256 &lt;= p &lt; (base+extent)*256 by
        /// signed compares. For base x 10, extent 4 and point x 3000, 2560 &lt;= 3000 &lt; 3584
        /// passes. Besides the V0 result, V1, A1, A2, A3, T0 and T1 are overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800317C0(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
            var memory = (PSMemory)m;
            // V1 keeps base x and A3 keeps point x so the upper-bound test further down can reuse
            // them without reloading.
            c.V1 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.A3 = memory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1, c.A3);
            {
                var t1 = c.V1;
                // Shifting left by 8 multiplies the base by 256 to bring it to the point's scale;
                // bits shifted past bit 31 are dropped.
                c.V0 = (uint)c.V1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 8, c.V0, t1);
            }
            {
                var t1 = c.A3;
                var t2 = c.V0;
                // Casting to int makes the compare signed, so negative coordinates order
                // correctly; a point below the scaled base sets V0 to 1 and exits with 0.
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            // V0 is cleared as the default 0 result before it is reused as scratch for the next
            // axis.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Same lower-bound test on the second axis, keeping base y in A2 and point y in T0 for
            // the later upper-bound test.
            c.A2 = memory.ReadU32((uint)(c.A0 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.A0 + 4), c.A2);
            c.T0 = memory.ReadU32((uint)(c.A1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.A1 + 4), c.T0);
            {
                var t1 = c.A2;
                c.V0 = (uint)c.A2 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 8, c.V0, t1);
            }
            {
                var t1 = c.T0;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.T1 = memory.ReadU32((uint)(c.A0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.A0 + 8), c.T1);
            // A1 is overwritten with the point's third word, so the point pointer is gone from
            // here on and callers cannot rely on A1 after this call.
            c.A1 = memory.ReadU32((uint)(c.A1 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A1 + 8), c.A1);
            {
                var t1 = c.T1;
                c.V0 = (uint)c.T1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 8, c.V0, t1);
            }
            {
                var t1 = c.A1;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Upper bound on the first axis: V1 still holds base x, so adding the extent at offset
            // 12 and then scaling gives the exclusive end.
            c.V0 = memory.ReadU32((uint)(c.A0 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 12), c.V0);
            {
                var t1 = c.V1;
                var t2 = c.V0;
                c.V0 = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t1, t2);
            }
            {
                var t1 = c.V0;
                c.V0 = (uint)c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t1);
            }
            {
                var t1 = c.A3;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, t1, t2);
            }
            // The branch is inverted here: a zero compare result, meaning the point is at or past
            // the end, exits with 0.
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Second-axis upper bound, using base y from A2 and the extent at offset 16.
            c.V0 = memory.ReadU32((uint)(c.A0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 16), c.V0);
            {
                var t1 = c.A2;
                var t2 = c.V0;
                c.V0 = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t1, t2);
            }
            {
                var t1 = c.V0;
                c.V0 = (uint)c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t1);
            }
            {
                var t1 = c.T0;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, t1, t2);
            }
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // The last axis builds its sum in V1 because base x is no longer needed.
            c.V1 = memory.ReadU32((uint)(c.A0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 20), c.V1);
            {
                var t1 = c.T1;
                var t2 = c.V1;
                c.V1 = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, t1, t2);
            }
            {
                var t1 = c.V1;
                c.V1 = (uint)c.V1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t1);
            }
            {
                var t1 = c.A1;
                var t2 = c.V1;
                c.V1 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 5, 3, c.V1, t1, t2);
            }
            // Passing this final upper bound is the only path that returns 1.
            if (c.V1 != 0)
            {
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            // On failure V0 is set to 1 and then immediately cleared, so the result is 0.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        
        /// <summary>
        /// Builds a 24-byte stack frame and saves RA at SP+16. It then replaces A0 with the word at
        /// offset 20 of the record A0 pointed to and runs func_800317C0 with A1 as given. The
        /// callee's V0 result is returned unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031868(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            {
                var t1 = c.SP;
                // The frame is 24 bytes so that the matching add at the end restores SP; RA is
                // saved because setting up the call below overwrites it.
                c.SP = (uint)(c.SP - 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t1);
            }
            memory.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            // The word at offset 20 is used as the address of the scaled base-plus-extent record
            // that func_800317C0 reads.
            c.A0 = memory.ReadU32((uint)(c.A0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 20), c.A0);
            // RA is set to a fixed return address before the call, as a jump-and-link would, so
            // the callee and the tracker see the same link value.
            c.RA = 2147686524;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800317C0(c, m);
            // RA is read back before SP is raised, while the frame is still in place.
            c.RA = memory.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            {
                var t1 = c.SP;
                c.SP = (uint)(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t1);
            }
            return;
        }
        
        /// <summary>
        /// Point-in-box test with absolute bounds. A0 points to a point (words 0, 4, 8), and A1
        /// points to a box with its min corner at 0, 4, 8 and its exclusive max corner at 12, 16,
        /// 20. It returns 1 only when min &lt;= p &lt; max on every axis by signed compares; a
        /// point equal to the min passes and a point equal to the max fails. Argument roles are the
        /// reverse of func_800317C0, and no scaling is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003188C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // Point x stays in A2 for the max-side test later.
            c.A2 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
            c.V0 = memory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            {
                var t1 = c.A2;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Point y stays in V1 for its max-side test.
            c.V1 = memory.ReadU32((uint)(c.A0 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 4), c.V1);
            c.V0 = memory.ReadU32((uint)(c.A1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4), c.V0);
            {
                var t1 = c.V1;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // A0 is overwritten with point z, losing the point pointer; only A1 is read from
            // memory after this.
            c.A0 = memory.ReadU32((uint)(c.A0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 8), c.A0);
            c.V0 = memory.ReadU32((uint)(c.A1 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 8), c.V0);
            {
                var t1 = c.A0;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Max-side tests start here. For each one, a zero compare result means the point is at
            // or past the max and ends with 0.
            c.V0 = memory.ReadU32((uint)(c.A1 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 12), c.V0);
            {
                var t1 = c.A2;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, t1, t2);
            }
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V0 = memory.ReadU32((uint)(c.A1 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 16), c.V0);
            {
                var t1 = c.V1;
                var t2 = c.V0;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, t1, t2);
            }
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V1 = memory.ReadU32((uint)(c.A1 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + 20), c.V1);
            {
                var t1 = c.A0;
                var t2 = c.V1;
                c.V1 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 3, c.V1, t1, t2);
            }
            // Passing the z max test is the only path that returns 1; otherwise V0 goes to 1 and
            // then to 0.
            if (c.V1 != 0)
            {
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        
        /// <summary>
        /// Overlap test between two boxes, at A0 and A1, each laid out as a min corner at 0, 4, 8
        /// and a max corner at 12, 16, 20. For each axis, A1's max must be &gt;= A0's min and A1's
        /// min must be strictly &lt; A0's max, with the y pair checked first. For y ranges A0
        /// [0,10] and A1 [10,20], 10 &lt; 10 fails and the result is 0. A1 [-5,0] against the same
        /// A0 passes y because 0 &gt;= 0. It returns 1 in V0 only when all six checks pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003191C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // First check: if A1's max y is below A0's min y, the boxes are apart and the result
            // is 0.
            c.V1 = memory.ReadU32((uint)(c.A0 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 4), c.V1);
            c.V0 = memory.ReadU32((uint)(c.A1 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 16), c.V0);
            {
                var t1 = c.V0;
                var t2 = c.V1;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V1 = memory.ReadU32((uint)(c.A0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 16), c.V1);
            c.V0 = memory.ReadU32((uint)(c.A1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4), c.V0);
            {
                var t1 = c.V0;
                var t2 = c.V1;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2);
            }
            // Inverted branch: A1's min y must be strictly below A0's max y, so equality also ends
            // with 0.
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // A1's min x against A0's max x, with the same strict rule.
            c.V1 = memory.ReadU32((uint)(c.A0 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 12), c.V1);
            c.V0 = memory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            {
                var t1 = c.V0;
                var t2 = c.V1;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2);
            }
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // A1's min z against A0's max z, with the same strict rule.
            c.V1 = memory.ReadU32((uint)(c.A0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 20), c.V1);
            c.V0 = memory.ReadU32((uint)(c.A1 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 8), c.V0);
            {
                var t1 = c.V0;
                var t2 = c.V1;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2);
            }
            if (c.V0 == 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // A1's max x must not be below A0's min x; touching at A0's min still counts as
            // overlap.
            c.V1 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = memory.ReadU32((uint)(c.A1 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 12), c.V0);
            {
                var t1 = c.V0;
                var t2 = c.V1;
                c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // A0 is overwritten with A0's min z, so the first box pointer is not available after
            // this.
            c.A0 = memory.ReadU32((uint)(c.A0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 8), c.A0);
            c.V1 = memory.ReadU32((uint)(c.A1 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + 20), c.V1);
            {
                var t1 = c.V1;
                var t2 = c.A0;
                c.V1 = (int)t1 < (int)t2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, t1, t2);
            }
            // Here a zero result, meaning A1's max z is not below A0's min z, is the success path
            // returning 1; otherwise V0 goes to 1 and then to 0.
            if (c.V1 == 0)
            {
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
    }
}
