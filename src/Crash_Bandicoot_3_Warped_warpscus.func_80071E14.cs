/*
 * Merges forty 36-byte source blocks, starting at 0x8006B0E8, into forty destination blocks
 * located through the pointer stored at 0x80060908, one block pair per outer pass. Each block
 * holds four 9-byte records. The first three form a list sorted by a 24-bit little-endian key in
 * bytes 0–2, where a zero key marks an empty slot; the fourth is copied across unchanged. Each of
 * the source's three records is inserted into the destination list, shifting later records down
 * and overwriting slot 2, unless its key is zero, it exactly matches a slot with the same key, or
 * it sorts after all three slots. The merged list is then written back over the source's first
 * three records. Callee-saved S0–S2 serve as copy registers and are spilled to a 16-byte stack
 * frame around the work.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80071E14(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory; every load and store below,
        // including the unaligned Left/Right word accessors, goes through the cast value.
        PSMemory memory = (PSMemory)m;
        // Reserves a 16-byte frame. _tmp0 keeps the old SP so the tracker receives both the input
        // and the result of the subtraction. Only bytes 0–11 of the frame are used, for S0, S1 and
        // S2.
        uint _tmp0 = c.SP;
        c.SP = c.SP - 16u;
        // Every CpuTracking block passes MIPS register numbers (29 for SP, 13 for T5, 12 for T4
        // and so on) together with the new and old values, so the tracker follows each step. Byte
        // and unaligned loads and stores call Invalidate or InvalidateMem for the register or
        // address they touch.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -16, c.SP, _tmp0);
        }
        // T5 numbers the outer passes from 0 to 39 and selects which destination offset register
        // applies.
        c.T5 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 0, c.T5);
        }
        // T8 holds only the upper half 0x80060000; the pointer reloaded each pass at T8+0x908
        // lives at 0x80060908.
        c.T8 = 0x80060000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(24, c.T8);
        }
        // T7 and T6 are destination offsets that both grow by 36 each pass. In pass i, T6 is
        // 0x9B0+36i and T7 is 0xC6C+36i. Passes 0–19 use T6 and passes 20–39 use T7.
        c.T7 = 0x00000c6cu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(15, c.T7);
        }
        c.T6 = 0x000009b0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(14, c.T6);
        }
        c.V0 = 0x80070000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint _tmp1 = c.V0;
        // 0x80070000 + 0xFFFFB0E8 wraps to 0x8006B0E8, the first source block. T4 then steps by 36
        // per pass, and each pass works from this one base.
        c.T4 = c.V0 + 0xFFFFB0E8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, -20248, c.T4, _tmp1);
        }
        // S2, S1 and S0 are saved because the copies below use them as scratch. They are reloaded
        // from these same slots just before the frame is released.
        memory.WriteU32(c.SP + 8u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 8u, c.S2);
        }
        memory.WriteU32(c.SP + 4u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 4u, c.S1);
        }
        memory.WriteU32(c.SP, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP, c.S0);
        }
        // One pass per block pair: T4 is the source block, T3 the destination block, and T5 the
        // pass number. Interrupts.Poll opens each pass of this loop and of the record loops inside
        // it. The short byte-compare loop is the only one without it.
        while (true)
        {
            Interrupts.Poll(c, m);
            // Example: pass 5 takes the T6 branch, so T3 = pointer + 0x9B0 + 180 = pointer +
            // 0xA64. Pass 20 takes the T7 branch, giving pointer + 0xC6C + 720 = pointer + 0xF3C.
            c.V0 = ((int)c.T5 < 20 ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 13, 20, c.V0, c.T5);
            }
            if (c.V0 != 0u)
            {
                // The base pointer is reloaded on every pass. Both branches read the same word and
                // differ only in which offset register is added to it.
                c.V0 = memory.ReadU32(c.T8 + 0x908u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T8 + 0x908u, c.V0);
                }
                uint _tmp2 = c.V0;
                uint _tmp3 = c.T6;
                c.T3 = _tmp2 + _tmp3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 2, 14, c.T3, _tmp2, _tmp3);
                }
            }
            else
            {
                c.V0 = memory.ReadU32(c.T8 + 0x908u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T8 + 0x908u, c.V0);
                }
                uint _tmp4 = c.V0;
                uint _tmp5 = c.T7;
                c.T3 = _tmp4 + _tmp5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 2, 15, c.T3, _tmp4, _tmp5);
                }
            }
            // Copies the source's fourth record (bytes 27–35) straight into the same offsets of
            // the destination. Each Left/Right pair assembles a 32-bit word that may be unaligned:
            // bytes 27–30, then 31–34. Byte 35 travels alone. The record is 9 bytes, and offset 27
            // is not a multiple of 4.
            c.S0 = memory.ReadWordLeft(c.S0, c.T4 + 0x1Eu);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
            }
            c.S0 = memory.ReadWordRight(c.S0, c.T4 + 0x1Bu);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
            }
            c.S1 = memory.ReadWordLeft(c.S1, c.T4 + 0x22u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = memory.ReadWordRight(c.S1, c.T4 + 0x1Fu);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            // S2 is sign-extended here, but that has no effect, because only its low byte is
            // written back.
            c.S2 = (uint)(sbyte)memory.ReadU8(c.T4 + 0x23u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(18);
            }
            // The writes mirror the reads byte for byte. This fourth record takes no part in the
            // sorted list or the merge below.
            memory.WriteWordLeft(c.T3 + 0x1Eu, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.T3 + 0x1Eu, c.S0);
            }
            memory.WriteWordRight(c.T3 + 0x1Bu, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.T3 + 0x1Bu, c.S0);
            }
            memory.WriteWordLeft(c.T3 + 0x22u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.T3 + 0x22u, c.S1);
            }
            memory.WriteWordRight(c.T3 + 0x1Fu, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.T3 + 0x1Fu, c.S1);
            }
            memory.WriteU8(c.T3 + 0x23u, (byte)c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.T3 + 0x23u, c.S2);
            }
            // T1 walks the source's first three records at T4, T4+9 and T4+18. The loop ends once
            // T1 reaches T4+27.
            c.T1 = c.T4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 12, c.T1);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // A record's key is its first three bytes read as a little-endian number: bytes
                // 0x34, 0x12, 0x00 give 0x001234. Keys stay below 2^24, so the signed comparisons
                // below order them exactly as unsigned values would.
                c.V0 = (uint)memory.ReadU8(c.T1 + 0x1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                c.A0 = (uint)memory.ReadU8(c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                }
                c.V1 = (uint)memory.ReadU8(c.T1 + 0x2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                uint _tmp6 = c.V0;
                c.V0 = c.V0 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, _tmp6);
                }
                uint _tmp7 = c.A0;
                uint _tmp8 = c.V0;
                c.A0 = _tmp7 + _tmp8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, _tmp7, _tmp8);
                }
                uint _tmp9 = c.V1;
                c.V1 = c.V1 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, _tmp9);
                }
                uint _tmp10 = c.A0;
                uint _tmp11 = c.V1;
                c.T2 = _tmp10 + _tmp11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 4, 3, c.T2, _tmp10, _tmp11);
                }
                // A zero key marks an empty source record. T0 = -1 means "no slot", so such a
                // record is skipped without touching the destination.
                if (c.T2 == 0u)
                {
                    c.T0 = 0xFFFFFFFFu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
                    }
                }
                else
                {
                    // T0 starts at -1 and becomes a slot index only when a place is found. A2 is
                    // the slot being examined, A3 the source record, and A1 the destination record
                    // at T3 + 9*A2.
                    c.T0 = 0xFFFFFFFFu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
                    }
                    c.A2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.A3 = c.T1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 9, c.A3);
                    }
                    c.A1 = c.T3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 11, c.A1);
                    }
                    // found means an insertion slot was chosen; duplicate means an identical
                    // record is already present. The search sets at most one of them.
                    bool found = false;
                    bool duplicate = false;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The destination slot's key is assembled the same way as the source key,
                        // from bytes 0–2 at A1.
                        c.V1 = (uint)memory.ReadU8(c.A1 + 0x1u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        }
                        c.A0 = (uint)memory.ReadU8(c.A1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        }
                        c.V0 = (uint)memory.ReadU8(c.A1 + 0x2u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        }
                        uint _tmp12 = c.V1;
                        c.V1 = c.V1 << 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, _tmp12);
                        }
                        uint _tmp13 = c.A0;
                        uint _tmp14 = c.V1;
                        c.A0 = _tmp13 + _tmp14;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 3, c.A0, _tmp13, _tmp14);
                        }
                        uint _tmp15 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _tmp15);
                        }
                        uint _tmp16 = c.A0;
                        uint _tmp17 = c.V0;
                        c.A0 = _tmp16 + _tmp17;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, _tmp16, _tmp17);
                        }
                        uint _tmp18 = c.T2;
                        uint _tmp19 = c.A0;
                        // The record belongs before the first slot whose key is larger, or whose
                        // key is zero (an empty slot). Example: destination keys 5, 9, 0 with
                        // source key 7 stop at slot 1; source key 12 stops at slot 2, the empty
                        // one.
                        c.V0 = ((int)_tmp18 < (int)_tmp19 ? 1u : 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 10, 4, c.V0, _tmp18, _tmp19);
                        }
                        if (c.V0 != 0u || c.A0 == 0u)
                        {
                            c.T0 = c.A2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 6, c.T0);
                            }
                            found = true;
                            break;
                        }
                        // On equal keys, bytes 3–8 of the source (A3) and destination (A1) are
                        // compared in turn. Only if all six match is the record a duplicate. If
                        // any byte differs, the search moves on, so a record with an equal key but
                        // different contents lands after the existing one.
                        if (c.T2 == c.A0)
                        {
                            uint offset = 0x3u;
                            while (true)
                            {
                                c.V1 = (uint)memory.ReadU8(c.A3 + offset);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                                }
                                c.V0 = (uint)memory.ReadU8(c.A1 + offset);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                }
                                bool equal = c.V1 == c.V0;
                                // Setting duplicate from the byte-8 comparison alone is enough,
                                // because any earlier mismatch has already left this loop. V0 = -1
                                // here matches T0, which is still -1, so the insertion test below
                                // fails for a duplicate.
                                if (offset == 0x8u)
                                {
                                    c.V0 = 0xFFFFFFFFu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    }
                                    duplicate = equal;
                                    break;
                                }
                                if (!equal)
                                {
                                    break;
                                }
                                offset++;
                            }
                            if (duplicate)
                            {
                                break;
                            }
                        }
                        uint _tmp20 = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 1, c.A2, _tmp20);
                        }
                        // Only three slots are searched. If the key sorts after all of them, or
                        // ties slot 2 without matching it, T0 stays -1 and the record is not
                        // inserted.
                        c.V0 = ((int)c.A2 < 3 ? 1u : 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 3, c.V0, c.A2);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        uint _tmp21 = c.A1;
                        c.A1 = c.A1 + 9u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 9, c.A1, _tmp21);
                        }
                    }
                    // A1 moves on one more record only when the search ran past slot 2. A1 is not
                    // read again before it is reset.
                    if (!found && !duplicate)
                    {
                        uint _tmp22 = c.A1;
                        c.A1 = c.A1 + 9u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 9, c.A1, _tmp22);
                        }
                    }
                    // V0 = -1 is the "no slot" sentinel that T0 is tested against next. On the
                    // duplicate path it was already set inside the byte comparison.
                    if (!duplicate)
                    {
                        c.V0 = 0xFFFFFFFFu;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // Inserts at slot T0, which is 0, 1 or 2. Later slots shift down by one and
                    // the old slot 2 is overwritten, so the list never holds more than three
                    // records.
                    if (c.T0 != c.V0)
                    {
                        // A2 is reused here as a countdown slot index starting at the last slot.
                        c.A2 = 0x00000002u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                        uint _tmp23 = c.T0;
                        uint _tmp24 = c.A2;
                        c.V0 = ((int)_tmp23 < (int)_tmp24 ? 1u : 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 8, 6, c.V0, _tmp23, _tmp24);
                        }
                        // T0 = 2 needs no shift: the new record simply replaces slot 2, and V0 =
                        // 16 is the first half of 9*T0.
                        if (c.V0 == 0u)
                        {
                            uint _tmp25 = c.T0;
                            c.V0 = c.T0 << 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 3, c.V0, _tmp25);
                            }
                        }
                        else
                        {
                            // For T0 of 0 or 1, V1 starts at slot 2 (T3+18), and each pass copies
                            // the record just before V1 into V1. Walking backwards means no record
                            // is overwritten before it has moved. Example: T0 = 0 copies slot 1 to
                            // 2, then 0 to 1; T0 = 1 copies only slot 1 to 2.
                            uint _tmp26 = c.T0;
                            c.V0 = c.T0 << 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 3, c.V0, _tmp26);
                            }
                            uint _tmp27 = c.T3;
                            c.V1 = c.T3 + 18u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 11, 18, c.V1, _tmp27);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Loads the 9 bytes at V1-9..V1-1 (the previous slot) into S0, S1
                                // and S2, then stores them at V1..V1+8.
                                c.S0 = memory.ReadWordLeft(c.S0, c.V1 - 0x6u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                                }
                                c.S0 = memory.ReadWordRight(c.S0, c.V1 - 0x9u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                                }
                                c.S1 = memory.ReadWordLeft(c.S1, c.V1 - 0x2u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
                                }
                                c.S1 = memory.ReadWordRight(c.S1, c.V1 - 0x5u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
                                }
                                c.S2 = (uint)(sbyte)memory.ReadU8(c.V1 - 0x1u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(18);
                                }
                                memory.WriteWordLeft(c.V1 + 0x3u, c.S0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x3u, c.S0);
                                }
                                memory.WriteWordRight(c.V1, c.S0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.S0);
                                }
                                memory.WriteWordLeft(c.V1 + 0x7u, c.S1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x7u, c.S1);
                                }
                                memory.WriteWordRight(c.V1 + 0x4u, c.S1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x4u, c.S1);
                                }
                                memory.WriteU8(c.V1 + 0x8u, (byte)c.S2);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x8u, c.S2);
                                }
                                // A2 counts down from 2, and the loop stops once A2 is no longer
                                // greater than T0, so the shift runs 2 - T0 times.
                                uint _tmp28 = c.A2;
                                c.A2 = c.A2 - 1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -1, c.A2, _tmp28);
                                }
                                uint _tmp29 = c.T0;
                                uint _tmp30 = c.A2;
                                c.V0 = ((int)_tmp29 < (int)_tmp30 ? 1u : 0u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 8, 6, c.V0, _tmp29, _tmp30);
                                }
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                uint _tmp31 = c.V1;
                                c.V1 = c.V1 - 9u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -9, c.V1, _tmp31);
                                }
                            }
                            // V1 steps back once more, and V0 is recomputed as T0*8 so both
                            // branches arrive with the same V0. V1 is not read after this.
                            uint _tmp32 = c.V1;
                            c.V1 = c.V1 - 9u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -9, c.V1, _tmp32);
                            }
                            uint _tmp33 = c.T0;
                            c.V0 = c.T0 << 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 3, c.V0, _tmp33);
                            }
                        }
                        // T0*8 + T0 = 9*T0, the byte offset of slot T0, and adding T3 gives its
                        // address. Example: T0 = 1 gives T3 + 9.
                        uint _tmp34 = c.V0;
                        uint _tmp35 = c.T0;
                        c.V0 = _tmp34 + _tmp35;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 8, c.V0, _tmp34, _tmp35);
                        }
                        uint _tmp36 = c.V0;
                        uint _tmp37 = c.T3;
                        c.V0 = _tmp36 + _tmp37;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 11, c.V0, _tmp36, _tmp37);
                        }
                        // Copies the whole 9-byte source record, key included, into the freed
                        // slot. The source block is not written until after this loop, so later
                        // source records are still read as they were.
                        c.S0 = memory.ReadWordLeft(c.S0, c.T1 + 0x3u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                        }
                        c.S0 = memory.ReadWordRight(c.S0, c.T1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                        }
                        c.S1 = memory.ReadWordLeft(c.S1, c.T1 + 0x7u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
                        }
                        c.S1 = memory.ReadWordRight(c.S1, c.T1 + 0x4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
                        }
                        c.S2 = (uint)(sbyte)memory.ReadU8(c.T1 + 0x8u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(18);
                        }
                        memory.WriteWordLeft(c.V0 + 0x3u, c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x3u, c.S0);
                        }
                        memory.WriteWordRight(c.V0, c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.S0);
                        }
                        memory.WriteWordLeft(c.V0 + 0x7u, c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x7u, c.S1);
                        }
                        memory.WriteWordRight(c.V0 + 0x4u, c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x4u, c.S1);
                        }
                        memory.WriteU8(c.V0 + 0x8u, (byte)c.S2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x8u, c.S2);
                        }
                    }
                }
                // Moves to the next source record. Once T1 equals T4+27, all three records have
                // been merged.
                uint _tmp38 = c.T1;
                c.T1 = c.T1 + 9u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 9, 9, c.T1, _tmp38);
                }
                uint _tmp39 = c.T4;
                c.V0 = _tmp39 + 27u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 12, 27, c.V0, _tmp39);
                }
                uint _tmp40 = c.T1;
                uint _tmp41 = c.V0;
                c.V0 = ((int)_tmp40 < (int)_tmp41 ? 1u : 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 9, 2, c.V0, _tmp40, _tmp41);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                // A1 is cleared between records; it is set from T3 again before any read.
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                }
            }
            // Copies the merged three-slot list back over the source block's first three records,
            // slot by slot. This must follow the merge loop, because it overwrites the source
            // records that loop reads. Afterwards both blocks hold the same list and the same
            // fourth record.
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            c.A0 = c.T4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 12, c.A0);
            }
            c.V1 = c.T3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 11, c.V1);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // Same 9-byte copy pattern as the shift above: reads destination slot V1 and
                // writes source slot A0. A1 counts the three slots.
                c.S0 = memory.ReadWordLeft(c.S0, c.V1 + 0x3u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                }
                c.S0 = memory.ReadWordRight(c.S0, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                }
                c.S1 = memory.ReadWordLeft(c.S1, c.V1 + 0x7u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
                }
                c.S1 = memory.ReadWordRight(c.S1, c.V1 + 0x4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
                }
                c.S2 = (uint)(sbyte)memory.ReadU8(c.V1 + 0x8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(18);
                }
                memory.WriteWordLeft(c.A0 + 0x3u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x3u, c.S0);
                }
                memory.WriteWordRight(c.A0, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.S0);
                }
                memory.WriteWordLeft(c.A0 + 0x7u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x7u, c.S1);
                }
                memory.WriteWordRight(c.A0 + 0x4u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x4u, c.S1);
                }
                memory.WriteU8(c.A0 + 0x8u, (byte)c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x8u, c.S2);
                }
                uint _tmp42 = c.A0;
                c.A0 = c.A0 + 9u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 9, c.A0, _tmp42);
                }
                uint _tmp43 = c.A1;
                c.A1 = c.A1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 1, c.A1, _tmp43);
                }
                c.V0 = ((int)c.A1 < 3 ? 1u : 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, 3, c.V0, c.A1);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                uint _tmp44 = c.V1;
                c.V1 = c.V1 + 9u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 9, c.V1, _tmp44);
                }
            }
            // V1 ends one record past the last slot; nothing reads it before it is set again.
            uint _tmp45 = c.V1;
            c.V1 = c.V1 + 9u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 9, c.V1, _tmp45);
            }
            // Both offset registers, and later T4, move by one 36-byte block per pass. This keeps
            // source block i paired with destination offset 0x9B0+36i or 0xC6C+36i.
            uint _tmp46 = c.T7;
            c.T7 = c.T7 + 36u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, 36, c.T7, _tmp46);
            }
            uint _tmp47 = c.T6;
            c.T6 = c.T6 + 36u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 14, 36, c.T6, _tmp47);
            }
            uint _tmp48 = c.T5;
            c.T5 = c.T5 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 13, 1, c.T5, _tmp48);
            }
            // Forty passes in all, T5 = 0 to 39. The exit test comes before T4 advances, and the
            // step after the loop makes up the last advance.
            c.V0 = ((int)c.T5 < 40 ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 13, 40, c.V0, c.T5);
            }
            if (c.V0 == 0u)
            {
                break;
            }
            uint _tmp49 = c.T4;
            c.T4 = c.T4 + 36u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, 36, c.T4, _tmp49);
            }
        }
        // Leaves T4 at 0x8006B0E8 + 40*36 = 0x8006B688 in the context; nothing in this method
        // reads it afterwards.
        uint _tmp50 = c.T4;
        c.T4 = c.T4 + 36u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, 36, c.T4, _tmp50);
        }
        // Restores the caller's S2, S1 and S0. These loads must precede the SP increment, because
        // they address the frame through SP.
        c.S2 = memory.ReadU32(c.SP + 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 8u, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 4u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP, c.S0);
        }
        uint _tmp51 = c.SP;
        // Releases the 16-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 16, c.SP, _tmp51);
        }
    }
}
