/*
 * Takes a structure pointer in A0, a packed control word in A1 and a flag word in A2. It uses the
 * control word's low 12 bits to pick a source word, which it copies to offset 0xEC. It then writes
 * a new word, built from the control word and a global, into the slot that offset 0xBC points at,
 * and moves that pointer on by 4. Bits 22–23 of the control word choose how the signed word at
 * offset 0x78 changes, and bit 2 of the flag word sets the value left in V0. S0–S2 hold the three
 * arguments throughout and are saved to, and restored from, a 0x20-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Returns through V0: 0xFFFFFF01 when A2 bit 2 is set, otherwise 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037DAC(CpuContext c, IMemory m)
    {
        // This is a direct cast, so an IMemory that is not a PSMemory throws InvalidCastException
        // here.
        PSMemory memory = (PSMemory)m;
        uint t8;
        uint t9;
        // This is false only on the mode-3 path, which sets V0 and V1 itself; every other path
        // leaves that to the common tail further down.
        bool signAdjusted = true;
        t9 = c.SP;
        c.SP = c.SP - 0x20;
        // When CPU tracking is on, each Pgxp call mirrors the MIPS operation before it, using
        // register numbers (29 is SP, 16–18 are S0–S2, 31 is RA).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, t9);
        memory.WriteU32((c.SP + 0x10), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32((c.SP + 0x14), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        memory.WriteU32((c.SP + 0x18), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        // A1 keeps the low 12 bits as the second argument in case func_80035410 is called.
        t9 = c.S1;
        c.A0 = c.S1 & 0xFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, 4095, c.A0, t9);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        t9 = c.S1;
        c.V1 = c.S1 & 0xE00;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 3584, c.V1, t9);
        c.V0 = 0xE00;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A selector whose bits 9–11 are not all set goes to func_80035410 together with S0. The
        // V0 it leaves is used below as the address to read.
        if (c.V1 != c.V0)
        {
            // RA is saved in both branches, even though only this one makes a call, because the
            // epilogue restores it on every path.
            memory.WriteU32((c.SP + 0x1C), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80037E18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80035410(c, m);
        }
        else
        {
            memory.WriteU32((c.SP + 0x1C), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
            c.V0 = 0xE1F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Selectors 0xE00–0xE1E index a word array that starts at S0+0x40. 0xE1F instead pops
            // the slot below the pointer held at S0+0xBC.
            if (c.A0 != c.V0)
            {
                // The index here is 0–30, reaching S0+0x40 to S0+0xB8. For example, S1 & 0x1FF = 3
                // gives 3*4 + 0x40 = 0x4C, so V0 = S0 + 0x4C.
                t8 = c.S1;
                c.V0 = c.S1 & 0x1FF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 511, c.V0, t8);
                t9 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t9);
                t9 = c.V0;
                c.V0 = unchecked(c.V0 + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, t9);
                t8 = c.S0;
                t9 = c.V0;
                c.V0 = unchecked(t8 + t9);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t8, t9);
            }
            else
            {
                t9 = c.S1;
                c.V0 = c.S1 & 0x1FF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 511, c.V0, t9);
                // For example, if S0+0xBC holds 0x100, it becomes 0xFC and V0 = 0xFC. The word
                // read from 0xFC is later overwritten by the new header, and the pointer is moved
                // back up to 0x100.
                c.V0 = memory.ReadU32((c.S0 + 0xBC));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xBC, c.V0);
                t9 = c.V0;
                c.V0 = unchecked(c.V0 - 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t9);
                memory.WriteU32((c.S0 + 0xBC), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xBC, c.V0);
            }
        }
        // A0 is read after the branch so that it sees any change to offset 0xBC made by the pop or
        // by func_80035410.
        c.A0 = memory.ReadU32((c.S0 + 0xBC));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0xBC, c.A0);
        // The chosen source word is dereferenced and then copied to S0+0xEC.
        c.V0 = memory.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        memory.WriteU32((c.S0 + 0xEC), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xEC, c.V0);
        // Header word: bits 16–21 of S1 become bits 24–29, ORed with the word at 0x80070000 -
        // 0x7114. For example, S1 = 0x00050000 gives 0x05000000 | that global.
        t9 = c.S1;
        c.V0 = c.S1 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 16, c.V0, t9);
        t9 = c.V0;
        c.V0 = c.V0 & 0x3F;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, t9);
        c.V1 = memory.ReadU32(unchecked(c.V1 - 0x7114));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x7114, c.V1);
        t9 = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t9);
        t8 = c.V0;
        t9 = c.V1;
        c.V0 = t8 | t9;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t8, t9);
        // The header goes into the pointer's current slot. On every path below, A0 = pointer + 4
        // is then stored back to S0+0xBC.
        memory.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        t9 = c.A0;
        c.A0 = c.A0 + 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t9);
        t9 = c.S1;
        // Bits 22–23 of S1 select the change to the signed word at S0+0x78: 0 makes it
        // non-negative, 1 makes it non-positive, 2 negates it, and 3 leaves it alone.
        c.V0 = c.S1 >> 22;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 22, c.V0, t9);
        t9 = c.V0;
        c.V1 = c.V0 & 0x3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 3, c.V1, t9);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            memory.WriteU32((c.S0 + 0xBC), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0xBC, c.A0);
            c.V0 = memory.ReadU32((c.S0 + 0x78));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x78, c.V0);
            // Mode 1 leaves values that are already zero or negative unchanged; the negation here
            // only reaches V0, which is overwritten later. Positive values are negated and stored,
            // so 5 becomes -5.
            if ((int)c.V0 <= 0x0)
            {
                t9 = 0x0;
                t8 = c.V0;
                c.V0 = unchecked(t9 - t8);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t9, t8);
            }
            else
            {
                t9 = 0x0;
                t8 = c.V0;
                c.V0 = unchecked(t9 - t8);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t9, t8);
                memory.WriteU32((c.S0 + 0x78), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
            }
        }
        else
        {
            memory.WriteU32((c.S0 + 0xBC), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0xBC, c.A0);
            if (c.V1 != 0x0)
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Mode 2 negates unconditionally, so 7 becomes -7 and -7 becomes 7.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xFFFFFF01;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = memory.ReadU32((c.S0 + 0x78));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x78, c.V0);
                    t9 = 0x0;
                    t8 = c.V0;
                    c.V0 = unchecked(t9 - t8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t9, t8);
                    memory.WriteU32((c.S0 + 0x78), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
                }
                else
                {
                    // Mode 3 leaves S0+0x78 untouched and does the A2 bit test here, so
                    // signAdjusted is cleared to skip repeating it in the tail.
                    c.V0 = 0xFFFFFF01;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    t9 = c.S2;
                    c.V1 = c.S2 & 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, 4, c.V1, t9);
                    signAdjusted = false;
                }
            }
            else
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = memory.ReadU32((c.S0 + 0x78));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x78, c.V0);
                // Mode 0 negates and stores only negative values, so -9 becomes 9. Negation wraps
                // unchecked, so 0x80000000 stays 0x80000000 in every mode.
                if ((int)c.V0 >= 0)
                {
                    t9 = 0x0;
                    t8 = c.V0;
                    c.V0 = unchecked(t9 - t8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t9, t8);
                }
                else
                {
                    t9 = 0x0;
                    t8 = c.V0;
                    c.V0 = unchecked(t9 - t8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t9, t8);
                    memory.WriteU32((c.S0 + 0x78), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
                }
            }
        }
        // This is the common tail for modes 0–2; it sets the nonzero result and isolates A2 bit 2.
        if (signAdjusted)
        {
            c.V0 = 0xFFFFFF01;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            t9 = c.S2;
            c.V1 = c.S2 & 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, 4, c.V1, t9);
        }
        // V0 arrives here as 0xFFFFFF01. Clearing it when A2 bit 2 is 0 yields the 0 or 0xFFFFFF01
        // result.
        if (c.V1 == 0x0)
        {
            c.V0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // Registers are restored from the same frame slots used in the prologue, and then the
        // frame is popped. A0, A1 and V1 keep the values the body gave them.
        c.RA = memory.ReadU32((c.SP + 0x1C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
        c.S2 = memory.ReadU32((c.SP + 0x18));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = memory.ReadU32((c.SP + 0x14));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = memory.ReadU32((c.SP + 0x10));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        t9 = c.SP;
        c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, t9);
    }

}
