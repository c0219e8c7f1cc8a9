/*
 * Builds a 256-bit set in the 32 bytes at the address passed in A0 and fills it from two lists of
 * 44-byte entries held at fixed addresses. It first zeroes eight words at the base. It then walks
 * each list once, reading the entry count from the word just before the list. For each entry it
 * sets bit (index >> 1), where the index is the signed word at entry offset 20. An entry is
 * skipped if its halfword at offset 4 equals 1 or its signed byte at offset 15 is zero. Both lists
 * OR into the same set, so the result is the union of their bits.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Works only through registers and memory: A0 is the input, and T0, A0–A3, V0 and V1 are
        /// left modified on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014650(CpuContext c, IMemory m)
        {
            // T0 takes a copy of A0 as the set's base address, and nothing later in the method
            // writes T0. The per-entry code can therefore reuse A0 as a scratch address register.
            PSMemory mem = (PSMemory)m;
            /* 0x80014650 [00] */ c.T0 = c.A0;
            // Each CpuTracking line replays the operation just performed to the PGXP tracker,
            // using MIPS register numbers (8 = T0, 4 = A0, 5 = A1, 2 = V0). This keeps the
            // tracker's view of the registers in step with CpuContext.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            /* 0x80014654 [00] */ c.A1 = 7u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // A1 counts the remaining words, 7 down to 0. V0 starts at T0+28, the last of the
            // eight words, so the clear runs backward.
            uint baseT0 = c.T0;
            /* 0x80014658 [00] */ c.V0 = unchecked(c.T0 + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, (short) 28, c.V0, baseT0); }
            // Trace: it writes at +28 with A1 going to 6, then +24, and so on down to +0, where A1
            // becomes -1 and the loop breaks. That zeroes 8 words, or 256 bits, before any bit is
            // set.
            while (true)
            {
                // Polling once per pass lets pending interrupts be serviced during the loop, as
                // each list walk below also does.
                RecompOne.Runtime.Interrupts.Poll(c, m); 
                /* 0x8001465C [00] */ mem.WriteU32(c.V0, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0u); }
                uint counterA1 = c.A1;
                /* 0x80014660 [00] */ c.A1 = unchecked(c.A1 - 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short) (-1), c.A1, counterA1); }
                // 0x80014664 [00] BLTZ          $A1, $80014684
                if ((int)c.A1 < 0) break;
                // The pointer moves back only after the break check, so the final store lands
                // exactly at T0 and nothing below the base is written.
                uint slotV0 = c.V0;
                /* 0x80014670 [00] */ c.V0 = unchecked(c.V0 - 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) (-4), c.V0, slotV0); }
            }
            uint cursorV0 = c.V0;
            /* 0x80014684 [00] */ c.V0 = unchecked(c.V0 - 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) (-4), c.V0, cursorV0); }
            /* 0x80014688 [00] */ c.V0 = 2147876864u;
            // 0x80060000 plus 5116 gives V1 = 0x800613FC, the first entry of the first list. The
            // entry count is the word at V1-4.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint hiV0 = c.V0;
            /* 0x8001468C [00] */ c.V1 = unchecked(c.V0 + 5116u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short) 5116, c.V1, hiV0); }
            /* 0x80014694 [00] */ c.V0 = mem.ReadU32(c.V1 - 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 4u, c.V0); }
            // A1 = count-1 is the number of passes still to make after the current one. For a
            // count of 3, A1 runs 2, 1, 0, giving three entries. A count of 0, or any count with
            // the top bit set, gives a negative A1 and the list is skipped.
            uint countV0 = c.V0;
            /* 0x80014698 [00] */ c.A1 = unchecked(c.V0 - 1u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short) (-1), c.A1, countV0); }
            // 0x8001469C [00] BLTZ          $A1, $8001471C
            if ((int)c.A1 < 0) 
            {
                /* 0x800146B0 [00] */ c.V0 = 2147876864u;
                // The empty branch still loads the same upper half into V0, because the second
                // list's address is built from V0 after this if/else.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                /* 0x800146A0 [00] */ c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                /* 0x800146A4 [00] */ c.A3 = 1u;
                // A3 holds the constant 1. It serves as the value that marks an entry to skip and
                // as the bit that gets shifted into place.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                uint listV1 = c.V1;
                /* 0x800146A8 */ c.A2 = unchecked(c.V1 + 20u);
                // A2 points at entry offset 20, the index word. The other fields are reached
                // relative to it: A2-16 is the halfword at offset 4 and A2-5 is the byte at offset
                // 15.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 3, (short) 20, c.A2, listV1); }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m); 
                    /* 0x800146B4 [00] */ c.V0 = (uint)(short)mem.ReadU16(c.A2 - 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 - 16u, c.V0); }
                    // The halfword is sign-extended before the compare. Only the value 1 causes a
                    // skip here, and every other value goes on to the byte check.
                    if ((uint)c.V0 != (uint)c.A3) 
                    {
                        /* 0x800146BC [00] */ c.V0 = (uint)(sbyte)mem.ReadU8(c.A2 - 5u);
                        // The byte load is not recorded as a tracked load; V0 is marked invalid in
                        // the tracker instead.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 != 0u) 
                        {
                            /* 0x800146C4 [00] */ c.V0 = mem.ReadU32(c.A2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
                            uint indexV0 = c.V0;
                            /* 0x800146C8 [00] */ c.V1 = (uint)((int)c.V0 >> 1);
                            // Arithmetic shift right by 1 halves the index while keeping its sign.
                            // For example, an index of 100 gives V1 = 50.
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, indexV0); }
                            /* 0x800146D0 [00] */ // BLTZ          $V1, $800146E0
                            if ((int)c.V1 >= 0) 
                            {
                                /* 0x800146D4 [00] */ c.V0 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                            }
                            else
                            {
                                /* 0x800146E0 [00] */ c.V0 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                                uint negV1 = c.V1;
                                /* 0x800146E4 */ c.V0 = unchecked(c.V1 + 31u);
                                // Adding 31 before the arithmetic shift by 5 makes a negative
                                // value round toward zero, as signed division by 32 does. For
                                // example, -2 becomes 29, which shifts to word 0 rather than -1.
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short) 31, c.V0, negV1); }
                            }
                            uint roundedV0 = c.V0;
                            /* 0x800146EC [00] */ c.V0 = (uint)((int)c.V0 >> 5);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, roundedV0); }
                            // The word number times 4, added to the base in T0, gives the word's
                            // byte address. For 50, the word is 1 and the address is T0+4.
                            uint wordV0 = c.V0;
                            /* 0x800146F0 [00] */ c.A0 = unchecked(c.V0 << 2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 2, c.A0, wordV0); }
                            uint offsetA0 = c.A0;
                            uint maskBaseT0 = c.T0;
                            /* 0x800146F4 */ c.A0 = unchecked(offsetA0 + maskBaseT0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 8, c.A0, offsetA0, maskBaseT0); }
                            uint shiftV0 = c.V0;
                            /* 0x800146F8 [00] */ c.V0 = unchecked(c.V0 << 5);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, shiftV0); }
                            // The bit position is the halved index minus word*32, which is the
                            // remainder within the word. For 50, that is 50 - 32 = 18.
                            uint indexV1 = c.V1;
                            uint wordBitsV0 = c.V0;
                            /* 0x800146FC */ c.V0 = unchecked(indexV1 - wordBitsV0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, indexV1, wordBitsV0); }
                            /* 0x80014700 */ c.V1 = mem.ReadU32(c.A0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                            uint bitV0 = c.V0;
                            // The shift amount is masked to 0..31, as the MIPS variable shift uses
                            // only the low five bits of its count.
                            uint oneA3 = c.A3;
                            /* 0x80014708 */ c.V0 = unchecked(oneA3 << ((int)bitV0 & 31));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, (int)bitV0 & 31, c.V0, oneA3); }
                            // Read, OR, then write back sets the one bit and leaves the word's
                            // other bits intact. An index that repeats, or that appears in both
                            // lists, leaves the bit set.
                            uint maskV1 = c.V1;
                            uint bitMaskV0 = c.V0;
                            /* 0x8001470C */ c.V1 = unchecked(maskV1 | bitMaskV0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, maskV1, bitMaskV0); }
                            /* 0x80014710 [00] */ mem.WriteU32(c.A0, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                        }
                    }
                    // The counter drops and is tested before A2 moves on, so A2 never steps past
                    // the last entry inside the loop.
                    uint remainingA1 = c.A1;
                    /* 0x80014718 [00] */ c.A1 = unchecked(c.A1 - 1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short) (-1), c.A1, remainingA1); }
                    // 0x8001471C [00] BLTZ          $A1, $80014730
                    if ((int)c.A1 < 0) break;
                    uint entryA2 = c.A2;
                    /* 0x80014724 */ c.A2 = unchecked(c.A2 + 44u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short) 44, c.A2, entryA2); }
                }
                uint lastEntryA2 = c.A2;
                /* 0x80014730 [00] */ c.A2 = unchecked(c.A2 + 44u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short) 44, c.A2, lastEntryA2); }
                /* 0x8001473C */ c.V0 = 2147876864u;
                // V0 is reset to 0x80060000 so the second list can be addressed from the same base
                // whether or not the first list was walked.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            uint hiV0B = c.V0;
            /* 0x80014740 [00] */ c.V1 = unchecked(c.V0 + 4188u);
            // 0x80060000 plus 4188 gives V1 = 0x8006105C, the second list's first entry. Its count
            // is at 0x80061058, and its entries use the same 44-byte layout.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short) 4188, c.V1, hiV0B); }
            /* 0x80014748 [00] */ c.V0 = mem.ReadU32(c.V1 - 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 4u, c.V0); }
            uint countV0B = c.V0;
            /* 0x8001474C */ c.A1 = unchecked(c.V0 - 1u);
            // The same count rule applies here: a count of 0 or a count with the top bit set skips
            // the list.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short) (-1), c.A1, countV0B); }
            // 0x80014750 [00] BLTZ          $A1, $800147D8
            if ((int)c.A1 < 0) 
            {
                /* 0x800147D4 [00] */ c.A3 = 1u;
                // A3 is set to 1 on both branches, so it holds 1 after this if/else whichever path
                // is taken.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            else
            {
                /* 0x80014758 [00] */ c.A3 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                uint listV1B = c.V1;
                /* 0x8001475C */ c.A2 = unchecked(c.V1 + 20u);
                // A2 again starts at the index word, offset 20, of the first entry.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 3, (short) 20, c.A2, listV1B); }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m); 
                    /* 0x80014768 [00] */ c.V0 = (uint)(short)mem.ReadU16(c.A2 - 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 - 16u, c.V0); }
                    // Same skip rule as the first list: a halfword at offset 4 equal to 1, or a
                    // zero byte at offset 15, leaves the entry's bit unset.
                    if ((uint)c.V0 != (uint)c.A3) 
                    {
                        /* 0x80014770 [00] */ c.V0 = (uint)(sbyte)mem.ReadU8(c.A2 - 5u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 != 0u) 
                        {
                            /* 0x80014778 [00] */ c.V0 = mem.ReadU32(c.A2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
                            uint indexV0B = c.V0;
                            /* 0x8001477C [00] */ c.V1 = (uint)((int)c.V0 >> 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, indexV0B); }
                            /* 0x80014784 [00] */ // BLTZ          $V1, $80014794
                            if ((int)c.V1 >= 0) 
                            {
                                /* 0x80014788 [00] */ c.V0 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                            }
                            else
                            {
                                /* 0x80014794 [00] */ c.V0 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                                uint negV1B = c.V1;
                                /* 0x80014798 */ c.V0 = unchecked(c.V1 + 31u);
                                // Same rounding toward zero for a negative halved index as in the
                                // first list.
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short) 31, c.V0, negV1B); }
                            }
                            uint roundedV0B = c.V0;
                            /* 0x800147A0 [00] */ c.V0 = (uint)((int)c.V0 >> 5);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, roundedV0B); }
                            uint wordV0B = c.V0;
                            /* 0x800147A4 [00] */ c.A0 = unchecked(c.V0 << 2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 2, c.A0, wordV0B); }
                            uint offsetA0B = c.A0;
                            uint maskBaseT0B = c.T0;
                            /* 0x800147A8 */ c.A0 = unchecked(offsetA0B + maskBaseT0B);
                            // T0 is still the base cleared at the start, so this list adds its
                            // bits to the same 256-bit set.
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 8, c.A0, offsetA0B, maskBaseT0B); }
                            uint shiftV0B = c.V0;
                            /* 0x800147AC [00] */ c.V0 = unchecked(c.V0 << 5);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, shiftV0B); }
                            uint indexV1B = c.V1;
                            uint wordBitsV0B = c.V0;
                            /* 0x800147B0 */ c.V0 = unchecked(indexV1B - wordBitsV0B);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, indexV1B, wordBitsV0B); }
                            /* 0x800147B4 */ c.V1 = mem.ReadU32(c.A0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                            uint bitV0B = c.V0;
                            uint oneA3B = c.A3;
                            /* 0x800147BC */ c.V0 = unchecked(oneA3B << ((int)bitV0B & 31));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, (int)bitV0B & 31, c.V0, oneA3B); }
                            uint maskV1B = c.V1;
                            uint bitMaskV0B = c.V0;
                            /* 0x800147C0 */ c.V1 = unchecked(maskV1B | bitMaskV0B);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, maskV1B, bitMaskV0B); }
                            /* 0x800147C4 [00] */ mem.WriteU32(c.A0, c.V1);
                            // The updated word is written back, so the bit stays set on top of any
                            // bits already set by either list.
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                        }
                    }
                    uint remainingA1B = c.A1;
                    /* 0x800147CC [00] */ c.A1 = unchecked(c.A1 - 1u);
                    // The countdown ends this list after count entries, the same way as the first
                    // list.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short) (-1), c.A1, remainingA1B); }
                    // 0x800147D0 [00] BLTZ          $A1, $800147E4
                    if ((int)c.A1 < 0) break;
                    uint entryA2B = c.A2;
                    /* 0x800147D8 */ c.A2 = unchecked(c.A2 + 44u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short) 44, c.A2, entryA2B); }
                }
                uint lastEntryA2B = c.A2;
                /* 0x800147E4 [00] */ c.A2 = unchecked(c.A2 + 44u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short) 44, c.A2, lastEntryA2B); }
            }
            // The method returns nothing in a register. Its result is the filled bit set in memory
            // at the base address passed in A0.
            return;
        }
    }
}
