/*
 * Advances a per-record counter and frame index for each entry in a zero-terminated array of
 * record pointers passed in A0, then runs func_80052C84 once for each record that produced an
 * output entry. For each record, the words at offsets 64 and 60 are copied into an 8-byte buffer
 * at 0x1F800000, edited byte by byte, and written back. A1 gives a shift that scales the step
 * byte, and its sign decides whether the flags byte is cleared or kept. Selected records append an
 * 8-byte entry to a list starting at 0x80069BDC, with LO as the cursor. A second loop walks that
 * list and keeps its cursor in memory, because the call can change registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    // =========================
    // FUNCTION: func_8004F4CC
    // =========================
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004F4CC(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;

        // LO is reset to the list start (0x80070000 - 25636 = 0x80069BDC) on every call and holds
        // the append cursor for the whole first loop.
        ctx.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
        { uint __prev = ctx.At; ctx.At = ctx.At - 25636u; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)(-25636), ctx.At, __prev); }
        ctx.LO = ctx.At; if (Pgxp.CpuTracking) PgxpCpu.Mtlo(1, ctx.LO, ctx.LO);
        { var __prev = ctx.A0; ctx.T9 = ctx.A0; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 4, (short)0, ctx.T9, __prev); }
        ctx.T8 = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, ctx.T8);
        // T7 = 0x80072620 is a table of word pointers, indexed by the halfword at record offset
        // 54.
        ctx.T7 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(15, ctx.T7);
        { uint __prev = ctx.T7; ctx.T7 = ctx.T7 + 9760u; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)9760, ctx.T7, __prev); }
        { var __prev = ctx.A1; ctx.T6 = ctx.A1; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 5, (short)0, ctx.T6, __prev); }
        while (true)
        {
            Interrupts.Poll(ctx, mem);
            ctx.T5 = m.ReadU32((ctx.T9));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, ctx.T9, ctx.T5);
            { var __prev = ctx.T9; ctx.T9 = ctx.T9 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, (short)4, ctx.T9, __prev); }
            // A zero pointer ends the array; the record loop has no other exit.
            if (ctx.T5 == 0)
            {
                // The loaded value is not used, because At is reassigned straight after the loop.
                ctx.At = m.ReadU32((ctx.T5 + 64));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, ctx.T5 + 64, ctx.At);
                break;
            }
            ctx.At = m.ReadU32((ctx.T5 + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, ctx.T5 + 64, ctx.At);
            ctx.V0 = m.ReadU32((ctx.T5 + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.T5 + 60, ctx.V0);
            // Both words are stored to the buffer so bytes 0–7 can be read singly: 0 counter, 1
            // step, 2 flags, 4 and 5 indices, 6 and 7 frame numbers.
            m.WriteU32((ctx.T8), ctx.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, ctx.T8, ctx.At);
            ctx.A0 = m.ReadU8((ctx.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            ctx.A1 = m.ReadU8((ctx.T8 + 1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            m.WriteU32((ctx.T8 + 4), ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.T8 + 4, ctx.V0);
            { var shift = ctx.T6; var __prev = ctx.A1; ctx.A1 = __prev >> ((int)shift & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, (int)shift & 31, ctx.A1, __prev); }
            { var __prev = ctx.A0; var __prev2 = ctx.A1; ctx.A0 = ctx.A0 + ctx.A1; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, ctx.A0, __prev, __prev2); }

            { var __prev = ctx.A0; ctx.At = ctx.A0 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 4, 6, ctx.At, __prev); }
            // The counter becomes byte0 + (byte1 >> shift), and At is non-zero once that sum
            // reaches 64. Example: counter 60, step 16, shift 2 gives 60 + 4 = 64, so At = 1 and
            // the masked counter is 0. With counter 10 the sum is 14 and the fast path is taken.
            if (ctx.At == 0)
            {
                { var __prev = ctx.A0; ctx.A0 = ctx.A0 & 63u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)63, ctx.A0, __prev); }
                // With a non-negative shift the flags byte is cleared even when the counter does
                // not wrap. A negative shift leaves it unchanged.
                if ((int)ctx.T6 >= 0)
                {
                    m.WriteU8((ctx.T8 + 2), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 2, 0u);
                }
                // The new counter goes back into byte 0, and both words are rewritten to the
                // record. This path adds no list entry.
                m.WriteU8((ctx.T8), (byte)(ctx.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8, ctx.A0);
                ctx.At = m.ReadU32((ctx.T8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, ctx.T8, ctx.At);
                ctx.V0 = m.ReadU32((ctx.T8 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.T8 + 4, ctx.V0);
                m.WriteU32((ctx.T5 + 64), ctx.At);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(1, ctx.T5 + 64, ctx.At);
                m.WriteU32((ctx.T5 + 60), ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.T5 + 60, ctx.V0);
                continue;
            }
            { var __prev = ctx.A0; ctx.A0 = ctx.A0 & 63u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)63, ctx.A0, __prev); }
            // Equal bytes 4 and 5 continue the current sequence; different bytes switch byte 4 to
            // byte 5's value and restart.
            ctx.A2 = m.ReadU8((ctx.T8 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            ctx.A3 = m.ReadU8((ctx.T8 + 5));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            ctx.T2 = m.ReadU16((ctx.T5 + 54));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(10, ctx.T5 + 54, ctx.T2);
            if (ctx.A2 == ctx.A3)
            {
                ctx.T0 = m.ReadU8((ctx.T8 + 7));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                // The flag bits start at zero unless the shift is negative, in which case the
                // stored flags byte is used.
                if ((int)ctx.T6 >= 0)
                {
                    ctx.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                else
                {
                    ctx.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    ctx.V0 = (uint)(sbyte)m.ReadU8((ctx.T8 + 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { var __prev = ctx.V0; ctx.At = ctx.V0 & 2u; if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 2, (ushort)2, ctx.At, __prev); }
                    // Any set flag also gets bit 4. If bit 2 is set, the record is skipped with no
                    // write-back and no list entry, so a finished sequence stays frozen.
                    if (ctx.V0 != 0)
                    {
                        { var __prev = ctx.V0; ctx.V0 = ctx.V0 | 4u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)4, ctx.V0, __prev); }
                        if ((int)ctx.At > 0) continue;
                    }
                }
                // The wrapped counter is stored, and byte 6 keeps the old frame number from byte
                // 7.
                m.WriteU8((ctx.T8), (byte)(ctx.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8, ctx.A0);
                m.WriteU8((ctx.T8 + 6), (byte)(ctx.T0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 6, ctx.T0);

                { var __prev = ctx.T2; ctx.T2 = ctx.T2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 2, ctx.T2, __prev); }
                { var __prev = ctx.T2; var __prev2 = ctx.T7; ctx.T2 = ctx.T2 + ctx.T7; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 15, ctx.T2, __prev, __prev2); }
                // T2 = word at 0x80072620 + 4 × halfword; T2 is also the base for the entry byte
                // read near the end.
                ctx.T2 = m.ReadU32((ctx.T2));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.T2, ctx.T2);

                { var __prev = ctx.A3; ctx.T3 = ctx.A3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 7, 2, ctx.T3, __prev); }
                { var __prev = ctx.T3; var __prev2 = ctx.T2; ctx.T3 = ctx.T3 + ctx.T2; if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 10, ctx.T3, __prev, __prev2); }
                // T3 = word at T2 + 56 + 4 × byte5, the descriptor for the chosen index.
                ctx.T3 = m.ReadU32((ctx.T3 + 56));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, ctx.T3 + 56, ctx.T3);
                { var __prev = ctx.T0; ctx.T1 = ctx.T0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 8, (short)1, ctx.T1, __prev); }

                // The halfword at T3 is the frame count that the advanced frame number T1 = byte7
                // + 1 is checked against.
                ctx.At = m.ReadU16((ctx.T3));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(1, ctx.T3, ctx.At);
                { var __prev = ctx.V0; ctx.V0 = ctx.V0 | 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, ctx.V0, __prev); }
                // Bit 1 marks that the frame advanced on this step.
                m.WriteU8((ctx.T8 + 2), (byte)(ctx.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 2, ctx.V0);
                { var __prev = ctx.T1; var __prev2 = ctx.At; ctx.At = ctx.T1 - ctx.At; if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 9, 1, ctx.At, __prev, __prev2); }
                // Example: byte7 = 3 with count 5 gives T1 = 4, and 4 − 5 < 0, so byte 7 becomes
                // 4.
                if ((int)ctx.At < 0)
                {
                    m.WriteU8((ctx.T8 + 7), (byte)(ctx.T1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 7, ctx.T1);
                }
                else
                {
                    m.WriteU8((ctx.T8 + 7), (byte)(ctx.T1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 7, ctx.T1);
                    // Example: byte7 = 4 with count 5 gives 5 − 5 = 0, so byte 7 wraps to 0 and
                    // bit 2 is set. A later negative-shift pass then skips the record.
                    m.WriteU8((ctx.T8 + 7), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 7, 0u);
                    { var __prev = ctx.V0; ctx.V0 = ctx.V0 | 2u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)2, ctx.V0, __prev); }
                    m.WriteU8((ctx.T8 + 2), (byte)(ctx.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 2, ctx.V0);
                }
            }
            else
            {
                // On a switch, byte 7 is read first so byte 6 can keep the old frame number before
                // byte 7 is advanced.
                ctx.T0 = m.ReadU8((ctx.T8 + 7));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                m.WriteU8((ctx.T8), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8, 0u);
                m.WriteU8((ctx.T8 + 4), (byte)(ctx.A3));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 4, ctx.A3);
                m.WriteU8((ctx.T8 + 6), (byte)(ctx.T0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 6, ctx.T0);

                { var __prev = ctx.T2; ctx.T2 = ctx.T2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 2, ctx.T2, __prev); }
                { var __prev = ctx.T2; var __prev2 = ctx.T7; ctx.T2 = ctx.T2 + ctx.T7; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 15, ctx.T2, __prev, __prev2); }
                ctx.T2 = m.ReadU32((ctx.T2));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.T2, ctx.T2);

                { var __prev = ctx.A3; ctx.T3 = ctx.A3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 7, 2, ctx.T3, __prev); }
                { var __prev = ctx.T3; var __prev2 = ctx.T2; ctx.T3 = ctx.T3 + ctx.T2; if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 10, ctx.T3, __prev, __prev2); }
                ctx.T3 = m.ReadU32((ctx.T3 + 56));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, ctx.T3 + 56, ctx.T3);
                { var __prev = ctx.T0; ctx.T1 = ctx.T0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 8, (short)1, ctx.T1, __prev); }

                m.WriteU8((ctx.T8 + 7), (byte)(ctx.T1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 7, ctx.T1);
                // The new step comes from descriptor byte 12 and replaces byte 1; the flags become
                // exactly 1.
                ctx.A1 = m.ReadU8((ctx.T3 + 12));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                { uint __prev = 0u; ctx.At = 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 0, (ushort)1, ctx.At, __prev); }
                m.WriteU8((ctx.T8 + 2), (byte)(ctx.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 2, ctx.At);
                m.WriteU8((ctx.T8 + 1), (byte)(ctx.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 1, ctx.A1);
                // A1 is a zero-extended byte, so this only triggers when the step is 0; byte 7
                // then drops back to its old value.
                if ((int)ctx.A1 <= 0)
                {
                    { var __prev = ctx.T1; ctx.T1 = ctx.T1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)(-1), ctx.T1, __prev); }
                    m.WriteU8((ctx.T8 + 7), (byte)(ctx.T1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.T8 + 7, ctx.T1);
                }
            }

            // The edited buffer is written back to record offsets 64 and 60 on both the wrap and
            // switch paths.
            ctx.At = m.ReadU32((ctx.T8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, ctx.T8, ctx.At);
            ctx.V0 = m.ReadU32((ctx.T8 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.T8 + 4, ctx.V0);
            m.WriteU32((ctx.T5 + 64), ctx.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, ctx.T5 + 64, ctx.At);
            m.WriteU32((ctx.T5 + 60), ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.T5 + 60, ctx.V0);

            { var __prev = ctx.T0; ctx.At = ctx.T0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 8, 3, ctx.At, __prev); }
            { var __prev = ctx.T3; var __prev2 = ctx.At; ctx.T4 = ctx.T3 + ctx.At; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, ctx.T4, __prev, __prev2); }
            { var __prev = ctx.T4; ctx.T4 = ctx.T4 + 36u; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)36, ctx.T4, __prev); }

            ctx.At = (uint)(sbyte)m.ReadU8((ctx.T4 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);

            // The record pointer is written at cursor + 4 before the sign test. When the test
            // skips the entry, the cursor does not move and the next write overwrites that slot.
            ctx.V0 = ctx.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, ctx.V0, ctx.LO);
            m.WriteU32((ctx.V0 + 4), ctx.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, ctx.V0 + 4, ctx.T5);
            // A negative signed byte at T4 + 3 means no list entry for this frame.
            if ((int)ctx.At < 0)
            {
                { var __prev = ctx.At; var __prev2 = ctx.T2; ctx.At = ctx.At + ctx.T2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 10, ctx.At, __prev, __prev2); }
                continue;
            }
            { var __prev = ctx.At; var __prev2 = ctx.T2; ctx.At = ctx.At + ctx.T2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 10, ctx.At, __prev, __prev2); }

            // The byte at T2 + that offset + 4 becomes word 0 of the entry, and the cursor moves
            // on by 8.
            ctx.At = m.ReadU8((ctx.At + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);
            { var __prev = ctx.V0; ctx.V0 = ctx.V0 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, ctx.V0, __prev); }
            ctx.LO = ctx.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Mtlo(2, ctx.LO, ctx.LO);
            m.WriteU32((ctx.V0 - 8), ctx.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, ctx.V0 - 8, ctx.At);
        }

        // If the cursor still equals the list start, no entries were added and the function
        // returns without any calls.
        ctx.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
        { uint __prev = ctx.At; ctx.At = ctx.At - 25636u; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)(-25636), ctx.At, __prev); }
        ctx.A0 = ctx.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, ctx.A0, ctx.LO);
        if (ctx.At == ctx.A0) return;
        // A buffer at 0x80074040 keeps the cursor at +0, the list end at +4, the return address at
        // +8 and the current record at +12. These survive the calls because registers are reloaded
        // from it.
        ctx.T7 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(15, ctx.T7);
        { uint __prev = ctx.T7; ctx.T7 = ctx.T7 + 16448u; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)16448, ctx.T7, __prev); }
        m.WriteU32((ctx.T7), ctx.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, ctx.T7, ctx.At);
        m.WriteU32((ctx.T7 + 4), ctx.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, ctx.T7 + 4, ctx.A0);
        m.WriteU32((ctx.T7 + 8), ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.T7 + 8, ctx.RA);
        do {
            Interrupts.Poll(ctx, mem);
            // Each entry supplies A0 = stored byte and A1 = record pointer; A2 = 8 and A3 = record
            // + 84 are also passed.
            ctx.A0 = m.ReadU32((ctx.At));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.At, ctx.A0);
            ctx.A1 = m.ReadU32((ctx.At + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.At + 4, ctx.A1);
            { uint __prev = ctx.At; ctx.At = ctx.At + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)8, ctx.At, __prev); }
            m.WriteU32((ctx.T7), ctx.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, ctx.T7, ctx.At);
            m.WriteU32((ctx.T7 + 12), ctx.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, ctx.T7 + 12, ctx.A1);
            ctx.A2 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            { var __prev = ctx.A1; ctx.A3 = ctx.A1 + 84u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, (short)84, ctx.A3, __prev); }
            // RA is set as the callee's return address, which is why the caller's RA was saved
            // first.
            ctx.RA = 0x8004F6A4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            func_80052C84(ctx, mem);
            // T7, the cursor and the end are all reloaded from memory, so the loop ends when the
            // stored cursor reaches the stored end.
            ctx.T7 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(15, ctx.T7);
            { uint __prev = ctx.T7; ctx.T7 = ctx.T7 + 16448u; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)16448, ctx.T7, __prev); }
            ctx.At = m.ReadU32((ctx.T7));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, ctx.T7, ctx.At);
            ctx.A0 = m.ReadU32((ctx.T7 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.T7 + 4, ctx.A0);
        }
        while (ctx.At != ctx.A0);
        // The return address saved before the loop is restored for the caller.
        ctx.RA = m.ReadU32((ctx.T7 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.T7 + 8, ctx.RA);
    }
}
