/*
 * Two routines manage a heap laid out as a chain of blocks. Each block is a 32-bit header word
 * followed by its data; the header's low bits are flags, the rest give the data size, and a header
 * equal to 0xFFFFFFFE marks the end of the chain. InitHeap records a base, a limit and a size in
 * words at fixed addresses above 0x80060000. func_80011110 later reads the limit word and moves
 * the position word when it extends the heap at its end. Both work on emulated MIPS registers in
 * CpuContext and on memory through PSMemory, mirror each operation to PgxpCpu with register
 * numbers (2 for V0, 5 for A1) when Pgxp.CpuTracking is on, and return results in V0.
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
    /// Grows in place the block whose data starts at A0 so it holds at least A1 bytes, returning A0
    /// in V0 on success and 0 on failure. A1 is first rounded up to a multiple of 4. If the block
    /// is too small, it absorbs following blocks whose header has bit 0 set, or grows into free
    /// space when the next header is the end marker. It stops at the first block with bit 0 clear.
    /// Once the size is enough, any surplus beyond A1 is split off as a new block with bit 0 set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011110(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        {
            // Rounding up: A1 = 10 becomes 13, and the mask with ~3 below gives 12; an A1 that is
            // already a multiple of 4 is unchanged.
            var __in = c.A1; c.A1 = (c.A1 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3, c.A1, __in);
        }
        c.V0 = 4294967292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            var __in = c.A1; var __t = c.V0; c.A1 = (c.A1 & c.V0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, __in, __t);
        }
        // The header sits 4 bytes before the data pointer, and T1 keeps its address for every
        // later header update.
        c.V0 = pm.ReadU32(unchecked(c.A0 + 4294967292u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 4294967292u), c.V0);
        c.V1 = 4294967294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.T1 = unchecked(c.A0 + 4294967292u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 4, -4, c.T1, c.A0);
        // A header equal to the end marker means A0 is not a block's data, so V0 = 0 is returned
        // and nothing is changed.
        if (c.V0 == c.V1) {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        {
            // Masking bit 0 leaves the current size in V1; the loop runs only while that size is
            // below the rounded request.
            var __in = c.V0; var __t = c.V1; c.V1 = (c.V0 & c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 3, c.V1, __in, __t);
        }
        c.V0 = (c.V1 < c.A1) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 5, c.V0, c.V1, c.A1);
        if (c.V0 != 0u) {
            // A3 walks from header to header, and T0 tracks the growing size of the block at T1.
            // T2 holds the end-marker value, which serves both for comparison and as the mask that
            // clears bit 0.
            c.A3 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
            c.T0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
            c.T2 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            do {
                // The loop can run many times, so pending emulated interrupts are polled on each
                // pass.
                Interrupts.Poll(c, m);
                c.V0 = pm.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                {
                    // Clearing the low 2 bits gives the size at A3. The next header is at A3 +
                    // size + 4, which is read through A2 + 4.
                    var __in = c.V0; c.V0 = (c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, __in);
                }
                {
                    var __in = c.V0; c.V0 = (c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __in);
                }
                {
                    var __in = c.A3; var __t = c.V0; c.A2 = unchecked(c.A3 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 7, 2, c.A2, __in, __t);
                }
                c.V0 = pm.ReadU32(unchecked(c.A2 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A2 + 4u), c.V0);
                // The next header is the end marker, so the block can grow into the space before
                // the limit word at 0x80060000 + 2632.
                if (c.V0 == c.T2) {
                    {
                        var __in = c.A2; c.A3 = unchecked(c.A2 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, 4, c.A3, __in);
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = pm.ReadU32(c.V0 + 2632u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2632u, c.V0);
                    {
                        // V1 is the shortfall A1 - T0. V0 is the room from the marker address to
                        // the limit, shifted right by 2 as signed, minus 4, and compared unsigned.
                        // Example: a room of 256 gives 60. A shortfall of 16 passes and the heap
                        // grows; a shortfall of 100 breaks out, and the size check after the loop
                        // then returns 0.
                        var __in = c.A1; var __t = c.T0; c.V1 = unchecked(c.A1 - c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 8, c.V1, __in, __t);
                    }
                    {
                        var __in = c.V0; var __t = c.A3; c.V0 = unchecked(c.V0 - c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, __in, __t);
                    }
                    {
                        var __in = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __in);
                    }
                    {
                        var __in = c.V0; c.V0 = unchecked(c.V0 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, __in);
                    }
                    {
                        var __in = c.V0; var __t = c.V1; c.V0 = (c.V0 < c.V1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __in, __t);
                    }
                    if (c.V0 != 0u) {
                        var __in = c.V1; c.V0 = c.V1 | 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 1, c.V0, __in);
                        break;
                    }
                    {
                        // A new block sized exactly to the shortfall, with bit 0 set, is written
                        // over the old end marker so the merge step below absorbs it.
                        var __in = c.V1; c.V0 = c.V1 | 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 1, c.V0, __in);
                    }
                    pm.WriteU32(unchecked(c.A2 + 4u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A2 + 4u), c.V0);
                    {
                        var __in = c.V1; c.V0 = (c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 2, c.V0, __in);
                    }
                    {
                        var __in = c.V0; c.V0 = (c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __in);
                    }
                    {
                        // The end marker moves to A3 + shortfall, which is where the merged
                        // block's next header will be found. The word at 0x80060000 + 2616 ends up
                        // 4 bytes past that new marker.
                        var __in = c.A3; var __t = c.V0; c.V0 = unchecked(c.A3 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, __in, __t);
                    }
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    pm.WriteU32(c.At + 2616u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2616u, c.V0);
                    pm.WriteU32(c.V0, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0, c.T2);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = pm.ReadU32(c.V0 + 2616u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2616u, c.V0);
                    {
                        var __in = c.V0; c.V0 = (c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __in);
                    }
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    pm.WriteU32(c.At + 2616u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2616u, c.V0);
                } else {
                    {
                        var __in = c.A2; c.A3 = unchecked(c.A2 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, 4, c.A3, __in);
                    }
                    {
                        // A following block with bit 0 clear cannot be absorbed, so growth stops;
                        // the size check after the loop then fails and 0 is returned.
                        var __in = c.V0; c.V0 = (c.V0 & 1u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, __in);
                    }
                    if (c.V0 == 0u) break;
                }
                // Merge step: the absorbed header's size, with bit 0 cleared, is added to the
                // header at T1, and T0 grows by the same amount. The loop repeats from the
                // absorbed header at A3 until T0 reaches A1.
                c.V0 = pm.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                c.V1 = pm.ReadU32(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1, c.V1);
                {
                    var __in = c.V0; var __t = c.T2; c.V0 = (c.V0 & c.T2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, __in, __t);
                }
                {
                    var __in = c.V0; var __t = c.V1; c.V0 = unchecked(c.V0 + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __in, __t);
                }
                pm.WriteU32(c.T1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
                c.V0 = pm.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                {
                    var __in = c.V0; var __t = c.T2; c.V0 = (c.V0 & c.T2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, __in, __t);
                }
                {
                    var __in = c.T0; var __t = c.V0; c.T0 = unchecked(c.T0 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, __in, __t);
                }
                c.V0 = (c.T0 < c.A1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 8, 5, c.V0, c.T0, c.A1);
            } while (c.V0 != 0u);
        }
        // This point is reached both when the block was already large enough and after the loop,
        // including its breaks; the header at T1 decides the outcome.
        c.A2 = pm.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T1, c.A2);
        c.V0 = 4294967292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            var __in = c.A2; var __t = c.V0; c.V0 = (c.A2 & c.V0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 2, c.V0, __in, __t);
        }
        {
            // The block is larger than requested, so it is split. Since A1 is a multiple of 4, the
            // signed divide-by-4 sequence leaves it unchanged, and V1 = T1 + A1.
            var __t = c.V0; c.V0 = (c.A1 < c.V0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 2, c.V0, c.A1, __t);
        }
        if (c.V0 != 0u) {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            if ((int)c.A1 < 0) {
                var __in = c.A1; c.V1 = (c.A1 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, 3, c.V1, __in);
            }
            {
                var __in = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, __in);
            }
            {
                var __in = c.V1; c.V1 = (c.V1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __in);
            }
            {
                var __in = c.V1; var __t = c.T1; c.V1 = unchecked(c.V1 + c.T1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, __in, __t);
            }
            c.V0 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                var __in = c.A2; var __t = c.V0; c.V0 = (c.A2 & c.V0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 2, c.V0, __in, __t);
            }
            {
                // The surplus header at T1 + A1 + 4 gets the old size minus A1, minus 4 more for
                // its own header word. Example: a size of 64 with A1 = 16 gives 44.
                var __in = c.V0; c.V0 = unchecked(c.V0 - c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __in, c.A1);
            }
            {
                var __in = c.V0; c.V0 = unchecked(c.V0 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, __in);
            }
            pm.WriteU32(unchecked(c.V1 + 4u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.V1 + 4u), c.V0);
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            if ((int)c.A1 < 0) {
                var __in = c.A1; c.V0 = (c.A1 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 3, c.V0, __in);
            }
            {
                var __in = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __in);
            }
            {
                var __in = c.V0; c.V0 = (c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __in);
            }
            {
                var __in = c.V0; var __t = c.T1; c.V0 = unchecked(c.V0 + c.T1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, __in, __t);
            }
            c.V1 = pm.ReadU32(unchecked(c.V0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V0 + 4u), c.V1);
            {
                // Bit 0 is set on the surplus block so that a later call can absorb it.
                var __in = c.V1; c.V1 = (c.V1 | 1u); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, __in);
            }
            pm.WriteU32(unchecked(c.V0 + 4u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.V0 + 4u), c.V1);
            // The block at T1 is rewritten to size A1, keeping only its own bit 0.
            c.V0 = pm.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
            {
                var __in = c.V0; c.V0 = (c.V0 & 1u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, __in);
            }
            {
                var __in = c.A1; var __t = c.V0; c.V0 = (c.A1 | c.V0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, __in, __t);
            }
            pm.WriteU32(c.T1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
        } else {
            // The block is not larger. It is kept only if its size, with bit 1 included, is at
            // least A1, in which case A0 is returned. Otherwise A0 is also cleared, so V0 becomes
            // 0.
            c.V0 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                var __in = c.A2; var __t = c.V0; c.V0 = (c.A2 & c.V0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 2, c.V0, __in, __t);
            }
            {
                var __in = c.V0; var __t = c.A1; c.V0 = (c.V0 < c.A1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, __in, __t);
            }
            if (c.V0 == 0u) {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                return;
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        // After a split, A0 still holds the original data pointer and is returned; on failure it
        // was cleared just above.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
    }

    /// <summary>
    /// Sets up the heap at base A0 with size A1. It stores the base at 0x80060000 + 2616 and zeroes
    /// the first header word. It stores A0 + (A1 with its low 2 bits cleared) + 4 at 0x80060000 +
    /// 2632, the limit that func_80011110 reads. It also stores A1 - 4 at 0x80060000 + 2624 and
    /// zeroes the word at 0x80060000 + 2640. Example: A0 = 0x80100000 and A1 = 0x1002 give a limit
    /// of 0x80101004. V0, A0 and A1 are left modified.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitHeap(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At + 2616u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 2616u, c.A0);
        pm.WriteU32(c.A0, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
        {
            var __in = c.A1; c.V0 = (c.A1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 2, c.V0, __in);
        }
        {
            var __in = c.V0; c.V0 = (c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __in);
        }
        {
            var __in = c.A0; var __t = c.V0; c.A0 = unchecked(c.A0 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __in, __t);
        }
        {
            var __in = c.A0; c.A0 = unchecked(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, __in);
        }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At + 2632u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 2632u, c.A0);
        {
            var __in = c.A1; c.A1 = unchecked(c.A1 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-4), c.A1, __in);
        }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At + 2624u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 2624u, c.A1);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At + 2640u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 2640u, 0u);
    }
}
