/*
 * Sends a rectangle's header and pixel words from RAM to memory-mapped ports whose addresses are
 * held in pointer slots near 0x80060000. The record at A0 holds two 16-bit values at +4 and +6.
 * Each is clamped into range and written back, and their product sets how many 32-bit words
 * follow. Words beyond a multiple of 16 go out one at a time from the buffer at A1. Whole 16-word
 * blocks are handed to a second set of ports as a single request. Every CPU step is mirrored into
 * the PGXP tracker when tracking is on, and the result in V0 is 0 on success or 0xFFFFFFFF on
 * failure.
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
    /// Entry: A0 points at the rectangle record and A1 at the source words. S1 and S2 keep these
    /// across the calls below, and S2 advances past every word sent one at a time, so a block
    /// request starts where those writes stopped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DDE0(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is always a PSMemory, since halfword and word
        // accessors are used directly.
        PSMemory mem = (PSMemory)m;
        uint T24;
        T24 = c.SP;
        // Opens a 48-byte frame; S0–S5 and RA are saved at offsets 16–40 and restored in the same
        // slots at L3 before the frame is released.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-48), c.SP, T24);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 5, c.S2);
        }
        mem.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        }
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        }
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // RA is set to the instruction after the call site so the callee sees the same return
        // address the original code would.
        c.RA = 0X8004DE0Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004EB4C(c, m);
        // The same halfword is read twice: signed in A1 for the range checks, unsigned in V1 for
        // copying. Only the low 16 bits are stored back, so either copy gives the same stored
        // value.
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.S1 + 4u, c.A1);
        }
        c.V1 = mem.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S1 + 4u, c.V1);
        }
        uint T0;
        uint T1;
        // Negative values clamp to 0 via the path at the end of this if/else. S5 is zeroed on both
        // paths before the later test at its use.
        if ((int)c.A1 < 0)
        {
            c.S5 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 0, c.S5);
            }
        }
        else
        {
            c.S5 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 0, c.S5);
            }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 3, c.A0);
            }
            c.V0 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Upper bound for the value at +4, read as a signed halfword from a fixed RAM slot.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 3060u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.V0 - 3060u, c.V0);
            }
            c.V1 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU16(c.V1 - 3060u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V1 - 3060u, c.V1);
            }
            T0 = c.V0;
            T1 = c.A1;
            // Signed compare: when the bound is below the value, A0 takes the bound. Example:
            // value 400 with bound 320 stores 320; value 100 stays 100.
            c.V0 = (uint)((int)T0 < (int)T1 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 5, c.V0, T0, T1);
            }
            if (c.V0 == 0u)
            {
                goto L0;
            }
            c.A0 = c.V1;
            if (!Pgxp.CpuTracking)
            {
                goto L0;
            }
            PgxpCpu.Move(4, 3, c.A0);
            goto L0;
        }
        // Only reached for a negative halfword, which becomes 0.
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
    // A0 now holds the clamped value at +4; the same clamp is repeated for the halfword at +6
    // against the bound at the next slot.
    L0:
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 6u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.S1 + 6u, c.A1);
        }
        c.V1 = mem.ReadU16(c.S1 + 6u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
        }
        uint T2;
        uint T3;
        uint T4;
        uint T5;
        // The clamped +4 value is stored on both paths before A0 is reused for the +6 value.
        if ((int)c.A1 < 0)
        {
            mem.WriteU16(c.S1 + 4u, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.S1 + 4u, c.A0);
            }
        }
        else
        {
            mem.WriteU16(c.S1 + 4u, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.S1 + 4u, c.A0);
            }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 3, c.A0);
            }
            c.V0 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 3058u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.V0 - 3058u, c.V0);
            }
            c.V1 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU16(c.V1 - 3058u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V1 - 3058u, c.V1);
            }
            T2 = c.V0;
            T3 = c.A1;
            c.V0 = (uint)((int)T2 < (int)T3 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 5, c.V0, T2, T3);
            }
            // In range: the +6 value stays in A0 and its low half is shifted up for the sign
            // extension at L2.
            if (c.V0 == 0u)
            {
                T4 = c.A0;
                c.V0 = c.A0 << 16;
                if (!Pgxp.CpuTracking)
                {
                    goto L2;
                }
                PgxpCpu.Sll(2, 4, 16, c.V0, T4);
                goto L2;
            }
            // Over the bound: the shift of the old value is discarded, because L1 recomputes V0
            // from the bound now placed in A0.
            T5 = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 16, c.V0, T5);
            }
            c.A0 = c.V1;
            if (!Pgxp.CpuTracking)
            {
                goto L1;
            }
            PgxpCpu.Move(4, 3, c.A0);
            goto L1;
        }
        // Negative +6 value becomes 0 and falls into L1 to be shifted.
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
    L1:
        uint T6;
        T6 = c.A0;
        c.V0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 4, 16, c.V0, T6);
        }
    // Re-reads the stored +4 value as signed, so the product uses the clamped number, not the
    // original.
    L2:
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S1 + 4u, c.V1);
        }
        uint T7;
        T7 = c.V0;
        // Shifting left 16 then arithmetic right 16 sign-extends the low half of the clamped +6
        // value.
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, T7);
        }
        uint T8;
        uint T9;
        long T10;
        T8 = c.V1;
        T9 = c.V0;
        // 64-bit signed product split into HI and LO; only LO is used below, as the area in 16-bit
        // units.
        T10 = (long)(int)T8 * (long)(int)T9;
        c.LO = (uint)T10;
        c.HI = (uint)(T10 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(3, 2, c.HI, c.LO, T8, T9, true);
        }
        // The clamped +6 value is written back while the multiply result is pending.
        mem.WriteU16(c.S1 + 6u, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.S1 + 6u, c.A0);
        }
        c.A2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }
        uint T11;
        T11 = c.A2;
        // Adds 1, then adds the sign bit before halving, so A0 = (area + 1) / 2 rounded toward
        // zero. This gives the number of 32-bit words for an area in 16-bit units. Example: area
        // 15 gives 16, then 8 words.
        c.V1 = c.A2 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 6, (short)1, c.V1, T11);
        }
        uint T12;
        T12 = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 3, 31, c.V0, T12);
        }
        uint T13;
        uint T14;
        T13 = c.V1;
        T14 = c.V0;
        c.V1 = T13 + T14;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, T13, T14);
        }
        uint T15;
        T15 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 3, 1, c.A0, T15);
        }
        uint T16;
        uint T17;
        // V1 >> 5 equals A0 >> 4, the count of full 16-word blocks. Example: area 200 gives V1 =
        // 201, A0 = 100 and 201 >> 5 = 6 blocks.
        if ((int)c.A0 > 0)
        {
            T16 = c.V1;
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(16, 3, 5, c.S0, T16);
            }
        }
        else
        {
            T17 = c.V1;
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(16, 3, 5, c.S0, T17);
            }
            // A zero or negative word count skips all port writes and returns 0xFFFFFFFF.
            c.V0 = 4294967295u;
            if (!Pgxp.CpuTracking)
            {
                goto L3;
            }
            PgxpCpu.Const(2, c.V0);
            goto L3;
        }
        c.V1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 16, c.V1);
        }
        uint T18;
        T18 = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 4, c.V0, T18);
        }
        uint T19;
        uint T20;
        T19 = c.A0;
        T20 = c.V0;
        // Remainder words sent singly: word count minus 16 × blocks. Example: 100 − 96 = 4 single
        // words, with 6 kept in S4 as the block count.
        c.S0 = T19 - T20;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(16, 4, 2, c.S0, T19, T20);
        }
        c.V0 = 0X80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // The slot holds a port address, and it is read again for every access below, so the
        // pointer can be changed elsewhere between calls.
        c.V0 = mem.ReadU32(c.V0 - 2848u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
        }
        c.S4 = c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 3, c.S4);
        }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        c.V1 = 0X04000000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint T21;
        uint T22;
        T21 = c.V0;
        T22 = c.V1;
        // Tests one status bit of the port. If it is already set, the wait loop is skipped.
        c.V0 = T21 & T22;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, T21, T22);
        }
        uint T30;
        uint T31;
        if (c.V0 != 0u)
        {
            c.A0 = 0XA0000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
        }
        else
        {
            c.A0 = 0XA0000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            c.S3 = 0X04000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(19, c.S3);
            }
            // Polls interrupts each pass so other handlers keep running while this busy-waits for
            // the status bit.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.RA = 0X8004DEF4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8004EB80(c, m);
                // A nonzero result from func_8004EB80 stops the wait and returns 0xFFFFFFFF with
                // nothing written to the ports.
                if (c.V0 != 0u)
                {
                    c.V0 = 4294967295u;
                    if (!Pgxp.CpuTracking)
                    {
                        goto L3;
                    }
                    PgxpCpu.Const(2, c.V0);
                    goto L3;
                }
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 0X80060000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 2848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                T30 = c.V0;
                T31 = c.S3;
                c.V0 = T30 & T31;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 19, c.V0, T30, T31);
                }
                // Exits once the status bit reads set.
                if (c.V0 != 0u)
                {
                    break;
                }
                c.A0 = 0XA0000000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            c.A0 = 0XA0000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
        }
        c.V1 = 0X80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2848u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 2848u, c.V1);
        }
        c.V0 = 0X04000000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Port writes from here on follow a fixed order: a word to the status port, then a word, a
        // header word, the record's first two words and the single words to the second port.
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1, c.V0);
        }
        c.V1 = 0X80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2852u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 2852u, c.V1);
        }
        c.V0 = 0X01000000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1, c.V0);
        }
        c.V0 = 0X80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2852u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2852u, c.V0);
        }
        if (c.S5 != 0u)
        {
            c.A0 = 0XB0000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
        }
        // Sends the command word left in A0 to the same port that just received 0x01000000.
        mem.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V0, c.A0);
        }
        c.V1 = 0X80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2852u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 2852u, c.V1);
        }
        // The record's first 32 bits (the halfwords at +0 and +2) go out unchanged.
        c.V0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1, c.V0);
        }
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1, c.V0);
        }
        c.V1 = 0X80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2852u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 2852u, c.V1);
        }
        // The second word carries the clamped +4 and +6 values stored earlier.
        c.V0 = mem.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
        }
        uint T32;
        T32 = c.S0;
        // S0 is pre-decremented so that a remainder of 0 gives −1 and skips the loop entirely.
        c.S0 = c.S0 - 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, (short)(-1), c.S0, T32);
        }
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1, c.V0);
        }
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        uint T33;
        uint T34;
        if (c.S0 != c.V0)
        {
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            // Each pass reads one source word and advances S2 by 4. The loop exits when S0 reaches
            // −1, and the write after it sends the last word, so exactly the remainder count is
            // sent. Example: remainder 4 gives 4 writes.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S2, c.V1);
                }
                T33 = c.S2;
                c.S2 = c.S2 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, (short)4, c.S2, T33);
                }
                c.V0 = 0X80060000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 2852u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 2852u, c.V0);
                }
                T34 = c.S0;
                c.S0 = c.S0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)(-1), c.S0, T34);
                }
                if (c.S0 == c.A0)
                {
                    break;
                }
                mem.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }
            }
            mem.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.V0, c.V1);
            }
        }
        uint T35;
        uint T38;
        uint T39;
        uint T42;
        // With no full blocks, nothing more is sent. Otherwise the block request is set up through
        // four more pointer slots.
        if (c.S4 == 0u)
        {
            c.V1 = 0X04000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else
        {
            c.V1 = 0X04000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 2848u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
            }
            T35 = c.V1;
            // Writes 0x04000002 to the status port before the block request.
            c.V1 = c.V1 | 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, (ushort)2, c.V1, T35);
            }
            mem.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.V0, c.V1);
            }
            c.V0 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 2844u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 2844u, c.V0);
            }
            c.A0 = 0X01000000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // S2 now points just past the singly sent words, so the block request starts at the
            // first word not yet sent.
            mem.WriteU32(c.V0, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.V0, c.S2);
            }
            T38 = c.S4;
            // Builds the block word: block count in the upper 16 bits and 16 (words per block) in
            // the lower. Example: 6 blocks gives 0x00060010.
            c.V0 = c.S4 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 20, 16, c.V0, T38);
            }
            c.V1 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU32(c.V1 - 2840u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 2840u, c.V1);
            }
            T39 = c.V0;
            c.V0 = c.V0 | 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, (ushort)16, c.V0, T39);
            }
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.V0 = 0X80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 2836u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 2836u, c.V0);
            }
            T42 = c.A0;
            // The final write of 0x01000201 to the last slot's address comes after the address and
            // count are in place.
            c.A0 = c.A0 | 513u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, (ushort)513, c.A0, T42);
            }
            mem.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.V0, c.A0);
            }
        }
        // Success result; both error exits jump past this to L3 with 0xFFFFFFFF already in V0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
    // Shared exit: every path restores the saved registers from the frame and releases its 48
    // bytes, leaving V0 untouched as the return value.
    L3:
        c.RA = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint T70;
        T70 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)48, c.SP, T70);
        }
    }
}
