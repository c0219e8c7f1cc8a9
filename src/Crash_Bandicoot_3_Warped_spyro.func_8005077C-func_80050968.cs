/*
 * Keeps a table of 256 entries of 32 bytes, found through a base pointer word and a cursor word in
 * memory. func_8005077C claims and tags the entry at the cursor, or a random one once the cursor
 * reaches the end, then moves the cursor on. func_80050814 releases an entry, marking a lone hole
 * with -2 or folding free entries into a top free tail whose first entry holds -1. Both use byte 1
 * of an entry as its flag. The remaining routines set up a structure: a toggled flag byte, a call
 * to func_80015F54, reset fields, four 24-byte records and three four-byte arrays.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Claims one table entry for the tag byte passed in A0 and leaves that entry's address in
        /// V0. On the normal path it writes the tag into byte 1 of the entry at the cursor and
        /// moves the cursor past it. When the cursor already equals the end, it overwrites the flag
        /// of a randomly chosen entry and leaves the cursor where it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005077C(CpuContext c, IMemory m)
        {
            // The memory must be a PSMemory; any other IMemory makes this cast throw
            // InvalidCastException.
            PSMemory rdram = (PSMemory)m;
            uint addi_result_1;
            uint addi_result_2;
            uint addi_result_3;
            uint addi_result_4;
            uint addi_result_5;
            uint andi_result_1;
            uint addi_result_6;
            uint addi_result_7;
            uint addi_result_8;
            uint addi_result_9;
            uint addi_result_10;
            uint addi_result_11;
            long hi_lo;
            c.A1 = 2147942400;
            // Each PgxpCpu call mirrors the step just done into PGXP tracking, using MIPS register
            // numbers (1 is At, 2 is V0, 4 is A0, 5 is A1, 31 is RA), and runs only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            addi_result_1 = c.A1;
            c.A1 = c.A1 + unchecked((uint)-1988);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)-1988), c.A1, addi_result_1);
            }

            // A1 now holds the table base read from memory, not a constant address.
            c.A1 = rdram.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1, c.A1);
            }

            c.At = 2147942400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            // At keeps the address of the cursor word for the store at the end of the normal path.
            addi_result_2 = c.At;
            c.At = c.At + unchecked((uint)-2228);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(1, 1, unchecked((short)-2228), c.At, addi_result_2);
            }

            c.V0 = rdram.ReadU32(c.At);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.At, c.V0);
            }

            addi_result_3 = c.A1;
            // The end is base + 8192, one past the last of 256 entries of 32 bytes.
            c.A1 = c.A1 + 8192;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, 8192, c.A1, addi_result_3);
            }

            // The cursor equals the end only after the last entry has been claimed.
            if (c.V0 == c.A1)
            {
                addi_result_4 = c.RA;
                c.A3 = c.RA;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 31, 0, c.A3, addi_result_4);
                }

                addi_result_5 = c.A0;
                // The tag is kept in A2 because it is written only after the rand call.
                c.A2 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 4, 0, c.A2, addi_result_5);
                }

                // RA is set to the guest return address that follows this call, as the emulated
                // code would see it.
                c.RA = 2147813292;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                rand(c, m);
                andi_result_1 = c.V0;
                // Entry choice, traced: if rand & 255 is 5, then (5 + 1) * 32 = 192 and end - 192
                // = base + 8000, entry 250. The range 1..256 times 32 covers every entry from base
                // (at 255) to the last one (at 0).
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 255, c.V0, andi_result_1);
                }

                addi_result_6 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, addi_result_6);
                }

                c.V1 = 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }

                hi_lo = (long)(int)c.V0 * (long)(int)c.V1;
                c.HI = (uint)(hi_lo >> 32);
                c.LO = (uint)hi_lo;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                }

                c.V0 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(2, c.V0, c.LO);
                }

                addi_result_7 = unchecked((uint)((int)c.A1 - (int)c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 5, 2, addi_result_7, c.A1, c.V0);
                }

                c.V0 = addi_result_7;
                // Only the flag byte is written, so whatever entry held that slot loses its old
                // tag.
                rdram.WriteU8(c.V0 + 1, (byte)c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 1, c.A2);
                }

                return;
            }

            // The old flag is read sign-extended, so -1 marks the start of the free tail and other
            // negative values mark holes.
            c.V1 = unchecked((uint)(sbyte)rdram.ReadU8(c.V0 + 1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            rdram.WriteU8(c.V0 + 1, (byte)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 + 1, c.A0);
            }

            c.A0 = 4294967295;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }

            // If the claimed entry was a hole rather than the tail start, the cursor must search
            // forward for the next free entry.
            if (c.V1 != c.A0)
            {
                addi_result_8 = c.V0;
                c.V1 = c.V0 + 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 32, c.V1, addi_result_8);
                }

                // Interrupts.Poll runs on each pass so pending interrupts are serviced while this
                // loop scans.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = unchecked((uint)(sbyte)rdram.ReadU8(c.V1 + 1));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    // Reaching the end stops the scan, and the cursor is left equal to the end,
                    // which sends the next claim down the random path.
                    if (c.V1 == c.A1)
                    {
                        break;
                    }

                    // A negative flag (hole or tail start) ends the search. The +32 and -32 below
                    // cancel, so V1 stays on that free entry.
                    if (((int)c.A0) < 0)
                    {
                        addi_result_10 = c.V1;
                        c.V1 = c.V1 + 32;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 32, c.V1, addi_result_10);
                        }

                        addi_result_11 = c.V1;
                        c.V1 = c.V1 + unchecked((uint)-32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, unchecked((short)-32), c.V1, addi_result_11);
                        }

                        break;
                    }

                    addi_result_9 = c.V1;
                    c.V1 = c.V1 + 32;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 32, c.V1, addi_result_9);
                    }
                }
            }
            else
            {
                // The claimed entry was the tail start, so the cursor advances exactly one entry.
                addi_result_8 = c.V0;
                c.V1 = c.V0 + 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 32, c.V1, addi_result_8);
                }

                // The next entry becomes the new tail start by getting -1, unless it lies at the
                // end.
                if (c.V1 != c.A1)
                {
                    rdram.WriteU8(c.V1 + 1, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 1, c.A0);
                    }
                }
            }

            // The cursor word now holds the next entry to claim: a free entry or the end.
            rdram.WriteU32(c.At, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.At, c.V1);
            }
        }

        /// <summary>
        /// Releases the entry whose address is in A0. If the following entry is still in use, A0
        /// becomes a hole marked -2 and the cursor moves back to it when the cursor was at or after
        /// it. Otherwise the free tail is extended downward: the scan walks back over free entries,
        /// then marks the lowest one -1 as the new tail start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050814(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint addi_result_1;
            uint addi_result_2;
            uint addi_result_3;
            uint addi_result_4;
            uint addi_result_5;
            uint addi_result_6;
            uint addi_result_7;
            uint addi_result_8;
            uint addi_result_9;
            uint addi_result_10;
            uint subu_result_1;
            uint subu_result_2;
            c.A1 = 2147942400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            addi_result_1 = c.A1;
            c.A1 = c.A1 + unchecked((uint)-1988);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)-1988), c.A1, addi_result_1);
            }

            c.A1 = rdram.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1, c.A1);
            }

            addi_result_2 = c.A0;
            // At is the entry right after the one being released.
            c.At = c.A0 + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(1, 4, 32, c.At, addi_result_2);
            }

            addi_result_3 = c.A1;
            c.V0 = c.A1 + 8192;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, 8192, c.V0, addi_result_3);
            }

            // The last entry has no following entry in the table, so it goes straight to the
            // tail-merge path.
            if (c.At == c.V0)
            {
                c.V0 = unchecked((uint)(sbyte)rdram.ReadU8(c.At + 1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
            }
            else
            {
                c.V0 = unchecked((uint)(sbyte)rdram.ReadU8(c.At + 1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                c.V1 = 4294967295;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }

                // The next entry is not the tail start, so this entry can only become a hole.
                if (c.V0 != c.V1)
                {
                    c.V1 = 4294967294;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }

                    c.At = 2147942400;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    addi_result_4 = c.At;
                    c.At = c.At + unchecked((uint)-2228);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(1, 1, unchecked((short)-2228), c.At, addi_result_4);
                    }

                    c.V0 = rdram.ReadU32(c.At);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.At, c.V0);
                    }

                    // -2 stored as a byte marks a hole: negative for the forward scan in
                    // func_8005077C, but distinct from the -1 tail marker.
                    rdram.WriteU8(c.A0 + 1, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 1, c.V1);
                    }

                    subu_result_1 = unchecked((uint)((int)c.V0 - (int)c.A0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 4, subu_result_1, c.V0, c.A0);
                    }

                    c.V0 = subu_result_1;
                    // The signed difference cursor - A0 is zero or more when the cursor is at or
                    // after the released entry. Pulling it back makes the next claim reuse the
                    // lowest hole it has seen.
                    if (((int)c.V0) >= 0)
                    {
                        rdram.WriteU32(c.At, c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(4, c.At, c.A0);
                        }
                    }

                    return;
                }
            }

            // The tail-merge path begins here. When A0 is the base, At becomes base - 32, and the
            // +32 below puts the tail start back on the base.
            if (c.A0 == c.A1)
            {
                addi_result_5 = c.A0;
                c.At = c.A0 - 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(1, 4, unchecked((short)-32), c.At, addi_result_5);
                }
            }
            else
            {
                addi_result_6 = c.A0;
                c.At = c.A0 - 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(1, 4, unchecked((short)-32), c.At, addi_result_6);
                }

                // Walks backward from the entry below A0 while flags are negative, so runs of
                // holes get absorbed into the tail.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = unchecked((uint)(sbyte)rdram.ReadU8(c.At + 1));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    // A non-negative flag is an entry in use, and the tail starts just above it.
                    if (((int)c.V0) >= 0)
                    {
                        break;
                    }

                    // If every entry down to the base is free, At ends at base - 32, so the tail
                    // start becomes the base.
                    if (c.At == c.A1)
                    {
                        addi_result_8 = c.At;
                        c.At = c.At + unchecked((uint)-32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(1, 1, unchecked((short)-32), c.At, addi_result_8);
                        }

                        break;
                    }

                    addi_result_7 = c.At;
                    c.At = c.At + unchecked((uint)-32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(1, 1, unchecked((short)-32), c.At, addi_result_7);
                    }
                }
            }

            c.V0 = 2147942400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            addi_result_9 = c.V0;
            c.V0 = c.V0 + unchecked((uint)-2228);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)-2228), c.V0, addi_result_9);
            }

            c.V1 = rdram.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V0, c.V1);
            }

            addi_result_10 = c.At;
            // At is now the first entry of the merged free tail.
            c.At = c.At + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(1, 1, 32, c.At, addi_result_10);
            }

            subu_result_2 = unchecked((uint)((int)c.V1 - (int)c.At));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 1, subu_result_2, c.V1, c.At);
            }

            c.V1 = subu_result_2;
            // The cursor moves down to the new tail start only if it was at or above it. A cursor
            // sitting on a lower hole stays put.
            if (((int)c.V1) < 0)
            {
                c.V1 = 4294967295;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            else
            {
                c.V1 = 4294967295;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }

                rdram.WriteU32(c.V0, c.At);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(1, c.V0, c.At);
                }
            }

            // Marks the new tail start with -1 in either case.
            rdram.WriteU8(c.At + 1, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.At + 1, c.V1);
            }
        }

        /// <summary>
        /// Resets the structure at A0. It zeroes the words at offsets 0, 4 and 8 and writes 1 into
        /// offsets 24 and 28. It fills offset 20 and four 24-byte records starting at offset 68
        /// with fixed values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800508B0(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint addi_result_1;
            uint addi_result_2;
            uint lui_result_1;
            uint lui_result_2;
            uint addi_result_12;
            uint addi_result_13;
            c.V0 = 2139029504;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            addi_result_1 = c.V0;
            // 0x7F7F0000 plus 32639 (0x7F7F) gives 0x7F7F7F7F, a word whose four bytes are each
            // 127. PGXP logs this step as an Ori, which gives the same result because the low half
            // was zero.
            c.V0 = c.V0 + 32639;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, 32639, c.V0, addi_result_1);
            }

            c.A1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            c.A2 = 2139029504;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }

            addi_result_2 = c.A2;
            c.A2 = c.A2 + 32639;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(6, 6, 32639, c.A2, addi_result_2);
            }

            c.V1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 4, c.V1);
            }

            rdram.WriteU32(c.A0 + 20, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 20, c.V0);
            }

            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            rdram.WriteU32(c.A0 + 8, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A0 + 8, 0);
            }

            rdram.WriteU32(c.A0, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A0, 0);
            }

            rdram.WriteU32(c.A0 + 4, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A0 + 4, 0);
            }

            rdram.WriteU32(c.A0 + 24, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 24, c.V0);
            }

            rdram.WriteU32(c.A0 + 28, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 28, c.V0);
            }

            // A1 counts records: after the increment it runs 1, 2, 3, 4, and the loop stops once
            // it reaches 4. That is four passes with V1 at A0, A0+24, A0+48 and A0+72.
            while (true)
            {
                Interrupts.Poll(c, m);
                // The word at offset 12 is read again on each pass, and the same value is copied
                // into offset 68 of every record.
                c.V0 = rdram.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 + 12, c.V0);
                }

                lui_result_1 = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, 1, c.A1, lui_result_1);
                }

                // Each record gets zeros at its offsets 72..80 relative to V1 and 0x7F7F7F7F at
                // offset 88. The last record's final field ends at A0 + 72 + 88 + 4 = A0 + 164.
                rdram.WriteU32(c.V1 + 72, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1 + 72, 0);
                }

                rdram.WriteU32(c.V1 + 76, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1 + 76, 0);
                }

                rdram.WriteU32(c.V1 + 80, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1 + 80, 0);
                }

                rdram.WriteU32(c.V1 + 88, c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(6, c.V1 + 88, c.A2);
                }

                rdram.WriteU32(c.V1 + 68, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 68, c.V0);
                }

                lui_result_2 = c.A1;
                c.V0 = ((int)c.A1 < (int)4) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 5, 4, c.V0, lui_result_2);
                }

                if (c.V0 == 0)
                {
                    break;
                }

                addi_result_12 = c.V1;
                c.V1 = c.V1 + 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 24, c.V1, addi_result_12);
                }
            }

            addi_result_13 = c.V1;
            // The extra step leaves V1 at A0 + 96 when the routine returns.
            c.V1 = c.V1 + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 24, c.V1, addi_result_13);
            }
        }

        /// <summary>
        /// Sets up a structure: it toggles a global flag byte, calls func_80015F54, then resets the
        /// structure with func_800508B0. S0 and RA are saved in a 24-byte stack frame so the
        /// original A0 and the return address survive both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050914(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint subi_result_1;
            uint lui_result_1;
            uint lui_result_2;
            uint subu_result_1;
            uint addi_result_1;
            subi_result_1 = c.SP;
            c.SP = c.SP + unchecked((uint)-24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, subi_result_1);
            }

            rdram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }

            // S0 holds the structure pointer across func_80015F54, since A0 and A1 are reused for
            // its arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }

            c.A0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 5, c.A0);
            }

            // The flag byte is read unsigned and replaced by 1 minus it, so 0 becomes 1 and 1
            // becomes 0. Any other value wraps, for example 2 gives 255 once truncated to a byte.
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // func_80015F54 gets the arguments swapped: A0 is the caller's A1 and A1 is the
            // structure.
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }

            c.V1 = 2147942400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            c.V1 = rdram.ReadU8(c.V1 + unchecked((uint)-1712));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            rdram.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }

            lui_result_1 = c.V0;
            lui_result_2 = c.V1;
            subu_result_1 = unchecked(lui_result_1 - lui_result_2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, subu_result_1, lui_result_1, lui_result_2);
            }

            c.V0 = subu_result_1;
            c.At = 2147942400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            rdram.WriteU8(c.At + unchecked((uint)-1712), (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.At + unchecked((uint)-1712), c.V0);
            }

            // 164 matches the span func_800508B0 writes in the structure, from offset 0 up to A0 +
            // 164.
            c.A2 = 164;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2147813708;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80015F54(c, m);
            // A0 is restored from S0 because func_800508B0 resets the structure whose pointer came
            // in as A0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.RA = 2147813716;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800508B0(c, m);
            // RA and S0 are reloaded before the frame is released, giving the caller back its S0.
            c.RA = rdram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }

            c.S0 = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }

            addi_result_1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, addi_result_1);
            }
        }

        /// <summary>
        /// Fills three four-byte arrays in the structure at A0. Bytes 32..35 get 127, bytes 36..39
        /// get 0 and bytes 40..43 get 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050968(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint addu_result_1;
            uint addi_result_1;
            uint slti_result_1;
            c.V1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 0, c.V1);
            }

            c.A2 = 127;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.A1 = 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            // V1 is the byte index. It runs 0..3, and the loop ends when the incremented value
            // reaches 4, so there are four passes.
            while (true)
            {
                Interrupts.Poll(c, m);
                addu_result_1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 4, 3, addu_result_1, c.A0, c.V1);
                }

                c.V0 = addu_result_1;
                addi_result_1 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 1, c.V1, addi_result_1);
                }

                // V0 is A0 plus the index before the increment, so pass 0 writes offsets 32, 36
                // and 40, and pass 3 writes 35, 39 and 43.
                rdram.WriteU8(c.V0 + 36, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 36, 0);
                }

                rdram.WriteU8(c.V0 + 32, (byte)c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 32, c.A2);
                }

                rdram.WriteU8(c.V0 + 40, (byte)c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 40, c.A1);
                }

                slti_result_1 = c.V1;
                c.V0 = ((int)c.V1 < (int)4) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, 4, c.V0, slti_result_1);
                }

                if (c.V0 == 0)
                {
                    break;
                }
            }
        }
    }
}
