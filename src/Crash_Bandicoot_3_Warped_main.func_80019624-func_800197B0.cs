/*
 * Maintains and walks a tree of nodes in emulated memory. Each node holds its parent at offset 68
 * and its next sibling at offset 72. func_8001962C moves a node under a new parent: it unlinks the
 * node from the old parent's child list and pushes it onto the front of the new parent's list. For
 * the child-list head it uses offset 76, or offset 4 when the parent's first word is 2.
 * func_8001970C and func_800197B0 walk a subtree through offset 76 and dispatch a callback, whose
 * address arrives in A1, on each node with A2 passed through; the first runs it before the
 * children, the second after, and both react to the value 4294967271 by calling func_8001A844 with
 * A1 zero. Every step is mirrored to the PGXP tracker while Pgxp.CpuTracking is set, and
 * func_80019624 only loads a constant into V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Loads 4294967041, which is -255 as a signed 32-bit value, into V0; no other register or
    /// memory is touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019624(CpuContext c, IMemory m)
    {
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
    }

    /// <summary>
    /// Moves node A0 under node A1, taking the old parent from A0+68. On success V0 ends as 2. If
    /// A0 is not found in the old parent's list, V0 is 4294967272 (-24 signed) and nothing is
    /// written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001962C(CpuContext c, IMemory m)
    {
        PSMemory @as = (PSMemory)m;
        c.A2 = @as.ReadU32(c.A0 + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A0 + 68u, c.A2);
        }

        // A zero old parent means the node is in no list, so unlinking is skipped and the method
        // goes straight to insertion.
        if (c.A2 == 0u)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // The parent's first word picks where its child list starts: with 2 the head is read
            // from parent+4, otherwise from parent+76. For example, a parent at 0x1000 whose first
            // word is 2 has its head read from 0x1004.
            c.V1 = @as.ReadU32(c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A2, c.V1);
            }

            if (c.V1 == c.V0)
            {
                c.V1 = @as.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
                }
            }
            else
            {
                c.V1 = @as.ReadU32(c.A2 + 76u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2 + 76u, c.V1);
                }
            }

            // When the node is not the head, its predecessor must be found so that the
            // predecessor's next field can be rewritten.
            if (c.V1 != c.A0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                bool found = false;
                // Follows sibling links at offset 72 until a node whose next pointer equals A0 is
                // met; V1 then holds that predecessor.
                while (c.V1 != 0u)
                {
                    c.V0 = @as.ReadU32(c.V1 + 72u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 72u, c.V0);
                    }

                    if (c.V0 == c.A0)
                    {
                        found = true;
                        break;
                    }

                    Interrupts.Poll(c, m);
                    if (c.V1 == 0u)
                    {
                        break;
                    }

                    c.V1 = @as.ReadU32(c.V1 + 72u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V1 + 72u, c.V1);
                    }
                }

                // The end of the list was reached without meeting A0. The method returns -24 and
                // leaves the node's parent and sibling fields and both lists unchanged.
                if (!found)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 4294967272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    return;
                }

                // Bypasses the node by copying its next pointer into the predecessor, so A -> node
                // -> B becomes A -> B.
                c.V0 = @as.ReadU32(c.A0 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 + 72u, c.V0);
                }

                @as.WriteU32(c.V1 + 72u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 72u, c.V0);
                }
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // Head case: the parent's type word is checked again to get the address of the
                // head slot rather than its value, so the slot itself can be overwritten. For type
                // 2 the +76 address is replaced by +4.
                c.V1 = @as.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2, c.V1);
                }

                if (c.V1 != c.V0)
                {
                    uint _addiArg1 = c.A2;
                    c.V1 = c.A2 + 76u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 6, 76, c.V1, _addiArg1);
                    }
                }
                else
                {
                    uint _addiArg2 = c.A2;
                    c.V1 = c.A2 + 76u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 6, 76, c.V1, _addiArg2);
                    }

                    uint _addiArg3 = c.A2;
                    c.V1 = c.A2 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 6, 4, c.V1, _addiArg3);
                    }
                }

                c.V0 = @as.ReadU32(c.A0 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 + 72u, c.V0);
                }

                // The head slot now points at the node's old successor, or at zero if the node was
                // the only child.
                @as.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
            }
        }

        // Insertion order matters. First the parent field is set. Next, the new parent's current
        // head is copied into the node's next field. Only then is the node stored as the head, so
        // earlier children follow it instead of being lost.
        @as.WriteU32(c.A0 + 68u, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.A0 + 68u, c.A1);
        }

        c.V1 = @as.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1, c.V1);
        }

        c.V0 = 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        // The same +4 / +76 choice as for the old parent, applied to the new parent's first word,
        // fetches the existing head.
        if (c.V1 == c.V0)
        {
            c.V0 = @as.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
            }

            @as.WriteU32(c.A0 + 72u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = @as.ReadU32(c.A1 + 76u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1 + 76u, c.V0);
            }

            @as.WriteU32(c.A0 + 72u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 72u, c.V0);
            }
        }

        c.V1 = @as.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1, c.V1);
        }

        c.V0 = 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        // Computes the address of the new parent's head slot so the node can be stored there as
        // its first child.
        if (c.V1 != c.V0)
        {
            uint _addiArg4 = c.A1;
            c.V1 = c.A1 + 76u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 5, 76, c.V1, _addiArg4);
            }
        }
        else
        {
            uint _addiArg5 = c.A1;
            c.V1 = c.A1 + 76u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 5, 76, c.V1, _addiArg5);
            }

            uint _addiArg6 = c.A1;
            c.V1 = c.A1 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 5, 4, c.V1, _addiArg6);
            }
        }

        @as.WriteU32(c.V1, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V1, c.A0);
        }
    }

    /// <summary>
    /// Pre-order walk. It dispatches the callback at A1 with (A0, A2), and unless the result is
    /// 4294967271 (-25 signed) it then walks each child. V0 returns the node's own callback result.
    /// If that result was -25, func_8001A844(node, 0) is called and -25 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001970C(CpuContext c, IMemory m)
    {
        PSMemory @as = (PSMemory)m;
        // Reserves a 40-byte frame with S0–S3 at SP+16..28 and RA at SP+32. Saving these lets each
        // recursion level keep its node, callback, argument and result in S0–S3.
        uint _addiArg1 = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, _addiArg1);
        }

        @as.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }

        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }

        @as.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }

        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 5, c.S1);
        }

        @as.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }

        c.S2 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 6, c.S2);
        }

        // A0 still holds the node, so the dispatched callback receives the node and the
        // pass-through argument.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 18, c.A1);
        }

        @as.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }

        @as.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }

        c.RA = 0x80019738;
        Dispatcher.Call(c, m, c.S1);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 2, c.S3);
        }

        c.V0 = 4294967271u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        // Only a result other than -25 leads into the children. A result of -25 skips the whole
        // subtree.
        if (c.S3 != c.V0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.A0 = @as.ReadU32(c.S0 + 76u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 76u, c.A0);
            }

            // The child list is read from offset 76 without any type check. An empty list returns
            // the callback result at once.
            if (c.A0 == 0u)
            {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 19, c.V0);
                }
            }
            else
            {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 19, c.V0);
                }

                // A child whose first word is zero ends the walk, so neither it nor any later
                // sibling is visited.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = @as.ReadU32(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A0, c.V0);
                    }

                    if (c.V0 == 0)
                    {
                        c.A1 = c.S1;
                        if (!Pgxp.CpuTracking)
                        {
                            break;
                        }

                        PgxpCpu.Move(5, 17, c.A1);
                        break;
                    }

                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 17, c.A1);
                    }

                    // The next sibling is read before the recursive call and held in S0, which the
                    // callee saves and restores. Any change the call makes to the child's offset
                    // 72 therefore does not change which node comes next.
                    c.S0 = @as.ReadU32(c.A0 + 72u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(16, c.A0 + 72u, c.S0);
                    }

                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 18, c.A2);
                    }

                    c.RA = 2147587972u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    // The child walk's own result is discarded. After the loop, V0 is set from S3,
                    // this node's callback result.
                    func_8001970C(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                } while (c.A0 != 0);

                c.V0 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 19, c.V0);
                }
            }
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            // func_8001A844 receives the node and zero. V0 is then set to -25 again after the
            // call.
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            c.RA = 2147587920u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8001A844(c, m);
            c.V0 = 4294967271u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        // The epilogue restores RA and S3–S0 from the frame and releases the 40 bytes, returning
        // SP to its entry value.
        c.RA = @as.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }

        c.S3 = @as.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }

        c.S2 = @as.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }

        c.S1 = @as.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }

        c.S0 = @as.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        uint _addiArg2 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, _addiArg2);
        }
    }

    /// <summary>
    /// Post-order walk. It walks every child of A0 first, then dispatches the callback at A1 with
    /// (A0, A2). When a child walk returns -25, func_8001A844 is called with this node, not the
    /// child, and zero. On return, V0 is whatever the dispatched callback left there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800197B0(CpuContext c, IMemory m)
    {
        PSMemory @as = (PSMemory)m;
        // Reserves a 40-byte frame with S0 at SP+16, S1 at 20, S2 at 24, S3 at 28, S4 at 32 and RA
        // at 36. S1 keeps the node, S2 the argument and S3 the callback across the recursive
        // calls.
        uint _addiArg1 = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, _addiArg1);
        }

        @as.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }

        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }

        @as.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }

        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }

        @as.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }

        @as.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }

        @as.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }

        @as.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }

        c.A0 = @as.ReadU32(c.S1 + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1 + 76u, c.A0);
        }

        if (c.A0 == 0u)
        {
            c.S2 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 6, c.S2);
            }
        }
        else
        {
            c.S2 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 6, c.S2);
            }

            // -25 is kept in callee-saved S4 so the comparison still works after each recursive
            // call without reloading it.
            c.S4 = 4294967271u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(20, c.S4);
            }

            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 19, c.A1);
            }

            // Unlike func_8001970C, this loop does not stop at a child whose first word is zero.
            // It ends only when the sibling pointer read from offset 72 is zero.
            while (true)
            {
                Interrupts.Poll(c, m);
                // The next sibling is saved in S0 before recursing, so changes the call makes to
                // the child's link do not affect the walk.
                c.S0 = @as.ReadU32(c.A0 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, c.A0 + 72u, c.S0);
                }

                c.A2 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 18, c.A2);
                }

                c.RA = 2147588088u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800197B0(c, m);
                // V0 holds the child subtree's callback result, that is, the child's own callback,
                // which runs last in its walk.
                if (c.V0 != c.S4)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }

                    // A0 is set to S1, the node being walked. A child result of -25 therefore
                    // calls func_8001A844(node, 0), once for each such child. A0 is then set back
                    // to the saved sibling.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }

                    c.A1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }

                    c.RA = 2147588108u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    func_8001A844(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }

                if (c.A0 == 0)
                {
                    break;
                }

                // A1 is reloaded with the callback address on each pass, since the calls made in
                // the loop may overwrite it.
                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 19, c.A1);
                }
            }

            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 19, c.A1);
            }
        }

        // The node's own callback runs only after all its children, with A0 the node and A1 the
        // pass-through argument.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 18, c.A1);
        }

        c.RA = 0x80019824;
        Dispatcher.Call(c, m, c.S3);
        c.RA = @as.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }

        c.S4 = @as.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }

        c.S3 = @as.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }

        c.S2 = @as.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }

        c.S1 = @as.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }

        c.S0 = @as.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        uint _addiArg2 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, _addiArg2);
        }
    }
}
