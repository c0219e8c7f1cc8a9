/*
 * Reads a 2048-byte block into a heap buffer and checks a five-byte marker at offset 1. It then
 * walks variable-length records in that buffer to patch bit fields in a table of 12-byte entries
 * in guest memory. V0 ends as 1 on success, or 0 if any check or read fails. The single method
 * func_800322D0 calls func_80032268 to fill the buffer several times: first with A1 = 16, then
 * with a word taken from buffer offset 140, and then once for each of four slot words kept on the
 * guest stack at SP+48. The first record walk fills those slots; the later walks, one per slot,
 * patch the table at S4. The malloc buffer is freed on both the success and the failure exit, and
 * the 120-byte guest frame with RA and S0–S7 is unwound before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Follows the guest calling convention: every input and output travels in CpuContext
    /// registers, with V0 carrying the 1 or 0 result. All guest memory goes through the PSMemory
    /// view of m. No argument registers are read on entry; the work is driven only by the buffer it
    /// fills and by fixed guest addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800322D0(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory implementation makes this line
        // throw InvalidCastException before any guest state is touched.
        var mem = (PSMemory)m;
        // prev keeps a register's value from before an update, so the tracking call that follows
        // can be given both the old and the new value.
        uint prev = c.SP;
        // lhs and rhs capture both operands of a two-register operation before the destination
        // overwrites either, for the same tracking calls.
        uint lhs;
        uint rhs;
        // Guest frame layout: name scratch from SP+16, four slot words at SP+48..60, scratch words
        // at SP+64, SP+68 and SP+72, and saved registers at SP+80..112.
        c.SP = c.SP - 120;
        // Each guarded PgxpCpu call mirrors the guest operation just done into the precision
        // tracker. It uses MIPS register numbers: 29 is SP, 31 is RA, 2 and 3 are V0 and V1, 4–7
        // are A0–A3, and 16–23 are S0–S7.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, prev);
        // The allocation size must match the 2048 that the record walks below add to S3 as the
        // buffer end; changing one without the other lets the walks stop early or run past the
        // buffer.
        c.A0 = 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // RA and all of S0–S7 are saved because the body reassigns RA before every call and uses
        // all eight saved registers. The restore at the end reads the same offsets, so the two
        // lists must stay in step.
        mem.WriteU32(c.SP + 112u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112u, c.RA);
        mem.WriteU32(c.SP + 108u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 108u, c.S7);
        mem.WriteU32(c.SP + 104u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104u, c.S6);
        mem.WriteU32(c.SP + 100u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100u, c.S5);
        mem.WriteU32(c.SP + 96u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
        mem.WriteU32(c.SP + 92u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
        mem.WriteU32(c.SP + 88u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
        mem.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        mem.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        // Before each call, RA is loaded with the guest address just after the call site, as a
        // MIPS jal would, so callees that read RA see the value they expect.
        c.RA = 2147689216u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // malloc takes the size in A0 and returns the buffer pointer in V0.
        malloc(c, m);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // S3 holds the buffer pointer for the whole body. It is the destination of every read, the
        // start of every record walk, and the argument to free on both exits.
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        c.A2 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
        c.RA = 2147689236u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // First fill, with A0 = 1, A1 = 16 and A2 = the buffer. The code then parses the buffer,
        // so it relies on this call to fill it. The result is kept in S0, and later reads are
        // compared against it; only 1 lets the code go on.
        func_80032268(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // succeeded stays false on every early exit. The shared tail below frees the buffer and
        // returns 0 whenever it is still false.
        bool succeeded = false;
        // Any first-read result other than 1 goes straight to the failure tail. A0 = S3 + 1 is
        // computed on both paths, but only the matching path uses it.
        if (c.S0 != c.V0)
        {
            lhs = c.S3;
            rhs = c.V0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 2, c.A0, lhs, rhs);
        }
        else
        {
            // A0 points at buffer offset 1, the start of the five bytes compared next.
            lhs = c.S3;
            rhs = c.V0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 2, c.A0, lhs, rhs);
            // The marker check compares five bytes at buffer offset 1 with constant bytes at guest
            // address 2147876864 + 2524 through func_800480A0. Only a zero result counts as a
            // match.
            c.A1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = c.A1 + 2524u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)2524), c.A1, prev);
            c.A2 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147689268u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800480A0(c, m);
            // A nonzero compare result fails the marker check. Both arms load the same high
            // address half, but only the matching arm goes on to use it.
            if (c.V0 != 0u)
            {
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 2532u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)2532), c.A0, prev);
                c.RA = 2147689284u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80048110 is called with a pointer into the same constant area at +2532. Its
                // result is not read, and it runs before the second fill overwrites the buffer.
                func_80048110(c, m);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The ReadWordLeft at +143 and ReadWordRight at +140 together load the four bytes
                // at buffer offsets 140..143 whatever their alignment. The value is taken now
                // because the second fill overwrites the same buffer.
                c.T0 = mem.ReadWordLeft(c.T0, c.S3 + 143u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = mem.ReadWordRight(c.T0, c.S3 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                // The word is stored through the same left/right pair at SP+64 and then read back
                // with one aligned load into A1, the position argument of the next fill.
                mem.WriteWordLeft(c.SP + 67u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T0);
                mem.WriteWordRight(c.SP + 64u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T0);
                c.A1 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64u, c.A1);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.RA = 2147689320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Second fill into the same buffer, with A1 taken from offset 140. Its result must
                // equal S0, which is 1 here; any other value goes to the failure tail.
                func_80032268(c, m);
                if (c.V0 != c.S0)
                {
                    // S0 becomes the record cursor, starting at the buffer start on both arms.
                    c.S0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                }
                else
                {
                    c.S0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                    // The four slot words at SP+60, 56, 52 and 48 are each set to 0xFFFFFFFF. S2
                    // counts 3, 2, 1, 0, and the loop exits when it drops below zero, right after
                    // the fourth store at SP+48. A slot still holding 0xFFFFFFFF later means no
                    // record claimed it.
                    c.V1 = 0xffffffffu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.S2 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    prev = c.SP;
                    c.V0 = c.SP + 60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, prev);
                    while (true)
                    {
                        // Interrupts.Poll at the head of every loop iteration lets pending guest
                        // interrupts be serviced while long walks run.
                        Interrupts.Poll(c, m);
                        mem.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                        prev = c.S2;
                        c.S2 = c.S2 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)-1), c.S2, prev);
                        if ((int)(c.S2) < 0) break;
                        prev = c.V0;
                        c.V0 = c.V0 - 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, prev);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 - 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, prev);
                    prev = c.S3;
                    // The first walk starts only if the cursor is below S3 + 2048; otherwise S1
                    // stays 0 and no slot is filled.
                    c.V0 = c.S3 + 2048u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)2048), c.V0, prev);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = lhs < rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    }
                    else
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        prev = c.SP;
                        // S2 now points at the name scratch area at SP+16; its job as a loop
                        // counter is over.
                        c.S2 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, unchecked((short)16), c.S2, prev);
                        do
                        {
                            Interrupts.Poll(c, m);
                            // In this walk, byte 0 of each record is its name length. A zero
                            // length ends the walk at once, even if buffer bytes remain.
                            c.V0 = mem.ReadU8(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0u)
                            {
                                c.A2 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                                break;
                            }
                            else
                            {
                                // The name bytes are copied with A0 = SP+16, A1 = record offset 8
                                // and A2 = the length. The code then reads them at SP+16, so it
                                // relies on the call to place them there.
                                c.A2 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                prev = c.S0;
                                c.A1 = c.S0 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)8), c.A1, prev);
                                c.RA = 2147689404u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800480F0(c, m);
                                c.V0 = mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                lhs = c.S2;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                                // A zero is written just after the copied bytes so SP+16 holds a
                                // terminated name; with a length of 2, the terminator goes to
                                // SP+18.
                                mem.WriteU8(c.V0, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                                // The unaligned word at record offsets 2..5 is copied to SP+68 and
                                // becomes the slot value if this record qualifies.
                                c.T0 = mem.ReadWordLeft(c.T0, c.S0 + 5u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T0 = mem.ReadWordRight(c.T0, c.S0 + 2u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                mem.WriteWordLeft(c.SP + 71u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
                                mem.WriteWordRight(c.SP + 68u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                c.RA = 2147689448u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Only names for which func_800480C0 returns 2 can fill a slot;
                                // all other records are skipped, apart from advancing the cursor.
                                func_800480C0(c, m);
                                c.V1 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = 83u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 83u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // The first name byte must be 83 or 115; both tests collapse
                                    // into tagMatched.
                                    c.V1 = mem.ReadU8(c.SP + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    bool tagMatched;
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = 115u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        tagMatched = true;
                                    }
                                    else
                                    {
                                        c.V0 = 115u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        tagMatched = c.V1 == c.V0;
                                    }
                                    if (tagMatched)
                                    {
                                        // Slot index = (second name byte − 48) × 4, added to
                                        // SP+48. For example, a byte of 50 gives (50 − 48) × 4 =
                                        // 8, so the word lands at SP+56, the third slot. Bytes 48
                                        // to 51 map onto the four slots.
                                        c.V0 = mem.ReadU8(c.SP + 17u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        c.V1 = mem.ReadU32(c.SP + 68u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68u, c.V1);
                                        prev = c.V0;
                                        c.V0 = c.V0 - 48u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-48), c.V0, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                        lhs = c.SP;
                                        rhs = c.V0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                                        mem.WriteU32(c.V0 + 48u, c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 48u, c.V1);
                                    }
                                }
                                // Step = length + (length & 1) + 8. A length of 5 advances 5 + 1 +
                                // 8 = 14 bytes, and a length of 4 advances 12. This keeps the
                                // cursor on even offsets from an even start.
                                c.V0 = mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
                                prev = c.V0;
                                c.V1 = c.V0 & 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)1), c.V1, prev);
                                prev = c.V1;
                                c.V1 = c.V1 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, prev);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                lhs = c.S0;
                                rhs = c.V0;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                                prev = c.S1;
                                // The walk stops after 128 records or once the cursor reaches S3 +
                                // 2048, whichever comes first. On the 128 path, V0 is loaded with
                                // the end address but not tested.
                                c.V0 = (int)(c.S1) < 128 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)128), c.V0, prev);
                                if (c.V0 == 0u)
                                {
                                    prev = c.S3;
                                    c.V0 = c.S3 + 2048u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)2048), c.V0, prev);
                                    break;
                                }
                                else
                                {
                                    prev = c.S3;
                                    c.V0 = c.S3 + 2048u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)2048), c.V0, prev);
                                    lhs = c.S0;
                                    rhs = c.V0;
                                    c.V0 = lhs < rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, lhs, rhs);
                                }
                            }
                        } while (c.V0 != 0);
                    }
                    // Setup for the per-slot pass. S2 is the slot index (0 to 3) and S6 is the
                    // buffer end. S7 records once whether the buffer start lies below the end,
                    // since neither value changes. S5 points at the name scratch, and S4 is the
                    // table base at 2147942400 − 15144.
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    prev = c.S3;
                    c.S6 = c.S3 + 2048u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 19, unchecked((short)2048), c.S6, prev);
                    lhs = c.S3;
                    rhs = c.S6;
                    c.S7 = lhs < rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(23, 19, 22, c.S7, lhs, rhs);
                    prev = c.SP;
                    c.S5 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, unchecked((short)16), c.S5, prev);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.S4 = c.V0 - 15144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)-15144), c.S4, prev);
                    prev = c.S2;
                    c.V0 = c.S2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, prev);
                    // readFailed tells a failed slot read apart from a normal finish after four
                    // slots; only the second case frees the buffer and returns 1.
                    bool readFailed = false;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // A1 is the slot word at SP + 48 + S2 × 4; for S2 = 2 that is SP+56.
                        lhs = c.SP;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                        c.A1 = mem.ReadU32(c.V0 + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 48u, c.A1);
                        c.V0 = 0xffffffffu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // When a slot holds 0xFFFFFFFF, no read is made for it, and the walk below
                        // runs over the buffer as it already stands.
                        if (c.A1 == c.V0)
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                            c.RA = 2147689612u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Slot fill, reading at the position from the slot. Any result other
                            // than 1 sets readFailed and leaves the loop, so the tail frees the
                            // buffer and returns 0, with earlier slots' table updates already
                            // written.
                            func_80032268(c, m);
                            c.V1 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            if (c.V0 != c.V1)
                            {
                                readFailed = true;
                                break;
                            }
                        }
                        // Each slot's walk restarts at the buffer start, with S1 counting records
                        // from 0.
                        c.S0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                        if (c.S7 == 0)
                        {
                            c.S1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        }
                        else
                        {
                            c.S1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            do
                            {
                                Interrupts.Poll(c, m);
                                // In this walk, byte 0 is the whole record length and is used
                                // directly as the step; a zero ends this slot's walk.
                                c.V0 = mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0u) break;
                                // The unaligned words at record offsets 2..5 and 10..13 are copied
                                // to SP+64 and SP+72. They are the source bits for every table
                                // update made for this record.
                                c.T0 = mem.ReadWordLeft(c.T0, c.S0 + 5u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T0 = mem.ReadWordRight(c.T0, c.S0 + 2u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                mem.WriteWordLeft(c.SP + 67u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T0);
                                mem.WriteWordRight(c.SP + 64u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T0);
                                c.T0 = mem.ReadWordLeft(c.T0, c.S0 + 13u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.T0 = mem.ReadWordRight(c.T0, c.S0 + 10u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                mem.WriteWordLeft(c.SP + 75u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T0);
                                mem.WriteWordRight(c.SP + 72u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T0);
                                // The compared name depends on the record index. Record 0 gets a
                                // two-byte value from a fixed address, record 1 gets three fixed
                                // bytes, and later records copy their own name, so the first two
                                // records never use their own name bytes.
                                if (c.S1 == 0u)
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = mem.ReadU16(c.V0 + 2540u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2540u, c.V0);
                                    mem.WriteU16(c.SP + 16u, unchecked((ushort)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                                }
                                else
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.S1 == c.V0)
                                    {
                                        // A0 is set to the name scratch here; the three-byte copy
                                        // below does not itself use it.
                                        c.A0 = c.S5;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0;
                                        c.T3 = c.V0 + 2544u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)2544), c.T3, prev);
                                        // The halfword and byte are loaded sign-extended, but only
                                        // their low 16 and 8 bits are stored, so the copy is
                                        // byte-exact.
                                        c.T0 = unchecked((uint)(short)mem.ReadU16(c.T3));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.T3, c.T0);
                                        c.T1 = unchecked((uint)(sbyte)mem.ReadU8(c.T3 + 2u));
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                        mem.WriteU16(c.SP + 16u, unchecked((ushort)c.T0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 16u, c.T0);
                                        mem.WriteU8(c.SP + 18u, unchecked((byte)c.T1));
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 18u, c.T1);
                                    }
                                    else
                                    {
                                        // For record 2 onward, the name length is the byte at
                                        // offset 32 and the name starts at offset 33. It is copied
                                        // to SP+16 and zero-terminated; a length of 12 puts the
                                        // zero at SP+28.
                                        c.A0 = c.S5;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                        c.A2 = mem.ReadU8(c.S0 + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                        prev = c.S0;
                                        c.A1 = c.S0 + 33u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)33), c.A1, prev);
                                        c.RA = 2147689776u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_800480F0(c, m);
                                        c.V0 = mem.ReadU8(c.S0 + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        lhs = c.S5;
                                        rhs = c.V0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, lhs, rhs);
                                        mem.WriteU8(c.V0, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                                    }
                                }
                                // The same first-byte test as the first walk: 83 or 115. On the
                                // non-83 path, A0 is set to SP+16 here, and again at the end of
                                // the tagged branch, so the compare call below always gets the
                                // name.
                                c.V1 = mem.ReadU8(c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = 83u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                bool hasTag;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 115u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    hasTag = true;
                                }
                                else
                                {
                                    c.V0 = 115u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    hasTag = c.V1 == c.V0;
                                    prev = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                                }
                                if (hasTag)
                                {
                                    // The entry index comes from name bytes 6 and 7 (SP+22 and
                                    // SP+23). It equals (b6 − 48) × 16 + (b7 − 48), or (b7 − 55)
                                    // when b7 is 65 or more. For example, bytes 49 and 50 give 784
                                    // − 816 + 50 = 18, and bytes 49 and 65 give 784 − 823 + 65 =
                                    // 26.
                                    c.V0 = mem.ReadU8(c.SP + 23u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    prev = c.V0;
                                    c.V0 = c.V0 < 65u ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)65), c.V0, prev);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = mem.ReadU8(c.SP + 22u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        c.V1 = mem.ReadU8(c.SP + 23u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        prev = c.V0;
                                        c.V0 = c.V0 << 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 - 823u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-823), c.V0, prev);
                                    }
                                    else
                                    {
                                        c.V0 = mem.ReadU8(c.SP + 22u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        c.V1 = mem.ReadU8(c.SP + 23u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        prev = c.V0;
                                        c.V0 = c.V0 << 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 - 816u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-816), c.V0, prev);
                                    }
                                    // A1 holds the combined index used to address the table entry.
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.A1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, lhs, rhs);
                                    // Name byte 11 (SP+27) equal to 68 or 100 picks the two-word
                                    // update. The other path preloads A2's high half (0xFF0000),
                                    // which the single-word branch completes to 0xFFFFFF.
                                    c.V1 = mem.ReadU8(c.SP + 27u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = 68u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    bool isDouble;
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = 100u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        isDouble = true;
                                    }
                                    else
                                    {
                                        c.V0 = 100u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        isDouble = c.V1 == c.V0;
                                        c.A2 = 16711680u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                    }
                                    if (isDouble)
                                    {
                                        // Entry address = S4 + index × 12, built as (index × 2 +
                                        // index) × 4; index 18 gives S4 + 216. Word +0 keeps its
                                        // top 9 bits (0xFF800000) and takes the low 23 bits of
                                        // SP+64. Word +4 keeps its top 15 bits (0xFFFE0000) and
                                        // takes the low 17 bits of SP+72.
                                        c.A2 = 8323072u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                        prev = c.A2;
                                        c.A2 = c.A2 | 65535u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)65535), c.A2, prev);
                                        c.A3 = 65536u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                        prev = c.A3;
                                        c.A3 = c.A3 | 65535u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)65535), c.A3, prev);
                                        prev = c.A1;
                                        c.A0 = c.A1 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 1, c.A0, prev);
                                        lhs = c.A0;
                                        rhs = c.A1;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
                                        prev = c.A0;
                                        c.A0 = c.A0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                                        lhs = c.A0;
                                        rhs = c.S4;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, lhs, rhs);
                                        c.V1 = 4286578688u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        c.A1 = mem.ReadU32(c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
                                        c.V0 = mem.ReadU32(c.SP + 64u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
                                        lhs = c.A1;
                                        rhs = c.V1;
                                        c.A1 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 3, c.A1, lhs, rhs);
                                        lhs = c.V0;
                                        rhs = c.A2;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                                        lhs = c.A1;
                                        rhs = c.V0;
                                        c.A1 = lhs | rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, lhs, rhs);
                                        c.V0 = mem.ReadU32(c.A0 + 4u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                                        c.V1 = mem.ReadU32(c.SP + 72u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72u, c.V1);
                                        c.A2 = 4294836224u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                        mem.WriteU32(c.A0, c.A1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                                        lhs = c.V0;
                                        rhs = c.A2;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                                        lhs = c.V1;
                                        rhs = c.A3;
                                        c.V1 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs | rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                        mem.WriteU32(c.A0 + 4u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
                                    }
                                    else
                                    {
                                        // Otherwise only word +8 of the entry changes: it keeps
                                        // its top 8 bits (0xFF000000) and takes the low 24 bits of
                                        // SP+64. For index 18, that word is S4 + 224, and words +0
                                        // and +4 stay as they were.
                                        prev = c.A2;
                                        c.A2 = c.A2 | 65535u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)65535), c.A2, prev);
                                        prev = c.A1;
                                        c.A0 = c.A1 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 1, c.A0, prev);
                                        lhs = c.A0;
                                        rhs = c.A1;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
                                        prev = c.A0;
                                        c.A0 = c.A0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                                        lhs = c.A0;
                                        rhs = c.S4;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, lhs, rhs);
                                        c.A1 = 4278190080u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                        c.V0 = mem.ReadU32(c.A0 + 8u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
                                        c.V1 = mem.ReadU32(c.SP + 64u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
                                        lhs = c.V0;
                                        rhs = c.A1;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                                        lhs = c.V1;
                                        rhs = c.A2;
                                        c.V1 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs | rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                        mem.WriteU32(c.A0 + 8u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
                                    }
                                    // A0 is reset to the name scratch for the four-byte compare
                                    // that follows.
                                    prev = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                                }
                                // Every record, tagged or not, has its first four name bytes
                                // compared with constant bytes at the fixed address +2548; a zero
                                // result counts as a match.
                                c.A1 = 2147876864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                prev = c.A1;
                                c.A1 = c.A1 + 2548u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)2548), c.A1, prev);
                                c.A2 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.RA = 2147690060u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800480A0(c, m);
                                if (c.V0 != 0u)
                                {
                                    // On a match, the entry at S4 + 732 (index 61, since 61 × 12 =
                                    // 732) gets the same two-field update as the two-word case.
                                    // This is in addition to any update already made above for
                                    // this record.
                                    c.A1 = 8323072u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                }
                                else
                                {
                                    c.A1 = 8323072u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    prev = c.A1;
                                    c.A1 = c.A1 | 65535u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)65535), c.A1, prev);
                                    c.A2 = 65536u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                    prev = c.A2;
                                    c.A2 = c.A2 | 65535u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)65535), c.A2, prev);
                                    c.V1 = 4286578688u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    // Word +732 keeps its top 9 bits and takes the low 23 bits of
                                    // SP+64; word +736 keeps its top 15 bits and takes the low 17
                                    // bits of SP+72.
                                    c.A0 = mem.ReadU32(c.S4 + 732u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 732u, c.A0);
                                    c.V0 = mem.ReadU32(c.SP + 64u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
                                    lhs = c.A0;
                                    rhs = c.V1;
                                    c.A0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, lhs, rhs);
                                    lhs = c.V0;
                                    rhs = c.A1;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                                    lhs = c.A0;
                                    rhs = c.V0;
                                    c.A0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
                                    c.V0 = mem.ReadU32(c.S4 + 736u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 736u, c.V0);
                                    c.V1 = mem.ReadU32(c.SP + 72u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72u, c.V1);
                                    c.A1 = 4294836224u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    mem.WriteU32(c.S4 + 732u, c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S4 + 732u, c.A0);
                                    lhs = c.V0;
                                    rhs = c.A1;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                                    lhs = c.V1;
                                    rhs = c.A2;
                                    c.V1 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                    mem.WriteU32(c.S4 + 736u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 736u, c.V0);
                                }
                                // The cursor advances by the record's own length byte, with no
                                // padding added, unlike the first walk; a length of 48 moves it 48
                                // bytes.
                                c.V0 = mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
                                lhs = c.S0;
                                rhs = c.V0;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                                prev = c.S1;
                                // This walk stops after 64 records or when the cursor reaches S6,
                                // the buffer end.
                                c.V0 = (int)(c.S1) < 64 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)64), c.V0, prev);
                                if (c.V0 == 0u)
                                {
                                    lhs = c.S0;
                                    rhs = c.S6;
                                    c.V0 = lhs < rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 22, c.V0, lhs, rhs);
                                    break;
                                }
                                else
                                {
                                    lhs = c.S0;
                                    rhs = c.S6;
                                    c.V0 = lhs < rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 22, c.V0, lhs, rhs);
                                }
                            } while (c.V0 != 0);
                        }
                        // Next slot; the loop ends after S2 reaches 4. The slot offset S2 × 4 is
                        // recomputed here for the next iteration's load.
                        prev = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
                        prev = c.S2;
                        c.V0 = (int)(c.S2) < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)4), c.V0, prev);
                        if (c.V0 == 0u) break;
                        prev = c.S2;
                        c.V0 = c.S2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, prev);
                    }
                    // Reached only when all four slots finished without a failed read.
                    if (!readFailed)
                    {
                        prev = c.S2;
                        c.V0 = c.S2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, prev);
                        // The success path frees the buffer itself and sets V0 = 1. succeeded then
                        // keeps the failure tail from freeing the same buffer a second time.
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.RA = 2147690192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        free(c, m);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        succeeded = true;
                    }
                }
            }
        }
        // The failure tail runs when the first read is not 1, the marker differs, the second read
        // differs from the first, or a slot read fails. It frees the buffer and returns 0.
        if (!succeeded)
        {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 2147690208u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            free(c, m);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // The saved registers are reloaded from the offsets used on entry and the 120-byte frame
        // is popped, so the caller gets back RA, S0–S7 and SP unchanged, with V0 as the result.
        c.RA = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
        c.S7 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 108u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, prev);
    }
}
