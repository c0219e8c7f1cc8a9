/*
 * Tests whether a point lies inside a four-vertex polygon and leaves 1 (inside) or 0 (outside) in
 * V0. A0 points to the point as two 32-bit words, x at +0 and y at +4. A1 points to four vertices
 * of eight bytes each, laid out the same way. The outer method reserves 32 bytes of stack, runs
 * the local TestPoint and then restores SP. TestPoint rejects points outside the vertices'
 * bounding box, then gathers the x values where the horizontal line through the point meets each
 * edge into that stack buffer, sorts them, trims repeated end values and checks whether x falls in
 * a span. DivideV1ByV0 and MultiplyV1ByV0 do the fixed-point interpolation of each crossing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;
using Interrupts = RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// All inputs and outputs pass through the shared CpuContext registers: A0 and A1 in, V0
        /// out. T0–T5, A0–A3, V1, At, LO and HI are all overwritten along the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003116C(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory ps = (PSMemory)m;
            uint oldSp;
            oldSp = c.SP;
            // The 32 bytes hold the crossing buffer. Each of the four edges stores at most two
            // 4-byte x values, so the buffer needs at most 8 words.
            c.SP = c.SP - 32u;
            // When PGXP tracking is on, each register step is mirrored to PgxpCpu using register
            // numbers, with 29 standing for SP as the matching Addi shows.
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, oldSp);

            // Every return inside TestPoint comes back here, so the stack adjustment below runs on
            // every result path.
            TestPoint();

            oldSp = c.SP;
            // Undoes the 32-byte reservation before the caller sees SP again.
            c.SP = c.SP + 32u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, oldSp);

            // Inclusive comparisons are used throughout, so points on the bounding box or exactly
            // on a crossing count as inside.
            void TestPoint()
            {
                uint prev, lhs, rhs;
                // T2 starts at 1 because vertex 0 seeds the minimum and maximum. T1 therefore
                // starts at vertex 1, eight bytes past A1.
                c.T2 = 1u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                prev = c.A1;
                c.T1 = c.A1 + 8u;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(9, 5, unchecked((short)8), c.T1, prev);
                c.A3 = ps.ReadU32((c.A1) + 0u);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1, c.A3);
                c.T0 = ps.ReadU32((c.A1) + 4u);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 4u, c.T0);
                // From here T3 and A3 hold the minimum and maximum x, and T4 and T0 the minimum
                // and maximum y, all seeded from vertex 0.
                c.T3 = c.A3;
                if(Pgxp.CpuTracking) PgxpCpu.Move(11, 7, c.T3);
                c.T4 = c.T0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(12, 8, c.T4);

                // Bounding box of the four corners
                while (true) {
                    // Interrupts are polled once per loop pass.
                    Interrupts.Poll(c, m);
                    c.A2 = ps.ReadU32((c.T1) + 0u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T1, c.A2);
                    lhs = c.A2;
                    rhs = c.T3;
                    // Coordinates are compared as signed ints, so negative values order correctly.
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 11, c.V0, lhs, rhs);
                    // Both branches compute V0 = maxX < x; only the else branch also lowers the
                    // minimum. Example: with the running min and max at 10 and vertex x = 4, T3
                    // becomes 4 and A3 stays 10.
                    if (c.V0 == 0u) {
                        lhs = c.A3;
                        rhs = c.A2;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, lhs, rhs);
                    }
                    else {
                        lhs = c.A3;
                        rhs = c.A2;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, lhs, rhs);
                        c.T3 = c.A2;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(11, 6, c.T3);
                    }
                    // Raises the running maximum x when the vertex exceeds it.
                    if (c.V0 != 0u) {
                        c.A3 = c.A2;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                    }
                    c.A2 = ps.ReadU32((c.T1) + 4u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T1 + 4u, c.A2);
                    lhs = c.A2;
                    rhs = c.T4;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 12, c.V0, lhs, rhs);
                    // Same min/max update as for x, applied to the y word at +4.
                    if (c.V0 == 0u) {
                        lhs = c.T0;
                        rhs = c.A2;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 6, c.V0, lhs, rhs);
                    }
                    else {
                        lhs = c.T0;
                        rhs = c.A2;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 6, c.V0, lhs, rhs);
                        c.T4 = c.A2;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(12, 6, c.T4);
                    }
                    if (c.V0 != 0u) {
                        c.T0 = c.A2;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(8, 6, c.T0);
                    }
                    prev = c.T2;
                    c.T2 = c.T2 + 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)1), c.T2, prev);
                    prev = c.T2;
                    // T2 runs 2, 3, 4, so vertices 1, 2 and 3 are each visited once. The loop
                    // stops before T1 would move past vertex 3.
                    c.V0 = ((int)c.T2 < 4) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, unchecked((short)4), c.V0, prev);
                    if (c.V0 == 0u) { break; }
                    prev = c.T1;
                    c.T1 = c.T1 + 8u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)8), c.T1, prev);
                }
                prev = c.T1;
                c.T1 = c.T1 + 8u;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)8), c.T1, prev);
                // T5 takes the point's x. A0 is then overwritten with the point's y; the read uses
                // A0 before the assignment replaces it.
                c.T5 = ps.ReadU32((c.A0) + 0u);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A0, c.T5);
                c.A0 = ps.ReadU32((c.A0) + 4u);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 4u, c.A0);

                // Reject points outside the bounding box
                lhs = c.T5;
                // Each of the four checks returns 0 as soon as the point lies strictly outside the
                // box. A point exactly on a box edge passes all four.
                rhs = c.T3;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 11, c.V0, lhs, rhs);
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                lhs = c.A3;
                rhs = c.T5;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 13, c.V0, lhs, rhs);
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                lhs = c.A0;
                rhs = c.T4;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 12, c.V0, lhs, rhs);
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                lhs = c.T0;
                rhs = c.A0;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 4, c.V0, lhs, rhs);
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

                // A degenerate box counts as inside
                if (c.T3 == c.A3) {
                    c.V0 = 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A box of zero height likewise returns with V0 = 1. T0 is cleared on both paths
                // and becomes the crossing count below.
                if (c.T4 == c.T0) {
                    c.T0 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                    return;
                }
                c.T0 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);

                // Crossings of the horizontal line through the point with each edge
                c.A3 = c.SP;
                if(Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
                c.T2 = c.T0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(10, 8, c.T2);
                c.T4 = ps.ReadU32((c.A1) + 0u);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1, c.T4);
                c.A2 = ps.ReadU32((c.A1) + 4u);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 4u, c.A2);
                while (true) {
                    Interrupts.Poll(c, m);
                    prev = c.T2;
                    // The next vertex index is (T2 + 1) & 3, scaled by 8 bytes. For T2 = 3 this
                    // gives 4 & 3 = 0, so the last edge closes back to vertex 0.
                    c.V0 = c.T2 + 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, unchecked((short)1), c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & 3u;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.T1 = lhs + rhs;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(9, 5, 2, c.T1, lhs, rhs);
                    c.T3 = ps.ReadU32((c.T1) + 0u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T1, c.T3);
                    c.T1 = ps.ReadU32((c.T1) + 4u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1 + 4u, c.T1);

                    bool stored;
                    // The current vertex lies on the line, so its x is stored. If the next vertex
                    // is on the line too, its x is stored first, so a horizontal edge on the line
                    // adds two values. A vertex on the line is also stored by the edge ending at
                    // it, so such vertices appear twice in the buffer.
                    if (c.A2 == c.A0) {
                        if (c.T1 == c.A2) {
                            ps.WriteU32((c.A3) + 0u, c.T3);
                            if(Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A3, c.T3);
                            prev = c.A3;
                            c.A3 = c.A3 + 4u;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, prev);
                            prev = c.T0;
                            c.T0 = c.T0 + 1u;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, prev);
                        }
                        ps.WriteU32((c.A3) + 0u, c.T4);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A3, c.T4);
                        stored = true;
                    }
                    else if (c.T1 != c.A0) {
                        lhs = c.A2;
                        rhs = c.T1;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 9, c.V0, lhs, rhs);
                        // This is the edge whose current y is at least the next y. Only nextY < py
                        // < curY yields a crossing.
                        if (c.V0 == 0u) {
                            // Edge going down
                            lhs = c.T1;
                            rhs = c.A0;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 4, c.V0, lhs, rhs);
                            lhs = c.A0;
                            rhs = c.T1;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 9, c.V0, lhs, rhs);
                            // The next y is above py; since the current y is at least as large,
                            // the whole edge is above and nothing is stored.
                            if (c.V0 != 0u) {
                                lhs = c.A2;
                                rhs = c.A0;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, lhs, rhs);
                                stored = false;
                            }
                            else {
                                lhs = c.A2;
                                rhs = c.A0;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, lhs, rhs);
                                // The current y is below py; since the next y is no larger, the
                                // whole edge is below and nothing is stored.
                                if (c.V0 != 0u) {
                                    lhs = c.A0;
                                    rhs = c.T1;
                                    c.V1 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 9, c.V1, lhs, rhs);
                                    stored = false;
                                }
                                else {
                                    // Computes x = nextX + (curX − nextX) · ((py − nextY) << 12) /
                                    // (curY − nextY), then shifts right by 12. Example: current
                                    // (80,40), next (0,0), py = 10 gives (10 << 12) / 40 = 1024,
                                    // then 1024 · 80 = 81920, >> 12 = 20, + 0 = 20.
                                    lhs = c.A0;
                                    rhs = c.T1;
                                    c.V1 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 9, c.V1, lhs, rhs);
                                    prev = c.V1;
                                    // The shifted dividend keeps its sign only while the y
                                    // difference stays below 2^19.
                                    c.V1 = c.V1 << 12;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 12, c.V1, prev);
                                    lhs = c.A2;
                                    rhs = c.T1;
                                    c.V0 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 9, c.V0, lhs, rhs);
                                    DivideV1ByV0();
                                    lhs = c.T4;
                                    rhs = c.T3;
                                    c.V0 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 12, 11, c.V0, lhs, rhs);
                                    MultiplyV1ByV0();
                                    prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 12);
                                    if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.T3;
                                    c.A2 = lhs + rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 11, c.A2, lhs, rhs);
                                    ps.WriteU32((c.A3) + 0u, c.A2);
                                    if(Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A3, c.A2);
                                    stored = true;
                                }
                            }
                        }
                        else {
                            // Edge going up
                            lhs = c.T1;
                            rhs = c.A0;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 4, c.V0, lhs, rhs);
                            if (c.V0 != 0u) {
                                lhs = c.A0;
                                rhs = c.A2;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, lhs, rhs);
                                stored = false;
                            }
                            else {
                                lhs = c.A0;
                                rhs = c.A2;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, lhs, rhs);
                                if (c.V0 != 0u) {
                                    lhs = c.A0;
                                    rhs = c.A2;
                                    c.V1 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 6, c.V1, lhs, rhs);
                                    stored = false;
                                }
                                else {
                                    // Computes x = curX + (nextX − curX) · ((py − curY) << 12) /
                                    // (nextY − curY), then shifts right by 12. Example: (0,0) to
                                    // (100,40) with py = 10 gives 40960 / 40 = 1024, then 1024 ·
                                    // 100 >> 12 = 25.
                                    lhs = c.A0;
                                    rhs = c.A2;
                                    c.V1 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 6, c.V1, lhs, rhs);
                                    prev = c.V1;
                                    c.V1 = c.V1 << 12;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 12, c.V1, prev);
                                    lhs = c.T1;
                                    rhs = c.A2;
                                    c.V0 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 6, c.V0, lhs, rhs);
                                    DivideV1ByV0();
                                    lhs = c.T3;
                                    rhs = c.T4;
                                    c.V0 = lhs - rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 11, 12, c.V0, lhs, rhs);
                                    MultiplyV1ByV0();
                                    prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 12);
                                    if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.T4;
                                    c.A2 = lhs + rhs;
                                    if(Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 12, c.A2, lhs, rhs);
                                    ps.WriteU32((c.A3) + 0u, c.A2);
                                    if(Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A3, c.A2);
                                    stored = true;
                                }
                            }
                        }
                    }
                    else {
                        // Only the next vertex is on the line, so its x is stored. The same vertex
                        // is stored again when it becomes the current vertex.
                        lhs = c.A2;
                        rhs = c.T1;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 9, c.V0, lhs, rhs);
                        ps.WriteU32((c.A3) + 0u, c.T3);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A3, c.T3);
                        stored = true;
                    }

                    // Each stored value moves the cursor one word forward and adds one to the
                    // count T0.
                    if (stored) {
                        prev = c.A3;
                        c.A3 = c.A3 + 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, prev);
                        prev = c.T0;
                        c.T0 = c.T0 + 1u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, prev);
                    }
                    prev = c.T2;
                    c.T2 = c.T2 + 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)1), c.T2, prev);
                    // The next vertex becomes the current one: x is copied here, and y is copied
                    // from T1 when the loop continues.
                    c.T4 = c.T3;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(12, 11, c.T4);
                    prev = c.T2;
                    c.V0 = ((int)c.T2 < 4) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, unchecked((short)4), c.V0, prev);
                    if (c.V0 == 0u) { break; }
                    c.A2 = c.T1;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(6, 9, c.A2);
                }
                c.A2 = c.T1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 9, c.A2);
                // A2 is reused as the bubble sort's swapped flag.
                c.A2 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

                // Sort the crossings
                while (true) {
                    Interrupts.Poll(c, m);
                    prev = c.T0;
                    c.T2 = c.T0 - 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 8, unchecked((short)-1), c.T2, prev);
                    // With fewer than two values no pass runs and A2 stays 0, so the sort ends at
                    // once.
                    if ((int)c.T2 <= 0) {
                        c.A3 = c.SP;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
                    }
                    else {
                        c.A3 = c.SP;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
                        prev = c.SP;
                        // Each pass compares T0 − 1 adjacent pairs (A3, A1), swapping when the
                        // right value is smaller and setting A2. Passes repeat until one makes no
                        // swap. Example: [30,10,20] becomes [10,20,30] in the first pass, and the
                        // second pass makes no swap.
                        c.A1 = c.SP + 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)4), c.A1, prev);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = ps.ReadU32((c.A3) + 0u);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3, c.A0);
                            c.V1 = ps.ReadU32((c.A1) + 0u);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                            if (c.V0 != 0u) {
                                c.A2 = 1u;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                ps.WriteU32((c.A3) + 0u, c.V1);
                                if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);
                                ps.WriteU32((c.A1) + 0u, c.A0);
                                if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
                            }
                            prev = c.A1;
                            c.A1 = c.A1 + 4u;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, prev);
                            prev = c.T2;
                            c.T2 = c.T2 - 1u;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)-1), c.T2, prev);
                            if ((int)c.T2 <= 0) { break; }
                            prev = c.A3;
                            c.A3 = c.A3 + 4u;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, prev);
                        }
                        prev = c.A3;
                        c.A3 = c.A3 + 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, prev);
                    }
                    if (c.A2 == 0u) { break; }
                    c.A2 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                }
                c.A2 = 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

                // Drop repeats of the first crossing
                bool foundDistinctHead = false;
                prev = c.T0;
                c.V0 = ((int)c.T0 < 2) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)2), c.V0, prev);
                // V0 is read later as the test T0 < 3; T0 < 2 already implies it, so V0 = 1
                // carries that meaning.
                if (c.V0 != 0u) {
                    c.A3 = c.SP;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
                }
                else {
                    c.A3 = c.SP;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
                    c.A2 = ps.ReadU32((c.SP) + 0u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP, c.A2);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32((c.A3) + 4u);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4u, c.V0);
                        if (c.V0 != c.A2) {
                            prev = c.T0;
                            // Records T0 < 3 for the tail step, which runs only when at least
                            // three values remain.
                            c.V0 = ((int)c.T0 < 3) ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)3), c.V0, prev);
                            foundDistinctHead = true;
                            break;
                        }
                        prev = c.T0;
                        c.V0 = ((int)c.T0 < 3) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)3), c.V0, prev);
                        prev = c.T0;
                        c.T0 = c.T0 - 1u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-1), c.T0, prev);
                        prev = c.T0;
                        c.V0 = ((int)c.T0 < 2) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)2), c.V0, prev);
                        if (c.V0 != 0u) { break; }
                        prev = c.A3;
                        c.A3 = c.A3 + 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, prev);
                    }
                    // The loop ended because every value matched the first. A3 steps to the final
                    // copy, leaving a single value.
                    if (!foundDistinctHead) {
                        prev = c.A3;
                        c.A3 = c.A3 + 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, prev);
                    }
                }
                if (!foundDistinctHead) {
                    prev = c.T0;
                    c.V0 = ((int)c.T0 < 3) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)3), c.V0, prev);
                }

                // Drop repeats of the last crossing
                bool foundDistinctTail = false;
                // Collapses trailing duplicates by lowering T0, never below 2. Example: [3,7,7]
                // becomes [3,7].
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 1u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    prev = c.T0;
                    // V1 = A3 + 4·(T0 − 2) is the second-to-last entry, and A2 loads the last
                    // value. Example: T0 = 3 gives A3 + 4.
                    c.V0 = c.T0 << 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 - 8u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, prev);
                    lhs = c.A3;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 2, c.V1, lhs, rhs);
                    c.A2 = ps.ReadU32((c.V1) + 4u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32((c.V1) + 0u);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        if (c.V0 != c.A2) {
                            c.V0 = 1u;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            foundDistinctTail = true;
                            break;
                        }
                        c.V0 = 1u;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        prev = c.T0;
                        c.T0 = c.T0 - 1u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-1), c.T0, prev);
                        prev = c.T0;
                        c.V0 = ((int)c.T0 < 3) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, unchecked((short)3), c.V0, prev);
                        if (c.V0 != 0u) { break; }
                        prev = c.V1;
                        c.V1 = c.V1 - 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-4), c.V1, prev);
                    }
                    if (!foundDistinctTail) {
                        prev = c.V1;
                        c.V1 = c.V1 - 4u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-4), c.V1, prev);
                        // V0 ends as 1 on every path here, so the next test asks whether exactly
                        // one crossing remains.
                        c.V0 = 1u;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }

                // Test the point against the crossing spans
                if (c.T0 == c.V0) {
                    c.V0 = ps.ReadU32((c.A3) + 0u);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                    if (c.T5 != c.V0) {
                        c.V0 = 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    else {
                        c.V0 = 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        c.V0 = 1u;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                else {
                    // Otherwise the values are taken as (left, right) pairs, and 1 is returned
                    // when left ≤ x ≤ right. T0 drops by 2 per pair, and 0 is returned once the
                    // pairs run out. Example: [20,60] with x = 30 returns 1.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32((c.A3) + 0u);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                        lhs = c.T5;
                        rhs = c.V0;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 2, c.V0, lhs, rhs);
                        if (c.V0 == 0u) {
                            c.V0 = ps.ReadU32((c.A3) + 4u);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4u, c.V0);
                            lhs = c.V0;
                            rhs = c.T5;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 13, c.V0, lhs, rhs);
                            if (c.V0 == 0u) {
                                c.V0 = 1u;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                return;
                            }
                            c.V0 = 1u;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        prev = c.T0;
                        c.T0 = c.T0 - 2u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-2), c.T0, prev);
                        if ((int)c.T0 <= 0) { break; }
                        prev = c.A3;
                        c.A3 = c.A3 + 8u;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)8), c.A3, prev);
                    }
                    prev = c.A3;
                    c.A3 = c.A3 + 8u;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)8), c.A3, prev);
                    c.V0 = 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
            }

            // Signed division following MIPS rules: LO gets the quotient and HI the remainder. A
            // zero divisor leaves both unchanged. INT_MIN / −1 is special-cased to LO = INT_MIN
            // and HI = 0, because C# integer division would throw OverflowException there.
            void DivideV1ByV0()
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                if (rhs != 0u) {
                    if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0x00000000u;
                    } else {
                        c.LO = (uint)((int)lhs / (int)rhs);
                        c.HI = (uint)((int)lhs % (int)rhs);
                    }
                }
                if(Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, true);
                // Bios.Break runs after the division for a zero divisor. It also runs for INT_MIN
                // / −1, which is checked at 620 while V1 still holds the dividend. In this file
                // the divisor is a y difference that the branch conditions make positive.
                if (c.V0 == 0u) {
                    Bios.Break(c, m);
                }
                // At is set to −1 for the comparison and ends as 0x80000000 on both paths.
                c.At = 0xFFFFFFFFu;
                if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V0 != c.At) {
                    c.At = 0x80000000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                } else {
                    c.At = 0x80000000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                // The quotient is returned in V1, replacing the dividend.
                c.V1 = c.LO;
                if(Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            }

            // Forms the full 64-bit signed product into HI:LO. Only the low word is copied to V1,
            // so callers see the product wrapped to 32 bits.
            void MultiplyV1ByV0()
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                long product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                c.V1 = c.LO;
                if(Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            }
        }
    }
}
