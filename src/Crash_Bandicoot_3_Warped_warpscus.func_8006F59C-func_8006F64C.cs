/*
 * Two routines share a header of words at 0x800721F0 and an array of 84-byte entries it points to.
 * In the header, +0 is the entry count, +4 the entry array, +8 the raw data block, +12 the
 * remaining bytes and +16 a cursor. func_8006F64C builds all of this: it zeroes the header, fixes
 * the count at 4, allocates and clears the entries, then allocates one data block, aligns it to 16
 * and records offsets into it. func_8006F59C sets word +12 of the object in A0 to 1, then walks
 * the entries from last to first, clearing those whose +8 and +12 words are both 1 and giving each
 * one's +16 size back to the block. Every register step is mirrored to PGXP tracking when
 * Pgxp.CpuTracking is on, and both loops call Interrupts.Poll on each pass.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F59C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t0, t1, t2, t3, t4, t5, t6, t7, t8, t9;

        // The word at A0+8 picks the path: zero means nothing is touched and V0 is simply 1.
        c.V0 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) { Lw(2, c.A0 + 8, c.V0); }
        if (c.V0 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
            // 0x80070000 plus 8688 gives the shared header address, held in A2 for the whole walk.
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) { Lui(3, c.V1); }
            t7 = c.V1;
            c.A2 = c.V1 + 8688;
            if (Pgxp.CpuTracking) { Addi(6, 3, 8688, c.A2, t7); }
            // The caller's object gets 1 at its +12 word before any entry is examined.
            mem.WriteU32(c.A0 + 12, c.V0);
            if (Pgxp.CpuTracking) { Sw(2, c.A0 + 12, c.V0); }
            c.V0 = mem.ReadU32(c.V1 + 8688);
            if (Pgxp.CpuTracking) { Lw(2, c.V1 + 8688, c.V0); }
            c.V1 = mem.ReadU32(c.A2 + 4);
            if (Pgxp.CpuTracking) { Lw(3, c.A2 + 4, c.V1); }
            t8 = c.V0;
            // A1 is the index of the last entry, count minus 1.
            c.A1 = c.V0 - 1;
            if (Pgxp.CpuTracking) { Addi(5, 2, -1, c.A1, t8); }
            t9 = c.A1;
            // The shifts and adds form A1*84 without a multiply: 4A1+A1 is 5A1, times 4 is 20A1,
            // plus A1 is 21A1, times 4 is 84A1. With a count of 4, A1=3 gives byte offset 252, the
            // start of the last entry.
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) { Sll(2, 5, 2, c.V0, t9); }
            t0 = c.V0;
            t1 = c.A1;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) { Add(2, 2, 5, c.V0, t0, t1); }
            t2 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { Sll(2, 2, 2, c.V0, t2); }
            t3 = c.V0;
            t4 = c.A1;
            c.V0 = t3 + t4;
            if (Pgxp.CpuTracking) { Add(2, 2, 5, c.V0, t3, t4); }
            t5 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { Sll(2, 2, 2, c.V0, t5); }
            // A count of zero or less makes A1 negative, so no entry is walked and V0 keeps the
            // negative offset, e.g. -84 for a count of 0.
            if ((int)c.A1 < 0)
            {
                t6 = c.V1;
                t7 = c.V0;
                c.A0 = t6 + t7;
                if (Pgxp.CpuTracking) { Add(4, 3, 2, c.A0, t6, t7); }
            }
            else
            {
                t6 = c.V1;
                t7 = c.V0;
                c.A0 = t6 + t7;
                if (Pgxp.CpuTracking) { Add(4, 3, 2, c.A0, t6, t7); }
                c.A3 = 1;
                if (Pgxp.CpuTracking) { Const(7, c.A3); }
                t6 = c.A0;
                // A0 points 16 bytes into the current entry, so A0-8, A0-4 and A0 address its +8,
                // +12 and +16 words.
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { Addi(4, 4, 16, c.A0, t6); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.A0 - 8);
                    if (Pgxp.CpuTracking) { Lw(3, c.A0 - 8, c.V1); }
                    // Only entries whose +8 word equals 1 are looked at further; all others are
                    // passed over.
                    if (c.V1 == c.A3)
                    {
                        c.V0 = mem.ReadU32(c.A0 - 4);
                        if (Pgxp.CpuTracking) { Lw(2, c.A0 - 4, c.V0); }
                        // An entry with +8 equal to 1 but +12 different stops the walk at once,
                        // returning with that +12 word in V0 and leaving lower-indexed entries
                        // untouched.
                        if (c.V0 != c.V1) { return; }
                        // Both flag words are cleared before the size is moved, so the entry no
                        // longer matches on a later call.
                        mem.WriteU32(c.A0 - 8, 0);
                        if (Pgxp.CpuTracking) { Sw(0, c.A0 - 8, 0); }
                        mem.WriteU32(c.A0 - 4, 0);
                        if (Pgxp.CpuTracking) { Sw(0, c.A0 - 4, 0); }
                        // The entry's +16 size is taken off the header cursor at +16 and added to
                        // the remaining count at +12, undoing its space in the data block; a
                        // 512-byte entry moves a cursor at X+17408 back to X+16896.
                        c.V0 = mem.ReadU32(c.A2 + 16);
                        if (Pgxp.CpuTracking) { Lw(2, c.A2 + 16, c.V0); }
                        c.V1 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) { Lw(3, c.A0, c.V1); }
                        t0 = c.V0;
                        t1 = c.V1;
                        c.V0 = t0 - t1;
                        if (Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, t0, t1); }
                        mem.WriteU32(c.A2 + 16, c.V0);
                        if (Pgxp.CpuTracking) { Sw(2, c.A2 + 16, c.V0); }
                        c.V0 = mem.ReadU32(c.A2 + 12);
                        if (Pgxp.CpuTracking) { Lw(2, c.A2 + 12, c.V0); }
                        c.V1 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) { Lw(3, c.A0, c.V1); }
                        t0 = c.V0;
                        t1 = c.V1;
                        c.V0 = t0 + t1;
                        if (Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, t0, t1); }
                        mem.WriteU32(c.A2 + 12, c.V0);
                        if (Pgxp.CpuTracking) { Sw(2, c.A2 + 12, c.V0); }
                    }
                    t0 = c.A1;
                    c.A1 = c.A1 - 1;
                    if (Pgxp.CpuTracking) { Addi(5, 5, -1, c.A1, t0); }
                    // The index counts down to -1, so each entry from last to first is visited
                    // once unless the early return fires.
                    if ((int)c.A1 < 0) { break; }
                    t0 = c.A0;
                    c.A0 = c.A0 - 84;
                    if (Pgxp.CpuTracking) { Addi(4, 4, -84, c.A0, t0); }
                }
                t0 = c.A0;
                c.A0 = c.A0 - 84;
                if (Pgxp.CpuTracking) { Addi(4, 4, -84, c.A0, t0); }
            }
        }
    }
    /// <summary>
    /// Saves S0, S1 and RA in a 32-byte stack frame and restores them on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F64C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t0, t1, t2, t3, t4, t5, t6, t7, t8, t9;
        bool done = false;

        t2 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { Addi(29, 29, -32, c.SP, t2); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { Sw(17, c.SP + 20, c.S1); }
        // S1 holds 0x80070000 and S0 the header at 0x800721F0 for the rest of the method.
        c.S1 = 2147942400;
        if (Pgxp.CpuTracking) { Lui(17, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
        t3 = c.S1;
        c.S0 = c.S1 + 8688;
        if (Pgxp.CpuTracking) { Addi(16, 17, 8688, c.S0, t3); }
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { Lui(2, c.V0); }
        // A word at 0x80060ABC gates the setup: values 2 and 60 go on, any other value skips all
        // allocation and returns 0xFFFFFF01.
        c.V1 = mem.ReadU32(c.V0 + 2748);
        if (Pgxp.CpuTracking) { Lw(3, c.V0 + 2748, c.V1); }
        c.V0 = 2;
        if (Pgxp.CpuTracking) { Const(2, c.V0); }
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { Sw(31, c.SP + 24, c.RA); }
        // The count, entry pointer, block pointer and the +36 word are zeroed first, so on a skip
        // or failed allocation these read as zero.
        mem.WriteU32(c.S1 + 8688, 0);
        if (Pgxp.CpuTracking) { Sw(0, c.S1 + 8688, 0); }
        mem.WriteU32(c.S0 + 8, 0);
        if (Pgxp.CpuTracking) { Sw(0, c.S0 + 8, 0); }
        mem.WriteU32(c.S0 + 4, 0);
        if (Pgxp.CpuTracking) { Sw(0, c.S0 + 4, 0); }
        if (c.V1 == c.V0)
        {
            mem.WriteU32(c.S0 + 36, 0);
            if (Pgxp.CpuTracking) { Sw(0, c.S0 + 36, 0); }
        }
        else
        {
            mem.WriteU32(c.S0 + 36, 0);
            if (Pgxp.CpuTracking) { Sw(0, c.S0 + 36, 0); }
            c.V0 = 60;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
            // done is set only for values other than 60; V0 is loaded on both values but is
            // returned only when done is set.
            done = c.V1 != c.V0;
            c.V0 = 4294967041;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
        }
        if (!done)
        {
            // The entry count is fixed at 4 and the entry array is 336 bytes, 4 entries of 84
            // bytes.
            c.A0 = 336;
            if (Pgxp.CpuTracking) { Const(4, c.A0); }
            c.V0 = 4;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU32(c.S1 + 8688, c.V0);
            if (Pgxp.CpuTracking) { Sw(2, c.S1 + 8688, c.V0); }
            // RA is given a fixed value before each call to malloc, which takes its size in A0 and
            // returns the pointer in V0.
            c.RA = 2147940000;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.malloc(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { Move(3, 2, c.V1); }
            // The pointer is stored at header +4 even when zero; a zero pointer skips the rest and
            // returns 0xFFFFFFF1.
            if (c.V1 == 0)
            {
                mem.WriteU32(c.S0 + 4, c.V1);
                if (Pgxp.CpuTracking) { Sw(3, c.S0 + 4, c.V1); }
            }
            else
            {
                mem.WriteU32(c.S0 + 4, c.V1);
                if (Pgxp.CpuTracking) { Sw(3, c.S0 + 4, c.V1); }
                c.V0 = mem.ReadU32(c.S1 + 8688);
                if (Pgxp.CpuTracking) { Lw(2, c.S1 + 8688, c.V0); }
                // V1 starts at the first entry's +12, so each pass clears the +8 and +12 words of
                // one entry; the bound is reread from header +0 every pass, so a count of 4 covers
                // indices 0 through 3.
                if ((int)c.V0 <= 0)
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { Move(4, 0, c.A0); }
                }
                else
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { Move(4, 0, c.A0); }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) { Move(5, 17, c.A1); }
                    t7 = c.V1;
                    c.V1 = c.V1 + 12;
                    if (Pgxp.CpuTracking) { Addi(3, 3, 12, c.V1, t7); }
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        mem.WriteU32(c.V1 - 4, 0);
                        if (Pgxp.CpuTracking) { Sw(0, c.V1 - 4, 0); }
                        mem.WriteU32(c.V1, 0);
                        if (Pgxp.CpuTracking) { Sw(0, c.V1, 0); }
                        c.V0 = mem.ReadU32(c.A1 + 8688);
                        if (Pgxp.CpuTracking) { Lw(2, c.A1 + 8688, c.V0); }
                        t9 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) { Addi(4, 4, 1, c.A0, t9); }
                        t9 = c.A0;
                        t0 = c.V0;
                        c.V0 = ((int)t9 < (int)t0 ? 1u : 0u);
                        if (Pgxp.CpuTracking) { Slt(2, 4, 2, c.V0, t9, t0); }
                        if (c.V0 == 0) { break; }
                        t9 = c.V1;
                        c.V1 = c.V1 + 84;
                        if (Pgxp.CpuTracking) { Addi(3, 3, 84, c.V1, t9); }
                    }
                    t9 = c.V1;
                    c.V1 = c.V1 + 84;
                    if (Pgxp.CpuTracking) { Addi(3, 3, 84, c.V1, t9); }
                }
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) { Lui(5, c.A1); }
                c.V1 = mem.ReadU32(c.A1 + 8688);
                if (Pgxp.CpuTracking) { Lw(3, c.A1 + 8688, c.V1); }
                c.S0 = c.A1 + 8688;
                if (Pgxp.CpuTracking) { Addi(16, 5, 8688, c.S0, c.A1); }
                t8 = c.V1;
                // The block size is ((count*8)+count)*512+16912, that is 4608*count+16912; for a
                // count of 4 that is 18432+16912 = 35344 bytes. S1 keeps this size for the
                // alignment math.
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) { Sll(2, 3, 3, c.V0, t8); }
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, t0, t1); }
                t2 = c.V0;
                c.V0 = c.V0 << 9;
                if (Pgxp.CpuTracking) { Sll(2, 2, 9, c.V0, t2); }
                t3 = c.V0;
                c.S1 = c.V0 + 16912;
                if (Pgxp.CpuTracking) { Addi(17, 2, 16912, c.S1, t3); }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { Move(4, 17, c.A0); }
                c.RA = 2147940100;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.malloc(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { Move(4, 2, c.A0); }
                // The raw pointer is stored at header +8 whether or not malloc succeeded; zero
                // falls through to the 0xFFFFFFF1 return.
                if (c.A0 == 0)
                {
                    mem.WriteU32(c.S0 + 8, c.A0);
                    if (Pgxp.CpuTracking) { Sw(4, c.S0 + 8, c.A0); }
                }
                else
                {
                    mem.WriteU32(c.S0 + 8, c.A0);
                    if (Pgxp.CpuTracking) { Sw(4, c.S0 + 8, c.A0); }
                    t8 = c.A0;
                    // V1 becomes the padding to the next 16-byte boundary: a pointer ending in 4
                    // gives 16-4 = 12, an aligned one gives 0.
                    c.V1 = c.A0 & 15;
                    if (Pgxp.CpuTracking) { Andi(3, 4, 15, c.V1, t8); }
                    if (c.V1 != 0)
                    {
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) { Const(2, c.V0); }
                        t9 = c.V0;
                        t0 = c.V1;
                        c.V1 = t9 - t0;
                        if (Pgxp.CpuTracking) { Sub(3, 2, 3, c.V1, t9, t0); }
                    }
                    t9 = c.A0;
                    t0 = c.V1;
                    c.V0 = t9 + t0;
                    if (Pgxp.CpuTracking) { Add(2, 4, 3, c.V0, t9, t0); }
                    t1 = c.S1;
                    t2 = c.V1;
                    // A0 is the usable size after padding; with 35344 bytes and 12 bytes of
                    // padding it is 35332.
                    c.A0 = t1 - t2;
                    if (Pgxp.CpuTracking) { Sub(4, 17, 3, c.A0, t1, t2); }
                    t3 = c.V0;
                    // Fixed offsets from the aligned start are stored: +20 gets start+4096, +24
                    // start+8192, +28 the start itself and +32 start+8704.
                    c.V1 = c.V0 + 4096;
                    if (Pgxp.CpuTracking) { Addi(3, 2, 4096, c.V1, t3); }
                    mem.WriteU32(c.S0 + 20, c.V1);
                    if (Pgxp.CpuTracking) { Sw(3, c.S0 + 20, c.V1); }
                    t4 = c.V0;
                    c.V1 = c.V0 + 8192;
                    if (Pgxp.CpuTracking) { Addi(3, 2, 8192, c.V1, t4); }
                    mem.WriteU32(c.S0 + 24, c.V1);
                    if (Pgxp.CpuTracking) { Sw(3, c.S0 + 24, c.V1); }
                    t5 = c.V0;
                    c.V1 = c.V0 + 8704;
                    if (Pgxp.CpuTracking) { Addi(3, 2, 8704, c.V1, t5); }
                    // Words +16 and +12 are first written with the start and usable size, then
                    // overwritten below. This leaves the cursor at start+16896 and the remaining
                    // bytes at usable size minus 16896, e.g. 35332-16896 = 18436. func_8006F59C
                    // moves these two words when it clears entries.
                    mem.WriteU32(c.S0 + 16, c.V0);
                    if (Pgxp.CpuTracking) { Sw(2, c.S0 + 16, c.V0); }
                    mem.WriteU32(c.S0 + 28, c.V0);
                    if (Pgxp.CpuTracking) { Sw(2, c.S0 + 28, c.V0); }
                    t6 = c.V0;
                    c.V0 = c.V0 + 16896;
                    if (Pgxp.CpuTracking) { Addi(2, 2, 16896, c.V0, t6); }
                    mem.WriteU32(c.S0 + 12, c.A0);
                    if (Pgxp.CpuTracking) { Sw(4, c.S0 + 12, c.A0); }
                    t7 = c.A0;
                    c.A0 = c.A0 - 16896;
                    if (Pgxp.CpuTracking) { Addi(4, 4, -16896, c.A0, t7); }
                    mem.WriteU32(c.S0 + 32, c.V1);
                    if (Pgxp.CpuTracking) { Sw(3, c.S0 + 32, c.V1); }
                    mem.WriteU32(c.S0 + 16, c.V0);
                    if (Pgxp.CpuTracking) { Sw(2, c.S0 + 16, c.V0); }
                    mem.WriteU32(c.S0 + 12, c.A0);
                    if (Pgxp.CpuTracking) { Sw(4, c.S0 + 12, c.A0); }
                    // After a full setup V0 is 0xFFFFFF01, the same value as the skipped case.
                    c.V0 = 4294967041;
                    if (Pgxp.CpuTracking) { Const(2, c.V0); }
                    done = true;
                }
            }
            if (!done)
            {
                // Reached only when one of the two malloc calls returned zero.
                c.V0 = 4294967281;
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
            }
        }
        // The epilogue restores RA, S1 and S0 and releases the 32-byte frame on every path.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { Lw(31, c.SP + 24, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { Lw(16, c.SP + 16, c.S0); }
        t8 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { Addi(29, 29, 32, c.SP, t8); }
    }
}
