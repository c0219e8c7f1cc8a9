/*
 * Decodes the bit fields of A1 and, with the record base in A0, leaves its result in V0: either an
 * address into a table reached from A0, a word read through such a table (0 when the table slot is
 * empty), or a small status value. Two paths also store a sign-extended, scaled field of A1 into
 * one of two adjacent words and return that word's address. Those paths flip the word at GP+424
 * between 0 and 1, so that state carries over between calls. Every register write is mirrored to
 * the PGXP tracker when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_main
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80035410(CpuContext c, IMemory m)
    {
        // The cast assumes the runtime always passes a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint t0, t1;
        // t0 keeps the old SP only so the tracker gets the source value. The 16-byte frame is
        // lowered here and raised again by the same amount at the end.
        t0 = c.SP;
        c.SP = c.SP - 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -16, c.SP, t0);
        // A2 becomes this constant with 64 ORed in below. It is the base of the two-word pair that
        // the store paths index with 0 or 4.
        c.A2 = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
        // Bit 2048 picks the top-level mode. The tracker calls pass MIPS register numbers (2 = V0,
        // 3 = V1, 4 = A0, 5 = A1, 6 = A2, 29 = SP).
        t0 = c.A1;
        c.V0 = c.A1 & 2048u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)2048, c.V0, t0);
        t1 = c.A2;
        c.A2 = c.A2 | 64u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, (ushort)64, c.A2, t1);
        // With bit 2048 clear, the result is an address: the base word at (table pointer + 24),
        // plus four times the low 10 bits of A1.
        if (c.V0 == 0)
        {
            t0 = c.A1;
            c.V0 = c.A1 & 1024u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)1024, c.V0, t0);
            t0 = c.A1;
            c.V1 = c.A1 & 1023u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 5, (ushort)1023, c.V1, t0);
            // Bit 1024 chooses between the pointers at A0+16 and A0+20. For example, A1 = 0x405
            // reads A0+20 and adds 5*4 = 20 to the base word.
            t1 = c.V0 == 0 ? c.A0 + 16u : c.A0 + 20u;
            c.V0 = mem.ReadU32(t1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, t1, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 24u, c.V0);
            t0 = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t0);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = t0 + t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        }
        else
        {
            // With bit 2048 set, bit 1024 again splits the work. It is tested here, before V0 is
            // reused for A1 >> 4.
            t0 = c.A1;
            c.V0 = c.A1 & 1024u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)1024, c.V0, t0);
            t1 = c.V0;
            t0 = c.A1;
            c.V0 = c.A1 >> 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 5, 4, c.V0, t0);
            if (t1 != 0)
            {
                t0 = c.V0;
                // Masking (A1 >> 4) with 28 turns bits 6 to 8 of A1 into a word offset of 0 to 28.
                // That offset selects one of eight pointers starting at A0+64.
                c.V0 = c.V0 & 28u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)28, c.V0, t0);
                t0 = c.A0;
                t1 = c.V0;
                c.V0 = t0 + t1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, t0, t1);
                c.V1 = mem.ReadU32(c.V0 + 64u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 64u, c.V1);
                t0 = c.A1;
                c.V0 = c.A1 & 63u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)63, c.V0, t0);
                // An empty slot gives 0 in V0 instead of an address, so callers must check for
                // zero.
                if (c.V1 == 0)
                {
                    c.V0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    // A non-empty slot yields slot + 64 + 4*(A1 & 63). For example, A1 = 0xC45
                    // gives slot index 1 (offset 4) and adds 64 + 5*4 = 84 to that slot's pointer.
                    t0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t0);
                    t0 = c.V0;
                    c.V0 = c.V0 + 64u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 64, c.V0, t0);
                    t0 = c.V1;
                    t1 = c.V0;
                    c.V0 = t0 + t1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t0, t1);
                }
            }
            else
            {
                // Both bits 512 and 256 are read now. Bit 256 is kept in V0 and tested only if bit
                // 512 is set.
                t0 = c.A1;
                c.V0 = c.A1 & 512u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)512, c.V0, t0);
                t1 = c.V0;
                t0 = c.A1;
                c.V0 = c.A1 & 256u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)256, c.V0, t0);
                if (t1 == 0)
                {
                    // The word at GP+424 holds 0 or 1. sltiu with 1 turns it into its logical
                    // inverse, so each pass through here flips it.
                    c.V1 = mem.ReadU32(c.GP + 424u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 424u, c.V1);
                    t0 = c.V1;
                    c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(3, 3, (ushort)1, c.V1, t0);
                    t0 = c.V1;
                    // The new flag times 4 plus A2 selects one word of the pair. The store
                    // therefore lands in the other word from the one the previous toggling call
                    // chose.
                    c.V0 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, t0);
                    t0 = c.V0;
                    t1 = c.A2;
                    c.V0 = t0 + t1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, t0, t1);
                    // The flipped flag is written back before the value store. The next call that
                    // reaches either store path sees the new value.
                    mem.WriteU32(c.GP + 424u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 424u, c.V1);
                    t0 = c.A1;
                    // Shifting left 23 and then arithmetically right 15 sign-extends the low 9
                    // bits of A1 and multiplies them by 256. Low bits 0x001 give 256, and 0x1FF
                    // gives 0xFFFFFF00 (-256).
                    c.V1 = c.A1 << 23;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 23, c.V1, t0);
                    t0 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 15);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 15, c.V1, t0);
                    // V0 still holds the chosen word's address, so that address is also the
                    // result.
                    mem.WriteU32(c.V0, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
                }
                else
                {
                    // Bit 256 is taken from the saved V0, and bit 128 is computed for the next
                    // level.
                    t1 = c.V0;
                    t0 = c.A1;
                    c.V0 = c.A1 & 128u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)128, c.V0, t0);
                    // This path toggles the flag and selects a word exactly like the bit-512-clear
                    // path. Only the field width and scale differ.
                    if (t1 == 0)
                    {
                        c.V1 = mem.ReadU32(c.GP + 424u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 424u, c.V1);
                        t0 = c.V1;
                        c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(3, 3, (ushort)1, c.V1, t0);
                        t0 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, t0);
                        t0 = c.V0;
                        t1 = c.A2;
                        c.V0 = t0 + t1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, t0, t1);
                        mem.WriteU32(c.GP + 424u, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 424u, c.V1);
                        t0 = c.A1;
                        // Shifting left 24 and then arithmetically right 20 sign-extends the low 8
                        // bits and multiplies them by 16. A low byte of 0x80 gives 0xFFFFF800
                        // (-2048), and 0x10 gives 256.
                        c.V1 = c.A1 << 24;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 24, c.V1, t0);
                        t0 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 20);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 20, c.V1, t0);
                        mem.WriteU32(c.V0, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
                    }
                    else
                    {
                        t1 = c.V0;
                        t0 = c.A1;
                        // The shift is done before the bit-128 test so that both outcomes can use
                        // V0. Only the bit-128-clear branch uses the shifted value.
                        c.V0 = c.A1 << 25;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 25, c.V0, t0);
                        if (t1 == 0)
                        {
                            // The result is the word at A0+196 plus the low 7 bits of A1,
                            // sign-extended and times 4. Low bits 0x7F give base - 4, and 0x01
                            // gives base + 4.
                            c.V1 = mem.ReadU32(c.A0 + 196u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 196u, c.V1);
                            t0 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 23);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 23, c.V0, t0);
                            t0 = c.V1;
                            t1 = c.V0;
                            c.V0 = t0 + t1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t0, t1);
                        }
                        else
                        {
                            // Reaching here means bits 2048, 512, 256 and 128 are set and bit 1024
                            // is clear. Both compared values, 3040 (0xBE0) and 3056 (0xBF0), fit
                            // that pattern.
                            c.V0 = 3040u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            if (c.A1 == c.V0)
                            {
                                c.V0 = 3056u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                // For A1 == 3040 the result ends as 0. The 3056 loaded just above
                                // is overwritten.
                                c.V0 = 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                            }
                            else
                            {
                                // For any A1 other than 3040 or 3056 on this path, V0 is left
                                // holding 3056 as the result.
                                c.V0 = 3056u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.A1 == c.V0)
                                {
                                    // A1 == 3056 gives a result of 1.
                                    c.V0 = 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                    }
                }
            }
        }
        // SP is restored on every path, so the caller sees it unchanged. Only V0, V1 and A2 carry
        // values out.
        t0 = c.SP;
        c.SP = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 16, c.SP, t0);
    }
}
}
