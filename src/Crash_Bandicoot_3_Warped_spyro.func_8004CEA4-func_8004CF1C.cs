/*
 * Two routines that work on fixed words in emulated memory. func_8004CEA4 empties a stack of
 * 28-byte records. On each pass it moves a stored top pointer down one record, loads that record's
 * seven words into registers and calls func_8004C9F4. When the pointer reaches its base, it writes
 * the base back, loads RA from a register block at 0x80074040 and passes control to func_8004C81C.
 * func_8004CF1C stores FP and, when FP differs from GP, records SP and GP in an 8-byte table slot;
 * it then reloads RA, FP, SP, GP and S0 to S7 from the same block, and PgxpCpu mirrors each step
 * while Pgxp.CpuTracking is on.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using PSMemory = RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Pops and handles records until the stack is empty, then hands off to func_8004C81C; it never
    /// returns to its caller with work left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004CEA4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Interrupts are polled at the head of every pass, so they are serviced between record
        // calls as well as before the first one.
        while (true) {
        Interrupts.Poll(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
        // 0x80070000 - 2132 = 0x8006F7AC, the word that holds the current top pointer of the
        // record stack.
        c.A0 = c.A0 - 2132u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)(-2132), c.A0, c.A0 + 2132);
            }
        c.T3 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(11, c.A0, c.T3);
            }
        c.T2 = 2147942400u;
        if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(10, c.T2);
            }
        c.T2 = c.T2 - 25636u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(10, 10, (short)(-25636), c.T2, c.T2 + 25636);
            }
        // Base of the stack: 0x80070000 - 25636 + 2048 = 0x8006A3DC.
        c.T2 = c.T2 + 2048u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(10, 10, (short)2048, c.T2, c.T2 - 2048);
            }
        // An empty stack (top equals base) ends the loop at once, so a stack that starts empty
        // calls func_8004C9F4 zero times. The decrement inside this branch is never stored, and T3
        // is reassigned after the loop.
        if (c.T2 == c.T3) {
            c.T3 = c.T3 - 28u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 11, (short)(-28), c.T3, c.T3 + 28);
            }
            break;
        }
        c.T3 = c.T3 - 28u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 11, (short)(-28), c.T3, c.T3 + 28);
            }
        // The new top is stored before the call, so any read of the pointer during func_8004C9F4
        // already sees the record as removed.
        mem.WriteU32(c.A0, c.T3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(11, c.A0, c.T3);
            }
        // Record layout: words at offsets 0, 4, 8, 12, 16, 20 and 24 go to At, V0, V1, T6, T7, S0
        // and T2.
        c.At = mem.ReadU32(c.T3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(1, c.T3, c.At);
            }
        c.V0 = mem.ReadU32(c.T3 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.T3 + 4u, c.V0);
            }
        c.V1 = mem.ReadU32(c.T3 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.T3 + 8u, c.V1);
            }
        c.T6 = mem.ReadU32(c.T3 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(14, c.T3 + 12u, c.T6);
            }
        c.T7 = mem.ReadU32(c.T3 + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(15, c.T3 + 16u, c.T7);
            }
        c.S0 = mem.ReadU32(c.T3 + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.T3 + 20u, c.S0);
            }
        c.T2 = mem.ReadU32(c.T3 + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(10, c.T3 + 24u, c.T2);
            }
        // Only the last word is adjusted; for example, a stored 0x100 reaches the callee as 0x118.
        c.T2 = c.T2 + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(10, 10, (short)24, c.T2, c.T2 - 24);
            }
        // 0x8004CEEC is the emulated return address seen by the callee. Here the C# loop simply
        // continues after the call returns.
        c.RA = 2147798764u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
        func_8004C9F4(c, m);
        }
        // T3 and T2 are rebuilt as the top-pointer word and the base, so the store below marks the
        // stack empty.
        c.T3 = 2147942400u;
        if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(11, c.T3);
            }
        c.T3 = c.T3 - 2132u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 11, (short)(-2132), c.T3, c.T3 + 2132);
            }
        c.T2 = 2147942400u;
        if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(10, c.T2);
            }
        c.T2 = c.T2 - 25636u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(10, 10, (short)(-25636), c.T2, c.T2 + 25636);
            }
        c.T2 = c.T2 + 2048u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(10, 10, (short)2048, c.T2, c.T2 - 2048);
            }
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
        c.A0 = c.A0 + 16448u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)16448, c.A0, c.A0 - 16448);
            }
        // 0x80074040 + 84 = 0x80074094 supplies RA for func_8004C81C, which is called as the last
        // step.
        c.RA = mem.ReadU32(c.A0 + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.A0 + 84u, c.RA);
            }
        mem.WriteU32(c.T3, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(10, c.T3, c.T2);
            }
        func_8004C81C(c, m);
    }

    /// <summary>
    /// Saves FP, optionally fills one table slot, then restores a full register set from the block
    /// at 0x80074040.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004CF1C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
        // 0x80070000 - 2108 = 0x8006F7C4, which receives FP on both paths.
        c.At = c.At - 2108u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(1, 1, (short)(-2108), c.At, c.At + 2108);
            }
        // When FP equals GP, only the FP store happens and the table slot is left untouched.
        if (c.FP == c.GP) {
            mem.WriteU32(c.At, c.FP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(30, c.At, c.FP);
            }
        } else {
        mem.WriteU32(c.At, c.FP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(30, c.At, c.FP);
            }
        c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
        c.At = c.At - 1992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(1, 1, (short)(-1992), c.At, c.At + 1992);
            }
        // The table base pointer is read from 0x8006F838.
        c.At = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(1, c.At, c.At);
            }
        c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
        c.A0 = c.A0 - 1728u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)(-1728), c.A0, c.A0 + 1728);
            }
        // The slot index is read from 0x8006F940.
        c.A0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A0, c.A0);
            }
        c.V0 = 2147483648u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        uint oldT9 = c.T9;
        uint mask = c.V0;
        // Flips the top bit of T9 (0x00001234 becomes 0x80001234); the result is stored at [SP].
        c.T9 = oldT9 ^ mask;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(25, 25, 2, c.T9, oldT9, mask);
            }
        uint oldA0 = c.A0;
        // Slots are 8 bytes, so index 3 gives byte offset 24.
        c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 3, c.A0, oldA0);
            }
        uint tableBase = c.At;
        uint tableOffset = c.A0;
        c.At = tableBase + tableOffset;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(1, 1, 4, c.At, tableBase, tableOffset);
            }
        c.V0 = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.At, c.V0);
            }
        mem.WriteU32(c.SP, c.T9);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(25, c.SP, c.T9);
            }
        // The slot's first word chooses the path. If it is zero, the slot becomes SP then GP. If
        // it is nonzero, the old value is treated as an address: SP replaces it in the slot, and
        // only the low three bytes of GP are written there.
        if (c.V0 == 0u) {
            mem.WriteU32(c.At, c.SP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(29, c.At, c.SP);
            }
            mem.WriteU32(c.At + 4u, c.GP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(28, c.At + 4u, c.GP);
            }
        } else {
            mem.WriteU32(c.At, c.SP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(29, c.At, c.SP);
            }
        c.V1 = c.GP >> 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(3, 28, 16, c.V1, c.GP);
            }
        // The low halfword of GP goes to V0 and bits 16 to 23 go to V0 + 2. The top byte is not
        // written.
        mem.WriteU16(c.V0, (ushort)c.GP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(28, c.V0, c.GP);
            }
        mem.WriteU8(c.V0 + 2u, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                // For this byte store the tracker is only told to drop what it holds for that
                // address.
                PgxpCpu.InvalidateMem(c.V0 + 2u, c.V1);
            }
        }
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
        // Register block at 0x80074040: S0 to S7 at offsets 0 to 28, then GP, SP, FP and RA at 32,
        // 36, 40 and 44. At is not among the restored registers, so the load order does not affect
        // the addresses.
        c.At = c.At + 16448u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(1, 1, (short)16448, c.At, c.At - 16448);
            }
        c.RA = mem.ReadU32(c.At + 44u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.At + 44u, c.RA);
            }
        c.FP = mem.ReadU32(c.At + 40u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(30, c.At + 40u, c.FP);
            }
        c.SP = mem.ReadU32(c.At + 36u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(29, c.At + 36u, c.SP);
            }
        c.GP = mem.ReadU32(c.At + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(28, c.At + 32u, c.GP);
            }
        c.S7 = mem.ReadU32(c.At + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.At + 28u, c.S7);
            }
        c.S6 = mem.ReadU32(c.At + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.At + 24u, c.S6);
            }
        c.S5 = mem.ReadU32(c.At + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.At + 20u, c.S5);
            }
        c.S4 = mem.ReadU32(c.At + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.At + 16u, c.S4);
            }
        c.S3 = mem.ReadU32(c.At + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.At + 12u, c.S3);
            }
        c.S2 = mem.ReadU32(c.At + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.At + 8u, c.S2);
            }
        c.S1 = mem.ReadU32(c.At + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.At + 4u, c.S1);
            }
        c.S0 = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.At, c.S0);
            }
    }
}
