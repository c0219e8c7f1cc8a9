/*
 * Runs one step of a state machine whose state is the word at 0x800730F8, on emulated registers
 * (CpuContext) and memory (PSMemory); nearly every step is followed by a matching PgxpCpu call
 * when Pgxp.CpuTracking is on. The state is compared in turn with 0x80000009, 0x8000000A,
 * 0x80000007, 0x8000000C, 0x8000000B, 0x80000010, 0x80000011, 0x80000000 and zero. Each case tests
 * flag words or calls func_800170A0, and may replace the state, often with a byte from a table at
 * 0x80066418 indexed by the word at 0x80074D38. Several paths call func_80030EF0 with A0 =
 * 0x80073060, store its V0 at 0x80073120 and copy 24 bytes from 0x800730C8 to 0x800730B0. Every
 * path ends in a shared tail (L12) that compares the new state with the word at 0x80073090, does
 * extra work only if they differ, and then writes the new state there.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes no arguments beyond the register file. S0 and RA are saved in a 40-byte stack frame
    /// and restored before return, while V0, V1, A0–A3 and At come back clobbered. The state word,
    /// the previous-state word and the flag words below are all shared with the callees, so the
    /// order of reads and writes around each call matters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003278C(CpuContext c, IMemory m)
    {
        // The cast fails with InvalidCastException when m is not a PSMemory. The original m is
        // passed unchanged to every callee.
        PSMemory mem = (PSMemory)m;
        // t0–t2 keep an operand's value from before an operation, so the Pgxp call after it gets
        // both old and new values.
        uint t0, t1, t2;
        var sp = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp);
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S0 must be saved because it is reused as a pointer to the state word for the rest of the
        // method and restored at the end.
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        t0 = c.S0;
        // S0 = 0x80070000 + 0x30F8 = 0x800730F8, the address of the state word, used for every
        // later state read and write through S0.
        c.S0 = c.S0 + 0x30F8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12536, c.S0, t0);
        mem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        // A0 keeps the state as read on entry. Every dispatch comparison below uses this value, so
        // a state written later in the same call does not change which case runs.
        c.A0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        t0 = c.V0;
        // V0 = 0x80000009. In each comparison both arms reload V0 with 0x80000000, so the next
        // test can OR in its own low bits to build the next state constant.
        c.V0 = c.V0 | 0x9;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 9, c.V0, t0);
        if (c.A0 != c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 0x6DC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1756, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 & 0x0010;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, t0);
            if (c.V0 != 0)
            {
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Only an index word (at 0x80074D38) of 0 or 13 continues here. Any other value
                // jumps to L0, which replaces the state with the table byte for that index.
                c.V1 = mem.ReadU32(c.V1 + 0x4D38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19768, c.V1);
                if (c.V1 == 0)
                {
                    c.V0 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        goto L0;
                    }
                }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // If bit 0x10 of the word at 0x800735E8 is set, the state is left unchanged and
                // control goes to the tail.
                c.V0 = mem.ReadU32(c.V0 + 0x35E8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13800, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 & 0x0010;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, t0);
                if (c.V0 != 0)
                {
                    c.V0 = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L12;
                }
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = c.V0;
                // Moves the state to 0x80000010, whose case (L4) keeps that state while the word
                // at GP+2272 is positive. The 45 stored below is that countdown's starting value,
                // but this method never decrements it.
                c.V0 = c.V0 | 16;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, t0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x30F8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12536, c.V0);
                c.V0 = 45;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.GP + 2272, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2272, c.V0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The three words at 0x80074E64, 0x80074E68 and 0x80074E6C are zeroed together
                // here and again at L0, whenever state 0x80000009 is left.
                mem.WriteU32(c.At + 0x4E64, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20068, 0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4E68, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20072, 0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4E6C, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20076, 0);
                goto L12;
            }
            // Flag bit 0x10 at 0x8006F924 is clear. The state stays 0x80000009 only when bit 0x10
            // at 0x800735E8 is set and the index word at 0x80074D38 is zero. Otherwise L0 runs.
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x35E8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13800, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 & 0x0010;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, t0);
            if (c.V0 != 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4D38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
                if (c.V0 == 0) goto L12;
            }
            // L0: leaves state 0x80000009 for the byte selected by the index word, after zeroing
            // the same three words as the 0x80000010 path.
            L0:
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x4D38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            t1 = c.At;
            t2 = c.V0;
            // The table address is 0x80060000 + index + 0x6418. For example, index 3 reads the
            // byte at 0x8006641B. The new state is therefore always in the range 0–255.
            c.At = t1 + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
            c.V0 = mem.ReadU8(c.At + 0x6418);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x4E64, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20068, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x4E68, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20072, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x4E6C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20076, 0);
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            goto L12;
        }
        // State 0x8000000A. This case and 0x80000007 and 0x8000000C share one shape, with each
        // testing its own bit of the word at 0x80074EB4: 0x200 here, 0x8000 and 0x10000 below.
        t0 = c.V0;
        c.V0 = c.V0 | 0xA;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 10, c.V0, t0);
        if (c.A0 != c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t0 = c.A1;
            c.A1 = c.A1 + 0x4EB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20148, c.A1, t0);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 & 0x0200;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, t0);
            // With the bit clear, the state becomes the table byte, and 0x80073108 is set to
            // 0x80074CC0 (0x80074EB4 − 0x1F4). func_80030EF0 is then called with A0 = 0x80073060
            // (0x800730F8 − 0x98).
            if (c.V0 == 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4D38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
                t0 = c.S0;
                c.A0 = c.S0 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
                c.At = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                t1 = c.At;
                t2 = c.V0;
                c.At = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
                c.V1 = mem.ReadU8(c.At + 0x6418);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                t0 = c.A1;
                c.V0 = c.A1 - 0x1F4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -500, c.V0, t0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x3108, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12552, c.V0);
                mem.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                // RA is set to the address of the instruction after the call, as the callee
                // expects. The V0 that func_80030EF0 leaves is stored at 0x80073120 right after it
                // returns.
                c.RA = 0x800328E8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80030EF0(c, m);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x3120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12576, c.V0);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 0x6DC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1756, c.V0);
                c.A2 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                t0 = c.A2;
                c.A2 = c.A2 + 0x30C8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12488, c.A2, t0);
                c.A1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                t0 = c.A1;
                c.A1 = c.A1 + 0x30B0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12464, c.A1, t0);
                c.V1 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                c.A0 = mem.ReadU32(c.A2 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 4, c.A0);
                mem.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                mem.WriteU32(c.A1 + 0x4, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 4, c.A0);
                c.V1 = mem.ReadU32(c.A2 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
                c.A0 = mem.ReadU32(c.A2 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 12, c.A0);
                mem.WriteU32(c.A1 + 0x8, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8, c.V1);
                mem.WriteU32(c.A1 + 0xC, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 12, c.A0);
                c.V1 = mem.ReadU32(c.A2 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 16, c.V1);
                c.A0 = mem.ReadU32(c.A2 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 20, c.A0);
                mem.WriteU32(c.A1 + 0x10, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 16, c.V1);
                mem.WriteU32(c.A1 + 0x14, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 20, c.A0);
                t0 = c.V0;
                c.V0 = c.V0 & 0x0010;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, t0);
                // If flag bit 0x10 is clear and the word at 0x8006F938 (0x80070000 − 0x6C8) is
                // zero, the table-byte state written above is kept.
                if (c.V0 == 0)
                {
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 0x6C8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1736, c.V0);
                    if (c.V0 == 0) goto L12;
                }
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                if (c.V0 != 0) goto L12;
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x3128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12584, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L12;
                }
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = c.V0;
                // Sets state 0x80000010 and jumps to L9, which also loads 45 into the countdown
                // word at GP+2272.
                c.V0 = c.V0 | 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, t0);
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                goto L9;
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The bit is set. The word at 0x80073090 holds the state left by the last run of the
            // tail, so it equals A0 only when this state was already active before this call. In
            // that case nothing is done.
            c.V0 = mem.ReadU32(c.V0 + 0x3090);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432, c.V0);
            if (c.V0 == c.A0)
            {
                t0 = c.S0;
                c.A0 = c.S0 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
                goto L12;
            }
            t0 = c.S0;
            c.A0 = c.S0 - 0x98;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
            // This is the first call after entering the state, so L11 calls func_80030EF0 with A0
            // = 0x80073060 and copies the 24-byte block, with the state unchanged.
            goto L11;
        }
        t0 = c.V0;
        c.V0 = c.V0 | 0x7;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 7, c.V0, t0);
        if (c.A0 != c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t0 = c.A1;
            c.A1 = c.A1 + 0x4EB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20148, c.A1, t0);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 & 0x8000;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32768, c.V0, t0);
            if (c.V0 == 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4D38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
                t0 = c.S0;
                c.A0 = c.S0 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
                c.At = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                t1 = c.At;
                t2 = c.V0;
                c.At = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
                c.V1 = mem.ReadU8(c.At + 0x6418);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                t0 = c.A1;
                c.V0 = c.A1 - 0x1F4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -500, c.V0, t0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x3108, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12552, c.V0);
                mem.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                goto L11;
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x3090);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432, c.V0);
            if (c.V0 == c.A0)
            {
                t0 = c.S0;
                c.A0 = c.S0 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
                goto L12;
            }
            t0 = c.S0;
            c.A0 = c.S0 - 0x98;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
            goto L11;
        }
        // State 0x8000000C works like 0x80000007. The mask 0x10000 is placed in V1 and ANDed as a
        // register because it does not fit the 16-bit immediate form.
        t0 = c.V0;
        c.V0 = c.V0 | 0xC;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 12, c.V0, t0);
        if (c.A0 != c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t0 = c.A1;
            c.A1 = c.A1 + 0x4EB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20148, c.A1, t0);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.V1 = 0x10000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t1 = c.V0;
            t2 = c.V1;
            c.V0 = t1 & t2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t1, t2);
            if (c.V0 == 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4D38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
                t0 = c.S0;
                c.A0 = c.S0 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
                c.At = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                t1 = c.At;
                t2 = c.V0;
                c.At = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
                c.V1 = mem.ReadU8(c.At + 0x6418);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                t0 = c.A1;
                c.V0 = c.A1 - 0x1F4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -500, c.V0, t0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x3108, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12552, c.V0);
                mem.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                goto L11;
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x3090);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432, c.V0);
            if (c.V0 == c.A0)
            {
                t0 = c.S0;
                c.A0 = c.S0 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
                goto L12;
            }
            t0 = c.S0;
            c.A0 = c.S0 - 0x98;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -152, c.A0, t0);
            goto L11;
        }
        // State 0x8000000B. If the state does not match, dispatch continues at L3 with 0x80000010.
        t0 = c.V0;
        c.V0 = c.V0 | 0xB;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 11, c.V0, t0);
        if (c.A0 != c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L3;
        }
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0 = c.A1;
        c.A1 = c.A1 + 0x4EB4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20148, c.A1, t0);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        t0 = c.V0;
        c.V0 = c.V0 & 0x0400;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, t0);
        // With bit 0x400 of the word at 0x80074EB4 clear, the state becomes the table byte and
        // 0x80073108 is set to 0x80074CC0. No func_80030EF0 call is made.
        if (c.V0 != 0) goto L2;
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4D38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        t1 = c.At;
        t2 = c.V0;
        c.At = t1 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
        c.V1 = mem.ReadU8(c.At + 0x6418);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        t0 = c.A1;
        c.V0 = c.A1 - 0x1F4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -500, c.V0, t0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 0x3108, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12552, c.V0);
        // L1 is also reached from the 0x80000010/0x80000011 case with V1 holding a table byte
        // other than 0 or 4. In both cases it polls interrupts and then stores V1 as the new
        // state.
        L1:
        Interrupts.Poll(c, m);
        mem.WriteU32(c.S0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        goto L12;
        L2:
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x3090);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432, c.V0);
        if (c.V0 == c.A0) goto L12;
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4F08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20232, c.V0);
        if (c.V0 != 0)
        {
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x4F00);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20224, c.V1);
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            t0 = c.V0;
            c.V0 = c.V0 - 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t0);
            mem.WriteU8(c.V1 + 0x1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
            goto L12;
        }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4F00);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20224, c.V0);
        mem.WriteU8(c.V0 + 0x1, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, 0);
        goto L12;
        // L3: state 0x80000010. A mismatch continues at L5 with 0x80000011.
        L3:
        t0 = c.V0;
        c.V0 = c.V0 | 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, t0);
        if (c.A0 != c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L5;
        }
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // L4 is shared by states 0x80000010 and 0x80000011. Interrupts are polled before the table
        // byte for the index word is read.
        L4:
        Interrupts.Poll(c, m);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4D38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        t1 = c.At;
        t2 = c.V0;
        c.At = t1 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
        c.V1 = mem.ReadU8(c.At + 0x6418);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // A table byte other than 0 or 4 goes to L1 and becomes the new state immediately. Bytes 0
        // and 4 instead wait for the countdown.
        if (c.V1 == 0)
        {
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                goto L1;
            }
        }
        c.V0 = mem.ReadU32(c.GP + 2272);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2272, c.V0);
        if ((int)c.V0 > 0)
        {
            goto L12;
        }
        goto L6;
        // L5: 0x80000011 joins 0x80000010 at L4. Then 0x80000000 is tried, and any other value
        // goes to L7.
        L5:
        t0 = c.V0;
        c.V0 = c.V0 | 0x11;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 17, c.V0, t0);
        if (c.A0 == c.V0)
        {
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L4;
        }
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (c.A0 != c.V0)
        {
            goto L7;
        }
        // State 0x80000000. The word at 0x80074DD8 is compared signed: values up to 1024 run the
        // position probe below, while 1025 or more replace the state with the table byte at once.
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0 = c.A1;
        c.A1 = c.A1 + 0x4DD8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19928, c.A1, t0);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        t0 = c.V0;
        c.V0 = (int)c.V0 < 1025 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1025, c.V0, t0);
        if (c.V0 != 0)
        {
            t0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
        }
        else
        {
            t0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x4D38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            t1 = c.At;
            t2 = c.V0;
            c.At = t1 + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
            c.V0 = mem.ReadU8(c.At + 0x6418);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            goto L12;
        }
        // func_800170A0 is called with A0 = SP+16 (the frame buffer) and A1 = 0x80074CC0
        // (0x80074DD8 − 0x118). The three words at SP+16, SP+20 and SP+24 are read back after it
        // returns.
        t0 = c.A1;
        c.A1 = c.A1 - 0x118;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -280, c.A1, t0);
        c.RA = 0x80032BCC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800170A0(c, m);
        c.V0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        c.V1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
        // The first two buffer words are offset by −256 and −120 and written back to the buffer.
        // Their absolute values are then tested against 65 and 41, and the third word is tested
        // unsigned against 0x1401 (5121).
        t0 = c.V0;
        c.V0 = c.V0 - 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, t0);
        t0 = c.V1;
        c.V1 = c.V1 - 0x78;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -120, c.V1, t0);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        if ((int)c.V0 < 0)
        {
            t1 = 0;
            t2 = c.V0;
            c.V0 = t1 - t2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1, t2);
        }
        t0 = c.V0;
        // Worked example: words 300, 100 and 4000 give 44 < 65, |−20| = 20 < 41 and 4000 < 5121,
        // so the state is kept. A word of 400 gives 144, which fails the first test, so L6
        // replaces the state.
        c.V0 = (int)c.V0 < 65 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 65, c.V0, t0);
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
        }
        else
        {
            mem.WriteU32(c.SP + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
            if ((int)c.V1 >= 0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                t1 = 0;
                t2 = c.V0;
                c.V0 = t1 - t2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1, t2);
            }
            t0 = c.V0;
            c.V0 = (int)c.V0 < 41 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 41, c.V0, t0);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 < 0x1401 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 5121, c.V0, t0);
                if (c.V0 != 0)
                {
                    goto L12;
                }
            }
        }
        // L6: replaces the state with the table byte for the current index word, without the
        // countdown reset that L8/L9 perform.
        L6:
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4D38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768, c.V0);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        t1 = c.At;
        t2 = c.V0;
        c.At = t1 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t1, t2);
        c.V0 = mem.ReadU8(c.At + 0x6418);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 0x30F8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12536, c.V0);
        goto L12;
        // L7: states not matched so far. Any nonzero state goes to L10, and state zero is checked
        // further.
        L7:
        if (c.A0 != 0)
        {
            goto L10;
        }
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0 = c.A1;
        c.A1 = c.A1 + 0x4E54;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20052, c.A1, t0);
        // State zero runs the position probe only when the word at 0x80074E54 is zero, flag bit
        // 0x10 is set or the word at 0x8006F938 is nonzero, and the word at 0x80073128 is zero.
        // Failing any of these leads to L10.
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        if (c.V0 != 0)
        {
            goto L10;
        }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 0x6DC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1756, c.V0);
        t0 = c.V0;
        c.V0 = c.V0 & 0x0010;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, t0);
        if (c.V0 == 0)
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 0x6C8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1736, c.V0);
            if (c.V0 == 0)
            {
                goto L10;
            }
        }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x3128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12584, c.V0);
        if (c.V0 != 0)
        {
            t0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
            goto L10;
        }
        t0 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
        t0 = c.A1;
        // Same probe as for 0x80000000, with A1 = 0x80074CC0 (0x80074E54 − 0x194). Here the
        // outcome is reversed: a result outside the window moves the state to 0x80000010.
        c.A1 = c.A1 - 0x194;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -404, c.A1, t0);
        c.RA = 0x80032CB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800170A0(c, m);
        c.V0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        c.V1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
        t0 = c.V0;
        c.V0 = c.V0 - 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, t0);
        t0 = c.V1;
        c.V1 = c.V1 - 0x78;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -120, c.V1, t0);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        if ((int)c.V0 < 0)
        {
            t1 = 0;
            t2 = c.V0;
            c.V0 = t1 - t2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1, t2);
        }
        t0 = c.V0;
        c.V0 = (int)c.V0 < 65 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 65, c.V0, t0);
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
        }
        else
        {
            mem.WriteU32(c.SP + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
            if ((int)c.V1 >= 0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                t1 = 0;
                t2 = c.V0;
                c.V0 = t1 - t2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1, t2);
            }
            t0 = c.V0;
            c.V0 = (int)c.V0 < 41 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 41, c.V0, t0);
            if (c.V0 == 0)
            {
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L8;
            }
            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 < 0x1401 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 5121, c.V0, t0);
            // All three tests pass, so state zero is kept unchanged.
            if (c.V0 != 0)
            {
                goto L12;
            }
        }
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        L8:
        t0 = c.V0;
        c.V0 = c.V0 | 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, t0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 0x30F8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12536, c.V0);
        L9:
        c.V0 = 45;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.GP + 2272, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2272, c.V0);
        goto L12;
        // L10 does nothing if 0x80073108 already holds 0x80074CC0, or if the last recorded state
        // at 0x80073090 is 6.
        L10:
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0 = c.A1;
        c.A1 = c.A1 + 0x3108;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12552, c.A1, t0);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.A2 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        t0 = c.A2;
        c.A2 = c.A2 + 0x4CC0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 19648, c.A2, t0);
        if (c.V0 == c.A2)
        {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L12;
        }
        c.V0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0x3090);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12432, c.V1);
        if (c.V1 == c.V0)
        {
            t0 = c.A1;
            c.A0 = c.A1 - 0xA8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -168, c.A0, t0);
            goto L12;
        }
        t0 = c.A1;
        c.A0 = c.A1 - 0xA8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -168, c.A0, t0);
        // Otherwise it points 0x80073108 at 0x80074CC0 and falls into L11 with A0 = 0x80073060
        // (0x80073108 − 0xA8).
        mem.WriteU32(c.A1, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A1, c.A2);
        // L11: calls func_80030EF0, stores its V0 at 0x80073120 and copies 24 bytes from
        // 0x800730C8 to 0x800730B0. Reached with A0 = 0x80073060 on every path.
        L11:
        c.RA = 0x80032D64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80030EF0(c, m);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 0x3120, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12576, c.V0);
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0 = c.A1;
        c.A1 = c.A1 + 0x30C8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12488, c.A1, t0);
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t0 = c.A0;
        c.A0 = c.A0 + 0x30B0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12464, c.A0, t0);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        mem.WriteU32(c.A0 + 4, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 4, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
        mem.WriteU32(c.A0 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
        mem.WriteU32(c.A0 + 12, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 20, c.V1);
        mem.WriteU32(c.A0 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16, c.V0);
        mem.WriteU32(c.A0 + 20, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 20, c.V1);
        // L12: shared tail. V1 is the state as it stands now and A1 is the state recorded by the
        // last tail. When the two are equal, everything up to the epilogue is skipped.
        L12:
        c.A3 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        t0 = c.A3;
        c.A3 = c.A3 + 0x30F8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 12536, c.A3, t0);
        c.V1 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 + 0x3090);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 12432, c.A1);
        if (c.V1 != c.A1)
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 0x6DC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1756, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 & 0x0010;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, t0);
            // Entering 0x80000011 requires flag bit 0x10 set or the word at 0x8006F938 nonzero,
            // then zero words at 0x80074E54 and 0x80073128, then a new state of 0 or 0x80000000.
            // Failing any of these goes to L13.
            if (c.V0 == 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 0x6C8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1736, c.V0);
                if (c.V0 == 0)
                {
                    goto L13;
                }
            }
            c.A2 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            t0 = c.A2;
            c.A2 = c.A2 + 0x4E54;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 20052, c.A2, t0);
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x3128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12584, c.V0);
                if (c.V0 == 0)
                {
                    if (c.V1 == 0)
                    {
                        c.V0 = 0x80000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            goto L13;
                        }
                    }
                    c.A0 = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    t0 = c.A0;
                    c.A0 = c.A0 | 0x11;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 17, c.A0, t0);
                    // A previous state of 0x80000011 blocks re-entry and continues at L13.
                    // Otherwise the state is switched only when 0x80073108 holds 0x80074CC0
                    // (0x80074E54 − 0x194).
                    if (c.A1 == c.A0)
                    {
                        t0 = c.A2;
                        c.V0 = c.A2 - 0x194;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -404, c.V0, t0);
                    }
                    else
                    {
                        t0 = c.A2;
                        c.V0 = c.A2 - 0x194;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -404, c.V0, t0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 + 0x3108);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12552, c.V1);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Switches to 0x80000011: the countdown at GP+2272 gets 8 (not the 45
                            // used for 0x80000010) and the word at GP+2120 gets 90. V1 is set to
                            // 0x80000000 so that L14 can build 0x80000009.
                            mem.WriteU32(c.GP + 2272, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2272, c.V0);
                            c.V0 = 90;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.A3, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3, c.A0);
                            mem.WriteU32(c.GP + 2120, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2120, c.V0);
                            c.V1 = 0x80000000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            goto L14;
                        }
                    }
                }
            }
            // L13: when the state being left (the word at 0x80073090) is 2 or 0x8000000E,
            // func_80030EF0 is called and the 24-byte block copied, as at L11. Otherwise nothing
            // is done.
            L13:
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0 = c.A0;
            c.A0 = c.A0 + 0x3090;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12432, c.A0, t0);
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 | 0xE;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 14, c.V0, t0);
                if (c.V1 != c.V0)
                {
                    c.V1 = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    goto L14;
                }
                c.V1 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            t0 = c.A0;
            c.A0 = c.A0 - 0x30;
            // A0 = 0x80073090 − 0x30 = 0x80073060, the same argument func_80030EF0 gets at L11.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -48, c.A0, t0);
            c.RA = 0x80032E9C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80030EF0(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x3120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12576, c.V0);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t0 = c.A1;
            c.A1 = c.A1 + 0x30C8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12488, c.A1, t0);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0 = c.A0;
            c.A0 = c.A0 + 0x30B0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12464, c.A0, t0);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            mem.WriteU32(c.A0 + 4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 4, c.V1);
            c.V0 = mem.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
            mem.WriteU32(c.A0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
            mem.WriteU32(c.A0 + 12, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12, c.V1);
            c.V0 = mem.ReadU32(c.A1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 20, c.V1);
            mem.WriteU32(c.A0 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16, c.V0);
            mem.WriteU32(c.A0 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 20, c.V1);
            c.V1 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            L14:
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x30F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12536, c.V0);
            t0 = c.V1;
            c.V1 = c.V1 | 0x0009;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 9, c.V1, t0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Records the current state at 0x80073090. From here on the two words match, so the
            // next call's tail skips this block unless the state changes again.
            mem.WriteU32(c.At + 0x3090, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12432, c.V0);
            // On entering 0x80000009, the words at 0x80073114 and 0x80073118 are always zeroed.
            // The word at 0x800730FC is zeroed only when the word at GP+1636 is nonzero.
            if (c.V0 == c.V1)
            {
                c.V0 = mem.ReadU32(c.GP + 1636);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 1636, c.V0);
                if (c.V0 != 0)
                {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 0x30FC, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12540, 0);
                }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x3114, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12564, 0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x3118, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12568, 0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        sp = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp);
    }
}
