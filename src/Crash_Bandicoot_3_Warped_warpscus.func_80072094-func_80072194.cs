/*
 * Looks up one entry in a table reached through a global pointer, decides whether to copy a
 * 512-byte block out of that entry, and then hands the entry to further routines. func_80072094
 * computes the entry's address from an index in A0. A guarded branch chooses whether 128 words are
 * copied into a fixed destination. It then calls three helpers in order and returns 1 in V0 when
 * the table pointer is zero, otherwise 0. func_80072194 takes no input and runs a fixed sequence
 * of five helper calls, preparing arguments only for the first and the last. Both follow the MIPS
 * calling convention on CpuContext registers and emulated stack memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Takes an entry index in A0 and returns a status in V0, with S0, S1 and RA preserved through
    /// the stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072094(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // A1 gets the table base pointer from a fixed global word, built from a LUI base plus an
        // offset. A value of zero means there is no table, and the function returns 1 without
        // touching anything else.
        c.V0 = 2147876864;
        // When CPU tracking is on, each Pgxp call records the register operation just performed,
        // with MIPS register numbers (2 is V0, 5 is A1, 29 is SP), so the precision tracker
        // follows the same values.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A1 = mem.ReadU32(c.V0 + 2312);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 2312, c.A1); }
        // A 32-byte frame holds RA, S1 and S0, because the calls below overwrite RA and this
        // function keeps the entry address in S1.
        var oldSp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, oldSp); }
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        if (c.A1 == 0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The shift-and-add chain multiplies the index by 1420: 8i, then 9i, 72i, 71i, 284i,
            // 355i and finally 1420i. For index 2 this gives 2840, and adding 1780 below gives an
            // entry offset of 4620 from the table base.
            var index = c.A0;
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, index); }
            var times8 = c.V0;
            var indexAdd = c.A0;
            c.V0 = times8 + indexAdd;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, times8, indexAdd); }
            var times9 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, times9); }
            var times72 = c.V0;
            var indexSub = c.A0;
            c.V0 = times72 - indexSub;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, times72, indexSub); }
            var times71 = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, times71); }
            var sumLeft = c.V0;
            var sumRight = c.V1;
            c.V0 = sumLeft + sumRight;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, sumLeft, sumRight); }
            var times355 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, times355); }
            var entryOffset = c.V0;
            c.V0 = c.V0 + 1780;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1780, c.V0, entryOffset); }
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // V1 reads a global word. When it is zero, the match test is skipped and V1 ends up 0,
            // which lets the copy run.
            c.V1 = mem.ReadU32(c.V1 - 28300);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 28300, c.V1); }
            if (c.V1 == 0) {
                var tableBase = c.A1;
                var entryDelta = c.V0;
                c.S1 = tableBase + entryDelta;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 5, 2, c.S1, tableBase, entryDelta); }
                c.V1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            } else {
                var tableBase = c.A1;
                var entryDelta = c.V0;
                c.S1 = tableBase + entryDelta;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 5, 2, c.S1, tableBase, entryDelta); }
                // The global is compared with the word at entry+40. A mismatch leaves V1 at 0, so
                // the copy runs. A match hands the decision to func_80071880.
                c.V0 = mem.ReadU32(c.S1 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 40, c.V0); }
                if (c.V1 != c.V0) {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                } else {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    c.RA = 2147950848;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // func_80071880 still sees A0 as the index and A1 as the table base. A nonzero
                    // result sets V1 to 1, which skips the copy. A zero result leaves V1 at 0.
                    func_80071880(c, m);
                    if (c.V0 != 0) {
                        c.V1 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    } else {
                        c.V1 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        c.V1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    }
                }
            }
            // Whichever way V1 was set, S0 ends up with the same high half, so the code after the
            // copy sees the same S0 on both paths.
            if (c.V1 != 0) {
                c.S0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            } else {
                c.S0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                // The copy reads words in order starting at entry+120, using A2 as a source cursor
                // that advances 4 bytes per word.
                var entryAddr = c.S1;
                c.A2 = c.S1 + 120;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, 120, c.A2, entryAddr); }
                c.A3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var tableHigh = c.V0;
                // T0 is the fixed destination base. Each word is stored at T0 + row*8 + column*4.
                c.T0 = c.V0 - 15656;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, -15656, c.T0, tableHigh); }
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                while (true) {
                    Interrupts.Poll(c, m);
                    var row = c.A3;
                    // The inner loop starts each row at byte offset row*8. For row 3 that is 24,
                    // and the row's second word goes to 28.
                    c.A0 = c.A3 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 3, c.A0, row); }
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2, c.V1); }
                        var sourceAddr = c.A2;
                        c.A2 = c.A2 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 4, c.A2, sourceAddr); }
                        var targetOffset = c.A0;
                        var tableAddr = c.T0;
                        c.V0 = targetOffset + tableAddr;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 8, c.V0, targetOffset, tableAddr); }
                        var column = c.A1;
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, column); }
                        mem.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                        var columnCount = c.A1;
                        // Each row holds two words: the loop exits once the column count reaches
                        // 2. Because the 8-byte row stride equals two 4-byte words, the
                        // destination is filled contiguously, like the source.
                        c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 2, c.V0, columnCount); }
                        if (c.V0 == 0) break;
                        var nextOffset = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, nextOffset); }
                    }
                    var rowEndOffset = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, rowEndOffset); }
                    var rowIndex = c.A3;
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, rowIndex); }
                    var rowCount = c.A3;
                    // The copy stops after 64 rows: 64 × 2 words = 128 words, or 512 bytes, taken
                    // from entry+120 through entry+631.
                    c.V0 = (uint)((int)c.A3 < 64 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, 64, c.V0, rowCount); }
                    if (c.V0 == 0) break;
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                }
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.S0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            }
            var s0High = c.S0;
            // S0 becomes a fixed address and is passed as A0. A1 points 12 bytes into the entry,
            // and both go to func_800480B0.
            c.S0 = c.S0 - 16364;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -16364, c.S0, s0High); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            var entryStart = c.S1;
            c.A1 = c.S1 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 12, c.A1, entryStart); }
            c.RA = 2147950960;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.func_800480B0(c, m);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The S0 address is then written to another global, and func_80071E14 runs afterwards,
            // so it can read that global.
            mem.WriteU32(c.V0 - 28844, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0 - 28844, c.S0); }
            c.RA = 2147950972;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80071E14(c, m);
            // V0 = 0 marks that a table entry was processed, whether or not the copy ran.
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        // Restores the saved registers and pops the frame, the same epilogue for both return
        // values.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var frameSp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, frameSp); }
    }
    /// <summary>
    /// Runs a fixed chain of five helpers with a 24-byte frame that saves only RA, because the
    /// calls overwrite it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072194(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, oldSp); }
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        var a0High = c.A0;
        // A0 is built from a LUI base plus 4144, giving the single argument for func_80015110.
        c.A0 = c.A0 + 4144;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4144, c.A0, a0High); }
        c.RA = 2147951016;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // These four helpers run back to back in this order. The three after the first get no
        // fresh arguments and receive whatever registers the previous call left.
        Crash_Bandicoot_3_Warped_main.func_80015110(c, m);
        c.RA = 2147951024;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_main.func_80015658(c, m);
        c.RA = 2147951032;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_main.func_80048BC0(c, m);
        c.RA = 2147951040;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_main.func_80048BA8(c, m);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var a0Base = c.A0;
        // The last call gets three arguments. A0 is a LUI base minus 5360, A1 is an upper half
        // ORed with a 16-bit low part, and A2 is 0.
        c.A0 = c.A0 - 5360;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -5360, c.A0, a0Base); }
        c.A1 = 2149515264;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        var a1High = c.A1;
        c.A1 = c.A1 | 65280;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 65280, c.A1, a1High); }
        c.A2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = 2147951064;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_main.func_80048B88(c, m);
        // RA is reloaded from the frame before SP is restored, so the caller's return address
        // survives all five calls.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        var frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, frameSp); }
    }
}
