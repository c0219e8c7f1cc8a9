/*
 * Copies a run of 16-bit halfwords from the address in T6 to the address in S1, with the count
 * held in At, by running MIPS-style register code on a CpuContext and PSMemory. A count under 5
 * goes straight to the tail. Larger counts are routed by the low two bits of both pointers. If
 * both pointers match in alignment, a word loop copies 32-bit pairs, after a one-halfword step
 * when both are offset. If only one side is offset, one of two loops splices 16-bit halves so
 * every 32-bit store still lands on a word boundary. Each loop pass polls interrupts, moves four
 * halfwords and exits once fewer than four remain. The tail advances both pointers past that
 * remainder and continues at an address computed from it through Dispatcher.Call, and every
 * register write is mirrored into the PGXP tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Register contract as used below: T6 is the source pointer, S1 the destination pointer and At
    /// the halfword count. S2 to S5, A3 and T9 are overwritten as scratch, and V0 and V1 are each
    /// advanced by the raw count. The method never returns a value; it ends either by dispatching
    /// to the tail address or by dispatching from a jump table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A660(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass the
        // concrete PlayStation memory.
        var ps = (PSMemory)m;
        // Operand values are captured before each register write so the PGXP call can receive both
        // the new result and the old inputs, even when the destination register is also a source.
        var _v0_t0 = c.V0;
        var _at_t0 = c.At;
        // V0 and V1 are moved by the count itself, not by a byte size. For example, At = 6 adds 6
        // to each register.
        c.V0 = _v0_t0 + _at_t0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.At, c.V0, _v0_t0, _at_t0);
        var _v1_t0 = c.V1;
        var _at_t1 = c.At;
        c.V1 = _v1_t0 + _at_t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.At, c.V1, _v1_t0, _at_t1);
        var _at_t2 = c.At;
        // This is a signed compare, so zero and negative counts also take the short path. Any
        // count below 5 skips all three loops and falls through to L_Tail after the branch below.
        c.S2 = (uint)((int)c.At < 5 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t2);
        if (c.S2 != 0)
        {
            var _t6_t0 = c.T6;
            // In the short path this masked value is the only work done, and control then reaches
            // L_Tail, which reloads S2 at once.
            c.S2 = c.T6 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S2, PgxpCpu.Reg.T6, 3, c.S2, _t6_t0);
        }
        else
        {
            var _t6_t1 = c.T6;
            // This tests whether the source is word-aligned. A nonzero low two bits means the
            // 32-bit source reads must be offset.
            c.S2 = c.T6 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S2, PgxpCpu.Reg.T6, 3, c.S2, _t6_t1);
            if (c.S2 == 0)
            {
                var _s1_t0 = c.S1;
                // The source is word-aligned here, so the destination alignment alone decides
                // between WordLoop and ShiftedDestLoop at the check further down.
                c.S3 = c.S1 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S3, PgxpCpu.Reg.S1, 3, c.S3, _s1_t0);
            }
            else
            {
                var _s1_t1 = c.S1;
                c.S3 = c.S1 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S3, PgxpCpu.Reg.S1, 3, c.S3, _s1_t1);
                // A misaligned source with an aligned destination uses the loop that reads aligned
                // source words and splices them.
                if (c.S3 == 0) goto L_ShiftedSrcLoop;
                // Both pointers are offset here. One halfword is copied on its own to realign
                // them, so if both start at 2 mod 4 they both reach word alignment after this
                // step. The count drops by one, and since it was at least 5 at least 4 remain for
                // the word loop.
                c.S2 = ps.ReadU16(c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(PgxpCpu.Reg.S2, c.T6, c.S2);
                var _t6_t2 = c.T6;
                c.T6 = c.T6 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, 2, c.T6, _t6_t2);
                ps.WriteU16(c.S1, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(PgxpCpu.Reg.S2, c.S1, c.S2);
                var _s1_t2 = c.S1;
                c.S1 = c.S1 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, 2, c.S1, _s1_t2);
                var _at_t3 = c.At;
                c.At = c.At - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.At, PgxpCpu.Reg.At, -1, c.At, _at_t3);
                goto L_WordLoop;
            }
            // An aligned source with an offset destination needs the splicing store loop.
            // Otherwise both pointers are word-aligned and the code falls into WordLoop.
            if (c.S3 != 0) goto L_ShiftedDestLoop;
            L_WordLoop:
            while (true)
            {
                // Interrupts are polled once per pass, before the count check, so a long copy
                // still gives pending interrupts a chance to run.
                Interrupts.Poll(c, m);
                var _at_t4 = c.At;
                // This is an unsigned compare. A remainder of 0 to 3 halfwords leaves the loop for
                // L_Tail.
                c.S2 = (uint)(c.At < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 4, c.S2, _at_t4);
                if (c.S2 != 0)
                {
                    var _at_t5 = c.At;
                    c.S2 = (uint)(c.At < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t5);
                    goto L_Tail;
                }
                var _at_t6 = c.At;
                // With At >= 4 known, this test separates At == 4, which goes through the jump
                // table, from At >= 5, which copies a full chunk starting at L_8003A6DC.
                c.S2 = (uint)(c.At < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t6);
                if (c.S2 == 0)
                {
                    var _at_t7 = c.At;
                    // This value is overwritten at once by L_8003A6DC, which sets S5 to the count
                    // left after this chunk.
                    c.S5 = c.At & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, 3, c.S5, _at_t7);
                }
                else
                {
                    var _at_t8 = c.At;
                    // Only At == 4 reaches this point, so S5 = 0 and At stays 4. The computed S4
                    // is 2147745792 - 22796 - 4*4 = 2147722980, which selects L_8003A6E4. That
                    // entry skips the S5 and At reset, so S5 stays 0 and the next pass exits to
                    // the tail with At = 0.
                    c.S5 = c.At & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, 3, c.S5, _at_t8);
                    var _at_t9 = c.At;
                    var _s5_t0 = c.S5;
                    c.At = _at_t9 - _s5_t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(PgxpCpu.Reg.At, PgxpCpu.Reg.At, PgxpCpu.Reg.S5, c.At, _at_t9, _s5_t0);
                    // The target address is built in two steps, a high constant and then a
                    // negative offset. Each further halfword of count moves the target 4 lower,
                    // which matches the 4-apart case values.
                    c.S4 = 2147745792u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(PgxpCpu.Reg.S4, c.S4);
                    var _s4_t0 = c.S4;
                    c.S4 = c.S4 - 22796u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, -22796, c.S4, _s4_t0);
                    var _at_t10 = c.At;
                    c.S2 = c.At << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 2, c.S2, _at_t10);
                    var _s4_t1 = c.S4;
                    var _s2_t0 = c.S2;
                    c.S4 = _s4_t1 - _s2_t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, PgxpCpu.Reg.S2, c.S4, _s4_t1, _s2_t0);
                    // The switch maps the computed code address to the matching label inside this
                    // method, so execution resumes partway through the copy sequence.
                    switch (c.S4)
                    {
                        case 2147722972: goto L_8003A6DC;
                        case 2147722976: goto L_8003A6E0;
                        case 2147722980: goto L_8003A6E4;
                        case 2147722984: goto L_8003A6E8;
                        case 2147722988: goto L_8003A6EC;
                        case 2147722992: goto L_8003A6F0;
                        case 2147722996: goto L_8003A6F4;
                    }
                    // A target outside the table is handed to the dispatcher, and this method
                    // returns without running the loop further.
                    Dispatcher.Call(c, m, c.S4);
                    return;
                }
                L_8003A6DC:
                var _at_t11 = c.At;
                // In a full chunk, S5 holds the count left for the next pass and At is forced to
                // the chunk size of 4. For example, At = 11 gives S5 = 7.
                c.S5 = c.At - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, -4, c.S5, _at_t11);
                L_8003A6E0:
                c.At = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PgxpCpu.Reg.At, c.At);
                L_8003A6E4:
                c.S3 = ps.ReadU32(c.T6 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.Reg.S3, c.T6 + 4, c.S3);
                L_8003A6E8:
                c.S2 = ps.ReadU32(c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.Reg.S2, c.T6, c.S2);
                L_8003A6EC:
                ps.WriteU32(c.S1 + 4, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.Reg.S3, c.S1 + 4, c.S3);
                L_8003A6F0:
                ps.WriteU32(c.S1, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.Reg.S2, c.S1, c.S2);
                L_8003A6F4:
                var _t6_t3 = c.T6;
                var _at_t12 = c.At;
                // Each pointer is advanced by At twice because At counts halfwords, so At = 4
                // moves each pointer by 8 bytes.
                c.T6 = _t6_t3 + _at_t12;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.At, c.T6, _t6_t3, _at_t12);
                var _t6_t4 = c.T6;
                var _at_t13 = c.At;
                c.T6 = _t6_t4 + _at_t13;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.At, c.T6, _t6_t4, _at_t13);
                var _s1_t3 = c.S1;
                var _at_t14 = c.At;
                c.S1 = _s1_t3 + _at_t14;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.At, c.S1, _s1_t3, _at_t14);
                var _s1_t4 = c.S1;
                var _at_t15 = c.At;
                c.S1 = _s1_t4 + _at_t15;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.At, c.S1, _s1_t4, _at_t15);
                // The remainder becomes the new count. For example, 11 becomes 7 and then 3, and
                // the third pass then exits to the tail.
                c.At = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PgxpCpu.Reg.At, PgxpCpu.Reg.S5, c.At);
            }
            L_ShiftedDestLoop:
            while (true)
            {
                Interrupts.Poll(c, m);
                var _at_t16 = c.At;
                // This loop has the same exit rule as WordLoop: fewer than 4 halfwords left sends
                // control to L_Tail.
                c.S2 = (uint)(c.At < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 4, c.S2, _at_t16);
                if (c.S2 != 0)
                {
                    var _at_t17 = c.At;
                    c.S2 = (uint)(c.At < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t17);
                    goto L_Tail;
                }
                var _at_t18 = c.At;
                // As in WordLoop, At >= 5 copies a full chunk from L_8003A750, and At == 4 goes
                // through the jump table.
                c.S2 = (uint)(c.At < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t18);
                if (c.S2 == 0)
                {
                    var _at_t19 = c.At;
                    c.S5 = c.At & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, 3, c.S5, _at_t19);
                }
                else
                {
                    var _at_t20 = c.At;
                    // Only At == 4 arrives here. S4 = 2147745792 - 22644 - ((4*4 + 4) << 1) =
                    // 2147723148 - 40 = 2147723108, which selects L_8003A764. The table step is 10
                    // bytes per halfword of count, hence the multiply by 5 and then by 2.
                    c.S5 = c.At & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, 3, c.S5, _at_t20);
                    var _at_t21 = c.At;
                    var _s5_t1 = c.S5;
                    c.At = _at_t21 - _s5_t1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(PgxpCpu.Reg.At, PgxpCpu.Reg.At, PgxpCpu.Reg.S5, c.At, _at_t21, _s5_t1);
                    c.S4 = 2147745792u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(PgxpCpu.Reg.S4, c.S4);
                    var _s4_t2 = c.S4;
                    c.S4 = c.S4 - 22644u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, -22644, c.S4, _s4_t2);
                    var _at_t22 = c.At;
                    c.S3 = c.At << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.At, 2, c.S3, _at_t22);
                    var _s3_t0 = c.S3;
                    var _at_t23 = c.At;
                    c.S3 = _s3_t0 + _at_t23;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, PgxpCpu.Reg.At, c.S3, _s3_t0, _at_t23);
                    var _s3_t1 = c.S3;
                    c.S3 = c.S3 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, 1, c.S3, _s3_t1);
                    var _s4_t3 = c.S4;
                    var _s3_t2 = c.S3;
                    c.S4 = _s4_t3 - _s3_t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, PgxpCpu.Reg.S3, c.S4, _s4_t3, _s3_t2);
                    var _at_t24 = c.At;
                    var _at_t25 = c.At;
                    c.A3 = _at_t24 + _at_t25;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.At, PgxpCpu.Reg.At, c.A3, _at_t24, _at_t25);
                    var _s1_t5 = c.S1;
                    var _a3_t0 = c.A3;
                    c.A3 = _s1_t5 + _a3_t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.S1, PgxpCpu.Reg.A3, c.A3, _s1_t5, _a3_t0);
                    // This halfword load is the one the skipped label L_8003A760 would perform. It
                    // is done here so that jumping to L_8003A764 still finds S2 loaded from S1 +
                    // 8.
                    c.S2 = ps.ReadU16(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PgxpCpu.Reg.S2, c.A3, c.S2);
                    switch (c.S4)
                    {
                        case 2147723088: goto L_8003A750;
                        case 2147723092: goto L_8003A754;
                        case 2147723096: goto L_8003A758;
                        case 2147723100: goto L_8003A75C;
                        case 2147723104: goto L_8003A760;
                        case 2147723108: goto L_8003A764;
                        case 2147723112: goto L_8003A768;
                        case 2147723116: goto L_8003A76C;
                        case 2147723120: goto L_8003A770;
                        case 2147723124: goto L_8003A774;
                        case 2147723128: goto L_8003A778;
                        case 2147723132: goto L_8003A77C;
                        case 2147723136: goto L_8003A780;
                        case 2147723140: goto L_8003A784;
                        case 2147723144: goto L_8003A788;
                        case 2147723148: goto L_8003A78C;
                    }
                    Dispatcher.Call(c, m, c.S4);
                    return;
                }
                L_8003A750:
                var _at_t26 = c.At;
                // For a full chunk, S5 keeps the remainder and At becomes 4, as in WordLoop.
                c.S5 = c.At - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, -4, c.S5, _at_t26);
                L_8003A754:
                c.At = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PgxpCpu.Reg.At, c.At);
                L_8003A758:
                var _at_t27 = c.At;
                var _at_t28 = c.At;
                // A3 becomes S1 + 2*At, which is S1 + 8 with At = 4. The next load reads the
                // destination halfword just past the chunk, not a source value.
                c.A3 = _at_t27 + _at_t28;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.At, PgxpCpu.Reg.At, c.A3, _at_t27, _at_t28);
                L_8003A75C:
                var _s1_t6 = c.S1;
                var _a3_t1 = c.A3;
                c.A3 = _s1_t6 + _a3_t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.S1, PgxpCpu.Reg.A3, c.A3, _s1_t6, _a3_t1);
                L_8003A760:
                c.S2 = ps.ReadU16(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(PgxpCpu.Reg.S2, c.A3, c.S2);
                L_8003A764:
                c.T9 = ps.ReadU32(c.T6 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.Reg.T9, c.T6 + 4, c.T9);
                L_8003A768:
                var _s2_t1 = c.S2;
                // The spliced word has the existing destination halfword from S1 + 8 in its upper
                // 16 bits and the upper half of the source word at T6 + 4 in its lower 16 bits.
                c.S3 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.S2, 16, c.S3, _s2_t1);
                L_8003A76C:
                var _t9_t0 = c.T9;
                c.A3 = c.T9 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(PgxpCpu.Reg.A3, PgxpCpu.Reg.T9, 16, c.A3, _t9_t0);
                L_8003A770:
                var _s3_t3 = c.S3;
                var _a3_t2 = c.A3;
                c.S3 = _s3_t3 | _a3_t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, PgxpCpu.Reg.A3, c.S3, _s3_t3, _a3_t2);
                L_8003A774:
                ps.WriteU32(c.S1 + 6, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.Reg.S3, c.S1 + 6, c.S3);
                L_8003A778:
                c.S2 = ps.ReadU32(c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.Reg.S2, c.T6, c.S2);
                L_8003A77C:
                var _t9_t1 = c.T9;
                // This splice bridges the two source words: the lower half of T9 goes in the upper
                // 16 bits, and the upper half of the first word goes in the lower 16 bits.
                c.S3 = c.T9 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.T9, 16, c.S3, _t9_t1);
                L_8003A780:
                var _s2_t2 = c.S2;
                c.A3 = c.S2 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(PgxpCpu.Reg.A3, PgxpCpu.Reg.S2, 16, c.A3, _s2_t2);
                L_8003A784:
                var _s3_t4 = c.S3;
                var _a3_t3 = c.A3;
                c.S3 = _s3_t4 | _a3_t3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, PgxpCpu.Reg.A3, c.S3, _s3_t4, _a3_t3);
                L_8003A788:
                ps.WriteU32(c.S1 + 2, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.Reg.S3, c.S1 + 2, c.S3);
                L_8003A78C:
                ps.WriteU16(c.S1, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(PgxpCpu.Reg.S2, c.S1, c.S2);
                var _t6_t5 = c.T6;
                var _at_t29 = c.At;
                // The pointers advance by 8 bytes per full chunk, and the remainder in S5 becomes
                // the new count, as in WordLoop.
                c.T6 = _t6_t5 + _at_t29;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.At, c.T6, _t6_t5, _at_t29);
                var _t6_t6 = c.T6;
                var _at_t30 = c.At;
                c.T6 = _t6_t6 + _at_t30;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.At, c.T6, _t6_t6, _at_t30);
                var _s1_t7 = c.S1;
                var _at_t31 = c.At;
                c.S1 = _s1_t7 + _at_t31;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.At, c.S1, _s1_t7, _at_t31);
                var _s1_t8 = c.S1;
                var _at_t32 = c.At;
                c.S1 = _s1_t8 + _at_t32;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.At, c.S1, _s1_t8, _at_t32);
                c.At = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PgxpCpu.Reg.At, PgxpCpu.Reg.S5, c.At);
            }
            L_ShiftedSrcLoop:
            while (true)
            {
                Interrupts.Poll(c, m);
                var _at_t33 = c.At;
                // The exit test is the same as in the other loops, but here break is used, which
                // drops out of the enclosing branch into L_Tail.
                c.S2 = (uint)(c.At < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 4, c.S2, _at_t33);
                if (c.S2 != 0)
                {
                    var _at_t34 = c.At;
                    c.S2 = (uint)(c.At < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t34);
                    break;
                }
                var _at_t35 = c.At;
                c.S2 = (uint)(c.At < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PgxpCpu.Reg.S2, PgxpCpu.Reg.At, 5, c.S2, _at_t35);
                if (c.S2 == 0)
                {
                    var _at_t36 = c.At;
                    c.S5 = c.At & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, 3, c.S5, _at_t36);
                }
                else
                {
                    var _at_t37 = c.At;
                    // Only At == 4 arrives here. S4 = 2147745792 - 22488 - 40 = 2147723264, which
                    // selects L_8003A800, and the halfword from T6 + 6 is already in S2 from the
                    // load below.
                    c.S5 = c.At & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, 3, c.S5, _at_t37);
                    var _at_t38 = c.At;
                    var _s5_t2 = c.S5;
                    c.At = _at_t38 - _s5_t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(PgxpCpu.Reg.At, PgxpCpu.Reg.At, PgxpCpu.Reg.S5, c.At, _at_t38, _s5_t2);
                    c.S4 = 2147745792u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(PgxpCpu.Reg.S4, c.S4);
                    var _s4_t4 = c.S4;
                    c.S4 = c.S4 - 22488u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, -22488, c.S4, _s4_t4);
                    var _at_t39 = c.At;
                    c.S3 = c.At << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.At, 2, c.S3, _at_t39);
                    var _s3_t5 = c.S3;
                    var _at_t40 = c.At;
                    c.S3 = _s3_t5 + _at_t40;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, PgxpCpu.Reg.At, c.S3, _s3_t5, _at_t40);
                    var _s3_t6 = c.S3;
                    c.S3 = c.S3 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, 1, c.S3, _s3_t6);
                    var _s4_t5 = c.S4;
                    var _s3_t7 = c.S3;
                    c.S4 = _s4_t5 - _s3_t7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, PgxpCpu.Reg.S3, c.S4, _s4_t5, _s3_t7);
                    var _at_t41 = c.At;
                    var _at_t42 = c.At;
                    c.A3 = _at_t41 + _at_t42;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.At, PgxpCpu.Reg.At, c.A3, _at_t41, _at_t42);
                    var _t6_t7 = c.T6;
                    var _a3_t4 = c.A3;
                    c.A3 = _t6_t7 + _a3_t4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.T6, PgxpCpu.Reg.A3, c.A3, _t6_t7, _a3_t4);
                    // With A3 = T6 + 8, this reads the source halfword at T6 + 6. The source is 2
                    // mod 4 here, so that halfword sits at the start of an aligned word.
                    c.S2 = ps.ReadU16(c.A3 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PgxpCpu.Reg.S2, c.A3 - 2, c.S2);
                    switch (c.S4)
                    {
                        case 2147723244: goto L_8003A7EC;
                        case 2147723248: goto L_8003A7F0;
                        case 2147723252: goto L_8003A7F4;
                        case 2147723256: goto L_8003A7F8;
                        case 2147723260: goto L_8003A7FC;
                        case 2147723264: goto L_8003A800;
                        case 2147723268: goto L_8003A804;
                        case 2147723272: goto L_8003A808;
                        case 2147723276: goto L_8003A80C;
                        case 2147723280: goto L_8003A810;
                        case 2147723284: goto L_8003A814;
                        case 2147723288: goto L_8003A818;
                        case 2147723292: goto L_8003A81C;
                        case 2147723296: goto L_8003A820;
                        case 2147723300: goto L_8003A824;
                        case 2147723304: goto L_8003A828;
                    }
                    Dispatcher.Call(c, m, c.S4);
                    return;
                }
                L_8003A7EC:
                var _at_t43 = c.At;
                // For a full chunk, S5 keeps the remainder and At becomes 4, as in the other
                // loops.
                c.S5 = c.At - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S5, PgxpCpu.Reg.At, -4, c.S5, _at_t43);
                L_8003A7F0:
                c.At = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PgxpCpu.Reg.At, c.At);
                L_8003A7F4:
                var _at_t44 = c.At;
                var _at_t45 = c.At;
                c.A3 = _at_t44 + _at_t45;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.At, PgxpCpu.Reg.At, c.A3, _at_t44, _at_t45);
                L_8003A7F8:
                var _t6_t8 = c.T6;
                var _a3_t5 = c.A3;
                c.A3 = _t6_t8 + _a3_t5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.A3, PgxpCpu.Reg.T6, PgxpCpu.Reg.A3, c.A3, _t6_t8, _a3_t5);
                L_8003A7FC:
                c.S2 = ps.ReadU16(c.A3 - 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(PgxpCpu.Reg.S2, c.A3 - 2, c.S2);
                L_8003A800:
                c.T9 = ps.ReadU32(c.T6 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.Reg.T9, c.T6 + 2, c.T9);
                L_8003A804:
                var _s2_t3 = c.S2;
                // The spliced value has the halfword from T6 + 6 in its upper 16 bits and the
                // upper half of the word at T6 + 2 in its lower 16 bits. It is stored at the
                // aligned destination S1 + 4.
                c.S3 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.S2, 16, c.S3, _s2_t3);
                L_8003A808:
                var _t9_t2 = c.T9;
                c.A3 = c.T9 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(PgxpCpu.Reg.A3, PgxpCpu.Reg.T9, 16, c.A3, _t9_t2);
                L_8003A80C:
                var _s3_t8 = c.S3;
                var _a3_t6 = c.A3;
                c.S3 = _s3_t8 | _a3_t6;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, PgxpCpu.Reg.A3, c.S3, _s3_t8, _a3_t6);
                L_8003A810:
                ps.WriteU32(c.S1 + 4, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.Reg.S3, c.S1 + 4, c.S3);
                L_8003A814:
                c.S2 = ps.ReadU32(c.T6 - 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PgxpCpu.Reg.S2, c.T6 - 2, c.S2);
                L_8003A818:
                var _t9_t3 = c.T9;
                // This combines the lower half of the word at T6 + 2 with the upper half of the
                // word at T6 - 2, and stores the result as the first destination word at S1.
                c.S3 = c.T9 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.T9, 16, c.S3, _t9_t3);
                L_8003A81C:
                var _s2_t4 = c.S2;
                c.A3 = c.S2 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(PgxpCpu.Reg.A3, PgxpCpu.Reg.S2, 16, c.A3, _s2_t4);
                L_8003A820:
                var _s3_t9 = c.S3;
                var _a3_t7 = c.A3;
                c.S3 = _s3_t9 | _a3_t7;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(PgxpCpu.Reg.S3, PgxpCpu.Reg.S3, PgxpCpu.Reg.A3, c.S3, _s3_t9, _a3_t7);
                L_8003A824:
                ps.WriteU32(c.S1, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PgxpCpu.Reg.S3, c.S1, c.S3);
                L_8003A828:
                var _t6_t9 = c.T6;
                var _at_t46 = c.At;
                // The pointers advance and the count takes the remainder exactly as in the other
                // two loops.
                c.T6 = _t6_t9 + _at_t46;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.At, c.T6, _t6_t9, _at_t46);
                var _t6_t10 = c.T6;
                var _at_t47 = c.At;
                c.T6 = _t6_t10 + _at_t47;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.At, c.T6, _t6_t10, _at_t47);
                var _s1_t9 = c.S1;
                var _at_t48 = c.At;
                c.S1 = _s1_t9 + _at_t48;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.At, c.S1, _s1_t9, _at_t48);
                var _s1_t10 = c.S1;
                var _at_t49 = c.At;
                c.S1 = _s1_t10 + _at_t49;
                if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.At, c.S1, _s1_t10, _at_t49);
                c.At = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PgxpCpu.Reg.At, PgxpCpu.Reg.S5, c.At);
            }
        }
        L_Tail:
        c.S2 = ps.ReadU16(c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(PgxpCpu.Reg.S2, c.T6, c.S2);
        // The dispatch target is 2147745792 - 22428 = 2147723364 plus At*32, so each remaining
        // halfword moves it 32 bytes further. For example, At = 3 gives 2147723460.
        c.S4 = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(PgxpCpu.Reg.S4, c.S4);
        var _s4_t6 = c.S4;
        c.S4 = c.S4 - 22428u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, -22428, c.S4, _s4_t6);
        var _at_t50 = c.At;
        c.S3 = c.At << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.At, 5, c.S3, _at_t50);
        var _s4_t7 = c.S4;
        var _s3_t10 = c.S3;
        c.S4 = _s4_t7 + _s3_t10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S4, PgxpCpu.Reg.S4, PgxpCpu.Reg.S3, c.S4, _s4_t7, _s3_t10);
        var _at_t51 = c.At;
        // Both pointers are moved past the remainder by At*2 bytes. For example, At = 3 advances
        // T6 and S1 by 6.
        c.S3 = c.At << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(PgxpCpu.Reg.S3, PgxpCpu.Reg.At, 1, c.S3, _at_t51);
        var _t6_t11 = c.T6;
        var _s3_t11 = c.S3;
        c.T6 = _t6_t11 + _s3_t11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.S3, c.T6, _t6_t11, _s3_t11);
        var _s1_t11 = c.S1;
        var _s3_t12 = c.S3;
        c.S1 = _s1_t11 + _s3_t12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PgxpCpu.Reg.S1, PgxpCpu.Reg.S1, PgxpCpu.Reg.S3, c.S1, _s1_t11, _s3_t12);
        // Control continues at the computed address through the dispatcher, with S2, T6, S1 and At
        // as set above.
        Dispatcher.Call(c, m, c.S4);
    }
}
