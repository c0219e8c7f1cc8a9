/*
 * Fills the 76-byte table record at index [ptr+8] from the entry at index [ptr+36] of a global
 * structure, where ptr is the word at 2147876864 + 2312, and then advances both indices. When
 * [ptr+36] has already reached [ptr+32], it makes a fixed three-call sequence and returns instead.
 * Otherwise it passes the entry to func_80048C58, keeps the handle that returns, and reads a
 * 128-byte header and further 128-byte blocks through func_80048C68. Every attempt count goes to
 * func_8006FE28, and a nonzero answer from it ends the method at once. A two-word stack block at
 * SP+592, whose first word points to the handle slot at SP+616, is what ties these helper calls to
 * one handle. Header bytes decide how many records are written, what goes into each record's bytes
 * at +52, and whether 45 more blocks are loaded.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_warpscus {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FFF0(CpuContext c, IMemory m) {
            // The cast gives direct typed access for this method's own loads and stores, while the
            // untyped m is what gets passed on to every callee.
            PSMemory bm = (PSMemory)m;
            // prev, lhs and rhs capture operand values before the destination register is
            // overwritten, so each tracking call receives the pre-operation inputs alongside the
            // result.
            uint prev, lhs, rhs;
            prev = c.SP;
            // The 664-byte frame is laid out as follows: SP+16 is a work area for func_80048120
            // and func_80048C58. SP+80 to SP+463 holds three 128-byte blocks. SP+464 to SP+591 is
            // the 128-byte header. SP+592 is the two-word helper block, SP+616 is the handle slot,
            // and SP+624 to SP+659 holds the saved registers.
            c.SP = c.SP - 664;
            // Each CpuTracking line reports the operation just performed to the PGXP tracker using
            // MIPS register numbers (29 is SP, 31 is RA, 16 to 23 are S0 to S7). These calls take
            // only copies of the values, so turning tracking off leaves registers and memory as
            // they are.
            if (CpuTracking) PgxpCpu.Addi(29, 29, -664, c.SP, prev);
            // S0 to S7 and RA are all stored here before any of them is changed, and the block at
            // L10 reloads them from the same offsets. Every exit path runs through L10.
            bm.WriteU32(c.SP + 628, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 628, c.S1);
            // S1 holds the base used to reach ptr at S1 + 2312. Later code rebuilds this base with
            // a constant after any call, rather than trusting S1, and reloads ptr from memory each
            // time, so every use sees the current pointer word.
            c.S1 = 2147876864;
            if (CpuTracking) PgxpCpu.Lui(17, c.S1);
            // A3 is ptr, the structure that all index, count and table fields below are read from.
            c.A3 = bm.ReadU32(c.S1 + 2312);
            if (CpuTracking) PgxpCpu.Lw(7, c.S1 + 2312, c.A3);
            bm.WriteU32(c.SP + 648, c.S6);
            if (CpuTracking) PgxpCpu.Sw(22, c.SP + 648, c.S6);
            // S6 starts at 0 and stays 0 only when header byte 2 is 17, 18 or 19. Every other
            // header value sets it to 1. It then selects between header-driven record filling and
            // the fixed-default path.
            c.S6 = 0;
            if (CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            bm.WriteU32(c.SP + 656, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 656, c.RA);
            bm.WriteU32(c.SP + 652, c.S7);
            if (CpuTracking) PgxpCpu.Sw(23, c.SP + 652, c.S7);
            bm.WriteU32(c.SP + 644, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.SP + 644, c.S5);
            bm.WriteU32(c.SP + 640, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 640, c.S4);
            bm.WriteU32(c.SP + 636, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 636, c.S3);
            bm.WriteU32(c.SP + 632, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 632, c.S2);
            bm.WriteU32(c.SP + 624, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 624, c.S0);
            // S3 is the record index from [ptr+8]. Record i starts at ptr + 76*i, with its fields
            // at +40 through +115.
            c.S3 = bm.ReadU32(c.A3 + 8);
            if (CpuTracking) PgxpCpu.Lw(19, c.A3 + 8, c.S3);
            prev = c.SP;
            c.V0 = c.SP + 616;
            if (CpuTracking) PgxpCpu.Addi(2, 29, 616, c.V0, prev);
            // The word at SP+592 holds the address of the handle slot at SP+616, and the word at
            // SP+596 holds the record index. The whole block is passed as A3 to func_8006FE28 and
            // as A0 to func_8006FE5C.
            bm.WriteU32(c.SP + 592, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 592, c.V0);
            bm.WriteU32(c.SP + 596, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 596, c.S3);
            // T0 is the entry index from [ptr+36], and [ptr+32] is its limit. The signed test
            // continues only while T0 is below the limit. For example, 4 against 5 continues,
            // while 5 against 5 takes the else branch.
            c.T0 = bm.ReadU32(c.A3 + 36);
            if (CpuTracking) PgxpCpu.Lw(8, c.A3 + 36, c.T0);
            c.V0 = bm.ReadU32(c.A3 + 32);
            if (CpuTracking) PgxpCpu.Lw(2, c.A3 + 32, c.V0);
            c.V1 = uint.MaxValue;
            if (CpuTracking) PgxpCpu.Const(3, c.V1);
            lhs = c.T0;
            rhs = c.V0;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, lhs, rhs);
            if (c.V0 != 0u) {
                // The handle slot is set to -1 on both paths, before any call can read it through
                // the block at SP+592.
                bm.WriteU32(c.SP + 616, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.SP + 616, c.V1);
            } else {
                bm.WriteU32(c.SP + 616, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.SP + 616, c.V1);
                // Once the index has reached the limit, the method calls func_80071590 with 2,
                // then func_8007134C, then func_800715B4 with S6, which is still 0 here. It then
                // returns without touching any record or index.
                c.A0 = 2;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147942484;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80071590(c, m);
                c.RA = 2147942492;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8007134C(c, m);
                c.A0 = c.S6;
                if (CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.RA = 2147942500;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800715B4(c, m);
                goto L10;
            }
            prev = c.SP;
            // The arguments for func_80048120 are the work area at SP+16 and two addresses that
            // sit 8 bytes apart just below 2147942400. The fourth argument is the entry address
            // computed below.
            c.A0 = c.SP + 16;
            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            c.A1 = 2147942400;
            if (CpuTracking) PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = c.A1 - 5468;
            if (CpuTracking) PgxpCpu.Addi(5, 5, -5468, c.A1, prev);
            c.A2 = 2147942400;
            if (CpuTracking) PgxpCpu.Lui(6, c.A2);
            prev = c.A2;
            c.A2 = c.A2 - 5476;
            if (CpuTracking) PgxpCpu.Addi(6, 6, -5476, c.A2, prev);
            // S2 keeps the entry index for the whole method. It is stored at record+48 and used
            // again to recompute the same entry address.
            c.S2 = c.T0;
            if (CpuTracking) PgxpCpu.Move(18, 8, c.S2);
            prev = c.S2;
            // These three steps compute S0 = 40*T0 + 1180. For T0 = 3, the steps give 12, then 15,
            // then 120, and finally 1300, so entries form a 40-byte-stride table that starts at
            // ptr+1180.
            c.V0 = c.S2 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.S2;
            c.V0 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 3;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
            prev = c.V0;
            c.S0 = (uint)(c.V0 + 1180);
            if (CpuTracking) PgxpCpu.Addi(16, 2, 1180, c.S0, prev);
            lhs = c.A3;
            rhs = c.S0;
            // A3 becomes ptr + S0, the address of the current entry. S0 keeps the offset so that
            // func_800713DC can reach the same entry again after ptr is reloaded.
            c.A3 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, lhs, rhs);
            c.RA = 2147942556;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_80048120(c, m);
            // ptr is reloaded after the call. Comparing S2 with [ptr+32] - 1 singles out the final
            // entry; with a limit of 5, only index 4 goes to the func_800713DC check.
            c.A0 = bm.ReadU32(c.S1 + 2312);
            if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 2312, c.A0);
            c.V0 = bm.ReadU32(c.A0 + 32);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 1;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
            if (c.S2 != c.V0) {
                c.V0 = 2147876864;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                lhs = c.A0;
                rhs = c.S0;
                // func_800713DC receives the final entry's address. A nonzero result marks the
                // record's +40 word with 1, and a zero result falls into the shared path that
                // stores 0 there.
                c.A0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, lhs, rhs);
                c.RA = 2147942592;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800713DC(c, m);
                if (c.V0 == 0u) {
                    prev = c.S3;
                    // Multiplying S3 by 76 takes four steps: S3<<2, then +S3, then <<2, then -S3,
                    // which gives 19*S3, and the shift below turns that into 76*S3. For S3 = 2,
                    // the steps give 8, 10, 40, 38 and finally 152.
                    c.V0 = c.S3 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                } else {
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                    c.V1 = bm.ReadU32(c.S1 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 2312, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = 1;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The record's +40 flag is 1 only here, when the entry is the last one and
                    // func_800713DC returned nonzero. Later steps test this flag to decide whether
                    // to load extra blocks and whether to run the closing calls.
                    bm.WriteU32(c.V1 + 40, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 40, c.V0);
                    goto L0;
                }
                c.V0 = 2147876864;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            prev = c.S3;
            // This is the same 76*S3 computation as above. The path taken here covers every entry
            // that is not last, plus the last entry when func_800713DC returned zero, and it
            // stores 0 in the +40 flag.
            c.V1 = c.S3 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.S3;
            c.V1 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.S3;
            c.V1 = lhs - rhs;
            if (CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, lhs, rhs);
            c.V0 = bm.ReadU32(c.V0 + 2312);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 2312, c.V0);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            bm.WriteU32(c.V0 + 40, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 40, 0u);
            L0:
            c.S0 = 0;
            if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            prev = c.SP;
            c.A0 = c.SP + 16;
            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            while (true) {
                // Each pass of every loop in this method polls interrupts first, so pending
                // interrupt handling can run while the method waits on repeated calls.
                Interrupts.Poll(c, m);
                c.A1 = 1;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147942688;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                Crash_Bandicoot_3_Warped_main.func_80048C58(c, m);
                // The result goes into the handle slot whether it succeeded or failed, so after
                // three failures the slot holds the last negative result. A non-negative result
                // counts as success and jumps straight to L1 with S0 equal to the number of
                // failures before it.
                if ((int)c.V0 >= 0) {
                    bm.WriteU32(c.SP + 616, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.SP + 616, c.V0);
                    goto L1;
                }
                bm.WriteU32(c.SP + 616, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 616, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 1;
                if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                prev = c.S0;
                // Because the limit is checked after the increment, the loop stops after exactly
                // three failures, leaving S0 = 3.
                c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, prev);
                if (c.V0 == 0u) break;
                prev = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            }
            prev = c.SP;
            c.A0 = c.SP + 16;
            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            L1:
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 3;
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 2147942400;
            if (CpuTracking) PgxpCpu.Lui(6, c.A2);
            prev = c.A2;
            c.A2 = c.A2 - 420;
            if (CpuTracking) PgxpCpu.Addi(6, 6, -420, c.A2, prev);
            prev = c.SP;
            c.A3 = c.SP + 592;
            if (CpuTracking) PgxpCpu.Addi(7, 29, 592, c.A3, prev);
            c.RA = 2147942736;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8006FE28(c, m);
            if (c.V0 != 0u) {
                c.S0 = 0;
                if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0;
                if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // S1 holds 128, the byte count that func_80048C68 must report back for a read to
                // succeed.
                c.S1 = 128;
                if (CpuTracking) PgxpCpu.Const(17, c.S1);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = bm.ReadU32(c.SP + 616);
                    if (CpuTracking) PgxpCpu.Lw(4, c.SP + 616, c.A0);
                    prev = c.SP;
                    c.A1 = c.SP + 464;
                    if (CpuTracking) PgxpCpu.Addi(5, 29, 464, c.A1, prev);
                    c.A2 = 128;
                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 2147942764;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80048C68 is given the handle from SP+616, the header buffer at SP+464,
                    // and a size of 128. Any result other than 128 counts as a failed try, and the
                    // loop makes up to three tries.
                    Crash_Bandicoot_3_Warped_main.func_80048C68(c, m);
                    if (c.V0 == c.S1) {
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        goto L2;
                    }
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    prev = c.S0;
                    c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, prev);
                    if (c.V0 != 0u) {
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        continue;
                    }
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    break;
                } while (true);
                // On success, A0 is the number of failures before success; otherwise it is 3.
                // Either way, func_8006FE28 decides whether the method continues.
                L2:
                c.A1 = 3;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 2147942400;
                if (CpuTracking) PgxpCpu.Lui(6, c.A2);
                prev = c.A2;
                c.A2 = c.A2 - 420;
                if (CpuTracking) PgxpCpu.Addi(6, 6, -420, c.A2, prev);
                prev = c.SP;
                c.A3 = c.SP + 592;
                if (CpuTracking) PgxpCpu.Addi(7, 29, 592, c.A3, prev);
                c.RA = 2147942808;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8006FE28(c, m);
                if (c.V0 != 0u) {
                    c.V0 = 2147876864;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2147876864;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.S3;
                    c.V1 = c.S3 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V1 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    // ptr is reloaded into A2, and header byte 2 (at SP+466) is zero-extended into
                    // V0. The record address in V1 is ptr + 76*S3.
                    c.A2 = bm.ReadU32(c.V0 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(6, c.V0 + 2312, c.A2);
                    c.V0 = bm.ReadU8(c.SP + 466);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    lhs = c.A2;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, lhs, rhs);
                    prev = c.V0;
                    // Subtracting 17 and comparing unsigned against 3 accepts only bytes 17, 18
                    // and 19, because smaller bytes wrap to large values. For example, byte 18
                    // gives A0 = 2 and V0 = 1 (below 3), so record+44 becomes 2 and S6 stays 0.
                    // Byte 16 gives V0 = 4294967295 and fails the test.
                    c.A0 = (uint)(c.V0 - 16);
                    if (CpuTracking) PgxpCpu.Addi(4, 2, -16, c.A0, prev);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 - 17);
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -17, c.V0, prev);
                    prev = c.V0;
                    c.V0 = (c.V0 < 3u) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, prev);
                    if (c.V0 != 0u) {
                        bm.WriteU32(c.V1 + 44, c.A0);
                        if (CpuTracking) PgxpCpu.Sw(4, c.V1 + 44, c.A0);
                    } else {
                        bm.WriteU32(c.V1 + 44, c.A0);
                        if (CpuTracking) PgxpCpu.Sw(4, c.V1 + 44, c.A0);
                        // 4294967283 is -13, which A0 equals only when header byte 2 is 3 (3 -
                        // 16). Only that value leads to the func_80048090 check, and every value
                        // outside 17 to 19 sets S6 to 1.
                        c.V0 = 4294967283;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 != c.V0) {
                            c.S6 = 1;
                            if (CpuTracking) PgxpCpu.Const(22, c.S6);
                        } else {
                            c.S6 = 1;
                            if (CpuTracking) PgxpCpu.Const(22, c.S6);
                            c.A0 = 2147942400;
                            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                            prev = c.A0;
                            // func_80048090 receives a fixed address just below 2147942400 and the
                            // address of the current entry, which is recomputed as ptr + 40*S2 +
                            // 1180 from the ptr held in A2.
                            c.A0 = c.A0 - 5460;
                            if (CpuTracking) PgxpCpu.Addi(4, 4, -5460, c.A0, prev);
                            prev = c.S2;
                            c.A1 = c.S2 << 2;
                            if (CpuTracking) PgxpCpu.Sll(5, 18, 2, c.A1, prev);
                            lhs = c.A1;
                            rhs = c.S2;
                            c.A1 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, lhs, rhs);
                            prev = c.A1;
                            c.A1 = c.A1 << 3;
                            if (CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
                            prev = c.A1;
                            c.A1 = (uint)(c.A1 + 1180);
                            if (CpuTracking) PgxpCpu.Addi(5, 5, 1180, c.A1, prev);
                            lhs = c.A2;
                            rhs = c.A1;
                            c.A1 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, lhs, rhs);
                            c.RA = 2147942912;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            Crash_Bandicoot_3_Warped_main.func_80048090(c, m);
                            if (c.V0 != 0u) {
                                c.S6 = 1;
                                if (CpuTracking) PgxpCpu.Const(22, c.S6);
                            } else {
                                c.S6 = 1;
                                if (CpuTracking) PgxpCpu.Const(22, c.S6);
                                // When func_80048090 returns zero, the value 42 is stored at
                                // address 2147942400 - 28556. S6 is 1 on both outcomes.
                                c.V1 = 2147942400;
                                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V0 = 42;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                bm.WriteU32(c.V1 - 28556, c.V0);
                                if (CpuTracking) PgxpCpu.Sw(2, c.V1 - 28556, c.V0);
                            }
                        }
                        // Along this S6 = 1 path, the record's +44 word is overwritten with 1,
                        // replacing the byte-16 value stored just above. A1 keeps ptr for the
                        // field reads below.
                        c.V1 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                        prev = c.S3;
                        c.V0 = c.S3 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs - rhs;
                        if (CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                        c.A1 = bm.ReadU32(c.V1 + 2312);
                        if (CpuTracking) PgxpCpu.Lw(5, c.V1 + 2312, c.A1);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                        c.A0 = bm.ReadU32(c.V0 + 40);
                        if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 40, c.A0);
                        c.V1 = c.S6;
                        if (CpuTracking) PgxpCpu.Move(3, 22, c.V1);
                        if (c.A0 == 0u) {
                            bm.WriteU32(c.V0 + 44, c.V1);
                            if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 44, c.V1);
                        } else {
                            bm.WriteU32(c.V0 + 44, c.V1);
                            if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 44, c.V1);
                            // When the +40 flag is set and [ptr+20] is less than [ptr+16] (a
                            // signed comparison), the method goes directly to L6, which calls
                            // func_8006FE5C and returns. In that case, no record fields beyond +40
                            // and +44 are written, and neither index is advanced.
                            c.V0 = bm.ReadU32(c.A1 + 20);
                            if (CpuTracking) PgxpCpu.Lw(2, c.A1 + 20, c.V0);
                            c.V1 = bm.ReadU32(c.A1 + 16);
                            if (CpuTracking) PgxpCpu.Lw(3, c.A1 + 16, c.V1);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                            if (c.V0 != 0u) goto L6;
                        }
                    }
                    // S7 is the number of consecutive records to fill, and it is also the amount
                    // added to [ptr+8] at L9. It is 1 when S6 is set. Otherwise it is header byte
                    // 3 (at SP+467), zero-extended to a value from 0 to 255.
                    if (c.S6 != 0u) {
                        c.S7 = 1;
                        if (CpuTracking) PgxpCpu.Const(23, c.S7);
                    } else {
                        c.S7 = 1;
                        if (CpuTracking) PgxpCpu.Const(23, c.S7);
                        c.S7 = bm.ReadU8(c.SP + 467);
                        if (CpuTracking) PgxpCpu.Invalidate(23);
                    }
                    c.S1 = 2147876864;
                    if (CpuTracking) PgxpCpu.Lui(17, c.S1);
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                    c.V1 = bm.ReadU32(c.S1 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 2312, c.V1);
                    prev = c.V0;
                    // S0 = 76*S3 is kept as the record offset for the header-copy call below. L3
                    // recomputes the same value.
                    c.S0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(16, 2, 2, c.S0, prev);
                    lhs = c.V1;
                    rhs = c.S0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                    if (c.S6 != 0u) {
                        // Every record receives the entry index S2 at +48, whichever way the
                        // header was interpreted.
                        bm.WriteU32(c.V1 + 48, c.S2);
                        if (CpuTracking) PgxpCpu.Sw(18, c.V1 + 48, c.S2);
                    } else {
                        bm.WriteU32(c.V1 + 48, c.S2);
                        if (CpuTracking) PgxpCpu.Sw(18, c.V1 + 48, c.S2);
                        // On the header-driven path, the first byte of record+52 is cleared first.
                        // A negative signed byte 4 of the header (any raw value of 128 or more)
                        // leads to func_8007060C being called with the whole header buffer before
                        // the copy step.
                        bm.WriteU8(c.V1 + 52, 0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 52, 0u);
                        c.V0 = (uint)(sbyte)bm.ReadU8(c.SP + 468);
                        if (CpuTracking) PgxpCpu.Invalidate(2);
                        if ((int)c.V0 < 0) {
                            prev = c.SP;
                            c.A0 = c.SP + 464;
                            if (CpuTracking) PgxpCpu.Addi(4, 29, 464, c.A0, prev);
                            c.RA = 2147943084;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8007060C(c, m);
                        }
                        c.A0 = bm.ReadU32(c.S1 + 2312);
                        if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 2312, c.A0);
                        prev = c.SP;
                        c.A1 = c.SP + 468;
                        if (CpuTracking) PgxpCpu.Addi(5, 29, 468, c.A1, prev);
                        // Zeroing the byte at SP+499 (header offset 35) ensures that the 32 bytes
                        // starting at header offset 4 end in a zero byte. func_800480B0 then
                        // receives record+52 as the destination and SP+468 as the source.
                        bm.WriteU8(c.SP + 499, 0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 499, 0u);
                        lhs = c.S0;
                        rhs = c.A0;
                        c.A0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                        prev = c.A0;
                        c.A0 = c.A0 + 52;
                        if (CpuTracking) PgxpCpu.Addi(4, 4, 52, c.A0, prev);
                        c.RA = 2147943108;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        Crash_Bandicoot_3_Warped_main.func_800480B0(c, m);
                        c.S1 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(17, c.S1);
                        goto L3;
                    }
                    c.V0 = 2147942400;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    // The S6 path fills record+52 through +64 with 13 fixed bytes from address
                    // 2147942400 - 5440. The last byte goes through a sign-extending load and a
                    // truncating store, so it arrives unchanged.
                    c.T4 = c.V0 - 5440;
                    if (CpuTracking) PgxpCpu.Addi(12, 2, -5440, c.T4, prev);
                    c.T1 = bm.ReadU32(c.T4);
                    if (CpuTracking) PgxpCpu.Lw(9, c.T4, c.T1);
                    c.T2 = bm.ReadU32(c.T4 + 4);
                    if (CpuTracking) PgxpCpu.Lw(10, c.T4 + 4, c.T2);
                    c.T3 = bm.ReadU32(c.T4 + 8);
                    if (CpuTracking) PgxpCpu.Lw(11, c.T4 + 8, c.T3);
                    bm.WriteU32(c.V1 + 52, c.T1);
                    if (CpuTracking) PgxpCpu.Sw(9, c.V1 + 52, c.T1);
                    bm.WriteU32(c.V1 + 56, c.T2);
                    if (CpuTracking) PgxpCpu.Sw(10, c.V1 + 56, c.T2);
                    bm.WriteU32(c.V1 + 60, c.T3);
                    if (CpuTracking) PgxpCpu.Sw(11, c.V1 + 60, c.T3);
                    c.T1 = (uint)(sbyte)bm.ReadU8(c.T4 + 12);
                    if (CpuTracking) PgxpCpu.Invalidate(9);
                    bm.WriteU8(c.V1 + 64, (byte)c.T1);
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 64, c.T1);
                    c.S1 = 2147876864;
                    if (CpuTracking) PgxpCpu.Lui(17, c.S1);
                    // Both paths meet here, where func_80071470 is called on record+52 after those
                    // bytes have been filled.
                    L3:
                    prev = c.S3;
                    c.S0 = c.S3 << 2;
                    if (CpuTracking) PgxpCpu.Sll(16, 19, 2, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.S3;
                    c.S0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, lhs, rhs);
                    prev = c.S0;
                    c.S0 = c.S0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.S3;
                    c.S0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(16, 16, 19, c.S0, lhs, rhs);
                    c.A0 = bm.ReadU32(c.S1 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 2312, c.A0);
                    prev = c.S0;
                    c.S0 = c.S0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.A0;
                    c.A0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 + 52;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 52, c.A0, prev);
                    c.RA = 2147943200;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071470(c, m);
                    c.V0 = bm.ReadU32(c.S1 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 2312, c.V0);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 2, 16, c.V1, lhs, rhs);
                    c.V0 = bm.ReadU32(c.V1 + 40);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 40, c.V0);
                    // A clear +40 flag sends control to L8, which skips both block-reading stages.
                    if (c.V0 == 0u) goto L8;
                    if (c.S6 != 0u) {
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Reaching this point means S6 is 0, so the test is 0 < record+44. The
                        // loop reads record+44 blocks, and the path that set S6 to 0 stored 1, 2
                        // or 3 there. The limit is read from memory again on every pass.
                        c.V0 = bm.ReadU32(c.V1 + 44);
                        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
                        lhs = c.S6;
                        rhs = c.V0;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slt(2, 22, 2, c.V0, lhs, rhs);
                        if (c.V0 == 0u) {
                            c.S1 = 0;
                            if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        } else {
                            c.S1 = 0;
                            if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            prev = c.SP;
                            // Block S1 is read into SP+80 + 128*S1. For S1 = 2, S2 = 256 and the
                            // block lands at SP+336, so three blocks fill SP+80 through SP+463 and
                            // stop just before the header.
                            c.S4 = c.SP + 80;
                            if (CpuTracking) PgxpCpu.Addi(20, 29, 80, c.S4, prev);
                            c.S5 = 128;
                            if (CpuTracking) PgxpCpu.Const(21, c.S5);
                            do {
                                Interrupts.Poll(c, m);
                                c.S0 = 0;
                                if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                prev = c.S1;
                                c.S2 = c.S1 << 7;
                                if (CpuTracking) PgxpCpu.Sll(18, 17, 7, c.S2, prev);
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.A0 = bm.ReadU32(c.SP + 616);
                                    if (CpuTracking) PgxpCpu.Lw(4, c.SP + 616, c.A0);
                                    lhs = c.S4;
                                    rhs = c.S2;
                                    c.A1 = lhs + rhs;
                                    if (CpuTracking) PgxpCpu.Add(5, 20, 18, c.A1, lhs, rhs);
                                    c.A2 = 128;
                                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.RA = 2147943288;
                                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Crash_Bandicoot_3_Warped_main.func_80048C68(c, m);
                                    // Each block follows the same three-try rule as the header: a
                                    // read succeeds only when 128 bytes are reported.
                                    if (c.V0 == c.S5) {
                                        c.A0 = c.S0;
                                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        goto L4;
                                    }
                                    c.A0 = c.S0;
                                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    prev = c.S0;
                                    c.S0 = c.S0 + 1;
                                    if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                                    prev = c.S0;
                                    c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
                                    if (CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, prev);
                                    if (c.V0 != 0u) {
                                        c.A0 = c.S0;
                                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        continue;
                                    }
                                    c.A0 = c.S0;
                                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    break;
                                }
                                L4:
                                c.A1 = 3;
                                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A2 = 2147942400;
                                if (CpuTracking) PgxpCpu.Lui(6, c.A2);
                                prev = c.A2;
                                c.A2 = c.A2 - 420;
                                if (CpuTracking) PgxpCpu.Addi(6, 6, -420, c.A2, prev);
                                prev = c.SP;
                                c.A3 = c.SP + 592;
                                if (CpuTracking) PgxpCpu.Addi(7, 29, 592, c.A3, prev);
                                c.RA = 2147943332;
                                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8006FE28(c, m);
                                // A nonzero answer from func_8006FE28 in the middle of the block
                                // loop returns at once, leaving the record partly filled and both
                                // indices unchanged.
                                if (c.V0 != 0u) {
                                    c.V1 = 2147876864;
                                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    goto L10;
                                }
                                c.V1 = 2147876864;
                                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                                prev = c.S3;
                                c.V0 = c.S3 << 2;
                                if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.S3;
                                c.V0 = lhs + rhs;
                                if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                                prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.S3;
                                c.V0 = lhs - rhs;
                                if (CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                                c.V1 = bm.ReadU32(c.V1 + 2312);
                                if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 2312, c.V1);
                                prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                c.V0 = bm.ReadU32(c.V1 + 44);
                                if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
                                prev = c.S1;
                                c.S1 = c.S1 + 1;
                                if (CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                                lhs = c.S1;
                                rhs = c.V0;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if (CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                            } while (c.V0 != 0u);
                        }
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    prev = c.S3;
                    c.V1 = c.S3 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V1 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, lhs, rhs);
                    c.A1 = bm.ReadU32(c.V0 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(5, c.V0 + 2312, c.A1);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    lhs = c.A1;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, lhs, rhs);
                    // The +40 flag is read again from the reloaded ptr. A clear flag goes to L8,
                    // and when S6 is set the 45-block stage below is skipped.
                    c.V0 = bm.ReadU32(c.V1 + 40);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 40, c.V0);
                    if (c.V0 == 0u) goto L8;
                    if (c.S6 != 0u) {
                        prev = c.A1;
                        c.S2 = (uint)(c.A1 + 1780);
                        if (CpuTracking) PgxpCpu.Addi(18, 5, 1780, c.S2, prev);
                        goto L8;
                    }
                    prev = c.A1;
                    // The flagged header-driven case reads 45 blocks of 128 bytes directly into
                    // ptr + 1780, covering 5760 bytes up to ptr + 7540. For S1 = 44, the last
                    // block starts at ptr + 1780 + 5632.
                    c.S2 = (uint)(c.A1 + 1780);
                    if (CpuTracking) PgxpCpu.Addi(18, 5, 1780, c.S2, prev);
                    c.S1 = 0;
                    if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S4 = 128;
                    if (CpuTracking) PgxpCpu.Const(20, c.S4);
                    do {
                        Interrupts.Poll(c, m);
                        c.S0 = 0;
                        if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = bm.ReadU32(c.SP + 616);
                            if (CpuTracking) PgxpCpu.Lw(4, c.SP + 616, c.A0);
                            c.A1 = c.S2;
                            if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            c.A2 = 128;
                            if (CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.RA = 2147943472;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            Crash_Bandicoot_3_Warped_main.func_80048C68(c, m);
                            if (c.V0 == c.S4) {
                                c.A0 = c.S0;
                                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                goto L5;
                            }
                            c.A0 = c.S0;
                            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                            prev = c.S0;
                            c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, prev);
                            if (c.V0 != 0u) {
                                c.A0 = c.S0;
                                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                continue;
                            }
                            c.A0 = c.S0;
                            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            break;
                        }
                        L5:
                        c.A1 = 3;
                        if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 2147942400;
                        if (CpuTracking) PgxpCpu.Lui(6, c.A2);
                        prev = c.A2;
                        c.A2 = c.A2 - 420;
                        if (CpuTracking) PgxpCpu.Addi(6, 6, -420, c.A2, prev);
                        prev = c.SP;
                        c.A3 = c.SP + 592;
                        if (CpuTracking) PgxpCpu.Addi(7, 29, 592, c.A3, prev);
                        c.RA = 2147943516;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8006FE28(c, m);
                        // When func_8006FE28 reports failure, S1 is still incremented before the
                        // return, so S1 counts the blocks attempted, including the one that
                        // failed.
                        if (c.V0 != 0u) {
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                            if (CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                            goto L10;
                        }
                        prev = c.S1;
                        c.S1 = c.S1 + 1;
                        if (CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                        prev = c.S1;
                        // The loop stops when S1 reaches 45 (compared unsigned). S2 is advanced
                        // only when another block follows.
                        c.V0 = (c.S1 < 45u) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Sltiu(2, 17, 45, c.V0, prev);
                        if (c.V0 == 0u) break;
                        prev = c.S2;
                        c.S2 = c.S2 + 128;
                        if (CpuTracking) PgxpCpu.Addi(18, 18, 128, c.S2, prev);
                    } while (true);
                    prev = c.S2;
                    c.S2 = c.S2 + 128;
                    if (CpuTracking) PgxpCpu.Addi(18, 18, 128, c.S2, prev);
                    c.RA = 2147943544;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After all 45 blocks, a zero result from func_80071BD0 leads to func_800719D8
                    // at L7 and then to L8. A nonzero result leads to the [ptr+20] < [ptr+16]
                    // test.
                    func_80071BD0(c, m);
                    if (c.V0 == 0u) {
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L7;
                    }
                    c.V0 = 2147876864;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = bm.ReadU32(c.V0 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 2312, c.V1);
                    c.V0 = bm.ReadU32(c.V1 + 20);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);
                    c.V1 = bm.ReadU32(c.V1 + 16);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 16, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    // S6 is set to 1 on both outcomes here. This turns off replication, fixes S7's
                    // effect, and selects the closing calls after L8. A true comparison goes to L6
                    // instead.
                    if (c.V0 == 0u) {
                        c.S6 = 1;
                        if (CpuTracking) PgxpCpu.Const(22, c.S6);
                        goto L8;
                    }
                    c.S6 = 1;
                    if (CpuTracking) PgxpCpu.Const(22, c.S6);
                    // func_8006FE5C receives the SP+592 block, whose first word points to the
                    // handle slot. Returning right after this call skips func_80071408 and leaves
                    // the indices unchanged.
                    L6:
                    prev = c.SP;
                    c.A0 = c.SP + 592;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, 592, c.A0, prev);
                    c.RA = 2147943592;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8006FE5C(c, m);
                    goto L10;
                    L7:
                    c.RA = 2147943608;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800719D8(c, m);
                    // func_80071408 receives the address of the handle slot, not the handle value.
                    // All paths that reach L9 pass through this call first.
                    L8:
                    prev = c.SP;
                    c.A0 = c.SP + 616;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, 616, c.A0, prev);
                    c.RA = 2147943616;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071408(c, m);
                    // When S6 is set and the record's +40 flag is nonzero, the method calls
                    // func_80071564 with 128, then func_80071A64, then func_800719D8, before going
                    // to L9.
                    if (c.S6 == 0u) {
                        c.V1 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                        prev = c.S3;
                        c.V0 = c.S3 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs - rhs;
                        if (CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                        c.V1 = bm.ReadU32(c.V1 + 2312);
                        if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 2312, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        c.V0 = bm.ReadU32(c.V1 + 40);
                        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 40, c.V0);
                        if (c.V0 == 0u) {
                            c.V0 = 2147876864;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto L9;
                        }
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = 128;
                        if (CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2147943676;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80071564(c, m);
                        c.RA = 2147943684;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80071A64(c, m);
                        c.RA = 2147943692;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800719D8(c, m);
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L9;
                    }
                    // Replication runs only on the header-driven path (S6 = 0), and only when S7 >
                    // 1. S0 starts at 1, because record S3 itself is already filled.
                    c.S0 = 1;
                    if (CpuTracking) PgxpCpu.Const(16, c.S0);
                    lhs = c.S0;
                    rhs = c.S7;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 16, 23, c.V0, lhs, rhs);
                    if (c.V0 == 0u) {
                        prev = c.S3;
                        c.V0 = c.S3 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                    } else {
                        prev = c.S3;
                        c.V0 = c.S3 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                        // A1 is the source offset 76*S3, computed once. ptr is reloaded on every
                        // pass, so the source and destination are always taken from the current
                        // pointer word.
                        c.A2 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(6, c.A2);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs - rhs;
                        if (CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.A1 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, prev);
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = bm.ReadU32(c.A2 + 2312);
                            if (CpuTracking) PgxpCpu.Lw(4, c.A2 + 2312, c.A0);
                            // The destination is ptr + 76*(S3+S0) + 40. For S3 = 2 and S0 = 1, V1
                            // is 3, the multiplication gives 228, and V0 = ptr + 268.
                            lhs = c.S3;
                            rhs = c.S0;
                            c.V1 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(3, 19, 16, c.V1, lhs, rhs);
                            prev = c.V1;
                            c.V0 = c.V1 << 2;
                            if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = (uint)(c.V0 + 40);
                            if (CpuTracking) PgxpCpu.Addi(2, 2, 40, c.V0, prev);
                            // The source runs from ptr + 76*S3 + 40, and A0 marks +104 as the end
                            // of the 16-byte loop.
                            lhs = c.A0;
                            rhs = c.A1;
                            c.A0 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
                            prev = c.A0;
                            c.V1 = (uint)(c.A0 + 40);
                            if (CpuTracking) PgxpCpu.Addi(3, 4, 40, c.V1, prev);
                            prev = c.A0;
                            c.A0 = (uint)(c.A0 + 104);
                            if (CpuTracking) PgxpCpu.Addi(4, 4, 104, c.A0, prev);
                            do {
                                Interrupts.Poll(c, m);
                                // Four passes of 16 bytes each copy source offsets +40 through
                                // +103. The destination advances only when another pass follows,
                                // so after the break it still points at the fourth chunk.
                                c.T1 = bm.ReadU32(c.V1);
                                if (CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                                c.T2 = bm.ReadU32(c.V1 + 4);
                                if (CpuTracking) PgxpCpu.Lw(10, c.V1 + 4, c.T2);
                                c.T3 = bm.ReadU32(c.V1 + 8);
                                if (CpuTracking) PgxpCpu.Lw(11, c.V1 + 8, c.T3);
                                c.T4 = bm.ReadU32(c.V1 + 12);
                                if (CpuTracking) PgxpCpu.Lw(12, c.V1 + 12, c.T4);
                                bm.WriteU32(c.V0, c.T1);
                                if (CpuTracking) PgxpCpu.Sw(9, c.V0, c.T1);
                                bm.WriteU32(c.V0 + 4, c.T2);
                                if (CpuTracking) PgxpCpu.Sw(10, c.V0 + 4, c.T2);
                                bm.WriteU32(c.V0 + 8, c.T3);
                                if (CpuTracking) PgxpCpu.Sw(11, c.V0 + 8, c.T3);
                                bm.WriteU32(c.V0 + 12, c.T4);
                                if (CpuTracking) PgxpCpu.Sw(12, c.V0 + 12, c.T4);
                                prev = c.V1;
                                c.V1 = (uint)(c.V1 + 16);
                                if (CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
                                if (c.V1 == c.A0) break;
                                prev = c.V0;
                                c.V0 = (uint)(c.V0 + 16);
                                if (CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                            } while (true);
                            // The final 12 bytes (+104 through +115) bring the total to 76, which
                            // is one full record of fields +40 through +115, copied from record
                            // S3.
                            prev = c.V0;
                            c.V0 = (uint)(c.V0 + 16);
                            if (CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                            c.T1 = bm.ReadU32(c.V1);
                            if (CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                            c.T2 = bm.ReadU32(c.V1 + 4);
                            if (CpuTracking) PgxpCpu.Lw(10, c.V1 + 4, c.T2);
                            c.T3 = bm.ReadU32(c.V1 + 8);
                            if (CpuTracking) PgxpCpu.Lw(11, c.V1 + 8, c.T3);
                            bm.WriteU32(c.V0, c.T1);
                            if (CpuTracking) PgxpCpu.Sw(9, c.V0, c.T1);
                            bm.WriteU32(c.V0 + 4, c.T2);
                            if (CpuTracking) PgxpCpu.Sw(10, c.V0 + 4, c.T2);
                            bm.WriteU32(c.V0 + 8, c.T3);
                            if (CpuTracking) PgxpCpu.Sw(11, c.V0 + 8, c.T3);
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                            // Copying continues while S0 < S7, so S7 = 3 copies record S3 into
                            // records S3+1 and S3+2, and S7 = 0 or 1 copies nothing.
                            lhs = c.S0;
                            rhs = c.S7;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Slt(2, 16, 23, c.V0, lhs, rhs);
                        } while (c.V0 != 0u);
                    }
                    c.V0 = 2147876864;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    L9:
                    c.A0 = bm.ReadU32(c.V0 + 2312);
                    if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 2312, c.A0);
                    // [ptr+36] is incremented by one, moving to the next entry, and [ptr+8] is
                    // advanced by S7, moving past the records just written. For example, with
                    // [ptr+8] = 4 and S7 = 3, the next call starts at record 7.
                    c.V0 = bm.ReadU32(c.A0 + 36);
                    if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 36, c.V0);
                    c.V1 = bm.ReadU32(c.A0 + 8);
                    if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.S7;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 23, c.V1, lhs, rhs);
                    bm.WriteU32(c.A0 + 36, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 36, c.V0);
                    bm.WriteU32(c.A0 + 8, c.V1);
                    if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 8, c.V1);
                }
            }
            L10:
            c.RA = bm.ReadU32(c.SP + 656);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 656, c.RA);
            c.S7 = bm.ReadU32(c.SP + 652);
            if (CpuTracking) PgxpCpu.Lw(23, c.SP + 652, c.S7);
            c.S6 = bm.ReadU32(c.SP + 648);
            if (CpuTracking) PgxpCpu.Lw(22, c.SP + 648, c.S6);
            c.S5 = bm.ReadU32(c.SP + 644);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 644, c.S5);
            c.S4 = bm.ReadU32(c.SP + 640);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 640, c.S4);
            c.S3 = bm.ReadU32(c.SP + 636);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 636, c.S3);
            c.S2 = bm.ReadU32(c.SP + 632);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 632, c.S2);
            c.S1 = bm.ReadU32(c.SP + 628);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 628, c.S1);
            c.S0 = bm.ReadU32(c.SP + 624);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 624, c.S0);
            prev = c.SP;
            c.SP = c.SP + 664;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 664, c.SP, prev);
        }
    }
}
