/*
 * Walks a packed block of back-to-back sections that starts at the address in A0. It turns stored
 * offsets into absolute addresses in place and records section pointers and counts in globals at
 * fixed offsets from 0x80070000. Each section begins with a word giving the distance to the next
 * one, so S0 tracks the current section start, A2 walks its contents, and S0 + [S0] yields the
 * next section. The local helpers each perform one MIPS step on the CpuContext and, when
 * Pgxp.CpuTracking is set, report that step to PgxpCpu with MIPS register numbers (2 V0, 3 V1, 4
 * A0, 5 A1, 6 A2, 7 A3, 16 S0, 29 SP, 31 RA). When A1 is nonzero, V0 returns the address just past
 * the byte section; when it is zero, every section is processed, func_800128EC is called on the
 * last one, and V0 returns the address past that.
 */
using RecompOne.Runtime.Context;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments and result travel in registers: A0 is the block address, A1 the mode and V0 the
    /// result. S0 and RA are saved in an 80-byte stack frame and restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012954(CpuContext c, IMemory m)
    {
        // The helpers need byte, halfword and word access on PSMemory, so the IMemory passed in is
        // cast; any other implementation throws InvalidCastException here.
        var mem = (PSMemory)m;
        // Every global touched here is addressed as this base plus an offset; for example 0x4830
        // gives 0x80074830.
        const uint DataSegment = 0x8007_0000u;
        // before holds the source register value for each PGXP report, and left and right hold the
        // two operands of an add or compare.
        uint before, left, right;

        before = c.SP;
        // Only offsets 72 and 76 of the 80-byte frame are used, for S0 and RA.
        c.SP = before - 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, before);
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        mem.WriteU32(c.SP + 72u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72u, c.S0);
        // S0 marks the first section; A2 then steps past its size word to the entry count.
        MoveA2ToS0();
        AdvanceA2(4u);
        mem.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        // V1 is the first section's entry count; its entries are 16 bytes each.
        c.V1 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        AdvanceA2(4u);
        c.A0 = DataSegment;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        before = c.A0;
        c.A0 = before + 0x4830u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x4830, c.A0, before);
        // 0x80074828 receives the address of the first entry.
        StoreA2Global(0x4828u);
        before = c.V1;
        // Entries are skipped by count * 16 bytes; a count of 3 moves A2 48 bytes past the first
        // entry.
        c.V0 = before << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, before);
        left = c.A2;
        right = c.V0;
        c.A2 = left + right;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, left, right);
        mem.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        // 0x8007482C receives the address just past the last entry.
        StoreA2Global(0x482Cu);
        // S0 + [S0] reaches the second section, which then becomes the new S0.
        LoadV0FromS0();
        SetA2ToS0PlusV0();
        MoveA2ToS0();
        AdvanceA2(4u);
        // The second section holds a count followed by an offset list; the list address goes to
        // 0x80074810 and the count to 0x80074814.
        LoadV0FromA2();
        AdvanceA2(4u);
        StoreA2Global(0x4810u);
        StoreV0Global(0x4814u);
        ZeroA3();
        // RelocateWordList checks the count only after handling an entry, so it runs only for a
        // signed count of at least 1.
        if ((int)c.V0 > 0)
        {
            before = c.A0;
            // 0x80074830 - 28 = 0x80074814, the count just stored, which RelocateWordList re-reads
            // on every pass.
            c.V1 = before - 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, -28, c.V1, before);
            RelocateWordList();
        }

        LoadV0FromS0();
        SetA2ToS0PlusV0();
        // With A1 zero, three optional sections are processed; otherwise the section at A2 is
        // handled directly as the byte section at the shared code below.
        if (c.A1 == 0u)
        {
            // The third section's size word doubles as a test: a signed value below 5 means it
            // holds no lists, and its three globals are cleared instead.
            LoadV0FromA2();
            before = c.V0;
            c.V0 = (int)before < 5 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 5, c.V0, before);
            // Both branches leave S0 on the third section, which the code after them needs in
            // order to reach the fourth.
            MoveA2ToS0();
            if (c.V0 != 0u)
            {
                StoreZeroGlobal(0x481Cu);
                StoreZeroGlobal(0x4818u);
                StoreZeroGlobal(0x39F4u);
            }
            else
            {
                // Skips the size word and the word at S0 + 4 to reach the first list's count; that
                // skipped word is read again below to locate the second list.
                AdvanceA2(8u);
                LoadV0FromA2();
                AdvanceA2(4u);
                ZeroA3();
                c.V1 = DataSegment;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                before = c.V1;
                // The list address goes to 0x80074818 and its count to 0x8007481C; V1 keeps
                // 0x8007481C so RelocateWordList reads the count from there.
                c.V1 = before + 0x481Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x481C, c.V1, before);
                StoreA2Global(0x4818u);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                if ((int)c.V0 > 0)
                {
                    RelocateWordList();
                    // The next loop increments A3 before comparing it with the count, so A3 must
                    // start from zero again.
                    ZeroA3();
                }

                // The second list's count sits at S0 + [S0 + 4] + 4; with [S0 + 4] = 0x40 it is at
                // S0 + 0x44.
                c.V0 = mem.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                c.A0 = DataSegment;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                before = c.A0;
                c.A0 = before + 0x39F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x39F0, c.A0, before);
                before = c.V0;
                c.V0 = before + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, before);
                SetA2ToS0PlusV0();
                LoadV0FromA2();
                AdvanceA2(4u);
                // The list address goes to 0x800739F4 and the count to 0x800739F0; A0 keeps
                // 0x800739F0 for the loop's count check.
                StoreA2Global(0x39F4u);
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                if ((int)c.V0 > 0)
                {
                    // These entries use a different base than RelocateWordList: an entry value e
                    // becomes S0 + [S0 + 4] + e + 4, and both [S0 + 4] and the count are re-read
                    // on each pass.
                    while (true)
                    {
                        Poll(c, m);
                        IncrementA3();
                        c.V0 = mem.ReadU32(c.S0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                        c.V1 = mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                        left = c.S0;
                        right = c.V0;
                        c.V0 = left + right;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, left, right);
                        before = c.V1;
                        c.V1 = before + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, before);
                        left = c.V0;
                        right = c.V1;
                        c.V0 = left + right;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
                        mem.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        c.V0 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        SetV0IfA3LessThanV0();
                        if (c.V0 == 0u) break;
                        AdvanceA2(4u);
                    }
                    AdvanceA2(4u);
                }
            }

            LoadV0FromS0();
            SetA2ToS0PlusV0();
            if (c.A1 == 0u)
            {
                // The fourth section holds a count and an offset list; the address goes to
                // 0x80074820 and the count to 0x80074824, with V1 keeping the count's address.
                MoveA2ToS0();
                AdvanceA2(4u);
                LoadV0FromA2();
                AdvanceA2(4u);
                ZeroA3();
                c.V1 = DataSegment;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                before = c.V1;
                c.V1 = before + 0x4824u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x4824, c.V1, before);
                StoreA2Global(0x4820u);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                if ((int)c.V0 > 0)
                {
                    RelocateWordList();
                }

                LoadV0FromS0();
                SetA2ToS0PlusV0();
                if (c.A1 == 0u)
                {
                    // In the fifth section, S0 + 4 goes to 0x8007483C and also stays in A2 as the
                    // base added by RebaseField.
                    MoveA2ToS0();
                    AdvanceA2(4u);
                    StoreA2Global(0x483Cu);
                    // Each call adds A2 to one stored word, so the five words at S0 + 12 through
                    // S0 + 28 each become S0 + 4 plus their stored value.
                    RebaseField(8u);
                    RebaseField(12u);
                    RebaseField(16u);
                    RebaseField(20u);
                    RebaseField(24u);
                    LoadV0FromS0();
                    SetA2ToS0PlusV0();
                }
            }
        }

        // The byte section copies its first three bytes after the size word to 0x800739F8,
        // 0x800739F9 and 0x800739FA.
        MoveA2ToS0();
        AdvanceA2(4u);
        c.V0 = mem.ReadU8(c.A2);
        // Byte loads and stores are not modelled by PGXP here, so the destination register and the
        // written byte are invalidated instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = DataSegment;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        before = c.V1;
        c.V1 = before + 0x39F8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x39F8, c.V1, before);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V0 = mem.ReadU8(c.A2 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.At = DataSegment;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 0x39F9u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x39F9u, c.V0);
        c.V0 = mem.ReadU8(c.A2 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Advancing by 4 from the first byte skips the fourth byte of that word.
        AdvanceA2(4u);
        c.At = DataSegment;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 0x39FAu, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x39FAu, c.V0);
        // The list address goes to 0x800739EC and its count to 0x800739E8.
        LoadV0FromA2();
        AdvanceA2(4u);
        StoreA2Global(0x39ECu);
        StoreV0Global(0x39E8u);
        ZeroA3();
        if ((int)c.V0 > 0)
        {
            before = c.V1;
            // V1 still holds 0x800739F8, and 0x800739F8 - 16 = 0x800739E8, the count just stored.
            c.V1 = before - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, before);
            RelocateWordList();
        }

        LoadV0FromS0();
        SetA2ToS0PlusV0();
        // In the nonzero-A1 mode the result is the address of the section after the byte section.
        if (c.A1 != 0u)
        {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
        }
        else
        {
            LoadV0FromA2();
            AdvanceA2(4u);
            c.At = DataSegment;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The record count goes to 0x80070000 - 0x72C = 0x8006F8D4; the loop below re-reads it
            // after each record.
            mem.WriteU32(c.At - 0x72Cu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x72Cu, c.V0);
            ZeroA3();
            if ((int)c.V0 > 0)
            {
                // A1 walks a table of record pointers starting at 0x800748A8, one word per record,
                // so the mode value in A1 is no longer kept.
                c.A1 = DataSegment;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                before = c.A1;
                c.A1 = before + 0x48A8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x48A8, c.A1, before);
                while (true)
                {
                    Poll(c, m);
                    // The table slot receives the record's start address R.
                    mem.WriteU32(c.A1, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A1, c.A2);
                    // The record's fixed part is 12 * n + 32 bytes, n being the word at R + 4,
                    // computed as ((n << 1) + n) << 2 plus 32; for n = 2 that is 56, giving P = R
                    // + 56.
                    c.V1 = mem.ReadU32(c.A2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    before = c.V1;
                    c.V0 = before << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before);
                    left = c.V0;
                    right = c.V1;
                    c.V0 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
                    before = c.V0;
                    c.V0 = before << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before);
                    before = c.V0;
                    c.V0 = before + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, before);
                    left = c.A2;
                    right = c.V0;
                    c.A2 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, left, right);
                    // R's first word is overwritten with P, so reads through the table slot reach
                    // P with two loads.
                    mem.WriteU32(c.A0, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
                    // The record's variable part starts at S0 = P + 20, and A2 walks its words
                    // from there.
                    AdvanceA2(20u);
                    MoveA2ToS0();
                    // Copies the word at S0 + 4 to P + 16.
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    AdvanceA2(4u);
                    c.V1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    LoadV0FromA2();
                    mem.WriteU32(c.V1 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16u, c.V0);
                    // Copies the word at S0 + 8 to P; that word is the entry count for the inner
                    // loop.
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    AdvanceA2(4u);
                    c.V1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    LoadV0FromA2();
                    mem.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    // Stores S0 + 12, the address of the offset list, at P + 4.
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    LoadV0Indirect();
                    AdvanceA2(4u);
                    mem.WriteU32(c.V0 + 4u, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 4u, c.A2);
                    // Three loads follow slot, R and P to [P], which is the count copied just
                    // above.
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    LoadV0Indirect();
                    LoadV0Indirect();
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    // Same do-while guard; V1 counts entries here because A3 is counting records.
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        while (true)
                        {
                            // Each entry value e becomes S0 + e + 4.
                            Poll(c, m);
                            LoadV0FromA2();
                            before = c.V0;
                            c.V0 = before + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, before);
                            left = c.S0;
                            right = c.V0;
                            c.V0 = left + right;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, left, right);
                            mem.WriteU32(c.A2, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                            // The count is fetched again through slot, R and P on every pass.
                            c.V0 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            LoadV0Indirect();
                            before = c.V1;
                            c.V1 = before + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, before);
                            LoadV0Indirect();
                            left = c.V1;
                            right = c.V0;
                            c.V0 = (int)left < (int)right ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, left, right);
                            if (c.V0 == 0u) break;
                            AdvanceA2(4u);
                        }
                        AdvanceA2(4u);
                    }

                    // The next record uses the next table slot. A3 counts records against the
                    // count at 0x8006F8D4, and A2 moves to S0 + [S0] before the break, so it is
                    // ready for the next section.
                    before = c.A1;
                    c.A1 = before + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, before);
                    IncrementA3();
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    c.V0 = DataSegment;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 0x72Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x72Cu, c.V0);
                    SetV0IfA3LessThanV0();
                    left = c.S0;
                    right = c.V1;
                    c.A2 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 3, c.A2, left, right);
                    if (c.V0 == 0u) break;
                }
            }

            MoveA2ToS0();
            AdvanceA2(4u);
            // This section is a count followed by entries, each a signed halfword index and a
            // signed halfword length.
            c.A3 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2, c.A3);
            AdvanceA2(4u);
            if ((int)c.A3 > 0)
            {
                c.V1 = DataSegment;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                before = c.V1;
                // Each entry's address is written to slot 0x80072520 + 4 * index; because the
                // index is sign-extended, a negative index lands below that base.
                c.V1 = before + 0x2520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x2520, c.V1, before);
                while (true)
                {
                    Poll(c, m);
                    c.V0 = (uint)(short)mem.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                    before = c.V0;
                    c.V0 = before << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before);
                    left = c.V0;
                    right = c.V1;
                    c.V0 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
                    mem.WriteU32(c.V0, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0, c.A2);
                    // The next entry starts at A2 + length + 4. For an entry at X with index 3 and
                    // length 8, slot 0x8007252C gets X and the next entry is at X + 12.
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2u, c.V0);
                    before = c.A3;
                    c.A3 = before - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, before);
                    left = c.A2;
                    right = c.V0;
                    c.V0 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, left, right);
                    before = c.V0;
                    c.A2 = before + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 4, c.A2, before);
                    // A3 counts down and the loop stops once it reaches zero or goes below.
                    if ((int)c.A3 <= 0) break;
                }
            }

            // The last section is reached as S0 + [S0], and its size word goes to 0x800724DC.
            LoadV0FromS0();
            // A1 = 1 is the second argument for func_800128EC.
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            SetA2ToS0PlusV0();
            MoveA2ToS0();
            LoadV0FromA2();
            StoreV0Global(0x24DCu);
            before = c.S0;
            // The callee receives the address just past the last section's size word.
            c.A0 = before + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 4, c.A0, before);
            // RA holds 0x80012E0C during the call, the value a MIPS jal at this point would leave
            // in it.
            c.RA = 0x8001_2E0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800128EC(c, m);
            // The result is the address past the last section, computed from S0 after the call; S0
            // is callee-saved under the MIPS calling convention.
            LoadV0FromS0();
            left = c.S0;
            right = c.V0;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, left, right);
        }

        // Restores RA and S0 from the frame and releases the 80 bytes; V0 keeps the value set by
        // whichever branch ran.
        c.RA = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        before = c.SP;
        c.SP = before + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, before);

        // The step is reported to PGXP as a 16-bit immediate; the callers pass 4, 8 or 20.
        void AdvanceA2(uint step)
        {
            uint prev = c.A2;
            c.A2 = prev + step;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)step, c.A2, prev);
        }

        void IncrementA3()
        {
            uint prev = c.A3;
            c.A3 = prev + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
        }

        void ZeroA3()
        {
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        }

        void MoveA2ToS0()
        {
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        }

        void LoadV0FromA2()
        {
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
        }

        void LoadV0FromS0()
        {
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        }

        // Replaces V0 with the word it points to; chained calls follow pointer paths such as slot
        // to R to P.
        void LoadV0Indirect()
        {
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        }

        void SetA2ToS0PlusV0()
        {
            uint baseAddress = c.S0, offset = c.V0;
            c.A2 = baseAddress + offset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 2, c.A2, baseAddress, offset);
        }

        // Signed compare that overwrites the limit in V0 with 1 or 0; the loops stop on 0.
        void SetV0IfA3LessThanV0()
        {
            uint index = c.A3, limit = c.V0;
            c.V0 = (int)index < (int)limit ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, index, limit);
        }

        // Also leaves At holding the data base, as the MIPS sequence that loads the base first
        // does.
        void StoreA2Global(uint offset)
        {
            c.At = DataSegment;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + offset, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + offset, c.A2);
        }

        void StoreV0Global(uint offset)
        {
            c.At = DataSegment;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + offset, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + offset, c.V0);
        }

        void StoreZeroGlobal(uint offset)
        {
            c.At = DataSegment;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + offset, 0u);
            // The zero register is reported as the stored source because the value written is 0.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + offset, 0u);
        }

        // Turns each stored offset in the list at A2 into an absolute address based at S0;
        // the entry count is read from the address in V1.
        void RelocateWordList()
        {
            // The body runs before the count is checked, so the caller must ensure the count is at
            // least 1 and A3 starts at zero. Each entry e becomes S0 + e + 4; for S0 = 0x80100000
            // and e = 0x10 the entry becomes 0x80100014.
            while (true)
            {
                Poll(c, m);
                LoadV0FromA2();
                IncrementA3();
                uint word = c.V0;
                c.V0 = word + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, word);
                uint baseAddress = c.S0, offset = c.V0;
                c.V0 = baseAddress + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, baseAddress, offset);
                mem.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                SetV0IfA3LessThanV0();
                if (c.V0 == 0u) break;
                AdvanceA2(4u);
            }
            // Leaves A2 one word past the last entry.
            AdvanceA2(4u);
        }

        // Adds A2 to the word at fieldOffset from the pointer stored at 0x8007483C, re-reading
        // that pointer on each call; a second call on the same field adds A2 again.
        void RebaseField(uint fieldOffset)
        {
            c.V1 = DataSegment;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x483Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x483Cu, c.V1);
            c.V0 = mem.ReadU32(c.V1 + fieldOffset);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + fieldOffset, c.V0);
            uint baseAddress = c.A2, offset = c.V0;
            c.V0 = baseAddress + offset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, baseAddress, offset);
            mem.WriteU32(c.V1 + fieldOffset, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + fieldOffset, c.V0);
        }
    }
}
