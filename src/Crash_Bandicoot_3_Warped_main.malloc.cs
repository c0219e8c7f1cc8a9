/*
 * Allocates memory from a heap of blocks, each led by a one-word header, and returns the payload
 * address in V0, or 0 on failure. On the first call it plants an end marker (0xFFFFFFFE) at the
 * address held at 0x80060000+2616, provided that address is below the one at +2632. It then calls
 * func_8001101C, records the list head at +2920 and sets the flag word at +2640 to 1. Later calls
 * round the request up to a multiple of 4 and walk the headers from the head, keeping the cursor
 * in memory at +2912. The walk takes exact fits, splits larger free blocks, merges neighbouring
 * free blocks and calls func_8001101C after a second pass over the list.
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
    /// Follows the MIPS calling convention on the guest CpuContext: the requested byte count
    /// arrives in A0 and the result leaves in V0. S0, S1 and RA are spilled to the stack and
    /// restored before returning, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void malloc(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory makes it throw.
        var _m = (PSMemory)m;
        var old = c.SP;
        // A 32-byte frame is opened, and the three saved registers go at offsets 24, 20 and 16,
        // which the epilogue reads back.
        c.SP = c.SP - 32;
        // Every PgxpCpu call mirrors the guest instruction just executed, using MIPS register
        // numbers (29 sp, 31 ra, 16 s0, 17 s1), and runs only while PGXP CPU tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, old);
        _m.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        _m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        _m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        {
            // Cleared by the paths that already know the answer is 0, so the block search is
            // skipped and V0 stays 0.
            var search = true;
            {
                old = 0;
                // S1 counts how many times the walk may reach the end marker. The first hit wraps
                // back to the head, and any later hit calls func_8001101C.
                c.S1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, unchecked((ushort)2), c.S1, old);
            }
            {
                old = c.A0;
                // Together with the mask of 0xFFFFFFFC applied below, this rounds the request up
                // to a multiple of 4: 5 becomes 8, 8 stays 8 (11 & ~3), and 0 stays 0.
                c.S0 = c.A0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, unchecked((short)3), c.S0, old);
            }
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                // A zero word at +2640 means the first-time setup below has not run yet.
                c.V1 = _m.ReadU32(c.V1 + 2640u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2640u, c.V1);
            }
            c.V0 = 4294967292;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both branches apply the same rounding mask, and only the setup branch does more.
            if (c.V1 != 0)
            {
                {
                    var R0 = c.S0;
                    var R1 = c.V0;
                    c.S0 = R0 & R1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, R0, R1);
                }
            }
            else
            {
                {
                    var R0 = c.S0;
                    var R1 = c.V0;
                    c.S0 = R0 & R1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, R0, R1);
                }
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                {
                    // The setup reads the address at +2616 and the bound at +2632, and it goes
                    // ahead only if the first is unsigned-below the second.
                    c.V1 = _m.ReadU32(c.V1 + 2616u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2616u, c.V1);
                }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    c.V0 = _m.ReadU32(c.V0 + 2632u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2632u, c.V0);
                }
                {
                    var R0 = c.V1;
                    var R1 = c.V0;
                    c.V0 = (uint)(R0 < R1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, R0, R1);
                }
                // With no room below the bound, the call returns 0 and leaves the flag at 0, so
                // the next call tries the setup again.
                if (c.V0 == 0)
                {
                    c.V0 = 4294967294;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    search = false;
                }
                else
                {
                    c.V0 = 4294967294;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The end marker 0xFFFFFFFE has its low bit clear, so the walk treats it like
                    // an in-use header and then recognises it by exact comparison.
                    _m.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        c.V0 = _m.ReadU32(c.V0 + 2616u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2616u, c.V0);
                    }
                    c.At = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The cursor at +2912 starts at the marker's address, and the pointer at +2616
                    // moves 4 bytes past it.
                    _m.WriteU32(c.At + 2912u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2912u, c.V0);
                    {
                        old = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                    }
                    c.At = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    _m.WriteU32(c.At + 2616u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2616u, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // RA is given the return address a guest jal at this site would leave, before
                    // the callee runs as a plain C# call.
                    c.RA = 2147554160;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_8001101C receives the rounded size in A0. A nonzero V0 from it makes
                    // malloc return 0 without setting the flag.
                    func_8001101C(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        search = false;
                    }
                    else
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        c.V1 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        {
                            c.V1 = _m.ReadU32(c.V1 + 2912u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2912u, c.V1);
                        }
                        {
                            old = 0;
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)1), c.V0, old);
                        }
                        c.At = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The flag is set and the head at +2920 takes the cursor's current value,
                        // which the search then starts from.
                        _m.WriteU32(c.At + 2640u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2640u, c.V0);
                        c.At = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        _m.WriteU32(c.At + 2920u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 2920u, c.V1);
                    }
                }
            }
            if (search)
            {
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    c.A0 = _m.ReadU32(c.A0 + 2920u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 2920u, c.A0);
                }
                c.At = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Every search starts again at the head, not where the previous call stopped.
                _m.WriteU32(c.At + 2912u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 2912u, c.A0);
                // reload makes each iteration after the first re-read the cursor from +2912,
                // because the walking branches only store the new cursor to memory. found marks a
                // successful exit, as opposed to a break with V0 = 0.
                var reload = false;
                var found = false;
                while (true)
                {
                    if (reload)
                    {
                        c.A0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        {
                            c.A0 = _m.ReadU32(c.A0 + 2912u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 2912u, c.A0);
                        }
                    }
                    reload = true;
                    {
                        // In a header, bit 0 set means the block is free, and the rest of the word
                        // is its payload size in bytes.
                        c.V1 = _m.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    }
                    {
                        var R0 = c.V1;
                        c.V0 = c.V1 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)1), c.V0, R0);
                    }
                    // A clear bit 0 means an in-use block or the end marker, and either one is
                    // stepped over.
                    if (c.V0 == 0)
                    {
                        {
                            old = c.S0;
                            c.V0 = c.S0 | 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 16, unchecked((ushort)1), c.V0, old);
                        }
                        // Pending interrupts are serviced here, and the cursor and header are then
                        // re-read from memory, so any change made during the poll is seen.
                        Interrupts.Poll(c, m);
                        c.A0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        {
                            c.A0 = _m.ReadU32(c.A0 + 2912u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 2912u, c.A0);
                        }
                        {
                            c.V1 = _m.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        }
                        c.V0 = 4294967294;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            {
                                var R0 = c.V1;
                                c.V0 = c.V1 >> 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 2, c.V0, R0);
                            }
                            {
                                old = c.S1;
                                // Starting from 2, the first end marker leaves S1 at 1 and wraps
                                // to the head, and the second leaves it at 0.
                                c.S1 = c.S1 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, old);
                            }
                            if ((int)c.S1 <= 0)
                            {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 2147554480;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Once the passes are used up, func_8001101C is called with the
                                // rounded size. Nonzero ends the call with 0, and zero retries
                                // from the cursor as stored at +2912.
                                func_8001101C(c, m);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    break;
                                }
                                continue;
                            }
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            {
                                // Wrapping stores the head from +2920 as the new cursor through
                                // the shared store below.
                                c.V0 = _m.ReadU32(c.V0 + 2920u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2920u, c.V0);
                            }
                        }
                        else
                        {
                            {
                                var R0 = c.V1;
                                // The next header sits at cursor + 4 + (header & ~3). For example,
                                // an in-use header of 16 at 0x1000 moves the cursor to 0x1014.
                                c.V0 = c.V1 >> 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 2, c.V0, R0);
                            }
                            {
                                var R0 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R0);
                            }
                            {
                                var R0 = c.V0;
                                var R1 = c.A0;
                                c.V0 = R0 + R1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, R0, R1);
                            }
                            {
                                old = c.V0;
                                c.V0 = c.V0 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                            }
                        }
                        c.At = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The new cursor is stored to memory only, and the loop top reads it back
                        // because reload is set.
                        _m.WriteU32(c.At + 2912u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2912u, c.V0);
                        continue;
                    }
                    {
                        old = c.S0;
                        // A free block whose header equals size|1 is an exact fit for the rounded
                        // request.
                        c.V0 = c.S0 | 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 16, unchecked((ushort)1), c.V0, old);
                    }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 4294967294;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        {
                            var R0 = c.V1;
                            var R1 = c.V0;
                            c.V0 = R0 & R1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, R0, R1);
                        }
                        // Clearing bit 0 marks the block in use, the loop ends, and the payload is
                        // returned at cursor + 4.
                        _m.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        found = true;
                        break;
                    }
                    // The header is re-read after a poll into A0 and compared again, with A1
                    // holding the cursor.
                    Interrupts.Poll(c, m);
                    c.A1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    {
                        c.A1 = _m.ReadU32(c.A1 + 2912u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 2912u, c.A1);
                    }
                    {
                        c.A0 = _m.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                    }
                    {
                        var R0 = c.V0;
                        var R1 = c.A0;
                        // A free header above size|1 means the block is larger than needed, so it
                        // is split.
                        c.V0 = (uint)(R0 < R1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, R0, R1);
                    }
                    if (c.V0 != 0)
                    {
                        // S0 is already a multiple of 4, so the shift pair that follows leaves it
                        // unchanged in either branch.
                        if ((int)c.S0 >= 0)
                        {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                        }
                        else
                        {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            {
                                old = c.S0;
                                c.V0 = c.S0 + 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)3), c.V0, old);
                            }
                        }
                        {
                            var R0 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, R0);
                        }
                        {
                            var R0 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R0);
                        }
                        {
                            var R0 = c.V0;
                            var R1 = c.A1;
                            // The remainder's header goes at cursor + size + 4, just past the new
                            // payload.
                            c.V0 = R0 + R1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, R0, R1);
                        }
                        {
                            var R0 = c.A0;
                            var R1 = c.S0;
                            // The remainder header keeps bit 0 because size and 4 are multiples of
                            // 4. For example, a free header of 65 (64|1) with a request of 16
                            // gives 65 - 16 - 4 = 45 (44|1), and 16 + 4 + 44 = 64.
                            c.V1 = R0 - R1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 16, c.V1, R0, R1);
                        }
                        {
                            var R0 = c.V1;
                            c.V1 = c.V1 - 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4)), c.V1, R0);
                        }
                        _m.WriteU32(c.V0 + 4, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
                        // The front part becomes an in-use block of exactly the requested size.
                        _m.WriteU32(c.A1, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1, c.S0);
                        found = true;
                        break;
                    }
                    {
                        var R0 = c.A0;
                        var R1 = c.S0;
                        // A free header not below the request can only equal it here, and the loop
                        // then re-examines the same block without moving.
                        c.V0 = (uint)(R0 < R1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 16, c.V0, R0, R1);
                    }
                    if (c.V0 == 0)
                    {
                        {
                            var R0 = c.A0;
                            c.V0 = c.A0 >> 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 2, c.V0, R0);
                        }
                        continue;
                    }
                    {
                        var R0 = c.A0;
                        // For a free block too small for the request, the following header at
                        // cursor + 4 + size is inspected.
                        c.V0 = c.A0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 2, c.V0, R0);
                    }
                    {
                        var R0 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R0);
                    }
                    {
                        var R0 = c.V0;
                        var R1 = c.A1;
                        c.V0 = R0 + R1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, R0, R1);
                    }
                    {
                        c.V1 = _m.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
                    }
                    c.A3 = 4294967294;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // A following header other than the end marker leads to a merge check.
                    if (c.V1 != c.A3)
                    {
                        {
                            old = c.V0;
                            c.A2 = c.V0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)4), c.A2, old);
                        }
                    }
                    else
                    {
                        {
                            old = c.V0;
                            c.A2 = c.V0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)4), c.A2, old);
                        }
                        // A small free block directly before the end marker is turned into the end
                        // marker itself. The pointer at +2616 is moved back to just past it, and
                        // the loop revisits the same cursor.
                        _m.WriteU32(c.A1, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            c.V0 = _m.ReadU32(c.V0 + 2912u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2912u, c.V0);
                        }
                        {
                            old = c.V0;
                            c.V0 = c.V0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                        }
                        c.At = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        _m.WriteU32(c.At + 2616u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 2616u, c.V0);
                        continue;
                    }
                    {
                        var R0 = c.V1;
                        c.V0 = c.V1 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)1), c.V0, R0);
                    }
                    // If the following block is in use, the cursor advances to it at the bottom of
                    // the loop.
                    if (c.V0 == 0)
                    {
                        {
                            old = c.A0;
                            c.V0 = c.A0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)4), c.V0, old);
                        }
                    }
                    else
                    {
                        {
                            old = c.A0;
                            c.V0 = c.A0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)4), c.V0, old);
                        }
                        {
                            // A free neighbour is merged into the current block: 17 (16|1) + 4 + 8
                            // for a free header of 9 gives 29 (28|1).
                            var R0 = c.V1;
                            var R1 = c.A3;
                            c.V1 = R0 & R1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, R0, R1);
                        }
                        {
                            var R0 = c.V0;
                            var R1 = c.V1;
                            c.V0 = R0 + R1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, R0, R1);
                        }
                        _m.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        // The merged block stays under the cursor and is tested again, so runs of
                        // free blocks keep merging until one fits or an in-use block follows.
                        continue;
                    }
                    c.At = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The cursor moves past the small free block to its in-use neighbour.
                    _m.WriteU32(c.At + 2912u, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 2912u, c.A2);
                }
                // The payload address returned is the cursor plus the 4-byte header.
                if (found)
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        c.V0 = _m.ReadU32(c.V0 + 2912u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2912u, c.V0);
                    }
                    {
                        old = c.V0;
                        c.V0 = c.V0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                    }
                }
            }

            // V0 is left untouched here, so it carries the result: the payload address, or 0 from
            // a failure path.
            c.RA = _m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = _m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = _m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, old);
        }
    }
}
