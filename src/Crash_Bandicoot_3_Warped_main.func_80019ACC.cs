/*
 * Checks one candidate object (A0) against a search record (A1) and, if the candidate passes,
 * stores it in the record as the new best match. A candidate is skipped if it is the record's own
 * object at +4, or if its type bit is not set in the record's mask at +0. A survivor is scored by
 * func_80031A54 and must score strictly below the record's current value at +12. It then passes or
 * fails a series of checks chosen by the record's code at +16 and a 16-bit table entry. An
 * accepted candidate is written to the record at +8 and its score at +12, and V0 is 0 on every
 * return. Every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Uses the MIPS calling convention held in CpuContext: A0 is the candidate object, A1 is
        /// the search record, and the result goes back in V0. S0 to S3 and RA are saved and
        /// restored, so callers keep their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019ACC(CpuContext c, IMemory m) {
            // The IMemory handed in is used as PSMemory for every direct load and store. The
            // original m is still what gets passed to the two callees.
            var mem = (PSMemory)m;
            // =========================================================
            // Function: func_80019ACC
            // Address:  0x80019ACC
            // =========================================================
            uint func_80019ACC_80019ACC_prologue_spilt = c.SP;
            // The frame is 48 bytes. Offsets 24 to 40 hold the saved S0 to S3 and RA, and offset
            // 16 is a scratch word passed by address to func_8001E42C further down.
            c.SP = c.SP - 48u;
            // Each tracked line repeats the operation just done for the PGXP shadow state, using
            // MIPS register numbers (29 is SP, 31 is RA, 16 to 19 are S0 to S3). It must come
            // after the real operation so it receives the new value.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, func_80019ACC_80019ACC_prologue_spilt);
            mem.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            // The record pointer moves into S2 because A1 is later reused for call arguments. S2
            // survives calls, so +4, +12 and +16 can still be read after func_80031A54 returns.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            mem.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // Record word +4 is the object that is never accepted. If the candidate is that same
            // object, the function returns 0 right away and the record is not touched.
            c.A1 = mem.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4u, c.A1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            if (c.S1 == c.A1) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // Reads the candidate's type word through two pointers: +12 of the candidate, then
                // +16 of that, then the word at +4.
                c.V0 = mem.ReadU32(c.S1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12u, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
                c.A0 = mem.ReadU32(c.S2 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0u, c.A0);
                c.V1 = mem.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    uint t = c.V1;
                    // The shift keeps the sign, but only the low five bits of the result are used
                    // as the shift count below. Example: a type word of 0x0305 gives 3, so the
                    // mask is 1 << 3 = 8.
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
                }
                uint shl_src_2 = c.V0;
                uint shl_sh_2 = c.V1;
                c.V0 = shl_src_2 << (int)(shl_sh_2 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)(shl_sh_2 & 31), c.V0, shl_src_2);
                uint bit_a_3 = c.V0;
                uint bit_b_3 = c.A0;
                c.V0 = bit_a_3 & bit_b_3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, bit_a_3, bit_b_3);
                // If the candidate's bit is absent from the record's mask at +0, the candidate is
                // ignored. The code falls through to return 0 without calling anything.
                if (c.V0 == 0u) {
                    uint add_a_3 = c.S1;
                    c.A0 = c.S1 + 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 96, c.A0, add_a_3);
                } else {
                    uint add_a_3 = c.S1;
                    c.A0 = c.S1 + 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 96, c.A0, add_a_3);
                    uint add_a_4 = c.A1;
                    // Both the candidate and the record's own object are offset by 96 before being
                    // passed to func_80031A54, whose return value in V0 becomes the score.
                    c.A1 = c.A1 + 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 96, c.A1, add_a_4);
                    c.RA = 0x80019B2Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80031A54(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 12u, c.V1);
                    // The score is kept in S3 because it is written to the record at +12 only if
                    // the candidate is finally accepted.
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    {
                        uint lt_a_10 = c.S3;
                        uint lt_b_10 = c.V1;
                        // The comparison is signed and strict. A candidate that ties the stored
                        // score does not replace the earlier one, and the score field at +12 acts
                        // as the bound any later candidate must beat.
                        c.V1 = ((int)lt_a_10 < (int)lt_b_10) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 19, 3, c.V1, lt_a_10, lt_b_10);
                    }
                    // A score that is not lower ends the check with return 0 and no change to the
                    // record.
                    if (c.V1 == 0u) {
                        c.A2 = 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    } else {
                        c.A2 = 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // The record's code at +16 picks the rules that follow. A code of exactly
                        // 0xFF skips the table lookup and goes straight to L_use_fallback.
                        c.A0 = mem.ReadU32(c.S2 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16u, c.A0);
                        if (c.A0 == c.A2) {
                            uint raw_v1_16 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, raw_v1_16);
                        } else {
                            {
                                uint raw_v1_34 = c.A0;
                                // The table index is the code shifted right by 8, and each entry
                                // is 2 bytes. Example: code 0x300 gives index 3, which is byte
                                // offset 6 from the table base at +28 of the candidate's +12
                                // object.
                                c.V0 = (uint)((int)c.A0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, raw_v1_34);
                            }
                            c.A1 = mem.ReadU32(c.S1 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 12u, c.A1);
                            c.V1 = mem.ReadU32(c.A1 + 28u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 28u, c.V1);
                            {
                                uint table_idx_bits_17 = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, table_idx_bits_17);
                            }
                            {
                                uint add_a_18 = c.V0;
                                uint add_b_18 = c.V1;
                                c.V0 = add_a_18 + add_b_18;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, add_a_18, add_b_18);
                            }
                            // S0 takes the 16-bit table entry, zero-extended by ReadU16. It
                            // decides the path: 0xFF means no entry, bit 0x8000 sends the
                            // candidate to the path for code 0xF00, and any other value is tested
                            // against a flag word.
                            c.S0 = mem.ReadU16(c.V0 + 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.V0 + 0u, c.S0);
                            // An entry other than 0xFF continues at the bit 0x8000 test further
                            // down. The else block handles a missing entry, and every path through
                            // it ends in L_use_fallback or a return of 0.
                            if (c.S0 != c.A2) {
                                uint raw_v1_21 = c.S0;
                                c.V0 = c.S0 & 0x8000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)0x8000u, c.V0, raw_v1_21);
                            } else {
                                {
                                    uint raw_v1_39 = c.S0;
                                    c.V0 = c.S0 & 0x8000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)0x8000u, c.V0, raw_v1_39);
                                }
                                c.V0 = 0x300u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // For code 0x300, the candidate needs its +264 value between 2 and
                                // 4, or bit 0x2 set in its +176 flags. Otherwise it goes to the
                                // fallback.
                                if (c.A0 == c.V0) {
                                    c.V0 = mem.ReadU32(c.S1 + 264u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 264u, c.V0);
                                    c.V1 = mem.ReadU32(c.S1 + 176u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 176u, c.V1);
                                    {
                                        uint raw_v1_41 = c.V0;
                                        // Subtracting 2 and then doing an unsigned compare with 3
                                        // tests the range 2 to 4 in one step. Example: 4 - 2 = 2,
                                        // which is below 3, so it passes. 1 - 2 wraps to
                                        // 0xFFFFFFFF, which fails.
                                        c.V0 = c.V0 - 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-2)), c.V0, raw_v1_41);
                                    }
                                    {
                                        uint lti_a_42 = c.V0;
                                        c.V0 = (c.V0 < 3u) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, lti_a_42);
                                    }
                                    if (c.V0 != 0u) {
                                        uint raw_v1_43 = c.V1;
                                        c.V0 = c.V1 & 0x2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x2u, c.V0, raw_v1_43);
                                    } else {
                                        uint raw_v1_43 = c.V1;
                                        c.V0 = c.V1 & 0x2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x2u, c.V0, raw_v1_43);
                                        if (c.V0 == 0u) goto L_use_fallback;
                                    }
                                }
                                c.V1 = mem.ReadU32(c.S2 + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16u, c.V1);
                                c.V0 = 0xA00u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Code 0xA00 goes to the fallback if bit 0x200 is set in the
                                // candidate's +256 word. If not, V0 is 0x1D00, so the next
                                // comparison fails and the function returns 0.
                                if (c.V1 != c.V0) {
                                    c.V0 = 0x1D00u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 0x1D00u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = mem.ReadU32(c.S1 + 256u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 256u, c.V0);
                                    {
                                        uint raw_v1_44 = c.V0;
                                        c.V0 = c.V0 & 0x200u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x200u, c.V0, raw_v1_44);
                                    }
                                    if (c.V0 != 0u) {
                                        c.V0 = 0x1D00u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        goto L_use_fallback;
                                    }
                                    c.V0 = 0x1D00u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                // After a missing entry, only codes 0xA00 and 0x1D00 can still
                                // reach the fallback; every other code, 0x300 included, returns 0
                                // here.
                                if (c.V1 != c.V0) {
                                    c.V0 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    goto L_epilogue;
                                }
                                c.V0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                c.V0 = mem.ReadU32(c.S1 + 256u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 256u, c.V0);
                                c.V1 = 0x800000u;
                                // Lui puts 0x80 into the upper half, which builds the constant
                                // 0x800000.
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                {
                                    uint mask_orig_45 = c.V0;
                                    uint mask_src_45 = c.V1;
                                    c.V0 = mask_orig_45 & mask_src_45;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, mask_orig_45, mask_src_45);
                                }
                                // For code 0x1D00 the candidate is accepted through the fallback
                                // only if bit 0x800000 is clear in its +256 word. If the bit is
                                // set, the function returns 0.
                                if (c.V0 == 0u) {
                                    c.V0 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    goto L_use_fallback;
                                }
                                c.V0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                goto L_epilogue;
                            }
                            // An entry with bit 0x8000 set jumps ahead to the code 0xF00 check.
                            // Otherwise the entry is tested against the candidate's flags.
                            if (c.V0 != 0u) {
                                uint raw_v1_22 = c.S0;
                                c.V0 = c.S0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, raw_v1_22);
                            } else {
                                {
                                    uint raw_v1_22 = c.S0;
                                    c.V0 = c.S0 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, raw_v1_22);
                                }
                                c.A0 = mem.ReadU32(c.A1 + 32u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 32u, c.A0);
                                c.V1 = mem.ReadU32(c.S1 + 264u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 264u, c.V1);
                                {
                                    uint add_a_25 = c.V0;
                                    uint add_b_25 = c.A0;
                                    // Entries are 16 bytes apart in a second table whose base is
                                    // at +32 of the candidate's +12 object, and the word at offset
                                    // 0 of each entry is the blocking mask. Example: entry 5 is at
                                    // base + 80.
                                    c.V0 = add_a_25 + add_b_25;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, add_a_25, add_b_25);
                                }
                                {
                                    uint raw_v1_26 = c.V1;
                                    c.V1 = c.V1 - 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-2)), c.V1, raw_v1_26);
                                }
                                {
                                    uint lti_a_27 = c.V1;
                                    // The same 2-to-4 range test on the candidate's +264 value
                                    // decides whether 0x402 is OR'd into the candidate's +176
                                    // flags before they are ANDed with the entry's blocking mask.
                                    c.V1 = (c.V1 < 3u) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, (ushort)3, c.V1, lti_a_27);
                                }
                                c.A0 = mem.ReadU32(c.S1 + 176u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 176u, c.A0);
                                c.A1 = mem.ReadU32(c.V0 + 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0u, c.A1);
                                // When the range test fails, the OR result is replaced by the
                                // plain AND below, so the extra 0x402 bits apply only when the
                                // value is in range.
                                if (c.V1 == 0u) {
                                    uint or_a_30 = c.A0;
                                    c.V0 = c.A0 | 0x402u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)0x402u, c.V0, or_a_30);
                                } else {
                                    {
                                        uint or_a_30 = c.A0;
                                        c.V0 = c.A0 | 0x402u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)0x402u, c.V0, or_a_30);
                                    }
                                    {
                                        uint mask_orig_32 = c.V0;
                                        uint mask_src_32 = c.A1;
                                        c.V0 = mask_orig_32 & mask_src_32;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, mask_orig_32, mask_src_32);
                                    }
                                    goto L_and_done;
                                }
                                {
                                    uint mask_orig_31 = c.A0;
                                    uint mask_src_31 = c.A1;
                                    c.V0 = mask_orig_31 & mask_src_31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 5, c.V0, mask_orig_31, mask_src_31);
                                }
                                L_and_done:
                                if (c.V0 != 0u) {
                                    c.V0 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    goto L_epilogue;
                                }
                                c.V0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                {
                                    uint raw_v1_33 = c.S0;
                                    c.V0 = c.S0 & 0x8000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)0x8000u, c.V0, raw_v1_33);
                                }
                                // On this path S0's bit 0x8000 is already known to be clear, so
                                // control goes to L_check_target with V0 set to 0xFF. Because S0
                                // is not 0xFF here, the candidate is accepted.
                                if (c.V0 == 0u) {
                                    c.V0 = 0xFFu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    goto L_check_target;
                                }
                                c.V0 = 0xFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            c.V1 = mem.ReadU32(c.S2 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16u, c.V1);
                            c.V0 = 0xF00u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // An entry with bit 0x8000 set is accepted right away unless the
                            // record's code is 0xF00. Only code 0xF00 runs the extra call.
                            if (c.V1 != c.V0) {
                                c.V0 = 0xFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto L_check_target;
                            }
                            c.V0 = 0xFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The call gets the candidate in A0, the entry in A1, the constant 1
                            // in A2, and in A3 a pointer to the stack word at SP+16, which is set
                            // to 0x100 first.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.V0 = 0x100u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A2 = 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V1 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
                            {
                                uint add_a_51 = c.SP;
                                c.A3 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, add_a_51);
                            }
                            mem.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            // The record's own object is stored at +92 of the candidate before the
                            // call. The call needs S1 and S2 to be unchanged afterwards, since
                            // both are used again.
                            mem.WriteU32(c.S1 + 92u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                            c.RA = 0x80019C68u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8001E42C(c, m);
                            c.V0 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                            // After the call, the +216 word of the record's own object is read
                            // again. A nonzero value accepts the candidate, and zero rejects it
                            // with return 0.
                            c.V0 = mem.ReadU32(c.V0 + 216u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 216u, c.V0);
                            if (c.V0 != 0u) {
                                c.V0 = 0xFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto L_check_target;
                            }
                            c.V0 = 0xFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            goto L_epilogue;
                        }
                        L_use_fallback:
                        c.S0 = 0xFEu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.V0 = 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        L_check_target:
                        if (c.S0 == c.V0) {
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            goto L_epilogue;
                        }
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        // Accepting writes the candidate pointer to record +8 and its score to
                        // +12. The +12 write is what raises the bar for any later candidate
                        // checked against this record.
                        mem.WriteU32(c.S2 + 8u, c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 8u, c.S1);
                        mem.WriteU32(c.S2 + 12u, c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 12u, c.S3);
                    }
                }
                // This shared tail is reached after an acceptance, or when the type bit is missing
                // or the score is too high, so the result is 0 on every path.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            L_epilogue:
            c.RA = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            {
                uint add_a_112 = c.SP;
                c.SP = c.SP + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, add_a_112);
            }
            return;
        }
    }
}
