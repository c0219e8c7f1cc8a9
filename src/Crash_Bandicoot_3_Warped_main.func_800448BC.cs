/*
 * Reads a one-byte code from the table at T7, indexed by the low bytes of S0+T0 and S1+T1, and
 * uses it to pick what to emit; when T7 is zero the lookup is skipped and the 13-word form is
 * tried. Codes below 0x20 emit nothing, codes 0x20–0x7F lead to the 13-word form, and codes with
 * bit 7 set choose one of four 10-word layouts by bits 6 and 5. Each layout is filled from S2–S4,
 * fields at V1+880..916 and GTE registers 12–14, written at the cursor S7, linked into a list slot
 * found from FP, A1 and GTE register 24, and S7 is moved past it. If a layout's source words OR to
 * zero, or the code rules out output, no entry is written and interrupts are polled before
 * returning. Each CPU step is mirrored to PgxpCpu while tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800448BC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the caller passes any other IMemory
        // implementation.
        PSMemory memory = (PSMemory)m;
        // With no table at T7 there is no code to classify, so control goes directly to the
        // 13-word form's zero test at the shared block below.
        if (c.T7 == 0)
        {
            c.T8 = c.S0 + c.T0;
            // The leading integers are MIPS register numbers (destination, then sources, e.g. 24 =
            // T8, 16 = S0), followed by the resulting and source values.
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 8, c.T8, c.S0, c.T0);
        }
        else
        {
            // The index's low byte is (S0+T0+1)&0xFF and its high byte is (S1+T1-0x100)&0xFF00.
            // Example: S0+T0 = 0x13 and S1+T1 = 0x0305 give 0x14 and 0x0200, so the index is
            // 0x0214.
            c.T8 = c.S0 + c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 8, c.T8, c.S0, c.T0);
            c.T9 = c.S1 + c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 17, 9, c.T9, c.S1, c.T1);
            c.T8 = c.T8 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, c.T8);
            c.T9 = c.T9 - 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, unchecked((short)-256), c.T9, c.T9);
            c.T8 = c.T8 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0xFF, c.T8, c.T8);
            c.T9 = c.T9 & 0xFF00;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0xFF00, c.T9, c.T9);
            c.A2 = 0xFF00;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 0xFF00, c.A2, 0);
            // If the high part equals 0xFF00 (e.g. S1+T1 = 0x0005, and 5-0x100 wraps to
            // 0xFFFFFF05), the else branch masks it away and only the low byte indexes the table.
            if (c.A2 != c.T9)
            {
                c.T8 = c.T8 | c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, c.T8, c.T9);
            }
            else
            {
                c.T8 = c.T8 | c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, c.T8, c.T9);
                c.T8 = c.T8 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0xFF, c.T8, c.T8);
            }
            // The table base T7 is added only after the index is formed, so the index spans
            // 0..0xFEFF and the 0xFF00 row collapses onto row 0.
            c.T8 = c.T8 + c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 15, c.T8, c.T8, c.T7);
            c.T8 = memory.ReadU8(c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
            // Shifting left by 24 moves the code's bit 7 into the sign bit, so codes 0x80–0xFF
            // take the L1 branch.
            c.T9 = c.T8 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 24, c.T9, c.T8);
            // T9 = code+64 is carried into L1, where its bits 6 and 5 choose among the four
            // 10-word layouts.
            if ((int)c.T9 < 0)
            {
                c.T9 = c.T8 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 24, 64, c.T9, c.T8);
                goto L1;
            }
            c.T9 = c.T8 + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 24, 64, c.T9, c.T8);
            // For codes 0x00–0x7F, code>>5 is zero exactly when the code is below 0x20; such codes
            // emit nothing and only poll interrupts.
            c.T8 = c.T8 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 5, c.T8, c.T8);
            if (c.T8 == 0) { c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2); goto L0; }
        }
        // The 13-word form is emitted only if S2, S3, S4 or word 916 is nonzero; if all four are
        // zero, control falls through to L0 with nothing written.
        c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
        c.T8 = c.S2 | c.S3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, c.S2, c.S3);
        c.T8 = c.T8 | c.S4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, c.T8, c.S4);
        c.T8 = c.T8 | c.A2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, c.T8, c.A2);
        if (c.T8 == 0)
        {
            c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
        }
        else
        {
            // The words at V1+880, 884 and 888 each hold two 16-bit halves that are copied into
            // the entry together.
            c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
            c.T9 = memory.ReadU32(c.V1 + 884); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 884, c.T9);
            c.A0 = memory.ReadU32(c.V1 + 888); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 888, c.A0);
            c.V0 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = memory.ReadU32(c.V1 + 912); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);
            // The slot offset is A1 minus (GTE register 24 >> 15), scaled by 4 and clamped. A
            // negative difference becomes 0, and the else branch computes the shift first, which
            // has no effect.
            c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, c.V0);
            c.V0 = c.A1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, c.V0);
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
            }
            else
            {
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Offsets above 8188 are capped. Example: a difference of 20 gives FP+80; a difference
            // of 3000 gives 12000, which exceeds 8188, so V0 = FP+8188.
            c.A2 = c.V0 - 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-8188), c.A2, c.V0);
            if ((int)c.A2 <= 0)
            {
                c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
            }
            else
            {
                c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
                c.V0 = c.FP + 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP);
            }
            // S2 is changed in place. The caller's S2 keeps the 0x3E000000 bits after return.
            c.A2 = 0x3E000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.S2 = c.A2 | c.S2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, c.A2, c.S2);
            // Layout after the header: S2 tag, word 912, word 880, S3, GTE 12, word 884, S4, GTE
            // 13, word 888, word 916, GTE 14, and word 888's upper half.
            memory.WriteU32(c.S7 + 4, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
            memory.WriteU32(c.S7 + 8, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            memory.WriteU32(c.S7 + 12, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            memory.WriteU32(c.S7 + 16, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 16, c.S3);
            { uint t = Gte.Read(12); memory.WriteU32(c.S7 + 20, t); PgxpCpu.Swc2(12, c.S7 + 20, t); }
            memory.WriteU32(c.S7 + 24, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            memory.WriteU32(c.S7 + 28, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 28, c.S4);
            { uint t = Gte.Read(13); memory.WriteU32(c.S7 + 32, t); PgxpCpu.Swc2(13, c.S7 + 32, t); }
            c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
            memory.WriteU32(c.S7 + 36, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            memory.WriteU32(c.S7 + 40, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 40, c.A2);
            { uint t = Gte.Read(14); memory.WriteU32(c.S7 + 44, t); PgxpCpu.Swc2(14, c.S7 + 44, t); }
            // Word 888 is written whole at +36 and its upper half alone at +48, so that half
            // appears twice in this form.
            c.A0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, c.A0);
            memory.WriteU32(c.S7 + 48, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 48, c.A0);
            // The slot at V0+32 is read before it is overwritten, so the new header carries the
            // slot's previous contents ORed with 0x0C000000.
            c.T8 = memory.ReadU32(c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32, c.T8);
            // The shift pair (<<8 then >>8) keeps only the low 24 bits of S7, and that value
            // becomes the slot's new contents.
            c.A1 = c.S7 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            c.T9 = 0xC000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            c.T8 = c.T8 | c.T9; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, c.T8, c.T9);
            // The top byte 0x0C matches the twelve words stored at S7+4..S7+48 after the header.
            // The entry is pushed onto the front of the slot's chain.
            memory.WriteU32(c.S7, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            c.A1 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, c.A1);
            memory.WriteU32(c.V0 + 32, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32, c.A1);
            // 52 bytes is the header plus twelve words, so the next entry starts right after this
            // one.
            c.S7 = c.S7 + 52; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 52, c.S7, c.S7);
            return;
        }
        // This is reached only when nothing was written. It is the only path that calls
        // Interrupts.Poll, and S7 is left unchanged.
        L0:
        Interrupts.Poll(c, m);
        return;
        L1:
        c.T9 = c.T9 << 25; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 25, c.T9, c.T9);
        if ((int)c.T9 < 0)
        {
            // The second shift tests bit 5, which the +64 leaves unchanged. Codes 0x80–0xBF
            // continue at the sign test below the L1 block.
            c.T9 = c.T9 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, c.T9);
        }
        else
        {
            c.T9 = c.T9 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, c.T9);
            // Codes 0xE0–0xFF (bits 6 and 5 both set) reach the S2/S3/916 layout below. Codes
            // 0xC0–0xDF take the else branch.
            if ((int)c.T9 < 0)
            {
                c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
            }
            else
            {
                c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
                // For codes 0xC0–0xDF, nothing is emitted when S3, S4 and word 916 are all zero.
                c.T8 = c.S3 | c.S4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 19, 20, c.T8, c.S3, c.S4);
                c.T8 = c.T8 | c.A2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, c.T8, c.A2);
                if (c.T8 == 0)
                {
                    c.T8 = (uint)(short)memory.ReadU16(c.V1 + 882); if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 882, c.T8);
                    goto L0;
                }
                // The high halves are sign-extended, but the <<16 drops the extension. The low
                // halves at 884 and 888 are zero-extended, so the OR leaves the high half intact.
                // Example: 0x0010 and 0xFFF0 give 0x0010FFF0.
                c.T8 = (uint)(short)memory.ReadU16(c.V1 + 882); if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 882, c.T8);
                c.T9 = memory.ReadU16(c.V1 + 884); if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 884, c.T9);
                c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, c.T8);
                c.T8 = c.T8 | c.T9; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, c.T8, c.T9);
                c.T9 = (uint)(short)memory.ReadU16(c.V1 + 886); if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 886, c.T9);
                c.A0 = memory.ReadU16(c.V1 + 888); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 888, c.A0);
                c.T9 = c.T9 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, c.T9);
                c.T9 = c.T9 | c.A0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, c.T9, c.A0);
                c.V0 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                c.A0 = memory.ReadU16(c.V1 + 890); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 890, c.A0);
                c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, c.V0);
                c.V0 = c.A1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, c.V0);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
                }
                else
                {
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
                    c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                c.A2 = c.V0 - 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-8188), c.A2, c.V0);
                if ((int)c.A2 <= 0)
                {
                    c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
                }
                else
                {
                    c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
                    c.V0 = c.FP + 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP);
                }
                // This 10-word form starts from S3 rather than S2 and does not modify S2.
                c.A2 = 0x36000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.S2 = c.A2 | c.S3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 19, c.S2, c.A2, c.S3);
                // Layout: tag, GTE 12, halves 882|884, S4, GTE 13, halves 886|888, word 916, GTE
                // 14, half 890. There is no word 912 and no S2 in this form.
                memory.WriteU32(c.S7 + 4, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
                { uint t = Gte.Read(12); memory.WriteU32(c.S7 + 8, t); PgxpCpu.Swc2(12, c.S7 + 8, t); }
                memory.WriteU32(c.S7 + 12, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
                memory.WriteU32(c.S7 + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 16, c.S4);
                { uint t = Gte.Read(13); memory.WriteU32(c.S7 + 20, t); PgxpCpu.Swc2(13, c.S7 + 20, t); }
                c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
                memory.WriteU32(c.S7 + 24, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
                memory.WriteU32(c.S7 + 28, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 28, c.A2);
                { uint t = Gte.Read(14); memory.WriteU32(c.S7 + 32, t); PgxpCpu.Swc2(14, c.S7 + 32, t); }
                memory.WriteU32(c.S7 + 36, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
                goto L2;
            }
            // For codes 0xE0–0xFF, nothing is emitted when S2, S3 and word 916 are all zero.
            c.T8 = c.S2 | c.S3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, c.S2, c.S3);
            c.T8 = c.T8 | c.A2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, c.T8, c.A2);
            if (c.T8 == 0)
            {
                c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
                goto L0;
            }
            c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
            c.T9 = memory.ReadU32(c.V1 + 884); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 884, c.T9);
            c.A0 = memory.ReadU32(c.V1 + 888); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 888, c.A0);
            c.V0 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = memory.ReadU32(c.V1 + 912); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);
            c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, c.V0);
            c.V0 = c.A1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, c.V0);
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
            }
            else
            {
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.A2 = c.V0 - 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-8188), c.A2, c.V0);
            if ((int)c.A2 <= 0)
            {
                c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
            }
            else
            {
                c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
                c.V0 = c.FP + 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP);
            }
            c.A2 = 0x36000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.S2 = c.A2 | c.S2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, c.A2, c.S2);
            // Layout: S2 tag, word 912, word 880, S3, GTE 12, word 884, word 916, GTE 14, and word
            // 888's upper half. S4 and GTE 13 are left out.
            memory.WriteU32(c.S7 + 4, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
            memory.WriteU32(c.S7 + 8, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            memory.WriteU32(c.S7 + 12, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            memory.WriteU32(c.S7 + 16, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 16, c.S3);
            { uint t = Gte.Read(12); memory.WriteU32(c.S7 + 20, t); PgxpCpu.Swc2(12, c.S7 + 20, t); }
            c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
            memory.WriteU32(c.S7 + 24, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            memory.WriteU32(c.S7 + 28, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 28, c.A2);
            { uint t = Gte.Read(14); memory.WriteU32(c.S7 + 32, t); PgxpCpu.Swc2(14, c.S7 + 32, t); }
            c.A0 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, c.A0);
            memory.WriteU32(c.S7 + 36, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            goto L2;
        }
        // Codes 0xA0–0xBF (bit 5 set) go to the final layout with T8 = S2|S3. Codes 0x80–0x9F take
        // the else branch.
        if ((int)c.T9 < 0)
        {
            c.T8 = c.S2 | c.S3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, c.S2, c.S3);
        }
        else
        {
            c.T8 = c.S2 | c.S3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, c.S2, c.S3);
            // For codes 0x80–0x9F, nothing is emitted when S2, S3 and S4 are all zero. Word 916 is
            // not part of this check.
            c.T8 = c.T8 | c.S4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, c.T8, c.S4);
            if (c.T8 == 0)
            {
                c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
                goto L0;
            }
            c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
            c.T9 = memory.ReadU32(c.V1 + 884); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 884, c.T9);
            c.A0 = memory.ReadU32(c.V1 + 888); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 888, c.A0);
            c.V0 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = memory.ReadU32(c.V1 + 912); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);
            c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, c.V0);
            c.V0 = c.A1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, c.V0);
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
            }
            else
            {
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.A2 = c.V0 - 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-8188), c.A2, c.V0);
            if ((int)c.A2 <= 0)
            {
                c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
            }
            else
            {
                c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
                c.V0 = c.FP + 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP);
            }
            c.A2 = 0x36000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.S2 = c.A2 | c.S2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, c.A2, c.S2);
            // Layout: S2 tag, word 912, word 880, S3, GTE 12, word 884, S4, GTE 13, then word 888
            // whole. Word 916 and GTE 14 are left out.
            memory.WriteU32(c.S7 + 4, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
            memory.WriteU32(c.S7 + 8, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            memory.WriteU32(c.S7 + 12, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            memory.WriteU32(c.S7 + 16, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 16, c.S3);
            { uint t = Gte.Read(12); memory.WriteU32(c.S7 + 20, t); PgxpCpu.Swc2(12, c.S7 + 20, t); }
            memory.WriteU32(c.S7 + 24, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            memory.WriteU32(c.S7 + 28, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 28, c.S4);
            { uint t = Gte.Read(13); memory.WriteU32(c.S7 + 32, t); PgxpCpu.Swc2(13, c.S7 + 32, t); }
            memory.WriteU32(c.S7 + 36, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            goto L2;
        }
        // The last path pairs color S4 with GTE registers 13 and 14. It is skipped when S2, S3
        // (the OR above) and word 916 are all zero; the OR reads T8 before the load from 880.
        c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
        c.T9 = c.T8 | c.A2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 6, c.T9, c.T8, c.A2);
        c.T8 = memory.ReadU32(c.V1 + 880); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
        if (c.T9 == 0)
        {
            c.T9 = (uint)(short)memory.ReadU16(c.V1 + 886); if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 886, c.T9);
            goto L0;
        }
        // These rebuild the 886|888 pair from halves, and 890 is loaded alone for the last field,
        // as in the 0xC0–0xDF layout.
        c.T9 = (uint)(short)memory.ReadU16(c.V1 + 886); if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 886, c.T9);
        c.A0 = memory.ReadU16(c.V1 + 888); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 888, c.A0);
        c.T9 = c.T9 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, c.T9);
        c.T9 = c.T9 | c.A0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, c.T9, c.A0);
        c.A0 = memory.ReadU16(c.V1 + 890); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 890, c.A0);
        c.V0 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
        c.A3 = memory.ReadU32(c.V1 + 912); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);
        c.V0 = c.V0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, c.V0);
        c.V0 = c.A1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, c.V0);
        if ((int)c.V0 >= 0)
        {
            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
        }
        else
        {
            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c.V0);
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.A2 = c.V0 - 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-8188), c.A2, c.V0);
        if ((int)c.A2 <= 0)
        {
            c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
        }
        else
        {
            c.V0 = c.V0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, c.V0, c.FP);
            c.V0 = c.FP + 8188; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP);
        }
        c.A2 = 0x36000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.S2 = c.A2 | c.S2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, c.A2, c.S2);
        // Layout: S2 tag, word 912, word 880, S4, GTE 13, halves 886|888, word 916, GTE 14, half
        // 890.
        memory.WriteU32(c.S7 + 4, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
        memory.WriteU32(c.S7 + 8, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
        memory.WriteU32(c.S7 + 12, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
        memory.WriteU32(c.S7 + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 16, c.S4);
        { uint t = Gte.Read(13); memory.WriteU32(c.S7 + 20, t); PgxpCpu.Swc2(13, c.S7 + 20, t); }
        c.A2 = memory.ReadU32(c.V1 + 916); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
        memory.WriteU32(c.S7 + 24, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
        memory.WriteU32(c.S7 + 28, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 28, c.A2);
        { uint t = Gte.Read(14); memory.WriteU32(c.S7 + 32, t); PgxpCpu.Swc2(14, c.S7 + 32, t); }
        memory.WriteU32(c.S7 + 36, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
        // All four 10-word layouts join here to link their entry into the slot at V0+32, following
        // the same steps as the 13-word form.
        L2:
        c.T8 = memory.ReadU32(c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32, c.T8);
        c.A1 = c.S7 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
        // The top byte 0x09 matches the nine words stored at S7+4..S7+36 after the header.
        c.T9 = 0x9000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        c.T8 = c.T8 | c.T9; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, c.T8, c.T9);
        memory.WriteU32(c.S7, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
        c.A1 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, c.A1);
        memory.WriteU32(c.V0 + 32, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32, c.A1);
        // The cursor moves 40 bytes (header plus nine words). This path returns without polling
        // interrupts.
        c.S7 = c.S7 + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 40, c.S7, c.S7);
    }
}
