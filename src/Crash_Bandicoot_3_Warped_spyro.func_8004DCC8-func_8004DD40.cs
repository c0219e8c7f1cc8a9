/*
 * Drains a stack of 28-byte records, then restores registers from a saved block. func_8004DCC8
 * pops records from a stack whose top pointer is stored at 0x8006F7AC, loads each record into
 * registers and passes them to func_8004D818, polling interrupts before each pop. When the top
 * reaches its base, it resets the pointer and calls func_8004D5A0 with a return address read from
 * the block at 0x80074040. func_8004DD40 stores FP, may record SP and GP in an indexed 8-byte
 * table entry, then reloads RA, FP, SP, GP and S0 through S7 from that same block.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Pops and dispatches records until the stack is empty. Each register write is followed by a
    /// matching PgxpCpu call whenever tracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DCC8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev;
        // Each pass re-reads the top pointer from memory, so records that func_8004D818 pushes or
        // pops change how many passes run.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            // 0x80070000 - 2132 = 0x8006F7AC, the word that holds the current stack top.
            c.A0 = c.A0 - 2132u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-2132), c.A0, prev);
            c.T3 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0, c.T3);
            c.T2 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            prev = c.T2;
            c.T2 = c.T2 - 25636u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)(-25636), c.T2, prev);
            prev = c.T2;
            // 0x80070000 - 25636 + 2048 = 0x8006A3DC, the empty-stack base that the top is
            // compared against.
            c.T2 = c.T2 + 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)2048, c.T2, prev);
            // The top equals the base, so the stack is empty. The 28 subtracted here is never
            // written back, and T3 is overwritten after the loop.
            if (c.T2 == c.T3)
            {
                prev = c.T3;
                c.T3 = c.T3 - 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, (short)(-28), c.T3, prev);
                break;
            }
            prev = c.T3;
            c.T3 = c.T3 - 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, (short)(-28), c.T3, prev);
            // The shortened top is written back before the call, so the callee sees the popped
            // state. For example, a top of base+56 becomes base+28.
            mem.WriteU32(c.A0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0, c.T3);
            // The record's seven words, at offsets 0 through 24, fill At, V0, V1, T6, T7, S0 and
            // T2 in that order.
            c.At = mem.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
            c.V0 = mem.ReadU32(c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 4u, c.V0);
            c.V1 = mem.ReadU32(c.T3 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 8u, c.V1);
            c.T6 = mem.ReadU32(c.T3 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3 + 12u, c.T6);
            c.T7 = mem.ReadU32(c.T3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T3 + 16u, c.T7);
            c.S0 = mem.ReadU32(c.T3 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.T3 + 20u, c.S0);
            c.T2 = mem.ReadU32(c.T3 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 24u, c.T2);
            prev = c.T2;
            // T2 is the record's last word plus 24, not the raw stored value.
            c.T2 = c.T2 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)24, c.T2, prev);
            // Sets the return address that func_8004D818 sees as its caller.
            c.RA = 0x8004DD10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004D818(c, m);
        }
        c.T3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        prev = c.T3;
        c.T3 = c.T3 - 2132u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, (short)(-2132), c.T3, prev);
        c.T2 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        prev = c.T2;
        c.T2 = c.T2 - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)(-25636), c.T2, prev);
        prev = c.T2;
        c.T2 = c.T2 + 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)2048, c.T2, prev);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16448, c.A0, prev);
        // RA comes from offset 84 of the block at 0x80074040, so func_8004D5A0 runs with that
        // saved return address rather than one inside this method.
        c.RA = mem.ReadU32(c.A0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.A0 + 84u, c.RA);
        // Stores the base value (0x8006A3DC) into the top pointer before func_8004D5A0 runs.
        mem.WriteU32(c.T3, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.T3, c.T2);
        func_8004D5A0(c, m);
    }

    /// <summary>
    /// Stores FP at 0x8006F7C4, may update a table entry and a 24-bit location, then reloads twelve
    /// registers from the block at 0x80074040.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DD40(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev, lhs, rhs;
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        prev = c.At;
        c.At = c.At - 2108u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)(-2108), c.At, prev);
        // When FP equals GP, only FP is stored and the table is left untouched.
        if (c.FP == c.GP)
        {
            mem.WriteU32(c.At, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At, c.FP);
        }
        else
        {
            mem.WriteU32(c.At, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At, c.FP);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            prev = c.At;
            c.At = c.At - 1992u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)(-1992), c.At, prev);
            // At becomes the table base read from 0x8006F838, and A0 becomes the index read from
            // 0x8006F940.
            c.At = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 - 1728u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1728), c.A0, prev);
            c.A0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            c.V0 = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.T9;
            rhs = c.V0;
            // Flipping bit 31 of T9 before storing it at [SP] turns 0x00001234 into 0x80001234.
            c.T9 = c.T9 ^ c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 2, c.T9, lhs, rhs);
            prev = c.A0;
            // Entries are 8 bytes, so index 5 gives offset 40 from the table base.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, prev);
            lhs = c.At;
            rhs = c.A0;
            c.At = c.At + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
            c.V0 = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At, c.V0);
            mem.WriteU32(c.SP, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP, c.T9);
            // V0 holds the entry's first word as it was before SP overwrites it. When that word is
            // zero, GP goes into the entry's second word instead.
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.At, c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At, c.SP);
                mem.WriteU32(c.At + 4u, c.GP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 4u, c.GP);
            }
            else
            {
                mem.WriteU32(c.At, c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At, c.SP);
                prev = c.GP;
                c.V1 = c.GP >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 28, 16, c.V1, prev);
                // Writes GP's low 24 bits to the old pointer as a halfword plus a byte. With GP =
                // 0x80123456, it writes 0x3456 at V0 and 0x12 at V0+2.
                mem.WriteU16(c.V0, (ushort)c.GP);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(28, c.V0, c.GP);
                mem.WriteU8(c.V0 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.V1);
            }
        }
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        prev = c.At;
        // 0x80074040 is the block base. Offsets 0 through 44 hold S0 to S7, GP, SP, FP and RA, and
        // all twelve are reloaded here.
        c.At = c.At + 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)16448, c.At, prev);
        c.RA = mem.ReadU32(c.At + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 44u, c.RA);
        c.FP = mem.ReadU32(c.At + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 40u, c.FP);
        c.SP = mem.ReadU32(c.At + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 36u, c.SP);
        c.GP = mem.ReadU32(c.At + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 32u, c.GP);
        c.S7 = mem.ReadU32(c.At + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 28u, c.S7);
        c.S6 = mem.ReadU32(c.At + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 24u, c.S6);
        c.S5 = mem.ReadU32(c.At + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 20u, c.S5);
        c.S4 = mem.ReadU32(c.At + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 16u, c.S4);
        c.S3 = mem.ReadU32(c.At + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 12u, c.S3);
        c.S2 = mem.ReadU32(c.At + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 8u, c.S2);
        c.S1 = mem.ReadU32(c.At + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 4u, c.S1);
        c.S0 = mem.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
    }
}
