/*
 * Forwards interrupt-related calls through a table of handlers, reads and replaces a 16-bit
 * interrupt mask, and waits with a time limit for a global counter to reach a target, all on a
 * MIPS-style register context (CpuContext) and memory. Arguments come in A0 and A1, results go out
 * in V0, and each routine that makes a call saves RA on its own stack frame first. Every register
 * step is followed by an optional PgxpCpu call that mirrors it when Pgxp.CpuTracking is on, using
 * MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 29 = SP, 31 = RA). The callback routines
 * each load one table pointer from a global word and call a different slot of that table through
 * Dispatcher.Call.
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
    /// Waits until the signed word at global V0-base minus 3196 is no longer below A0, with a time
    /// limit of A1 shifted left by 15. If the wait runs out, it calls three routines and returns.
    /// With A1 = 1 the counter starts at 32768, so the loop polls at most 32768 times with the word
    /// still low, and the 32769th decrement gives 0xFFFFFFFF and ends the wait. With A1 = 0 the
    /// very first decrement times out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B3F0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint sp = c.SP;
        c.SP -= 32u;
        // PGXP gets SP before and after the change, so tracked values follow the 32-byte frame.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        uint a1 = c.A1;
        // Bits of A1 above bit 16 are shifted out, so large limits wrap to smaller ones.
        c.A1 <<= 15;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 15, c.A1, a1);
        // The countdown lives in the frame at SP+16 rather than in a register, and each iteration
        // reads it back from there.
        mem.WriteU32(c.SP + 16, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3196);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3196, c.V0);
        uint v0 = c.V0;
        uint a0 = c.A0;
        // The test is signed, so a word with its top bit set counts as below any non-negative A0.
        c.V0 = ((int)v0 < (int)a0) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, v0, a0);
        // If the target is already met, the code only saves and restores RA and skips the loop.
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // V1 holds 0xFFFFFFFF, the value the counter takes when it is decremented past zero.
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            do
            {
                // Lets pending interrupts be handled on each pass while the code waits.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                uint num = c.V0;
                c.V0--;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, num);
                mem.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                // Timeout path: the counter went below zero before the word reached A0.
                if (c.V0 == c.V1)
                {
                    // A0 is overwritten here, which is harmless because the loop is left right
                    // after these calls.
                    c.A0 = 2147549184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint num2 = c.A0;
                    c.A0 += 3120u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3120, c.A0, num2);
                    c.RA = 2147791944u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Each call is preceded by loading RA with a fixed value, so callees see the
                    // same RA on every run.
                    func_80048058(c, m);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147791952u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 = 0 is the argument for this call; func_8004B48C passes it on unchanged.
                    func_8004B48C(c, m);
                    // A0 = 3 and A1 = 0 are the arguments for func_80049C38.
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2147791964u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80049C38(c, m);
                    break;
                }
                // Reloads the word on every pass because interrupt handling between polls may
                // change it.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 3196);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3196, c.V0);
                uint num3 = c.V0;
                uint num4 = c.A0;
                c.V0 = ((int)num3 < (int)num4) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, num3, num4);
            } while (c.V0 != 0);
        }
        // Both paths meet here. RA is restored from SP+24 and the 32-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        uint num5 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, num5);
    }

    /// <summary>
    /// Sets T2 = 176 and T1 = 91, then transfers control through the dispatcher to address 176. It
    /// builds no frame, so the caller's A0 and A1 reach the target unchanged, and whatever the
    /// target returns in V0 is left for the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B48C(CpuContext c, IMemory m)
    {
        c.T2 = 176u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 91u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Loads the table pointer stored at global base minus 3248 and calls the handler in its slot
    /// at offset 12. A0 to A3 pass through untouched, and the handler's V0 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Reads the handler address from the table, so nothing is called if the table slot is not
        // read first.
        c.V0 = mem.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        // RA is set just before the dispatch and then restored from SP+16, so the handler cannot
        // disturb the caller's return value.
        c.RA = 2147792060u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Same pattern as ResetCallback_main, but it calls the table slot at offset 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
        c.RA = 2147792108u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Same pattern as ResetCallback_main, but it calls the table slot at offset 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        c.RA = 2147792156u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Calls table slot 20 with A0 = 4 and the caller's A0 moved into A1, so this routine's single
    /// argument becomes the handler's second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        // A0 is copied into A1 before A0 is overwritten with 4; doing it the other way round would
        // lose the argument.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        c.A0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147792208u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Calls the same slot 20 as VSyncCallback_main, but passes the caller's registers through
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        c.RA = 2147792256u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Same pattern as ResetCallback_main, but it calls the table slot at offset 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        c.RA = 2147792304u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Same pattern as ResetCallback_main, but it calls the table slot at offset 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RestartCallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3248, c.V0);
        uint num = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, num);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24, c.V0);
        c.RA = 2147792352u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint num2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, num2);
    }

    /// <summary>
    /// Returns in V0 the halfword at global base minus 7478. It uses no frame and makes no call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 7478);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 7478, c.V0);
    }

    /// <summary>
    /// Returns in V0 the halfword that the pointer at global base minus 3240 points to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetIntrMask_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3240, c.V0);
        // Two loads: first the pointer, then the mask through it.
        c.V0 = mem.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
    }

    /// <summary>
    /// Swaps the mask: the old halfword goes to V0 and the low 16 bits of A0 become the new mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 3240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3240, c.V1);
        // The old value must be read before the store below, or V0 would return the new mask.
        c.V0 = mem.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
        // Only the low 16 bits of A0 are stored; higher bits are dropped.
        mem.WriteU16(c.V1, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1, c.A0);
    }
}
