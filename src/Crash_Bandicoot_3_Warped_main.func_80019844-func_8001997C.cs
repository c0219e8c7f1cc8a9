/*
 * Three walkers over a tree of nodes in emulated memory, each following the MIPS calling
 * convention: arguments arrive in A0–A2, the result leaves in V0, and the callee-saved registers
 * plus RA are kept in a stack frame from entry until return. A node whose first word is 2 keeps
 * its first child at offset 0x4, and any other node keeps it at 0x4C. Siblings are chained through
 * offset 0x48 until a zero link. func_80019844 walks the tree depth-first through a callback
 * address and stops at the first nonzero result. func_80019900 and func_8001997C hand each direct
 * child to another routine along with the caller's A1 and A2, and both return the constant
 * 0xFFFFFF01.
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
    /// Returns in V0 the first nonzero value that the callback at A1 gives for node A0 or any
    /// descendant, with A2 passed as the callback's second argument. A node is visited before its
    /// children, and children are visited in link order. A zero A0 returns 0. Type-2 nodes are not
    /// passed to the callback, but their children are. Example: if the callback returns 0 for the
    /// root and 5 for its second child, the first child's whole subtree is visited, 5 is returned,
    /// and the later siblings are skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019844(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // SP drops by 0x28 to make a frame for S0–S3 and RA. When tracking is on, each register
        // operation is mirrored into the PGXP tracker using MIPS register numbers: 29 is SP, 16–19
        // are S0–S3 and 31 is RA.
        var stack_base = c.SP;
        c.SP = (uint)(c.SP - 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)-0x28,c.SP,stack_base);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16,(uint)(c.SP + 0x10),c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18,(uint)(c.SP + 0x18),c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18,5,c.S2);
        mem.WriteU32(c.SP + 0x1c, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19,(uint)(c.SP + 0x1c),c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19,6,c.S3);
        // V1 carries the running result. Starting it at 0 makes a null node, or a tree where no
        // callback returns nonzero, yield 0.
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3,0,c.V1);
        mem.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31,(uint)(c.SP + 0x20),c.RA);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,(uint)(c.SP + 0x14),c.S1);
        if(c.S0 == 0)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
        }
        else
        {
            c.V0 = mem.ReadU32(c.S0 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,(uint)(c.S0),c.V0);
            // S1 holds the type constant 2, which is used both to skip the callback and to choose
            // the child list.
            c.S1 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17,c.S1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
            if(c.V0 != c.S1)
            {
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,19,c.A1);
                // Dispatcher.Call resolves the address held in S2 when it runs. RA is set first so
                // the callee sees a return address inside this routine.
                c.RA = 0x80019888;
                Dispatcher.Call(c, m, c.S2);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3,2,c.V1);
                if(c.V1 == 0)
                {
                    // The type word is read again after the callback, so the child list is chosen
                    // from whatever the callback left at node+0.
                    c.V0 = mem.ReadU32(c.S0 + 0x0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,(uint)(c.S0),c.V0);
                }
            }
            // A nonzero callback result skips the children entirely, and V0 still holds that value
            // on return.
            if(c.V1 == 0)
            {
                if(c.V0 == c.S1)
                {
                    c.A0 = mem.ReadU32(c.S0 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.S0 + 0x4),c.A0);
                }
                else
                {
                    c.A0 = mem.ReadU32(c.S0 + 0x4c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.S0 + 0x4c),c.A0);
                }
                // The result test sits at the top of the loop, so a nonzero result from one
                // child's subtree ends the walk before the next sibling is touched.
                while(c.A0 != 0)
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,c.A1);
                    if(c.V1 != 0) break;
                    // Polling on each pass keeps emulated interrupts serviced during a long walk.
                    Interrupts.Poll(c, m);
                    // The next-sibling link is read before recursing and kept in S0. The recursive
                    // call saves and restores S0, so the link survives the call.
                    c.S0 = mem.ReadU32(c.A0 + 0x48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.A0 + 0x48),c.S0);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6,19,c.A2);
                    c.RA = 0x800198c8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                    // Recurses into the child with the same callback and argument. The child's
                    // result comes back in V0 and is copied to V1 for the test at the top.
                    func_80019844(c,m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3,2,c.V1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                }
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
            }
        }
        // Restores RA and S0–S3 from the frame and releases it. V0 already holds the result.
        c.RA = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)(c.SP + 0x20),c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19,(uint)(c.SP + 0x1c),c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,(uint)(c.SP + 0x18),c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,(uint)(c.SP + 0x14),c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.SP + 0x10),c.S0);
        stack_base = c.SP;
        c.SP = (uint)(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)0x28,c.SP,stack_base);
        return;
    }

    /// <summary>
    /// Passes each direct child of node A0 to func_8001970C with the caller's A1 and A2, and
    /// ignores what that call returns. A node with no children makes no calls. There is no zero
    /// check on A0, so the type word is read from whatever address A0 holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019900(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var stack_base = c.SP;
        c.SP = (uint)(c.SP - 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)-0x20,c.SP,stack_base);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,(uint)(c.SP + 0x14),c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17,5,c.S1);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18,(uint)(c.SP + 0x18),c.S2);
        mem.WriteU32(c.SP + 0x1c, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31,(uint)(c.SP + 0x1c),c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16,(uint)(c.SP + 0x10),c.S0);
        c.V1 = mem.ReadU32(c.A0 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,(uint)(c.A0),c.V1);
        c.V0 = 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // A1 and A2 are moved into S1 and S2 because the argument registers are reloaded for every
        // child call.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18,6,c.S2);
        if(c.V1 == c.V0)
        {
            c.A0 = mem.ReadU32(c.A0 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.A0 + 0x4),c.A0);
        }
        else
        {
            c.A0 = mem.ReadU32(c.A0 + 0x4c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.A0 + 0x4c),c.A0);
        }
        // The do-while is entered only once the first child is known to be nonzero. Each pass
        // takes the next child from the link read before func_8001970C runs.
        if(c.A0 != 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.S0 = mem.ReadU32(c.A0 + 0x48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.A0 + 0x48),c.S0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6,18,c.A2);
                c.RA = 0x80019954;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_8001970C(c,m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
            } while(c.A0 != 0);
        }
        c.RA = mem.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)(c.SP + 0x1c),c.RA);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,(uint)(c.SP + 0x18),c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,(uint)(c.SP + 0x14),c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.SP + 0x10),c.S0);
        // V0 is set after the restores and does not depend on any child call.
        c.V0 = 0xffffff01;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        stack_base = c.SP;
        c.SP = (uint)(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)0x20,c.SP,stack_base);
        return;
    }

    /// <summary>
    /// Passes each direct child of node A0 to func_800197B0 with A1 and A2. Whenever that call
    /// returns 0xFFFFFFE7 and node A0's type word is not 2, func_8001A844 is then called with A0
    /// set to node A0 and A1 set to 0, before the walk moves on. That hook can run once for every
    /// matching child. V0 is always 0xFFFFFF01 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001997C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var stack_base = c.SP;
        c.SP = (uint)(c.SP - 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)-0x30,c.SP,stack_base);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,(uint)(c.SP + 0x14),c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17,4,c.S1);
        mem.WriteU32(c.SP + 0x20, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20,(uint)(c.SP + 0x20),c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20,5,c.S4);
        mem.WriteU32(c.SP + 0x24, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21,(uint)(c.SP + 0x24),c.S5);
        mem.WriteU32(c.SP + 0x28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31,(uint)(c.SP + 0x28),c.RA);
        mem.WriteU32(c.SP + 0x1c, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19,(uint)(c.SP + 0x1c),c.S3);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18,(uint)(c.SP + 0x18),c.S2);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16,(uint)(c.SP + 0x10),c.S0);
        c.V1 = mem.ReadU32(c.S1 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,(uint)(c.S1),c.V1);
        c.V0 = 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21,6,c.S5);
        if(c.V1 == c.V0)
        {
            c.A0 = mem.ReadU32(c.S1 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.S1 + 0x4),c.A0);
        }
        else
        {
            c.A0 = mem.ReadU32(c.S1 + 0x4c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.S1 + 0x4c),c.A0);
        }
        // The compared constants are kept in S3 and S2, callee-saved registers, so they need no
        // reloading after each call.
        c.S3 = 0xffffffe7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19,c.S3);
        if(c.A0 != 0)
        {
            c.S2 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18,c.S2);
            do
            {
                Interrupts.Poll(c, m);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,20,c.A1);
                // The sibling link is read before the call and held in S0, so the walk goes on
                // from the link that was there before func_800197B0 ran.
                c.S0 = mem.ReadU32(c.A0 + 0x48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.A0 + 0x48),c.S0);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6,21,c.A2);
                c.RA = 0x800199e4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_800197B0(c,m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                if(c.V0 == c.S3)
                {
                    // The parent's type word is read again on each match, so the check sees what
                    // earlier calls left at node+0.
                    c.V0 = mem.ReadU32(c.S1 + 0x0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,(uint)(c.S1),c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
                    if(c.V0 != c.S2)
                    {
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5,0,c.A1);
                        c.RA = 0x80019a04;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        func_8001A844(c,m);
                    }
                    // A0 is reset to the saved sibling, because the hook branch loaded it with the
                    // parent. The loop test then ends the walk at a zero link.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                }
            } while(c.A0 != 0);
        }
        // Restores RA and S0–S5 in reverse of the saves, then returns the constant result.
        c.RA = mem.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)(c.SP + 0x28),c.RA);
        c.S5 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21,(uint)(c.SP + 0x24),c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20,(uint)(c.SP + 0x20),c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19,(uint)(c.SP + 0x1c),c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,(uint)(c.SP + 0x18),c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,(uint)(c.SP + 0x14),c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.SP + 0x10),c.S0);
        c.V0 = 0xffffff01;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        stack_base = c.SP;
        c.SP = (uint)(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)0x30,c.SP,stack_base);
        return;
    }
}
