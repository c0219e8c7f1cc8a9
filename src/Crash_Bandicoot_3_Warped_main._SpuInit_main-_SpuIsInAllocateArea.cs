/*
 * Sets up SPU library state in emulated memory and answers whether a value falls within a
 * registered allocation entry. _SpuInit_main resets callbacks and runs _spu_init. For a zero
 * argument it then fills a 24-halfword table. It starts the unit through SpuStart_main, seeds a
 * state block for _spu_FsetRXX and zeroes nine globals. SpuStart_main runs its body once, guarded
 * by the word at 0x8005FF9C, and inside a critical section registers a callback through
 * _SpuDataCallback_main. The word that _SpuInit_main clears at 0x8005FF24 is the list pointer that
 * _SpuIsInAllocateArea walks, and all methods pass arguments in A0–A3 and results in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;


public static unsafe partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>_SpuInit</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuInit_main(CpuContext c, IMemory m)
    {
        // Every method here casts IMemory to PSMemory, so any other IMemory implementation throws
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint temp_sp;
        uint temp_at;
        uint temp_v0;
        uint temp_v1;
        // Prologue reserves 24 bytes of emulated stack and saves S0 and RA at SP+16 and SP+20. S0
        // keeps the caller's A0 across the two calls below, because callees may overwrite A0.
        temp_sp = c.SP;
        c.SP = c.SP - 24u;
        // Each Pgxp line repeats the preceding register or memory operation for the PGXP tracker,
        // using MIPS register numbers (29 = SP, 31 = RA, 4 = A0, 16 = S0). With CpuTracking off
        // they change no emulated state.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is set to the guest return address before each direct call, so callees that save or
        // read RA see the value the MIPS code would have.
        c.RA = 0x80050638;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Call to ResetCallback
        ResetCallback_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80050640;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Call to _spu_init
        _spu_init_main(c, m);
        // A nonzero argument skips the table fill. Both branches leave A0 = 0xC000, but A0 is
        // reloaded before it is read again.
        if (c.S0 != 0)
        {
            temp_at = 0u;
            c.A0 = 0xC000u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xC000, c.A0, temp_at);
        }
        else
        {
            // For a zero argument, writes 0xC000 to 24 halfwords while V1 counts down from 23 past
            // 0. The writes start at 0x8005FF96 (0x80060000 − 0x6A) and step down by 2 to
            // 0x8005FF68.
            temp_v0 = 0u;
            c.A0 = 0xC000u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 0xC000, c.A0, temp_v0);
            c.V1 = 0x17u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            temp_v0 = c.V0;
            c.V0 = c.V0 - 0x6Au;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x6A, c.V0, temp_v0);
            while (true)
            {
                // Poll gives the runtime's interrupt handling a chance to run on every iteration.
                Poll(c, m);
                mem.WriteU16(c.V0, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0, c.A0);
                temp_v1 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, temp_v1);
                // The signed test exits only after V1 goes from 0 to −1, so the store at the
                // lowest address happens before the break.
                if ((int)c.V1 < 0)
                {
                    break;
                }
                temp_at = c.V0;
                c.V0 = c.V0 - 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, temp_at);
            }
            // V0 is reloaded after SpuStart_main before it is read, so this last decrement does
            // not affect any result.
            temp_v1 = c.V0;
            c.V0 = c.V0 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, temp_v1);
        }
        c.RA = 0x8005066C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Call to SpuStart
        SpuStart_main(c, m);
        // Arguments for _spu_FsetRXX are A0 = 0xD1, A1 = the word loaded from 0x800603AC and A2 =
        // 0. V0 points at a 16-byte block at 0x8005FF50 that is cleared below.
        c.A0 = 0xD1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        temp_v0 = c.V0;
        c.V0 = c.V0 - 0xB0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0xB0, c.V0, temp_v0);
        c.A1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 + 0x3ACu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x3ACu, c.A1);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Before the call, clears the words at 0x8005FF40 and 0x8005FF44, then clears the block at
        // 0x8005FF50 as a word, two halfwords and two words. The loaded A1 is stored at
        // 0x8005FF48.
        mem.WriteU32(c.At - 0xC0u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xC0u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xBCu, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xBCu, 0u);
        mem.WriteU32(c.V0, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
        mem.WriteU16(c.V0 + 4u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 4u, 0u);
        mem.WriteU16(c.V0 + 6u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 6u, 0u);
        mem.WriteU32(c.V0 + 8u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
        mem.WriteU32(c.V0 + 12u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xB8u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 0xB8u, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x800506B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Call to _spu_FsetRXX
        _spu_FsetRXX_main(c, m);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // After _spu_FsetRXX returns, nine globals are zeroed, including 0x8005FF24. That word is
        // the list pointer read by _SpuIsInAllocateArea, which returns 0 at once while it is zero.
        mem.WriteU32(c.At - 0xE4u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xE4u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xE0u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xE0u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xDCu, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xDCu, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xC4u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xC4u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x128u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x128u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xC8u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xC8u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x9Cu, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x9Cu, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0xA0u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xA0u, 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x68u, 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x68u, 0u);
        // Epilogue restores RA and S0 from the frame and releases the 24 bytes, so SP matches its
        // value on entry.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        temp_sp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp);
        return;
    }

    /// <summary>SpuStart</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuStart_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint temp_sp;
        uint temp_a0;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads the started flag at 0x8005FF9C. When it is already nonzero, only RA is saved and
        // restored, so repeated calls do nothing.
        c.V0 = mem.ReadU32(c.V0 - 0x64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x64u, c.V0);
        temp_sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
        if (c.V0 != 0)
        {
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The flag is set to 1 before entering the critical section, so any later call sees it
            // set and returns early.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 0x64u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x64u, c.V0);
            c.RA = 0x80050730;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Call to EnterCriticalSection
            EnterCriticalSection_main(c, m);
            // A0 = 0x8004FE54 (0x80050000 − 0x1AC) is the address handed to _SpuDataCallback_main.
            c.A0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_a0 = c.A0;
            c.A0 = c.A0 - 0x1ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x1AC, c.A0, temp_a0);
            c.RA = 0x8005073C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Call to _SpuDataCallback
            _SpuDataCallback_main(c, m);
            // func_80048BE8 receives A0 = 0xF0000009, A1 = 0x20, A2 = 0x2000 and A3 = 0. Its V0
            // result is stored at 0x8005FF34 and passed as A0 to func_80048C18.
            c.A0 = 0xF0000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_a0 = c.A0;
            c.A0 = c.A0 | 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x9, c.A0, temp_a0);
            c.A1 = 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0x2000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x80050754;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Call to func_80048BE8
            func_80048BE8(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 0xCCu, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 0xCCu, c.A0);
            c.RA = 0x80050764;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Call to func_80048C18
            func_80048C18(c, m);
            // Closes the critical section opened above. Both calls run only on the pass where the
            // flag was still clear.
            c.RA = 0x8005076C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Call to ExitCriticalSection
            ExitCriticalSection_main(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        temp_sp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp);
        return;
    }

    /// <summary>_SpuDataCallback</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuDataCallback_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint temp_sp;
        temp_sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Moves the caller's A0 into A1 and passes the constant 4 as A0, so DMACallback_main
        // receives (4, address). Whatever V0 it leaves is returned unchanged.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80050798;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Call to DMACallback
        DMACallback_main(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        temp_sp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp);
        return;
    }

    /// <summary>_SpuIsInAllocateArea</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuIsInAllocateArea(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint temp_v0;
        uint temp_v1;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads the list pointer from 0x8005FF24. A zero pointer returns 0 without reading A0, and
        // no stack frame is built because nothing is called.
        c.V0 = mem.ReadU32(c.V0 - 0xDCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xDCu, c.V0);
        if (c.V0 != 0)
        {
            c.T0 = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        }
        else
        {
            c.T0 = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        // Masks for each entry's first word: T0 holds bit 31, A3 holds bit 30, and A2 = 0x0FFFFFFF
        // keeps the low 28 bits as the start value compared with A0.
        c.A3 = 0x40000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A2 = 0x0FFF0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        temp_v0 = c.A2;
        c.A2 = c.A2 | 0xFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0xFFFF, c.A2, temp_v0);
        // A1 walks 8-byte entries, where word 0 holds the flags and start and word 1 holds a size
        // added to the start.
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        while (true)
        {
            Poll(c, m);
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            c.V0 = c.V1 & c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 8, c.V0, c.V1, c.T0);
            // With bit 31 set, the entry is skipped without checking bit 30 or the range, and the
            // V0 computed here is not used.
            if (c.V0 != 0)
            {
                c.V0 = c.V1 & c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 7, c.V0, c.V1, c.A3);
            }
            else
            {
                c.V0 = c.V1 & c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 7, c.V0, c.V1, c.A3);
                // Bit 31 clear with bit 30 set ends the walk with 0. Apart from the returns of 1
                // below, this is the loop's only exit.
                if (c.V0 != 0)
                {
                    temp_v1 = c.V1;
                    c.V1 = c.V1 & c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, temp_v1, c.A2);
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                temp_v1 = c.V1;
                c.V1 = c.V1 & c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, temp_v1, c.A2);
                // The unsigned compare returns 1 at once when start >= A0. For example, start
                // 0x1010 with A0 = 0x1000 returns 1.
                c.V0 = c.V1 < c.A0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 4, c.V0, c.V1, c.A0);
                if (c.V0 == 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Otherwise end = start + word 1, and A0 < end returns 1. For start 0x1010 and
                // size 0x100, end is 0x1110: A0 = 0x1050 returns 1, while A0 = 0x1200 moves on.
                // The addition wraps on uint overflow.
                c.V0 = mem.ReadU32(c.A1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
                temp_v0 = c.V0;
                c.V0 = c.V1 + temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, temp_v0);
                temp_v0 = c.V0;
                c.V0 = c.A0 < temp_v0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, c.A0, temp_v0);
                if (c.V0 != 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Advances to the next 8-byte entry.
            temp_v1 = c.A1;
            c.A1 = c.A1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, temp_v1);
        }
    }
}
