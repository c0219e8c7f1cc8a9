/*
 * Runs guest MIPS routines, rewritten as C# methods, against a shared CpuContext and PSMemory.
 * Each routine keeps the guest calling convention: it moves SP down 24 bytes, saves RA at SP+16,
 * loads RA with the guest return address before each nested call, and restores RA and SP at the
 * end. func_800533C8 calls ResetCallback_main, SpuInit_main and _SsInit in that order, and
 * SpuInit_main forwards to _SpuInit_main with A0 zero. _SsInit copies two halfword tables into
 * memory from 0x1F801C00, zeroes a 2048-byte block and sets three words, while SsEnd clears
 * callbacks and marks itself done, guarded by bytes near 0x800606D0. When Pgxp.CpuTracking is on,
 * every guest operation is mirrored to PgxpCpu using MIPS register numbers (1 At, 2 V0, 29 SP, 31
 * RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Only sets up and drops its stack frame when the word at 0x800606C8 is nonzero. Otherwise it
    /// clears the byte at 0x800606D5 and, unless the byte at 0x800606D6 already holds 0x7F, removes
    /// one callback and stores 0x7F there. A later call therefore repeats only the 0x800606D5
    /// write.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsEnd(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        uint ra0;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = pm.ReadU32(c.V0 + 0x000006C8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x000006C8u, c.V0);
        // The subtraction is unchecked so that wraparound of the guest stack pointer cannot throw.
        unchecked { ra0 = c.SP; c.SP = c.SP - 0x00000018u; } /* addiu $sp,$sp,-0x18 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, ra0);
        // Both branches store RA in the same slot; the test only decides whether the teardown
        // below runs.
        if (c.V0 != c.ZERO)
        {
            pm.WriteU32(c.SP + 0x00000010u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
        }
        else
        {
            pm.WriteU32(c.SP + 0x00000010u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 keeps this byte for the comparison with 0x7F below, and 0x7F is the value written
            // at the end once teardown is done.
            c.V1 = pm.ReadU8(c.V1 + 0x000006D6u);
            // Byte loads get no PGXP value, so the tracked value for the register is dropped
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x0000007Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // This write happens whenever the word at 0x800606C8 is zero, even when the 0x7F check
            // skips everything after it.
            pm.WriteU8(c.At + 0x000006D5u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x000006D5u, 0u);
            if (c.V1 != c.V0)
            {
                // RA is loaded with the guest return address before each call, as a guest jal
                // would; the C# call returns normally and RA is reloaded from the stack before
                // exit.
                c.RA = 0x80053254u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                EnterCriticalSection_main(c, m);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = pm.ReadU8(c.V0 + 0x000006D4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // There are three cases, checked in order. If the byte at 0x800606D4 is nonzero,
                // VSyncCallback_main runs with A0 zero and the byte is cleared. If the byte at
                // 0x800606D6 is nonzero, InterruptCallback_main runs with A0 6 and A1 0. Otherwise
                // InterruptCallback_main runs with the word from 0x800606D0.
                if (c.V0 != c.ZERO)
                {
                    c.A0 = c.ZERO;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 0x80053270u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSyncCallback_main(c, m);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    pm.WriteU8(c.At + 0x000006D4u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x000006D4u, 0u);
                } else {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = pm.ReadU8(c.V0 + 0x000006D6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != c.ZERO)
                    {
                        c.A0 = 0x00000006u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.ZERO;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 0x800532BCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        InterruptCallback_main(c, m);
                    } else {
                        c.A0 = 0x00000006u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = pm.ReadU32(c.A1 + 0x000006D0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x000006D0u, c.A1);
                        // A0 was loaded with 6 just above and is replaced by zero here, so
                        // InterruptCallback_main receives A0 zero and A1 the word read from
                        // 0x800606D0.
                        c.A0 = c.ZERO;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 0x800532A4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        InterruptCallback_main(c, m);
                        c.At = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The word at 0x800606D0 is cleared only after the call has used it.
                        pm.WriteU32(c.At + 0x000006D0u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x000006D0u, 0u);
                    }
                }
                c.RA = 0x800532C4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Reached on every path that called EnterCriticalSection_main, so the two calls
                // stay paired.
                ExitCriticalSection_main(c, m);
                c.V0 = 0x0000007Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // 0x7F is stored only after the critical section is left; this is the marker that
                // makes the check on 0x800606D6 skip later calls.
                pm.WriteU8(c.At + 0x000006D6u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x000006D6u, c.V0);
            }
        }
        // RA and SP are restored identically on all paths, including the early return when the
        // word at 0x800606C8 is nonzero.
        c.RA = pm.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
        ra0 = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ra0);
    }
    /// <summary>
    /// Copies two halfword tables into memory from 0x1F801C00, calls func_80057B00 with A0 = 0x18,
    /// then zeroes 2048 bytes from 0x8006D870 and sets three words just below that block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsInit(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        uint ra0;
        uint prev;
        unchecked { ra0 = c.SP; c.SP = c.SP - 0x00000018u; } /* addiu $sp,$sp,-0x18 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, ra0);
        pm.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
        // A2 is the destination cursor, starting at 0x1F801C00, and A3 is the source at
        // 0x80060694, which never moves.
        c.A2 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        prev = c.A2;
        c.A2 |= 0x00001C00u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0x1C00, c.A2, prev);
        c.A0 = c.ZERO;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A3 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        prev = c.A3;
        c.A3 = c.A3 + 0x00000694u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)0x694, c.A3, prev);
        // The outer loop makes 24 passes. V1 is reset to A3 on each pass, so the same 8 halfwords
        // are copied each time. A2 advances 16 bytes per pass, and 24 × 16 = 0x180 bytes, so the
        // copy ends at 0x1F801D80, where the second copy starts.
        do
        {
            // Interrupts.Poll is called on every pass of every loop here, so it keeps running
            // while the copies and clears are busy.
            Interrupts.Poll(c, m);
            c.A1 = c.ZERO;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Only the low 16 bits are stored back, so whether the read is sign- or
                // zero-extended does not change the result.
                c.V0 = pm.ReadU16(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                prev = c.V1;
                c.V1 = c.V1 + 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, prev);
                prev = c.A1;
                c.A1 = c.A1 + 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                pm.WriteU16(c.A2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
                c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)8, c.V0, c.A1);
                // The break comes before the A2 step; the step after the loop supplies it, so each
                // pass moves A2 by exactly 8 halfwords.
                if ((int)c.A1 >= 8)
                    break;
                prev = c.A2;
                c.A2 = c.A2 + 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2, c.A2, prev);
            }
            prev = c.A2;
            c.A2 = c.A2 + 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2, c.A2, prev);
            prev = c.A0;
            c.A0 = c.A0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)24, c.V0, c.A0);
        } while ((int)c.A0 < 24);
        // The second copy moves 16 halfwords from 0x800606A4, just past the 16-byte first table,
        // to 0x1F801D80 through 0x1F801D9F.
        c.A2 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        prev = c.A2;
        c.A2 |= 0x00001D80u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0x1D80, c.A2, prev);
        c.A0 = c.ZERO;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        prev = c.V1;
        c.V1 = c.V1 + 0x000006A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x6A4, c.V1, prev);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = pm.ReadU16(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
            prev = c.V1;
            c.V1 = c.V1 + 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, prev);
            prev = c.A0;
            c.A0 = c.A0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            pm.WriteU16(c.A2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
            c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)16, c.V0, c.A0);
            if ((int)c.A0 >= 16)
                break;
            prev = c.A2;
            c.A2 = c.A2 + 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2, c.A2, prev);
        }
        prev = c.A2;
        c.A2 = c.A2 + 0x00000002u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2, c.A2, prev);
        // func_80057B00 runs after both copies and before the clearing, with A0 = 0x18.
        c.A0 = 0x00000018u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80053368u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80057B00(c, m);
        c.A1 = c.ZERO;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // 0x80070000 − 10128 (0x2790) = 0x8006D870, the start of the 32 blocks that get cleared.
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        prev = c.V1;
        c.V1 = c.V1 - 10128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-10128), c.V1, prev);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = 0x0000000Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The inner loop starts at V1+60 with A0 = 15 and counts down. It stores zero at
            // V1+60, V1+56, …, V1+0 and stops when A0 goes negative, which gives 16 word stores
            // covering the 64-byte block.
            c.V0 = c.V1 + 0x0000003Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)60, c.V0, c.V1);
            while (true)
            {
                Interrupts.Poll(c, m);
                pm.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                prev = c.A0;
                c.A0 = c.A0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, prev);
                if ((int)c.A0 < 0)
                    break;
                prev = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, prev);
            prev = c.A1;
            c.A1 = c.A1 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
            c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)32, c.V0, c.A1);
            // 32 blocks of 64 bytes clear 2048 bytes, from 0x8006D870 to 0x8006E06F.
            if ((int)c.A1 >= 32)
                break;
            prev = c.V1;
            c.V1 = c.V1 + 0x00000040u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)64, c.V1, prev);
        }
        prev = c.V1;
        c.V1 = c.V1 + 0x00000040u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)64, c.V1, prev);
        c.V0 = 0x0000003Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80070000 − 10260 = 0x8006D7EC receives 60. The next two stores clear 0x8006D7E8
        // (−10264) and 0x8006D7E4 (−10268).
        pm.WriteU32(c.At - 10260u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10260u, c.V0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At - 10264u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 10264u, 0u);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At - 10268u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 10268u, 0u);
        c.RA = pm.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
        ra0 = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ra0);
    }
    // ROM address: 0x800533C8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800533C8(CpuContext c, IMemory m)
    {
        // ResetCallback_main runs first, then SpuInit_main, then _SsInit, so _SsInit's copies and
        // clears come after _SpuInit_main has run.
        var pm = (PSMemory)m;
        uint ra0;
        unchecked { ra0 = c.SP; c.SP = c.SP - 0x00000018u; } /* addiu $sp,$sp,-0x18 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, ra0);
        pm.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
        // Each RA constant is the guest address just past the corresponding call.
        c.RA = 0x800533D8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ResetCallback_main(c, m);
        c.RA = 0x800533E0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuInit_main(c, m);
        c.RA = 0x800533E8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SsInit(c, m);
        c.RA = pm.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
        ra0 = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ra0);
    }
    /// <summary>
    /// Passes zero in A0 to _SpuInit_main and returns nothing itself; any result is whatever the
    /// callee leaves in registers or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuInit_main(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        uint ra0;
        unchecked { ra0 = c.SP; c.SP = c.SP - 0x00000018u; } /* addiu $sp,$sp,-0x18 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, ra0);
        pm.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
        c.A0 = c.ZERO;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80053408u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SpuInit_main(c, m);
        // RA is reloaded from the frame because the call to _SpuInit_main may have changed it.
        c.RA = pm.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
        ra0 = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ra0);
    }
}
