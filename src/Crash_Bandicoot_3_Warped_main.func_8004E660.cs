/*
 * Drains a four-slot ring of queued calls in emulated memory and returns how many slots are still
 * pending. It first tests bit 24 (0x1000000) of a status word, reached through the pointer stored
 * at 0x80060000 - 2836. If that bit is set, it returns 1 at once. Otherwise it calls
 * SetIntrMask_main with 0 and saves what V0 then holds at -2804. While the read index at -2812
 * differs from the write index at -2816 and bit 24 stays clear, it waits on a second status word,
 * dispatches the entry at the read index and advances it. It then passes the saved value back to
 * SetIntrMask_main, may run one deferred callback, and returns (write - read) & 3.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E660(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory; the result
        // is left in c.V0.
        PSMemory ps = (PSMemory)m;
        // The word at 0x80060000 - 2836 is itself an address: this load fetches the pointer, and
        // the later load through c.V0 reads the status word it points at.
        c.V0 = 0x80060000u;
        // PgxpCpu calls mirror each operation only when Pgxp.CpuTracking is on. Their register
        // numbers follow MIPS numbering (2 = V0, 16 = S0, 29 = SP, 31 = RA).
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32((c.V0 - 2836));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2836, c.V0);
        // Opens a 32-byte frame and saves RA, S1 and S0 at offsets 24, 20 and 16, because S0 and
        // S1 are reused as bit masks below; the epilogue reloads them and pops the frame.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        ps.WriteU32((c.SP + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        ps.WriteU32((c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ps.WriteU32((c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = ps.ReadU32((c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // S0 keeps the bit-24 mask for the whole call, so the drain loop can retest the same bit.
        c.S0 = 0x1000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // bitwise and: $v0 = $v0 & $s0
        uint status = c.V0;
        uint mask = c.S0;
        c.V0 = status & mask;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, status, mask);
        // Bit 24 set means nothing is drained: V0 becomes 1 and control falls straight to the
        // epilogue, so the caller gets 1 rather than a pending count.
        if (c.V0 != 0u)
        {
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // V0 holds this 1 going into SetIntrMask_main. Whatever V0 holds after that call is
            // stored at -2804 in both branches below, and is later passed back as the argument of
            // the second SetIntrMask_main call.
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // RA is loaded with the return address the callee would see on the emulated machine;
            // the same pattern comes before each call below.
            c.RA = 0x8004e694;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetIntrMask_main(c, ps);
            // -2816 holds the write index and -2812 the read index of a four-slot ring; equal
            // values mean the ring is empty, and the drain loop is skipped.
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps.ReadU32((c.A0 - 2816));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2816, c.A0);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32((c.V1 - 2812));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2812, c.V1);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Both branches store the same saved value; only the non-empty branch goes on toward
            // the drain loop.
            if (c.A0 == c.V1)
            {
                ps.WriteU32((c.At - 2804), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2804, c.V0);
            }
            else
            {
                ps.WriteU32((c.At - 2804), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2804, c.V0);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Bit 24 is read again through a freshly loaded pointer, because it may have
                // changed since the first test. If it is set now, the loop is skipped, but the
                // mask is still passed back below.
                c.V0 = ps.ReadU32((c.V0 - 2836));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2836, c.V0);
                c.V0 = ps.ReadU32((c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // bitwise and: $v0 = $v0 & $s0
                uint pendingStatus = c.V0;
                uint pendingMask = c.S0;
                c.V0 = pendingStatus & pendingMask;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, pendingStatus, pendingMask);
                if (c.V0 == 0u)
                {
                    c.S1 = 0x4000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                    c.S0 = 0x1000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    // Each pass handles one ring entry. The loop ends when the read index catches
                    // up with the write index (the break below) or when bit 24 becomes set.
                    do
                    {
                        // Interrupts.Poll lets pending emulated interrupts run on every pass, so
                        // the indices and status words read afterwards can change while this code
                        // spins.
                        Interrupts.Poll(c, ps);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32((c.V0 - 2812));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2812, c.V0);
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ps.ReadU32((c.V1 - 2816));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2816, c.V1);
                        uint prevIndex = c.V0;
                        // Tests whether the entry about to be handled is the last queued one. With
                        // read = 3 and write = 0, (3 + 1) & 3 = 0 matches, so the extra step runs.
                        c.V0 = (uint)((int)(c.V0) + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prevIndex);
                        uint nextIndex = c.V0;
                        c.V0 = (uint)((int)(c.V0) & 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, nextIndex);
                        if (c.V0 == c.V1)
                        {
                            c.V0 = 0x80060000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ps.ReadU32((c.V0 - 3052));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3052, c.V0);
                            // DMACallback_main is called with A0 = 2 and A1 = 0 only when the word
                            // at 0x80060000 - 3052 is zero. A nonzero word skips the call; A0 is
                            // still set to 2 but is overwritten before use.
                            if (c.V0 != 0u)
                            {
                                c.A0 = 0x2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            }
                            else
                            {
                                c.A0 = 0x2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.A1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.RA = 0x8004e714;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                DMACallback_main(c, ps);
                            }
                        }
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The word at 0x80060000 - 2848 points to a second status word; V1 keeps
                        // that address for the wait below.
                        c.V1 = ps.ReadU32(((c.V1 - 2848)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2848, c.V1);
                        c.V0 = ps.ReadU32((c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        // bitwise and: $v0 = $v0 & $s1
                        uint dmaStatus = c.V0;
                        uint dmaMask = c.S1;
                        c.V0 = dmaStatus & dmaMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, dmaStatus, dmaMask);
                        // If bit 26 (0x4000000) is already set, the wait is skipped. Otherwise the
                        // inner loop polls interrupts and rereads the same address until that bit
                        // turns on, with no timeout.
                        if (c.V0 != 0u)
                        {
                            c.A0 = 0x4000000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 0x4000000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            do
                            {
                                Interrupts.Poll(c, ps);
                                c.V0 = ps.ReadU32((c.V1));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                // bitwise and: $v0 = $v0 & $a0
                                uint polledStatus = c.V0;
                                uint polledMask = c.A0;
                                c.V0 = polledStatus & polledMask;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, polledStatus, polledMask);
                            } while (c.V0 == 0u);
                        }
                        // Each ring slot owns a 96-byte record: index * 2 + index = index * 3,
                        // then << 5 multiplies by 32. For index 2 that gives 6 * 32 = 192 bytes.
                        // The read index is reloaded from -2812 for each of the three offsets.
                        c.A1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = ps.ReadU32((c.A1 - 2812));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2812, c.A1);
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ps.ReadU32((c.V1 - 2812));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2812, c.V1);
                        uint indexA = c.V1;
                        c.V0 = (uint)((int)(c.V1) << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, indexA);
                        uint doubledA = c.V0;
                        uint baseA = c.V1;
                        c.V0 = (uint)((int)(doubledA) + (int)(baseA));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubledA, baseA);
                        uint entryA = c.V0;
                        c.V0 = (uint)((int)(c.V0) << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, entryA);
                        uint indexB = c.A1;
                        c.V1 = (uint)((int)(c.A1) << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, indexB);
                        uint doubledB = c.V1;
                        uint baseB = c.A1;
                        c.V1 = (uint)((int)(doubledB) + (int)(baseB));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, doubledB, baseB);
                        // The record at 0x80070000 - 10832 plus the offset holds the target
                        // address at +0, the first argument at +4 (loaded into A0 here) and the
                        // second at +8 (loaded into A1 below).
                        c.A0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint tableA = c.A0;
                        uint offsetA = c.V0;
                        c.A0 = (uint)((int)(tableA) + (int)(offsetA));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tableA, offsetA);
                        c.A0 = ps.ReadU32(((c.A0 - 10828)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10828, c.A0);
                        c.A1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = ps.ReadU32((c.A1 - 2812));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2812, c.A1);
                        uint entryB = c.V1;
                        c.V1 = (uint)((int)(c.V1) << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, entryB);
                        uint indexC = c.A1;
                        c.V0 = (uint)((int)(c.A1) << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, indexC);
                        uint doubledC = c.V0;
                        uint baseC = c.A1;
                        c.V0 = (uint)((int)(doubledC) + (int)(baseC));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, doubledC, baseC);
                        uint entryC = c.V0;
                        c.V0 = (uint)((int)(c.V0) << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, entryC);
                        c.A1 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        uint tableB = c.A1;
                        uint offsetB = c.V0;
                        c.A1 = (uint)((int)(tableB) + (int)(offsetB));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tableB, offsetB);
                        c.A1 = ps.ReadU32(((c.A1 - 10824)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 10824, c.A1);
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint tableC = c.V0;
                        uint offsetC = c.V1;
                        c.V0 = (uint)((int)(tableC) + (int)(offsetC));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tableC, offsetC);
                        c.V0 = ps.ReadU32(((c.V0 - 10832)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10832, c.V0);
                        // Dispatcher.Call runs the address read from the record's first word with
                        // A0 and A1 as arguments; RA is set just before it, so the target sees
                        // this routine's continuation address.
                        c.RA = 0x8004e7b8;
                        Dispatcher.Call(c, ps, c.V0);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32((c.V0 - 2812));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2812, c.V0);
                        uint readIndex = c.V0;
                        // Advances the read index modulo 4, so slot 3 wraps to 0, and stores it
                        // back at -2812 before it is compared with the write index.
                        c.V0 = (uint)((int)(c.V0) + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, readIndex);
                        uint advancedIndex = c.V0;
                        c.V0 = (uint)((int)(c.V0) & 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, advancedIndex);
                        c.At = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ps.WriteU32((c.At - 2812), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2812, c.V0);
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ps.ReadU32((c.V1 - 2816));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2816, c.V1);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32((c.V0 - 2812));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2812, c.V0);
                        // Leaves the loop once the ring is empty. Otherwise bit 24 is rechecked,
                        // and a set bit also stops draining, leaving later entries queued.
                        if (c.V1 == c.V0) break;
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32((c.V0 - 2836));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2836, c.V0);
                        c.V0 = ps.ReadU32((c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        // bitwise and: $v0 = $v0 & $s0
                        uint loopStatus = c.V0;
                        uint loopMask = c.S0;
                        c.V0 = loopStatus & loopMask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, loopStatus, loopMask);
                    } while (c.V0 == 0u);
                }
            }
            // Passes the value saved at -2804 back to SetIntrMask_main. This runs on every path
            // that made the first call, whether or not the loop ran.
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps.ReadU32((c.A0 - 2804));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2804, c.A0);
            c.RA = 0x8004e820;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetIntrMask_main(c, ps);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32((c.V1 - 2816));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2816, c.V1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32((c.V0 - 2812));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2812, c.V0);
            // The deferred callback is considered only when the ring is empty and bit 24 is clear
            // after the mask call.
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32((c.V0 - 2836));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2836, c.V0);
                c.V0 = ps.ReadU32((c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 0x1000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // bitwise and: $v0 = $v0 & $v1
                uint finalStatus = c.V0;
                uint finalMask = c.V1;
                c.V0 = finalStatus & finalMask;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, finalStatus, finalMask);
                if (c.V0 == 0u)
                {
                    // The words at 0x80060000 - 3056 and -3052 form a slot: a flag at +0 and a
                    // target address at +4, the same -3052 word that gates DMACallback_main in the
                    // loop. When both are nonzero, the flag is cleared first and then the target
                    // is called, so a later call of this routine skips it until the flag is set
                    // again.
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint queueBase = c.V1;
                    c.V1 = (uint)((int)(c.V1) - 3056);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -3056, c.V1, queueBase);
                    c.V0 = ps.ReadU32((c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = ps.ReadU32(((c.V1 + 4)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 4, c.A0);
                        if (c.A0 == 0u)
                        {
                            uint entryBase = c.V1;
                            // V0 = base - 8 is used only by the clearing store below, where V0 + 8
                            // lands back on the flag word; the value is overwritten before return.
                            c.V0 = (uint)((int)(c.V1) - 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -8, c.V0, entryBase);
                        }
                        else
                        {
                            uint entryBase = c.V1;
                            c.V0 = (uint)((int)(c.V1) - 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -8, c.V0, entryBase);
                            ps.WriteU32((c.V0 + 8), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8, 0);
                            c.RA = 0x8004e890;
                            Dispatcher.Call(c, ps, c.A0);
                        }
                    }
                }
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32((c.V0 - 2816));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2816, c.V0);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32((c.V1 - 2812));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2812, c.V1);
            uint writePos = c.V0;
            uint readPos = c.V1;
            // Computes the number of queued entries as (write - read) & 3. For example, write 1
            // and read 3 give -2 & 3 = 2, and an empty ring gives 0.
            c.V0 = (uint)((int)(writePos) - (int)(readPos));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, writePos, readPos);
            uint pending = c.V0;
            c.V0 = (uint)((int)(c.V0) & 3);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, pending);
        }
        // Epilogue shared by both outcomes: reloads RA, S1 and S0 from the frame and pops the 32
        // bytes, leaving V0 as the result.
        c.RA = ps.ReadU32(((c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = ps.ReadU32(((c.SP + 20)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(((c.SP + 16)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldSp = c.SP;
        c.SP = (uint)((int)(c.SP) + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSp);
    }
}
