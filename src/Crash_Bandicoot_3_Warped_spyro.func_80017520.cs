/*
 * Decodes a run-length stream of 32-bit words starting at A0 into memory starting at A1, adding
 * the signed value in A2 to each of the four bytes of every data word. The stream is a chain of
 * headers, each followed by its data words. A header's low 17 bits give a word skip from the
 * current destination, and bits 17 to 30 give how many words follow. The destination cursor
 * carries over between runs, so each skip counts from where the previous run ended. A header with
 * bit 31 set ends decoding, and each register step is mirrored into PGXP tracking when that is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // RECOMP_FUNC("func_80017520")
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017520(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint old;

        // T8 walks the stream, T9 is the destination cursor and T7 holds the per-byte bias for the
        // whole call.
        c.T8 = c.A0;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(24, 4, 0, c.T8, c.A0);}
        c.T9 = c.A1;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(25, 5, 0, c.T9, c.A1);}
        c.T7 = c.A2;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(15, 6, 0, c.T7, c.A2);}
        // At always holds the current header; the first one is read before either loop starts.
        c.At = ps.ReadU32(c.T8);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(1, c.T8, c.At);}
        old = c.T8;
        c.T8 = c.T8 + 4u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(24, 24, 4, c.T8, old);}
        while (true)
        {
            // Pending interrupts are polled on every pass of both loops.
            Interrupts.Poll(c, m);
            // V0 is read one word ahead, before the header is tested, so on the ending header this
            // load reads the word after it and leaves it unused.
            c.V0 = ps.ReadU32(c.T8);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.T8, c.V0);}
            old = c.T8;
            c.T8 = c.T8 + 4u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(24, 24, 4, c.T8, old);}
            // A header with bit 31 set marks the end of the stream.
            if ((int)(c.At) < 0)
            {
                c.V1 = c.At << 15;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 1, 15, c.V1, c.At);}
                return;
            }
            // Shifting left 15 then right 13 keeps the low 17 bits and multiplies them by 4,
            // giving a byte offset; header 0x00060003 skips 3 words, or 12 bytes.
            c.V1 = c.At << 15;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 1, 15, c.V1, c.At);}
            old = c.V1;
            c.V1 = c.V1 >> 13;
            if (Pgxp.CpuTracking) {PgxpCpu.Srl(3, 3, 13, c.V1, old);}
            old = c.T9;
            c.T9 = c.T9 + c.V1;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(25, 25, 3, c.T9, old, c.V1);}
            // Bits 17 to 30 are the word count, turned into a byte length and added to the
            // advanced cursor to give the run's end address in At; for 0x00060003 that is 3 words,
            // so words go to T9, T9+4 and T9+8 and At is T9+12.
            old = c.At;
            c.At = c.At >> 17;
            if (Pgxp.CpuTracking) {PgxpCpu.Srl(1, 1, 17, c.At, old);}
            old = c.At;
            c.At = c.At << 2;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(1, 1, 2, c.At, old);}
            old = c.At;
            c.At = c.At + c.T9;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(1, 1, 25, c.At, old, c.T9);}
            while (true)
            {
                Interrupts.Poll(c, m);
                // Splits the current data word into its four bytes, the most significant in V1
                // down to the least significant in A2, before V0 is overwritten by the next word.
                c.V1 = c.V0 >> 24;
                if (Pgxp.CpuTracking) {PgxpCpu.Srl(3, 2, 24, c.V1, c.V0);}
                c.A0 = c.V0 >> 16;
                if (Pgxp.CpuTracking) {PgxpCpu.Srl(4, 2, 16, c.A0, c.V0);}
                old = c.A0;
                c.A0 = c.A0 & 255u;
                if (Pgxp.CpuTracking) {PgxpCpu.Andi(4, 4, 255, c.A0, old);}
                c.A1 = c.V0 >> 8;
                if (Pgxp.CpuTracking) {PgxpCpu.Srl(5, 2, 8, c.A1, c.V0);}
                old = c.A1;
                c.A1 = c.A1 & 255u;
                if (Pgxp.CpuTracking) {PgxpCpu.Andi(5, 5, 255, c.A1, old);}
                c.A2 = c.V0 & 255u;
                if (Pgxp.CpuTracking) {PgxpCpu.Andi(6, 2, 255, c.A2, c.V0);}
                // Prefetches the following word; after the last word of a run this is the next
                // header, which becomes At once the inner loop ends.
                c.V0 = ps.ReadU32(c.T8);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.T8, c.V0);}
                old = c.V1;
                c.V1 = c.V1 + c.T7;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 15, c.V1, old, c.T7);}
                // A biased byte that comes out zero or negative adds nothing to A3, and a positive
                // one is shifted back into its lane; with T7 = -16, byte 0x20 becomes 0x10 and
                // byte 0x08 becomes 0.
                if ((int)(c.V1) <= 0)
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(7, c.A3);}
                }
                else
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(7, c.A3);}
                    c.A3 = c.V1 << 24;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(7, 3, 24, c.A3, c.V1);}
                }
                old = c.A0;
                c.A0 = c.A0 + c.T7;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(4, 4, 15, c.A0, old, c.T7);}
                if ((int)(c.A0) <= 0)
                {
                    old = c.A0;
                    c.A0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(4, 4, 16, c.A0, old);}
                }
                else
                {
                    old = c.A0;
                    c.A0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(4, 4, 16, c.A0, old);}
                    old = c.A3;
                    c.A3 = c.A3 + c.A0;
                    if (Pgxp.CpuTracking) {PgxpCpu.Add(7, 7, 4, c.A3, old, c.A0);}
                }
                old = c.A1;
                c.A1 = c.A1 + c.T7;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 5, 15, c.A1, old, c.T7);}
                if ((int)(c.A1) <= 0)
                {
                    old = c.A1;
                    c.A1 = c.A1 << 8;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(5, 5, 8, c.A1, old);}
                }
                else
                {
                    old = c.A1;
                    c.A1 = c.A1 << 8;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(5, 5, 8, c.A1, old);}
                    old = c.A3;
                    c.A3 = c.A3 + c.A1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Add(7, 7, 5, c.A3, old, c.A1);}
                }
                old = c.A2;
                c.A2 = c.A2 + c.T7;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(6, 6, 15, c.A2, old, c.T7);}
                if ((int)(c.A2) <= 0)
                {
                    old = c.T9;
                    c.T9 = c.T9 + 4u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(25, 25, 4, c.T9, old);}
                }
                else
                {
                    old = c.T9;
                    c.T9 = c.T9 + 4u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(25, 25, 4, c.T9, old);}
                    old = c.A3;
                    c.A3 = c.A3 + c.A2;
                    if (Pgxp.CpuTracking) {PgxpCpu.Add(7, 7, 6, c.A3, old, c.A2);}
                }
                // T9 is advanced first and the word is stored at its previous position, so after
                // the store T9 points just past the written word.
                ps.WriteU32(c.T9 - 4u, c.A3);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(7, c.T9 - 4u, c.A3);}
                // The end test comes after the store, so each run writes at least one word, and
                // the cursor stops exactly on At once the count is reached.
                if (c.At == c.T9)
                {
                    break;
                }
                // Moves T8 onto the word to prefetch on the next pass; on break it stays on the
                // prefetched header instead.
                old = c.T8;
                c.T8 = c.T8 + 4u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(24, 24, 4, c.T8, old);}
            }
            // Steps past the header now held in V0, so the outer loop's first read gets the next
            // run's first data word.
            old = c.T8;
            c.T8 = c.T8 + 4u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(24, 24, 4, c.T8, old);}
            c.At = c.V0;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(1, 2, 0, c.At, c.V0);}
        }
    }
}
