/*
 * Holds part of one program's routines, with CpuContext fields as machine registers and
 * IMemory/PSMemory as the address space. Every register or memory write is mirrored into PgxpCpu,
 * keyed by MIPS register number, when Pgxp.CpuTracking is on. There are three stubs that hand
 * control to the dispatcher, a byte copy that handles overlap, a startup routine, and two table
 * walkers. The startup routine zeroes a range, sets SP, GP and FP, stores two computed words,
 * calls InitHeap and func_80011628, then Bios.Break, then __main_main. __main_main and
 * __do_global_dtors_main share one flag word at 0x80060000-7772: the first sets it on its first
 * run, and the second walks its table only when it is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Loads T2 with 0xA0 as the call target and T1 with 0x2E, then calls through the dispatcher.
    /// T1 is set before the call so the code at 0xA0 can read it. RA and the argument registers
    /// pass through unchanged from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004897C(CpuContext c, IMemory m)
    {
        c.T2 = 0x000000A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x0000002Eu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Copies A2 bytes from A1 to A0 one byte at a time and picks the direction so overlapping
    /// ranges are copied correctly. A0, A1, A2, A3, V0 and V1 are all changed. A count of zero or a
    /// negative count (as a signed int) copies nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void memmove_main(CpuContext c, IMemory m)
    {
        PSMemory my = (PSMemory)m;
        uint a0 = c.A0;
        uint a1 = c.A1;
        // An unsigned compare picks the direction. If the destination is below the source, the
        // copy runs forward. Otherwise, including when the two addresses are equal, it runs
        // backward from the last byte.
        c.V0 = a0 < a1 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 5, c.V0, a0, a1);
        if (c.V0 != 0u)
        {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            // A2 is tested as signed, so 0x80000000 and above count as negative and skip the copy.
            // A2 still ends one lower.
            if ((int)c.V0 <= 0)
            {
                uint t0_10 = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, t0_10);
            }
            else
            {
                // After this A2 holds n-1. Each pass copies its current value into V1 before
                // decrementing it, so V1 runs from n-1 down to 0 and the loop makes exactly n
                // passes.
                uint t0_11 = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, t0_11);
                while (true)
                {
                    // Polls interrupts on every byte, so a long copy does not hold them off.
                    Poll(c, m);
                    c.V0 = my.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint t0_7 = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t0_7);
                    c.V1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                    uint t0_8 = c.A2;
                    c.A2 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, t0_8);
                    my.WriteU8(c.A0, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                    // The exit test follows the write, so the last byte is stored before breaking.
                    // A0 is advanced only between bytes, and the step after the loop supplies the
                    // final increment.
                    if ((int)c.V1 <= 0) break;

                    uint t0_9 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t0_9);
                }
                // Example: with n=3 and A0=0x100, bytes land at 0x100, 0x101 and 0x102, and A0
                // ends at 0x103. That end address is the value returned in V0.
                uint t0_12 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t0_12);
            }
        }
        else
        {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            // The same signed test as the forward path. With no copy, V0 returns the unchanged A0.
            if ((int)c.V0 <= 0)
            {
                uint t0_1 = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, t0_1);
            }
            else
            {
                uint t0_2 = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, t0_2);
                // A3 and A1 are pointed at the last byte of each range. Example: with n=4, A2 is
                // 3, so A3 = dest+3 and A1 = src+3.
                uint a2_2 = c.A2;
                uint a0_2 = c.A0;
                c.A3 = a2_2 + a0_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 6, 4, c.A3, a2_2, a0_2);
                uint a2_3 = c.A2;
                uint a1_2 = c.A1;
                c.A1 = a2_3 + a1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, a2_3, a1_2);
                // The backward loop mirrors the forward one: n passes, stepping A1 and A3 down.
                // Writing the highest byte first keeps source bytes from being overwritten before
                // they are read when the destination is above the source.
                while (true)
                {
                    Poll(c, m);
                    c.V0 = my.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint t0_3 = c.A1;
                    c.A1 = c.A1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, t0_3);
                    c.V1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                    uint t0_4 = c.A2;
                    c.A2 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, t0_4);
                    my.WriteU8(c.A3, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
                    if ((int)c.V1 <= 0) break;

                    uint t0_5 = c.A3;
                    c.A3 = c.A3 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, t0_5);
                }
                // A3 ends at dest-1. A0 is never touched on this path, so V0 returns the original
                // destination.
                uint t0_6 = c.A3;
                c.A3 = c.A3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, t0_6);
            }
        }
        // The return value is whatever A0 holds now. That depends on the path taken, as noted
        // above.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
    }

    /// <summary>
    /// A startup sequence. It clears a word range, derives SP and two stored words from values in
    /// memory, saves RA, sets GP and FP, and calls InitHeap with A0 and A1. It then calls
    /// func_80011628, Bios.Break and __main_main in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800489F8(CpuContext c, IMemory m)
    {
        PSMemory my = (PSMemory)m;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t0_1 = c.V0;
        c.V0 = c.V0 + 2616u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2616, c.V0, t0_1);
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t0_2 = c.V1;
        c.V1 = c.V1 - 5512u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -5512, c.V1, t0_2);
        // Zeroes words from 0x80060A38 up to but not including 0x8006EA78, which is
        // 0x80070000-5512. Because this is a do-while, at least one word is written before the
        // bound is checked.
        do
        {
            Poll(c, m);
            my.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            uint t0_3 = c.V0;
            c.V0 = c.V0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, t0_3);
            uint v0_1 = c.V0;
            uint v1_1 = c.V1;
            c.At = v0_1 < v1_1 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(1, 2, 3, c.At, v0_1, v1_1);
        } while (c.At != 0u);
        // V0 becomes the word at 0x80060884 minus 8. It is used unmasked for A1 below, and ORed
        // with 0x80000000 for SP.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = my.ReadU32(c.V0 + 2180u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2180u, c.V0);
        uint t0_4 = c.V0;
        c.V0 = c.V0 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t0_4);
        c.T0 = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        uint v0_3 = c.V0;
        uint t0_5 = c.T0;
        c.SP = v0_3 | t0_5;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(29, 2, 8, c.SP, v0_3, t0_5);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint t0_8 = c.A0;
        c.A0 = c.A0 - 5512u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -5512, c.A0, t0_8);
        uint t0_12 = c.A0;
        // The left shift by 3 and back clears the top three bits: 0x8006EA78 becomes 0x0006EA78.
        // The subtraction below uses this masked value.
        c.A0 = c.A0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t0_12);
        uint t0_13 = c.A0;
        c.A0 = c.A0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 3, c.A0, t0_13);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = my.ReadU32(c.V1 + 2176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2176u, c.V1);
        uint v0_5 = c.V0;
        uint v1_3 = c.V1;
        // A1 = (word at 0x80060884 - 8) - word at 0x80060880 - 0x0006EA78. It is stored at
        // 0x8005E1AC and passed to InitHeap.
        c.A1 = v0_5 - v1_3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, v0_5, v1_3);
        uint v1_4 = c.A1;
        uint t0_15 = c.A0;
        c.A1 = v1_4 - t0_15;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, v1_4, t0_15);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        my.WriteU32(c.At - 7764u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 7764u, c.A1);
        uint t0_16 = c.A0;
        uint t0_17 = c.T0;
        c.A0 = t0_16 | t0_17;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 8, c.A0, t0_16, t0_17);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // A0 gets its top bit set back (0x8006EA78) and is stored at 0x8005E1A8 before the +4
        // below. The stored word therefore differs from the argument given to InitHeap.
        my.WriteU32(c.At - 7768u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 7768u, c.A0);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Saves the incoming RA at 0x80060B38, so a copy survives the calls that overwrite RA.
        my.WriteU32(c.At + 2872u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 2872u, c.RA);
        c.GP = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(28, c.GP);
        uint t0_19 = c.GP;
        c.GP = c.GP + 2168u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, 2168, c.GP, t0_19);
        c.FP = c.SP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 29, c.FP);
        // InitHeap receives 0x8006EA7C, four bytes past the end of the zeroed range.
        uint t0_20 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, t0_20);
        c.RA = 0x80048A88u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        InitHeap(c, m);
        c.RA = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        // The reloaded RA is replaced by a constant before the call. The constant is the link
        // value func_80011628 sees.
        c.RA = my.ReadU32(c.RA + 2872u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.RA + 2872u, c.RA);
        c.RA = 0x80048A9Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80011628(c, m);
        // __main_main runs only after func_80011628 and Bios.Break have returned to this method.
        Bios.Break(c, m);
        __main_main(c, m);
    }

    /// <summary>
    /// Runs once per setting of the flag at 0x8005E1A4, saving and restoring S0, S1 and RA in a
    /// 16-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __main_main(CpuContext c, IMemory m)
    {
        PSMemory my = (PSMemory)m;
        c.T0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.T0 = my.ReadU32(c.T0 - 7772u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 7772u, c.T0);
        uint t0_1 = c.SP;
        // The frame is pushed before the flag test, so both branches share the restore at the end.
        c.SP = c.SP - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -16, c.SP, t0_1);
        my.WriteU32(c.SP + 4u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 4u, c.S0);
        my.WriteU32(c.SP + 8u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 8u, c.S1);
        my.WriteU32(c.SP + 12u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 12u, c.RA);
        // If the flag is already nonzero, only T0 is set to 1 and nothing else runs.
        if (c.T0 != 0u)
        {
            uint t0_2 = 0u;
            c.T0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 0, 1, c.T0, t0_2);
        }
        else
        {
            uint t0_3 = 0u;
            c.T0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 0, 1, c.T0, t0_3);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Sets the flag first, so a later call takes the early branch and
            // __do_global_dtors_main will walk its table.
            my.WriteU32(c.At - 7772u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At - 7772u, c.T0);
            c.S0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint t0_4 = c.S0;
            c.S0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0, c.S0, t0_4);
            // S1 is the entry count for the table at S0 (0x80010000). It is zero here, so the loop
            // below does not run.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint t0_5 = c.S1;
            c.S1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0, c.S1, t0_5);
            if (c.S1 != 0u)
            {
                do
                {
                    Poll(c, m);
                    c.T0 = my.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
                    uint t0_6 = c.S0;
                    c.S0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t0_6);
                    uint t0_7 = c.S1;
                    c.S1 = c.S1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, t0_7);
                    // RA is set to the return address before each dispatched call. S0 and S1 are
                    // callee-saved, so they keep the table position across calls.
                    c.RA = 0x80048AF0u;
                    Dispatcher.Call(c, m, c.T0);
                } while (c.S1 != 0u);
            }
        }
        // Restores S0, S1 and RA from the frame and pops the 16 bytes, leaving SP as it was on
        // entry.
        c.RA = my.ReadU32(c.SP + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 12u, c.RA);
        c.S1 = my.ReadU32(c.SP + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 8u, c.S1);
        c.S0 = my.ReadU32(c.SP + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 4u, c.S0);
        uint t0_13 = c.SP;
        c.SP = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 16, c.SP, t0_13);
    }

    /// <summary>
    /// Uses the same frame layout as __main_main. It walks its table only when the flag at
    /// 0x8005E1A4 is nonzero, and it never clears that flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __do_global_dtors_main(CpuContext c, IMemory m)
    {
        PSMemory my = (PSMemory)m;
        c.T0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.T0 = my.ReadU32(c.T0 - 7772u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 7772u, c.T0);
        uint t0_1 = c.SP;
        c.SP = c.SP - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -16, c.SP, t0_1);
        my.WriteU32(c.SP + 4u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 4u, c.S0);
        my.WriteU32(c.SP + 8u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 8u, c.S1);
        my.WriteU32(c.SP + 12u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 12u, c.RA);
        if (c.T0 != 0u)
        {
            c.S0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint t0_2 = c.S0;
            c.S0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0, c.S0, t0_2);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint t0_3 = c.S1;
            c.S1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0, c.S1, t0_3);
            // As in __main_main, the entry count is zero, so no table entry is read or called.
            if (c.S1 != 0u)
            {
                do
                {
                    Poll(c, m);
                    c.T0 = my.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
                    uint t0_4 = c.S0;
                    c.S0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t0_4);
                    uint t0_5 = c.S1;
                    c.S1 = c.S1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, t0_5);
                    c.RA = 0x80048B58u;
                    Dispatcher.Call(c, m, c.T0);
                } while (c.S1 != 0u);
            }
        }
        // Both branches end here, so the saved registers are restored whatever the flag held.
        c.RA = my.ReadU32(c.SP + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 12u, c.RA);
        c.S1 = my.ReadU32(c.SP + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 8u, c.S1);
        c.S0 = my.ReadU32(c.SP + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 4u, c.S0);
        uint t0_24 = c.SP;
        c.SP = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 16, c.SP, t0_24);
    }

    /// <summary>
    /// Same pattern as func_8004897C, with 0x44 in T1 and the call target 0xA0 in T2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048B78(CpuContext c, IMemory m)
    {
        c.T2 = 0x000000A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x00000044u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Same pattern, with 0x51 in T1 and the call target 0xA0 in T2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048B88(CpuContext c, IMemory m)
    {
        c.T2 = 0x000000A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x00000051u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
}
