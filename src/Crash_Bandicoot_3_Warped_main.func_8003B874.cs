/*
 * Walks a table of records that starts at A0 and ends at the first record whose low halfword is
 * 0xFFFF. For some records it calls func_8003BBFC at points spaced 8 apart along the four edges of
 * a rectangle built from the record, and it keeps only points strictly between -32 and 32. A
 * record whose low halfword is zero is a 16-byte header. Its sizes and shift limits stay in force
 * for every later data record until the next header. Data records add three signed 16-bit fields
 * to three base words read through A1, and a 3-bit field chooses which range test decides whether
 * the rectangle is walked. Many registers, including GP, SP and FP, are used as scratch, so
 * sixteen of them are saved in the 64 bytes at 0x1F800000 on entry and reloaded from there on
 * exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs are the record pointer in A0, a pointer to three base words in A1, and two values in
    /// A2 and A3 that take part in the range tests. Four more words come from the caller's stack at
    /// SP+16 to SP+28. On exit the sixteen saved registers are reloaded from the save area, and A0
    /// is left pointing at the end record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B874(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory implementation. mem and
        // m are the same object, and m is still what gets passed to Interrupts.Poll and to the
        // callee.
        var mem = (PSMemory)m;
        // prev keeps a register's value from before an in-place update, so that the PGXP call
        // after it can be given the old source operand.
        uint prev;
        c.At = 0x1F800000u;
        // When Pgxp.CpuTracking is on, each step is followed by a PgxpCpu call. The call names the
        // destination and source registers by their MIPS numbers (1 = At, 16 = S0, 29 = SP and so
        // on) and passes the result, so the tracking stays in step with the register file.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Saves S0–S7, T8, T9, K0, K1, GP, SP, FP and RA at offsets 0 to 60, four bytes apart,
        // because the body overwrites most of them. The exit sequence reloads the same offsets, so
        // anything written to this area in between is what the caller gets back.
        mem.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
        mem.WriteU32(c.At+4, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At+4, c.S1);
        mem.WriteU32(c.At+8, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At+8, c.S2);
        mem.WriteU32(c.At+12, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At+12, c.S3);
        mem.WriteU32(c.At+16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At+16, c.S4);
        mem.WriteU32(c.At+20, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At+20, c.S5);
        mem.WriteU32(c.At+24, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At+24, c.S6);
        mem.WriteU32(c.At+28, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At+28, c.S7);
        mem.WriteU32(c.At+32, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.At+32, c.T8);
        mem.WriteU32(c.At+36, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.At+36, c.T9);
        mem.WriteU32(c.At+40, c.K0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(26, c.At+40, c.K0);
        mem.WriteU32(c.At+44, c.K1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(27, c.At+44, c.K1);
        mem.WriteU32(c.At+48, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At+48, c.GP);
        mem.WriteU32(c.At+52, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At+52, c.SP);
        mem.WriteU32(c.At+56, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At+56, c.FP);
        mem.WriteU32(c.At+60, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At+60, c.RA);
        // The caller's stack supplies extra inputs, all read through the entry SP: SP+16 goes to
        // GP, SP+24 to FP and SP+28 to T3. GP then serves as a bound in the range tests, and FP
        // and T3 are the offsets subtracted before the rectangle is scaled.
        c.GP = mem.ReadU32(c.SP+16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP+16, c.GP);
        c.FP = mem.ReadU32(c.SP+24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP+24, c.FP);
        c.T3 = mem.ReadU32(c.SP+28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP+28, c.T3);
        // SP is replaced last because the three loads above still address through its entry value.
        // From here on SP holds a bound for the range tests, and nothing below accesses the stack
        // through it.
        c.SP = mem.ReadU32(c.SP+20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.SP+20, c.SP);
        // Reads the base words at A1+8, A1+4 and A1 into T5, T4 and A1. A1 is loaded last because
        // it is the address for the other two.
        c.T5 = mem.ReadU32(c.A1+8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1+8, c.T5);
        c.T4 = mem.ReadU32(c.A1+4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1+4, c.T4);
        c.A1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
        // Each pass reads the first two words of the record at A0 into At and V0. It then stops on
        // the end marker, consumes a 16-byte header, or handles an 8-byte data record that
        // advances at L1.
        while (true)
        {
            // Interrupts.Poll runs at the top of every pass of this loop and of each of the four
            // walk loops below.
            Interrupts.Poll(c, m);
            c.At = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0, c.At);
            c.V0 = mem.ReadU32(c.A0+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0+4, c.V0);
            // V1 = 0xFFFF serves here only as the mask and the end-marker value; data records
            // overwrite V1 later in the pass.
            c.V1 = 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 0xFFFF, c.V1, 0u);
            c.T1 = (uint)((int)c.At & (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 1, 3, c.T1, c.At, c.V1);
            // A low halfword of 0xFFFF ends the table, and the other bits are not examined.
            // Example: a first word of 0x1234FFFF stops the loop with A0 still pointing at that
            // record.
            if (c.T1 == c.V1) break;
            // Low halfword zero marks a four-word header. The first word's high half and both
            // halves of the second word, each shifted left by 8, become S4, S5 and S6. Example: a
            // first word of 0x00120000 gives S4 = 0x12 << 8 = 0x1200.
            if (c.T1 == 0)
            {
                c.S4 = c.At;
                c.S4 = (uint)c.S4 >> (int)0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 1, 0x10, c.S4, c.At);
                c.S5 = c.S4;
                c.S4 = (uint)((int)c.S4 << (int)0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 0x8, c.S4, c.S5);
                c.S5 = c.V0;
                c.S5 = c.S5 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 2, 0xFFFF, c.S5, c.V0);
                prev = c.S5;
                c.S5 = (uint)((int)c.S5 << (int)0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 0x8, c.S5, prev);
                c.S6 = c.V0;
                c.S6 = (uint)c.S6 >> (int)0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 2, 0x10, c.S6, c.V0);
                prev = c.S6;
                c.S6 = (uint)((int)c.S6 << (int)0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 0x8, c.S6, prev);
                c.At = mem.ReadU32(c.A0+8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0+8, c.At);
                c.V0 = mem.ReadU32(c.A0+12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0+12, c.V0);
                // From the third and fourth words, the third's high half and both halves of the
                // fourth become the shift limits S7, T8 and T9. These are not shifted.
                c.S7 = c.At;
                c.S7 = (uint)c.S7 >> (int)0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 1, 0x10, c.S7, c.At);
                c.T8 = c.V0;
                c.T8 = c.T8 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 2, 0xFFFF, c.T8, c.V0);
                c.T9 = c.V0;
                c.T9 = (uint)c.T9 >> (int)0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 2, 0x10, c.T9, c.V0);
                // A header takes 16 bytes, so it advances A0 here and bypasses the 8-byte step at
                // L1 that data records take.
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 + (int)0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, prev);
            }
            else
            {
                // Data record: the first word's low three bits become T0, a per-record shift cap
                // weighed against the header limits S7, T8 and T9.
                c.T0 = c.At;
                c.T0 = c.T0 & 0x7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 1, 0x7, c.T0, c.At);
                // T1 = ((At & 0xFFF8) >> 2) | 1. Only bits 3 to 11 of At matter later, because V1
                // takes bits 3–5 and V0 takes bits 6–11. Example: a low half of 0x0058 gives T1 =
                // 0x17, V1 = 3 and V0 = 1.
                c.T1 = c.At;
                c.T1 = c.T1 & 0xFFF8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 1, 0xFFF8, c.T1, c.At);
                prev = c.T1;
                c.T1 = (uint)c.T1 >> (int)0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 9, 0x2, c.T1, prev);
                prev = c.T1;
                c.T1 = c.T1 | 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 0x1, c.T1, prev);
                // The three signed 16-bit fields are the first word's high half and the second
                // word's low and high halves. They are sign-extended and scaled by the shifts that
                // follow.
                c.T6 = c.At;
                c.T6 = (uint)c.T6 >> (int)0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 1, 0x10, c.T6, c.At);
                c.T7 = c.V0;
                c.T7 = c.T7 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 2, 0xFFFF, c.T7, c.V0);
                c.S0 = c.V0;
                c.S0 = (uint)c.S0 >> (int)0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 2, 0x10, c.S0, c.V0);
                // Shifting left 16 and then arithmetically right 12 sign-extends a 16-bit field
                // and multiplies it by 16. Example: 0x0010 becomes 0x100 (256), and 0xFFFF becomes
                // 0xFFFFFFF0 (-16).
                prev = c.T6;
                c.T6 = (uint)((int)c.T6 << (int)0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 0x10, c.T6, prev);
                prev = c.T6;
                c.T6 = (uint)((int)c.T6 >> (int)0x0C);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 0x0C, c.T6, prev);
                prev = c.T7;
                c.T7 = (uint)((int)c.T7 << (int)0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 0x10, c.T7, prev);
                prev = c.T7;
                c.T7 = (uint)((int)c.T7 >> (int)0x0C);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(15, 15, 0x0C, c.T7, prev);
                prev = c.S0;
                c.S0 = (uint)((int)c.S0 << (int)0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 0x10, c.S0, prev);
                prev = c.S0;
                c.S0 = (uint)((int)c.S0 >> (int)0x0C);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 0x0C, c.S0, prev);
                // Adds the scaled fields to the base words: A1[0] to the first, A1[4] to the
                // second and A1[8] to the third. T6, T7 and S0 are the starts of three ranges
                // whose ends S1, S2 and S3 are computed next.
                prev = c.T6;
                c.T6 = (uint)((int)c.A1 + (int)c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Add(14, 5, 14, c.T6, c.A1, prev);
                prev = c.T7;
                c.T7 = (uint)((int)c.T4 + (int)c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 12, 15, c.T7, c.T4, prev);
                prev = c.S0;
                c.S0 = (uint)((int)c.T5 + (int)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 13, 16, c.S0, c.T5, prev);
                // Chooses the shift count for S4. When S7 < T0 (signed) the count is S7; otherwise
                // the second shift, by T0, replaces the first, so the net count is the smaller of
                // the two. Example: S4 = 0x1000 with S7 = 5 gives 0x80 when T0 = 7 and 0x400 when
                // T0 = 2.
                c.At = (uint)((int)c.S7 < (int)c.T0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 23, 8, c.At, c.S7, c.T0);
                if (c.At != 0)
                {
                    c.At = (uint)c.S4 >> ((int)c.S7 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 20, (int)c.S7 & 31, c.At, c.S4);
                }
                else
                {
                    c.At = (uint)c.S4 >> ((int)c.S7 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 20, (int)c.S7 & 31, c.At, c.S4);
                    c.At = (uint)c.S4 >> ((int)c.T0 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 20, (int)c.T0 & 31, c.At, c.S4);
                }
                // S1 = T6 plus the shifted S4 ends the first range. S2 and S3 below end the other
                // two ranges the same way, from T7 and S0.
                c.S1 = (uint)((int)c.T6 + (int)c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 14, 1, c.S1, c.T6, c.At);
                // The second range uses the same choice: shift S5 by the smaller of T8 and T0.
                c.At = (uint)((int)c.T8 < (int)c.T0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 24, 8, c.At, c.T8, c.T0);
                if (c.At != 0)
                {
                    c.At = (uint)c.S5 >> ((int)c.T8 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 21, (int)c.T8 & 31, c.At, c.S5);
                }
                else
                {
                    c.At = (uint)c.S5 >> ((int)c.T8 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 21, (int)c.T8 & 31, c.At, c.S5);
                    c.At = (uint)c.S5 >> ((int)c.T0 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 21, (int)c.T0 & 31, c.At, c.S5);
                }
                c.S2 = (uint)((int)c.T7 + (int)c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 15, 1, c.S2, c.T7, c.At);
                // The third range uses the same choice: shift S6 by the smaller of T9 and T0.
                c.At = (uint)((int)c.T9 < (int)c.T0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 25, 8, c.At, c.T9, c.T0);
                if (c.At != 0)
                {
                    c.At = (uint)c.S6 >> ((int)c.T9 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 22, (int)c.T9 & 31, c.At, c.S6);
                }
                else
                {
                    c.At = (uint)c.S6 >> ((int)c.T9 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 22, (int)c.T9 & 31, c.At, c.S6);
                    c.At = (uint)c.S6 >> ((int)c.T0 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 22, (int)c.T0 & 31, c.At, c.S6);
                }
                c.S3 = (uint)((int)c.S0 + (int)c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 16, 1, c.S3, c.S0, c.At);
                // V1 = (At >> 3) & 7 picks the range test. V0 = (At >> 6) & 0x3F is a second field
                // that only the test for V1 in {0, 2, 7} reads.
                c.V1 = c.T1;
                c.V1 = c.V1 & 0xE;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 9, 0xE, c.V1, c.T1);
                prev = c.V1;
                c.V1 = (uint)c.V1 >> (int)0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 0x1, c.V1, prev);
                c.V0 = c.T1;
                c.V0 = c.V0 & 0x3F0;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0x3F0, c.V0, c.T1);
                prev = c.V0;
                c.V0 = (uint)c.V0 >> (int)0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 0x4, c.V0, prev);
                // The chained compares dispatch on V1, and the constant loaded into At in each
                // branch is just the next value to compare with. V1 = 3 or 4 falls through to L1
                // and skips the record. V1 = 1 or 5 reaches the test placed after the chain, 6 has
                // its own test, and 0, 2 or 7 use the test that also reads V0 and A2.
                c.At = 0x3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.At == c.V1)
                {
                    c.At = 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                }
                else
                {
                    c.At = 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    if (c.At == c.V1)
                    {
                        c.At = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    }
                    else
                    {
                        c.At = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        if (c.At == c.V1)
                        {
                            c.At = 0x5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        }
                        else
                        {
                            c.At = 0x5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                            if (c.At == c.V1)
                            {
                                c.At = 0x6;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                            }
                            else
                            {
                                c.At = 0x6;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                if (c.At != c.V1)
                                {
                                    // For V1 in {0, 2, 7}, a V0 of zero bypasses the A2 check. A
                                    // V0 of 1 to 26 combined with A2 == 0 skips the record. In
                                    // every other case, the record is walked only if GP < S2 and
                                    // T7 < SP (signed).
                                    if (c.V0 == 0)
                                    {
                                        c.At = (uint)(c.V0 < 0x1B ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(1, 2, 0x1B, c.At, c.V0);
                                    }
                                    else
                                    {
                                        c.At = (uint)(c.V0 < 0x1B ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(1, 2, 0x1B, c.At, c.V0);
                                        if (c.At != 0 && c.A2 == 0) goto L1;
                                    }
                                    c.At = (uint)((int)c.GP < (int)c.S2 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 28, 18, c.At, c.GP, c.S2);
                                    c.V0 = (uint)((int)c.T7 < (int)c.SP ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 15, 29, c.V0, c.T7, c.SP);
                                    prev = c.At;
                                    c.At = c.At & c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, prev, c.V0);
                                    if (c.At == 0) goto L1;
                                    goto L0;
                                }
                                // V1 == 6 needs T7 < A3 and GP < S2 (signed) before the rectangle
                                // is walked.
                                c.At = (uint)((int)c.T7 < (int)c.A3 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 15, 7, c.At, c.T7, c.A3);
                                c.V0 = (uint)((int)c.GP < (int)c.S2 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 28, 18, c.V0, c.GP, c.S2);
                                prev = c.At;
                                c.At = c.At & c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, prev, c.V0);
                                if (c.At == 0) goto L1;
                                goto L0;
                            }
                        }
                        // V1 == 1 or 5 needs A3 < S2 and T7 < SP (signed). Each test ANDs two Slt
                        // results, and a failing test jumps to L1, which only advances A0.
                        c.At = (uint)((int)c.A3 < (int)c.S2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 7, 18, c.At, c.A3, c.S2);
                        c.V0 = (uint)((int)c.T7 < (int)c.SP ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 15, 29, c.V0, c.T7, c.SP);
                        prev = c.At;
                        c.At = c.At & c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 2, c.At, prev, c.V0);
                        if (c.At == 0) goto L1;
                        // L0 walks the rectangle. A2 and A3 are parked at 0x1F8000E0 and
                        // 0x1F8000E4 first, because A2 is about to hold -32 and A3 carries each
                        // call's fixed coordinate. Later records' tests need the caller's values
                        // back.
                        L0:
                        c.At = 0x1F800000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        prev = c.At;
                        c.At = c.At | 0xE0;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, 0xE0, c.At, prev);
                        mem.WriteU32(c.At, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At, c.A2);
                        mem.WriteU32(c.At+4, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At+4, c.A3);
                        // T6 and S1 become floor((value - FP) / 2048); the left shift by 2 first
                        // drops the top two bits. Example: a difference of 4096 gives 16384 >> 13
                        // = 2, -4096 gives -2, and -1 gives -1.
                        prev = c.T6;
                        c.T6 = (uint)((int)c.T6 - (int)c.FP);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 30, c.T6, prev, c.FP);
                        prev = c.T6;
                        c.T6 = (uint)((int)c.T6 << (int)0x2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 0x2, c.T6, prev);
                        prev = c.T6;
                        c.T6 = (uint)((int)c.T6 >> (int)0x0D);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 0x0D, c.T6, prev);
                        prev = c.S1;
                        c.S1 = (uint)((int)c.S1 - (int)c.FP);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 30, c.S1, prev, c.FP);
                        prev = c.S1;
                        c.S1 = (uint)((int)c.S1 << (int)0x2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 0x2, c.S1, prev);
                        prev = c.S1;
                        c.S1 = (uint)((int)c.S1 >> (int)0x0D);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 0x0D, c.S1, prev);
                        // S0 and S3 are converted the same way, but relative to T3 instead of FP.
                        prev = c.S0;
                        c.S0 = (uint)((int)c.S0 - (int)c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 11, c.S0, prev, c.T3);
                        prev = c.S0;
                        c.S0 = (uint)((int)c.S0 << (int)0x2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 0x2, c.S0, prev);
                        prev = c.S0;
                        c.S0 = (uint)((int)c.S0 >> (int)0x0D);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 0x0D, c.S0, prev);
                        prev = c.S3;
                        c.S3 = (uint)((int)c.S3 - (int)c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 11, c.S3, prev, c.T3);
                        prev = c.S3;
                        c.S3 = (uint)((int)c.S3 << (int)0x2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 0x2, c.S3, prev);
                        prev = c.S3;
                        c.S3 = (uint)((int)c.S3 >> (int)0x0D);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 19, 0x0D, c.S3, prev);
                        // T7 and S2 now keep the converted start of each range; their earlier
                        // values were needed only by the range tests. The four walks that follow
                        // keep S0 fixed with T6 rising to S1, then T6 = S1 with S0 rising to S3,
                        // then S0 = S3 with T6 falling to T7, then T6 = T7 with S0 falling to S2.
                        c.T7 = c.T6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 14, c.T7);
                        c.S2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                        // A2 = -32 is the exclusive lower limit of every walk, and 32 is the
                        // exclusive upper limit.
                        c.A2 = 0xFFFFFFE0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // The first walk runs only when its fixed value S0 is in -31..31;
                        // otherwise control goes straight to the second walk.
                        c.At = (uint)((int)c.A2 < (int)c.S0 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 16, c.At, c.A2, c.S0);
                        if (c.At == 0)
                        {
                            c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                        }
                        else
                        {
                            c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                            if (c.At == 0)
                            {
                                c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                            }
                            else
                            {
                                // T6 steps up by 8. Values at or below -32 are passed over, each
                                // T6 in -31..31 below S1 gets one call, and the walk ends at the
                                // first T6 that reaches 32 or is in range but not below S1.
                                // Example: T6 = -40 and S1 = 0 give calls at -24, -16 and -8, and
                                // the walk stops at 0.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                                    if (c.At == 0)
                                    {
                                        c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                                    }
                                    else
                                    {
                                        c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                                        if (c.At == 0)
                                        {
                                            c.At = (uint)((int)c.T6 < (int)c.S1 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 14, 17, c.At, c.T6, c.S1);
                                            break;
                                        }
                                        else
                                        {
                                            c.At = (uint)((int)c.T6 < (int)c.S1 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 14, 17, c.At, c.T6, c.S1);
                                            if (c.At == 0)
                                            {
                                                c.V1 = c.T6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                                break;
                                            }
                                        }
                                        // Each call gets the moving value in V1 and the fixed one
                                        // in A3. T6, S1 and A2 are read again after the call
                                        // returns, so whatever func_8003BBFC leaves in them steers
                                        // the rest of the walk.
                                        c.V1 = c.T6;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                        c.A3 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                        // RA is set to this call site's own return address before
                                        // the callee runs, as each of the four call sites does
                                        // with its own value.
                                        c.RA = 0x8003BAC4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8003BBFC(c, m);
                                    }
                                    // The step of 8 happens both after a call and after a value at
                                    // or below -32 is passed over.
                                    prev = c.T6;
                                    c.T6 = (uint)((int)c.T6 + (int)0x8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 0x8, c.T6, prev);
                                }
                            }
                        }
                        // The second walk fixes T6 at S1 and runs only if S1 is in -31..31. The
                        // first walk stopped before S1, so this walk begins at that corner rather
                        // than repeating it.
                        c.T6 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(14, 17, c.T6);
                        c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                        if (c.At == 0)
                        {
                            c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                        }
                        else
                        {
                            c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                            if (c.At == 0)
                            {
                                c.At = (uint)((int)c.A2 < (int)c.S0 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 16, c.At, c.A2, c.S0);
                            }
                            else
                            {
                                // S0 steps up by 8 toward S3. Each S0 in -31..31 below S3 gets a
                                // call with V1 = T6 and A3 = S0, and the walk ends once S0 reaches
                                // 32, or reaches S3 while in range.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.At = (uint)((int)c.A2 < (int)c.S0 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 16, c.At, c.A2, c.S0);
                                    if (c.At == 0)
                                    {
                                        c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                                    }
                                    else
                                    {
                                        c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                                        if (c.At == 0)
                                        {
                                            c.At = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 16, 19, c.At, c.S0, c.S3);
                                            break;
                                        }
                                        else
                                        {
                                            c.At = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 16, 19, c.At, c.S0, c.S3);
                                            if (c.At == 0)
                                            {
                                                c.V1 = c.T6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                                break;
                                            }
                                        }
                                        c.V1 = c.T6;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                        c.A3 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                        c.RA = 0x8003BB04;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8003BBFC(c, m);
                                    }
                                    prev = c.S0;
                                    c.S0 = (uint)((int)c.S0 + (int)0x8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x8, c.S0, prev);
                                }
                            }
                        }
                        // The third walk fixes S0 at S3 and runs only if S3 is in -31..31. T6, set
                        // to S1 before the second walk, is the moving value.
                        c.S0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                        c.At = (uint)((int)c.A2 < (int)c.S0 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 16, c.At, c.A2, c.S0);
                        if (c.At == 0)
                        {
                            c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                        }
                        else
                        {
                            c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                            if (c.At == 0)
                            {
                                c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                            }
                            else
                            {
                                // T6 steps down by 8. Values of 32 or more are passed over, a T6
                                // at -32 or below ends the walk, and so does the first in-range T6
                                // not above T7, so T7 is left for the fourth walk.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                                    if (c.At == 0)
                                    {
                                        c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                                    }
                                    else
                                    {
                                        c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                                        if (c.At == 0)
                                        {
                                            c.At = (uint)((int)c.T7 < (int)c.T6 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 15, 14, c.At, c.T7, c.T6);
                                            break;
                                        }
                                        else
                                        {
                                            c.At = (uint)((int)c.T7 < (int)c.T6 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 15, 14, c.At, c.T7, c.T6);
                                            if (c.At == 0)
                                            {
                                                c.V1 = c.T6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                                break;
                                            }
                                        }
                                        c.V1 = c.T6;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                        c.A3 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                        c.RA = 0x8003BB44;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8003BBFC(c, m);
                                    }
                                    // The Addi with -8 moves the third walk back toward T7.
                                    prev = c.T6;
                                    c.T6 = (uint)((int)c.T6 - (int)0x8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)-8, c.T6, prev);
                                }
                            }
                        }
                        // The fourth walk fixes T6 at T7 and runs only if T7 is in -31..31. S0,
                        // starting at S3, is the moving value.
                        c.T6 = c.T7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(14, 15, c.T6);
                        c.At = (uint)((int)c.T6 < 0x20 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 14, 0x20, c.At, c.T6);
                        if (c.At == 0)
                        {
                            c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                        }
                        else
                        {
                            c.At = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 14, c.At, c.A2, c.T6);
                            if (c.At == 0)
                            {
                                c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                            }
                            else
                            {
                                // S0 steps down by 8. Values of 32 or more are passed over, and
                                // the walk ends at -32 or below or at the first S0 not above S2,
                                // so the corner where the first walk began is not repeated.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.At = (uint)((int)c.S0 < 0x20 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 16, 0x20, c.At, c.S0);
                                    if (c.At == 0)
                                    {
                                        c.At = (uint)((int)c.A2 < (int)c.S0 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 16, c.At, c.A2, c.S0);
                                    }
                                    else
                                    {
                                        c.At = (uint)((int)c.A2 < (int)c.S0 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 6, 16, c.At, c.A2, c.S0);
                                        if (c.At == 0)
                                        {
                                            c.At = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 18, 16, c.At, c.S2, c.S0);
                                            break;
                                        }
                                        else
                                        {
                                            c.At = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 18, 16, c.At, c.S2, c.S0);
                                            if (c.At == 0)
                                            {
                                                c.V1 = c.T6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                                break;
                                            }
                                        }
                                        c.V1 = c.T6;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 14, c.V1);
                                        c.A3 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                        c.RA = 0x8003BB84;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8003BBFC(c, m);
                                    }
                                    prev = c.S0;
                                    c.S0 = (uint)((int)c.S0 - (int)0x8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-8, c.S0, prev);
                                }
                            }
                        }
                        // Reloads the A2 and A3 parked before the walks, so the tests of the
                        // following records see the caller's values again.
                        c.At = 0x1F800000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        prev = c.At;
                        c.At = c.At | 0xE0;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, 0xE0, c.At, prev);
                        c.A2 = mem.ReadU32(c.At);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At, c.A2);
                        c.A3 = mem.ReadU32(c.At+4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At+4, c.A3);
                    }
                }
                // Every data record reaches L1, whether it was walked or skipped, and this
                // advances A0 to the next 8-byte record.
                L1:;
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 + (int)0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x8, c.A0, prev);
            }
        }
        // Reached only through the end marker. Reloads the sixteen saved registers from the same
        // offsets used on entry, so GP, SP and FP get the caller's values back after serving as
        // bounds and offsets.
        c.At = 0x1F800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        c.S0 = mem.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
        c.S1 = mem.ReadU32(c.At+4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At+4, c.S1);
        c.S2 = mem.ReadU32(c.At+8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At+8, c.S2);
        c.S3 = mem.ReadU32(c.At+12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At+12, c.S3);
        c.S4 = mem.ReadU32(c.At+16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At+16, c.S4);
        c.S5 = mem.ReadU32(c.At+20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At+20, c.S5);
        c.S6 = mem.ReadU32(c.At+24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At+24, c.S6);
        c.S7 = mem.ReadU32(c.At+28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At+28, c.S7);
        c.T8 = mem.ReadU32(c.At+32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.At+32, c.T8);
        c.T9 = mem.ReadU32(c.At+36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.At+36, c.T9);
        c.K0 = mem.ReadU32(c.At+40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(26, c.At+40, c.K0);
        c.K1 = mem.ReadU32(c.At+44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(27, c.At+44, c.K1);
        c.GP = mem.ReadU32(c.At+48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At+48, c.GP);
        c.SP = mem.ReadU32(c.At+52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At+52, c.SP);
        // RA returns to its entry value, replacing the return addresses set before each call.
        c.RA = mem.ReadU32(c.At+60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At+60, c.RA);
        c.FP = mem.ReadU32(c.At+56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At+56, c.FP);
    }
}
