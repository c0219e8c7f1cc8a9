/*
 * Walks a list of packed records that starts at the address in A1. Each entry's three derived
 * values are tested against six limits read from A3. For some passing entries, the code calls a
 * function whose address came from the caller's stack, and two averages go to an output block. The
 * scratchpad at 0x1f800000 holds the saved registers, the caller's stack arguments, the original
 * A0 and the state kept across that call. A record whose low 16 bits are 0xffff ends the list. A
 * record whose low half is zero is a 16-byte header that sets the size and shift values for the
 * entries after it, and any other record is an 8-byte entry. After the list, each sum divided by
 * its count, or a default when the count is zero, is stored at offsets 4 and 8 of the output
 * block.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // func_8003BD18 @ 0x8003BD18

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BD18(CpuContext c, IMemory m)
    {
        // The explicit cast means m must be a PSMemory; any other IMemory implementation makes
        // this line throw InvalidCastException before anything is written.
        var ps = (PSMemory)m;
        // The sixteen registers S0–S7, T8, T9, K0, K1, GP, SP, FP and RA go into words 0..15 of
        // the scratchpad because the body uses every one of them as a working register. The tail
        // reloads all of them from these same slots. Each Pgxp call after a step reports that
        // step, with MIPS register numbers, only while Pgxp.CpuTracking is set.
        c.At = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
        ps.WriteU32(c.At + 4, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4, c.S1);
        ps.WriteU32(c.At + 8, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8, c.S2);
        ps.WriteU32(c.At + 12, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12, c.S3);
        ps.WriteU32(c.At + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16, c.S4);
        ps.WriteU32(c.At + 20, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20, c.S5);
        ps.WriteU32(c.At + 24, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24, c.S6);
        ps.WriteU32(c.At + 28, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28, c.S7);
        ps.WriteU32(c.At + 32, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.At + 32, c.T8);
        ps.WriteU32(c.At + 36, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.At + 36, c.T9);
        ps.WriteU32(c.At + 40, c.K0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(26, c.At + 40, c.K0);
        ps.WriteU32(c.At + 44, c.K1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(27, c.At + 44, c.K1);
        ps.WriteU32(c.At + 48, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 48, c.GP);
        ps.WriteU32(c.At + 52, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 52, c.SP);
        ps.WriteU32(c.At + 56, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 56, c.FP);
        ps.WriteU32(c.At + 60, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 60, c.RA);
        // The original A0 is parked at 0x1f8000ec. The handler call later reads it back as
        // 0x1f8000e4 + 8 and passes it as that call's A0.
        c.V0 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint __in = c.V0; c.V0 = c.V0 | 0xec;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xec, c.V0, __in);
        }
        ps.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        // The four stack arguments at SP+0x10..0x1c must be read here, before SP is replaced from
        // [A2] two lines down. Moved later, these reads would use the new SP and fetch unrelated
        // words.
        c.V1 = ps.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x10, c.V1);
        c.T0 = ps.ReadU32(c.SP + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x14, c.T0);
        c.V0 = ps.ReadU32(c.SP + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x18, c.V0);
        c.T1 = ps.ReadU32(c.SP + 0x1c); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x1c, c.T1);
        // T2 is the record cursor. It advances by 16 for a header and by 8 for an entry.
        c.T2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 5, c.T2);
        // The three words at A2 become base values in SP, FP and RA. Each entry's scaled offsets
        // are added to them to give T3, T4 and T5.
        c.SP = ps.ReadU32(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.A2, c.SP);
        c.FP = ps.ReadU32(c.A2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.A2 + 4, c.FP);
        c.RA = ps.ReadU32(c.A2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.A2 + 8, c.RA);
        // Six words are read from A3. T6, T7 and S0 are the values each adjusted result must
        // reach, and S1, S2 and S3 are the values the unadjusted results must not exceed, all
        // compared as signed.
        c.T6 = ps.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A3, c.T6);
        c.T7 = ps.ReadU32(c.A3 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A3 + 4, c.T7);
        c.S0 = ps.ReadU32(c.A3 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A3 + 8, c.S0);
        c.S1 = ps.ReadU32(c.A3 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A3 + 12, c.S1);
        c.S2 = ps.ReadU32(c.A3 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A3 + 16, c.S2);
        c.S3 = ps.ReadU32(c.A3 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.A3 + 20, c.S3);
        // The stack argument from SP+0x18 goes to 0x1f8000e0 (the default result), SP+0x1c to
        // 0x1f8000e4 (the handler address) and SP+0x14 to 0x1f8000e8 (the output block pointer).
        // V1, from SP+0x10, stays in its register as the accumulation threshold.
        c.At = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { uint __in = c.At; c.At = c.At | 0xe0;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, 0xe0, c.At, __in); }
        ps.WriteU32(c.At, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At, c.V0);
        ps.WriteU32(c.At + 4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At + 4, c.T1);
        ps.WriteU32(c.At + 8, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At + 8, c.T0);
        // Four accumulators start at zero. A2 counts and A3 sums T4 for entries whose T0 is zero,
        // while T1 counts and At sums T4 for the others. T1 and At were only staging registers up
        // to this point.
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.At = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(1, 0, c.At);
        c.T1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        // The loop has no other exit than the 0xffff marker, so the list must be terminated or the
        // cursor runs on through memory.
        while (true)
        {
            // Interrupts.Poll is called once per record, before the record's words are read.
            Interrupts.Poll(c, m);
            c.A0 = ps.ReadU32(c.T2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
            c.V0 = ps.ReadU32(c.T2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 4, c.V0);
            {
                // A1 takes the low half of the first word. 0xffff ends the list and 0 marks a
                // header. T0 briefly holds 0xffff only for this test, and the entry path
                // overwrites it.
                uint gt_in = 0u; c.T0 = 0xffff;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 0, 0xffff, c.T0, gt_in);
                uint gt_a = c.A0, gt_b = c.T0;
                c.A1 = gt_a & gt_b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 4, 8, c.A1, gt_a, gt_b);
            }
            if (c.A1 == c.T0) break;
            // The header's values persist in S4–S7, T8 and T9 for every entry until the next
            // header. Entries before the first header use whatever those registers held on entry.
            if (c.A1 == 0)
            {
                // S4, S5 and S6 are the upper half of word 0 and the two halves of word 1, each
                // times 256. For example, a half of 0x0010 gives 0x1000.
                uint gt_in = c.A0; c.S4 = c.A0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 4, 16, c.S4, gt_in);
                gt_in = c.S4; c.S4 = c.S4 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 8, c.S4, gt_in);
                gt_in = c.V0; c.S5 = c.V0 & 0xffff;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 2, 0xffff, c.S5, gt_in);
                gt_in = c.S5; c.S5 = c.S5 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 8, c.S5, gt_in);
                gt_in = c.V0; c.S6 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 2, 16, c.S6, gt_in);
                gt_in = c.S6; c.S6 = c.S6 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 8, c.S6, gt_in);
                // Words 2 and 3 give S7, T8 and T9, the per-axis shift amounts that are later
                // capped by each entry's low three bits.
                c.A0 = ps.ReadU32(c.T2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 8, c.A0);
                c.V0 = ps.ReadU32(c.T2 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 12, c.V0);
                gt_in = c.A0; c.S7 = c.A0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 4, 16, c.S7, gt_in);
                gt_in = c.V0; c.T8 = c.V0 & 0xffff;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 2, 0xffff, c.T8, gt_in);
                gt_in = c.V0; c.T9 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 2, 16, c.T9, gt_in);
                {
                    // Headers are 16 bytes, and the 8-byte advance at the end of the entry path is
                    // not reached here.
                    gt_in = c.T2; c.T2 = c.T2 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 16, c.T2, gt_in);
                }
            }
            else
            {
                // A1 becomes ((A0 & 0xfff8) >> 2) | 1. For A0 low half 0x0048 this gives 0x48 >> 2
                // = 0x12, then 0x13.
                uint gt_in = c.A0; c.A1 = c.A0 & 0xfff8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, 0xfff8, c.A1, gt_in);
                gt_in = c.A1; c.A1 = c.A1 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 2, c.A1, gt_in);
                gt_in = c.A1; c.A1 = c.A1 | 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x1, c.A1, gt_in);
                // T0 is A0 bits 3..5 moved to bits 1..3, so 0x13 gives 2. It later selects the
                // handler rule and which sum an entry joins.
                gt_in = c.A1; c.T0 = c.A1 & 0xe;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 5, 0xe, c.T0, gt_in);
                // GP is A0 & 7, a cap of 0..7 on the header's shift amounts. It is 0 for 0x0048.
                gt_in = c.A0; c.GP = c.A0 & 0x7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(28, 4, 0x7, c.GP, gt_in);
                // T3 is the upper half of word 0, and T4 and T5 are the low and high halves of
                // word 1.
                gt_in = c.A0; c.T3 = c.A0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 4, 16, c.T3, gt_in);
                gt_in = c.V0; c.T4 = c.V0 & 0xffff;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 2, 0xffff, c.T4, gt_in);
                gt_in = c.V0; c.T5 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 2, 16, c.T5, gt_in);
                // Shifting left 16 then arithmetically right 12 sign-extends the 16-bit field and
                // multiplies it by 16. For example, 0x0010 becomes 256 and 0xffff becomes -16.
                gt_in = c.T3; c.T3 = c.T3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 16, c.T3, gt_in);
                gt_in = c.T3; c.T3 = (uint)((int)gt_in >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 11, 12, c.T3, gt_in);
                gt_in = c.T4; c.T4 = c.T4 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, gt_in);
                gt_in = c.T4; c.T4 = (uint)((int)gt_in >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 12, 12, c.T4, gt_in);
                gt_in = c.T5; c.T5 = c.T5 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 16, c.T5, gt_in);
                gt_in = c.T5; c.T5 = (uint)((int)gt_in >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 12, c.T5, gt_in);
                {
                    // The scaled offsets are added to the bases from A2: T3 to SP, T4 to FP and T5
                    // to RA.
                    uint __ta = c.SP, __tb = c.T3;
                    c.T3 = __ta + __tb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(11, 29, 11, c.T3, __ta, __tb);
                } {
                    uint __ta = c.FP, __tb = c.T4;
                    c.T4 = __ta + __tb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(12, 30, 12, c.T4, __ta, __tb);
                } {
                    uint __ta = c.RA, __tb = c.T5;
                    c.T5 = __ta + __tb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(13, 31, 13, c.T5, __ta, __tb);
                }
                {
                    // The nested blocks follow branch-delay order, so each arm computes the next
                    // comparison, and only the fall-through arm continues. An entry goes on only
                    // if T3 ≤ S1, T4 ≤ S2 and T5 ≤ S3. Otherwise it is skipped and the cursor just
                    // advances.
                    uint __ca = c.S1, __cb = c.T3;
                    c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 17, 11, c.A0, __ca, __cb);
                }
                if (c.A0 != 0)
                {
                    uint __ca = c.S2, __cb = c.T4;
                    c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 18, 12, c.A0, __ca, __cb);
                }
                else
                {
                    uint __ca = c.S2, __cb = c.T4;
                    c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 18, 12, c.A0, __ca, __cb);
                    if (c.A0 != 0)
                    {
                        __ca = c.S3; __cb = c.T5;
                        c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 19, 13, c.A0, __ca, __cb);
                    }
                    else
                    {
                        __ca = c.S3; __cb = c.T5;
                        c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 19, 13, c.A0, __ca, __cb);
                        if (c.A0 != 0)
                        {
                            // This chooses the shift as the smaller of S7 and GP. If S7 < GP, S4
                            // is shifted by S7, otherwise by GP. For example, S4 = 0x1000, S7 = 2
                            // and GP = 5 give 0x400, which is added to T3.
                            __ca = c.S7; __cb = c.GP;
                            c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 23, 28, c.A0, __ca, __cb);
                        }
                        else
                        {
                            __ca = c.S7; __cb = c.GP;
                            c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 23, 28, c.A0, __ca, __cb);
                            if (c.A0 != 0)
                            {
                                uint __sb = c.S7, __sa = c.S4;
                                c.A0 = __sa >> ((int)__sb & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 20, (int)__sb & 31, c.A0, __sa);
                            }
                            else
                            {
                                uint __sb = c.S7, __sa = c.S4;
                                c.A0 = __sa >> ((int)__sb & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 20, (int)__sb & 31, c.A0, __sa);
                                {
                                    __sb = c.GP; __sa = c.S4;
                                    c.A0 = __sa >> ((int)__sb & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 20, (int)__sb & 31, c.A0, __sa);
                                }
                            }
                            {
                                // T3 grows by the shifted header size only after the upper test.
                                // The upper test therefore uses the unadjusted value and the lower
                                // test uses the adjusted one.
                                uint __ta = c.T3, __tb = c.A0;
                                c.T3 = __ta + __tb;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 4, c.T3, __ta, __tb);
                            }
                            {
                                // T4 is adjusted the same way, using S5 shifted by the smaller of
                                // T8 and GP.
                                __ca = c.T8; __cb = c.GP;
                                c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 24, 28, c.A0, __ca, __cb);
                            }
                            if (c.A0 != 0)
                            {
                                uint __sb = c.T8, __sa = c.S5;
                                c.A0 = __sa >> ((int)__sb & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 21, (int)__sb & 31, c.A0, __sa);
                            }
                            else
                            {
                                uint __sb = c.T8, __sa = c.S5;
                                c.A0 = __sa >> ((int)__sb & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 21, (int)__sb & 31, c.A0, __sa);
                                {
                                    __sb = c.GP; __sa = c.S5;
                                    c.A0 = __sa >> ((int)__sb & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 21, (int)__sb & 31, c.A0, __sa);
                                }
                            }
                            {
                                uint __ta = c.T4, __tb = c.A0;
                                c.T4 = __ta + __tb;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 4, c.T4, __ta, __tb);
                            }
                            {
                                // T5 is adjusted the same way, using S6 shifted by the smaller of
                                // T9 and GP.
                                __ca = c.T9; __cb = c.GP;
                                c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 25, 28, c.A0, __ca, __cb);
                            }
                            if (c.A0 != 0)
                            {
                                uint __sb = c.T9, __sa = c.S6;
                                c.A0 = __sa >> ((int)__sb & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 22, (int)__sb & 31, c.A0, __sa);
                            }
                            else
                            {
                                uint __sb = c.T9, __sa = c.S6;
                                c.A0 = __sa >> ((int)__sb & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 22, (int)__sb & 31, c.A0, __sa);
                                {
                                    __sb = c.GP; __sa = c.S6;
                                    c.A0 = __sa >> ((int)__sb & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 22, (int)__sb & 31, c.A0, __sa);
                                }
                            }
                            {
                                uint __ta = c.T5, __tb = c.A0;
                                c.T5 = __ta + __tb;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 4, c.T5, __ta, __tb);
                            }
                            {
                                // The second test needs T3 ≥ T6, T4 ≥ T7 and T5 ≥ S0. Failing any
                                // of them skips the entry, with no handler call and no
                                // accumulation.
                                __ca = c.T3; __cb = c.T6;
                                c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 11, 14, c.A0, __ca, __cb);
                            }
                            if (c.A0 != 0)
                            {
                                __ca = c.T4; __cb = c.T7;
                                c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 12, 15, c.A0, __ca, __cb);
                            }
                            else
                            {
                                __ca = c.T4; __cb = c.T7;
                                c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 12, 15, c.A0, __ca, __cb);
                                if (c.A0 != 0)
                                {
                                    __ca = c.T5; __cb = c.S0;
                                    c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 13, 16, c.A0, __ca, __cb);
                                }
                                else
                                {
                                    __ca = c.T5; __cb = c.S0;
                                    c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 13, 16, c.A0, __ca, __cb);
                                    if (c.A0 != 0)
                                    {
                                        // On this path the signed comparison T0 < 4 is computed
                                        // but never used, because the entry is skipped.
                                        __ca = c.T0;
                                        c.A0 = (int)__ca < (int)0x4u ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 8, (short)0x4, c.A0, __ca);
                                    }
                                    else
                                    {
                                        __ca = c.T0;
                                        c.A0 = (int)__ca < (int)0x4u ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 8, (short)0x4, c.A0, __ca);
                                        // The handler runs when T0 ≥ 4, or when A1 & 0x3f0 is
                                        // between 1 and 0x2ff. For the 0x0048 example, T0 = 2 and
                                        // A1 & 0x3f0 = 0x10, so it runs. If A1 & 0x3f0 is zero or
                                        // at least 0x300 while T0 < 4, it is not called and the
                                        // entry goes straight to the threshold test.
                                        bool callHandler = true;
                                        if (c.A0 == 0)
                                        {
                                            gt_in = c.A1; c.A0 = c.A1 & 0x3f0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 5, 0x3f0, c.A0, gt_in);
                                        }
                                        else
                                        {
                                            gt_in = c.A1; c.A0 = c.A1 & 0x3f0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 5, 0x3f0, c.A0, gt_in);
                                            if (c.A0 == 0)
                                            {
                                                __ca = c.A0; __cb = 0x300;
                                                c.A0 = __ca < __cb ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 4, 0x300, c.A0, __ca);
                                                callHandler = false;
                                            }
                                            else
                                            {
                                                uint __ca2 = c.A0, __cb2 = 0x300;
                                                c.A0 = __ca2 < __cb2 ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 4, 0x300, c.A0, __ca2);
                                                if (c.A0 == 0) callHandler = false;
                                            }
                                        }
                                        if (callHandler)
                                        {
                                            // At holds the T1 sum and is reused below as an
                                            // address register, so it is parked at 0x1f8000f0 and
                                            // reloaded after the call.
                                            c.A0 = 0x1f800000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            { uint __in = c.A0; c.A0 = c.A0 | 0xf0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xf0, c.A0, __in); }
                                            ps.WriteU32(c.A0, c.At);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A0, c.At);
                                            // V1, A1–A3, T0–T7 and RA are stored as thirteen words
                                            // at 0x1f800070 so that the loop state, the
                                            // header-independent limits and the accumulators are
                                            // read back after the call.
                                            c.At = 0x1f800000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                            { uint __in = c.At; c.At = c.At | 0x70;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, 0x70, c.At, __in); }
                                            ps.WriteU32(c.At, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At, c.V1);
                                            ps.WriteU32(c.At + 4, c.A1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 4, c.A1);
                                            ps.WriteU32(c.At + 8, c.A2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 8, c.A2);
                                            ps.WriteU32(c.At + 12, c.A3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 12, c.A3);
                                            ps.WriteU32(c.At + 16, c.T0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At + 16, c.T0);
                                            ps.WriteU32(c.At + 20, c.T1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At + 20, c.T1);
                                            ps.WriteU32(c.At + 24, c.T2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.At + 24, c.T2);
                                            ps.WriteU32(c.At + 28, c.T3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.At + 28, c.T3);
                                            ps.WriteU32(c.At + 32, c.T4);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.At + 32, c.T4);
                                            ps.WriteU32(c.At + 36, c.T5);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.At + 36, c.T5);
                                            ps.WriteU32(c.At + 40, c.T6);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.At + 40, c.T6);
                                            ps.WriteU32(c.At + 44, c.T7);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.At + 44, c.T7);
                                            ps.WriteU32(c.At + 48, c.RA);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 48, c.RA);
                                            // The call target comes from 0x1f8000e4 (the SP+0x1c
                                            // argument). Its A0 comes from 0x1f8000ec (the
                                            // original A0), reached as the same base plus 8.
                                            c.A0 = 0x1f800000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            { uint __in = c.A0; c.A0 = c.A0 | 0xe4;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xe4, c.A0, __in); }
                                            c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                            c.A0 = ps.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 8, c.A0);
                                            // RA is set to the return address before dispatch. It
                                            // is overwritten again by the reload from 0x1f8000a0
                                            // after the call.
                                            c.RA = 0x8003bf44;
                                            // V0 holds the target address going in and is read
                                            // afterwards as the handler's result. It is not among
                                            // the registers restored below.
                                            Dispatcher.Call(c, m, c.V0);
                                            c.At = 0x1f800000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                            { uint __in = c.At; c.At = c.At | 0x70;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, 0x70, c.At, __in); }
                                            // The reloads bring back the state saved before the
                                            // call, including the cursor T2 and the T0 used to
                                            // pick a sum.
                                            c.V1 = ps.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At, c.V1);
                                            c.A1 = ps.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At + 4, c.A1);
                                            c.A2 = ps.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At + 8, c.A2);
                                            c.A3 = ps.ReadU32(c.At + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At + 12, c.A3);
                                            c.T0 = ps.ReadU32(c.At + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.At + 16, c.T0);
                                            c.T1 = ps.ReadU32(c.At + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.At + 20, c.T1);
                                            c.T2 = ps.ReadU32(c.At + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.At + 24, c.T2);
                                            c.T3 = ps.ReadU32(c.At + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.At + 28, c.T3);
                                            c.T4 = ps.ReadU32(c.At + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.At + 32, c.T4);
                                            c.T5 = ps.ReadU32(c.At + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.At + 36, c.T5);
                                            c.T6 = ps.ReadU32(c.At + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.At + 40, c.T6);
                                            c.T7 = ps.ReadU32(c.At + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.At + 44, c.T7);
                                            c.RA = ps.ReadU32(c.At + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 48, c.RA);
                                            c.A0 = 0x1f800000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            { uint __in = c.A0; c.A0 = c.A0 | 0xf0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xf0, c.A0, __in); }
                                            c.At = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0, c.At);
                                        }
                                        // A handler that ran and left V0 nonzero rejects the
                                        // entry, so nothing is added. An entry that did not call
                                        // the handler always reaches the threshold test, whatever
                                        // V0 holds.
                                        if (callHandler && c.V0 != 0)
                                        {
                                            __ca = c.V1; __cb = c.T4;
                                            c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 3, 12, c.A0, __ca, __cb);
                                        }
                                        else
                                        {
                                            // Accumulation needs T4 ≤ V1 as signed values, where
                                            // V1 is the SP+0x10 argument. A larger T4 leaves all
                                            // four accumulators unchanged.
                                            __ca = c.V1; __cb = c.T4;
                                            c.A0 = (int)__ca < (int)__cb ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 3, 12, c.A0, __ca, __cb);
                                            if (c.A0 == 0)
                                            {
                                                // Entries with nonzero T0 (A0 bits 3..5 not all
                                                // zero) go to T1 and At. The rest go to A2 and A3.
                                                if (c.T0 != 0)
                                                {
                                                    {
                                                        uint __in = c.T1; c.T1 = c.T1 + 0x1;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 0x1, c.T1, __in);
                                                    } {
                                                        uint __ta = c.At, __tb = c.T4;
                                                        c.At = __ta + __tb;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 12, c.At, __ta, __tb);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        uint __in = c.A2; c.A2 = c.A2 + 0x1;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x1, c.A2, __in);
                                                    } {
                                                        uint __ta = c.A3, __tb = c.T4;
                                                        c.A3 = __ta + __tb;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 12, c.A3, __ta, __tb);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                {
                    // Entries are 8 bytes. Skipped, rejected and accepted entries all advance
                    // here.
                    uint __in = c.T2; c.T2 = c.T2 + 0x8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 8, c.T2, __in);
                }
            }
        }
        // After the 0xffff marker, T2 is reloaded with the default from 0x1f8000e0, and A0 with
        // the output block pointer from 0x1f8000e8.
        c.T2 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        {
            uint __in = c.T2; c.T2 = c.T2 | 0xe0;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 0xe0, c.T2, __in);
        }
        c.T2 = ps.ReadU32(c.T2); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2, c.T2);
        c.A0 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint __in = c.A0; c.A0 = c.A0 | 0xe8;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xe8, c.A0, __in);
        }
        c.A0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
        // Offset 4 first receives the default, and when the count A2 is nonzero it is overwritten
        // with A3 / A2. For example, T4 sums of 100 and 300 over two entries store 200.
        if (c.A2 == 0)
        {
            ps.WriteU32(c.A0 + 4, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4, c.T2);
        }
        else
        {
            ps.WriteU32(c.A0 + 4, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4, c.T2);
            {
                uint gt_a = c.A3, gt_b = c.A2;
                // In this branch A2 is nonzero, so the zero-divisor guard always passes. The only
                // special case is 0x80000000 divided by 0xffffffff, which sets LO to 0x80000000
                // and HI to 0 instead of overflowing the C# division.
                if (gt_b != 0u)
                {
                    if (gt_a == 0x80000000u && gt_b == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        // C# signed division truncates toward zero. For example, a sum of -7 over
                        // 2 entries stores -3, and HI gets the remainder -1.
                        c.LO = (uint)((int)gt_a / (int)gt_b);
                        c.HI = (uint)((int)gt_a % (int)gt_b);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(7, 6, c.HI, c.LO, gt_a, gt_b, true);
            }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            ps.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        }
        // Offset 8 follows the same rule with the At sum and the T1 count. An empty group leaves
        // the default there.
        if (c.T1 == 0)
        {
            ps.WriteU32(c.A0 + 8, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8, c.T2);
        }
        else
        {
            ps.WriteU32(c.A0 + 8, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8, c.T2);
            {
                uint gt_a = c.At, gt_b = c.T1;
                if (gt_b != 0u)
                {
                    if (gt_a == 0x80000000u && gt_b == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)gt_a / (int)gt_b);
                        c.HI = (uint)((int)gt_a % (int)gt_b);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(1, 9, c.HI, c.LO, gt_a, gt_b, true);
            }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            ps.WriteU32(c.A0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
        }
        // All sixteen registers saved at entry are reloaded from words 0..15 of the scratchpad.
        // The other registers keep the values left by the loop and the tail.
        c.At = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        c.S0 = ps.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
        c.S1 = ps.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 4, c.S1);
        c.S2 = ps.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 8, c.S2);
        c.S3 = ps.ReadU32(c.At + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 12, c.S3);
        c.S4 = ps.ReadU32(c.At + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 16, c.S4);
        c.S5 = ps.ReadU32(c.At + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 20, c.S5);
        c.S6 = ps.ReadU32(c.At + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 24, c.S6);
        c.S7 = ps.ReadU32(c.At + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 28, c.S7);
        c.T8 = ps.ReadU32(c.At + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.At + 32, c.T8);
        c.T9 = ps.ReadU32(c.At + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.At + 36, c.T9);
        c.K0 = ps.ReadU32(c.At + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(26, c.At + 40, c.K0);
        c.K1 = ps.ReadU32(c.At + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(27, c.At + 44, c.K1);
        c.GP = ps.ReadU32(c.At + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 48, c.GP);
        c.SP = ps.ReadU32(c.At + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 52, c.SP);
        c.RA = ps.ReadU32(c.At + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 60, c.RA);
        c.FP = ps.ReadU32(c.At + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 56, c.FP);
    }
}
