/*
 * Searches up to two lists, one per low bit of the third argument, for an entry whose looked-up
 * value equals the first argument, and on a match fills a four-word record at the address given by
 * the second argument. Each pass gets a list of 4-byte entries from func_80032710 and its length
 * from func_80032EDC. It then walks the entries, turning each into a record word through
 * func_800142B4 and a per-slot table, and compares the value func_80032DF8 returns for that word.
 * S2, S5 and S3 keep the matched entry, its table cell and its record word for the tail. The
 * return value is 1 or 2, the mask of the pass that matched, or 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023B68(CpuContext c, IMemory m) {
        // The cast assumes the memory object passed in is a PSMemory; any other IMemory makes it
        // throw.
        PSMemory s = (PSMemory)m;
        uint spBefore = c.SP;
        // The 80-byte frame holds the saved registers at offsets 40..76 and outgoing stack
        // arguments at 16..32. Every following PGXP call mirrors the operation just before it into
        // the shadow tracker when tracking is on.
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, spBefore);
        s.WriteU32(c.SP + (uint)64, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + (uint)64, c.S6);
        // S6 is the pass counter: it is 0 on the first pass and 1 on the second.
        c.S6 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
        s.WriteU32(c.SP + (uint)72, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + (uint)72, c.FP);
        // FP is the flag bit tested on the current pass. It starts at 1 and is set to 2 after the
        // first pass, so after a match it also holds the value to return.
        c.FP = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        s.WriteU32(c.SP + (uint)68, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + (uint)68, c.S7);
        uint baseHigh = c.V0;
        // S7 points at a fixed global block; the word at S7+212 is the handle passed to every list
        // and count call below.
        c.S7 = c.V0 + (uint)23696;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, 23696, c.S7, baseHigh);
        s.WriteU32(c.SP + (uint)76, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)76, c.RA);
        s.WriteU32(c.SP + (uint)60, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + (uint)60, c.S5);
        s.WriteU32(c.SP + (uint)56, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + (uint)56, c.S4);
        s.WriteU32(c.SP + (uint)52, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)52, c.S3);
        s.WriteU32(c.SP + (uint)48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)48, c.S2);
        s.WriteU32(c.SP + (uint)44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)44, c.S1);
        s.WriteU32(c.SP + (uint)40, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)40, c.S0);
        // The three arguments are spilled into the caller's home slots above this frame, because
        // A0..A2 are overwritten by each call. The loop rereads the mode at SP+88, the comparison
        // at the end of each entry rereads the target at SP+80, and the tail rereads the output
        // pointer at SP+84.
        s.WriteU32(c.SP + (uint)80, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + (uint)80, c.A0);
        s.WriteU32(c.SP + (uint)84, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + (uint)84, c.A1);
        s.WriteU32(c.SP + (uint)88, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + (uint)88, c.A2);
        bool found = false;
        // The outer loop runs at most twice. A pass whose flag bit is clear in the mode argument
        // skips straight to the counter step.
        while (true) {
            Interrupts.Poll(c, m);
            c.T0 = s.ReadU32(c.SP + (uint)88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + (uint)88, c.T0);
            uint modeFlags = c.T0;
            uint passMask = c.FP;
            c.V0 = modeFlags & passMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 30, c.V0, modeFlags, passMask);
            // With mode 3 both passes search; with mode 2 only the second pass does; with mode 0
            // nothing is searched and 0 is returned.
            if (c.V0 != 0) {
                // The first pass asks for the list with a start of 0. The second pass first
                // measures the list under key 639 and starts at its last element.
                if (c.S6 == 0) {
                    c.A1 = 639;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A1 = 265;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                } else {
                    c.A1 = 639;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A0 = s.ReadU32(c.S7 + 212);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 212, c.A0);
                    c.A3 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2147630044/*0x80023BDC*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80032EDC(c, m);
                    c.A1 = 265;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // The count is turned into a fixed-point index of the last item, with 8
                    // fractional bits: a count of 5 gives (5-1)<<8 = 1024.
                    uint firstCount = c.V0;
                    c.V0 = c.V0 - (uint)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, firstCount);
                    uint firstLast = c.V0;
                    c.A2 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 8, c.A2, firstLast);
                }
                // The fifth to ninth arguments go on the stack at SP+16..32, here 0, 1, 0, 0, 0,
                // under the MIPS o32 convention.
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.A0 = s.ReadU32(c.S7 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 212, c.A0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                s.WriteU32(c.SP + (uint)16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)16, 0);
                s.WriteU32(c.SP + (uint)20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)20, c.V0);
                s.WriteU32(c.SP + (uint)24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)24, 0);
                s.WriteU32(c.SP + (uint)28, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)28, 0);
                s.WriteU32(c.SP + (uint)32, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)32, 0);
                c.RA = 2147630104/*0x80023C18*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032710(c, m);
                // If the callee left RA at anything other than the expected return address,
                // control unwinds at once, without restoring the saved registers or SP.
                if (c.RA != 2147630104) return;
                // S2 is the list pointer and later the cursor over its 4-byte entries; zero means
                // there is no list for this pass, which then goes to the next pass.
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                if (c.S2 != 0) {
                    if (c.S6 == 0) {
                        c.A1 = 639;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = s.ReadU32(c.S7 + 212);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 212, c.A0);
                        c.A1 = 265;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    } else {
                        c.A1 = 639;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.A0 = s.ReadU32(c.S7 + 212);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 212, c.A0);
                        c.A3 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 2147630140/*0x80023C3C*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80032EDC(c, m);
                        c.A1 = 265;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        uint secondCount = c.V0;
                        c.V0 = c.V0 - (uint)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, secondCount);
                        c.A0 = s.ReadU32(c.S7 + 212);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 212, c.A0);
                        uint secondLast = c.V0;
                        c.A2 = c.V0 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 8, c.A2, secondLast);
                    }
                    // Same handle and start index as the list request, but with mode 1, so S4 gets
                    // the number of entries to scan.
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2147630180/*0x80023C64*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80032EDC(c, m);
                    c.S4 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    // A zero or negative count skips the scan, and the pass ends with no match.
                    if ((int)c.S4 <= 0) {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    } else {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        // S0 walks byte 1 of each entry and S2 walks byte 0. Both step by 4, so
                        // S0-1 always equals S2.
                        uint listStart = c.S2;
                        c.S0 = c.S2 + (uint)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 1, c.S0, listStart);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A1 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            c.V1 = s.ReadU32(c.S7 + 212);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 212, c.V1);
                            // Byte 1 of the entry picks a word in the table reached through the
                            // handle; the cell address is table + index*4 + 404, so index 3 gives
                            // table+416.
                            c.V0 = s.ReadU8(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = s.ReadU32(c.V1 + (uint)4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)4, c.V1);
                            uint entryIndex = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, entryIndex);
                            c.V1 = s.ReadU32(c.V1 + (uint)16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)16, c.V1);
                            uint entryOffset = c.V0;
                            c.V0 = c.V0 + (uint)404;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 404, c.V0, entryOffset);
                            uint tableBase = c.V1;
                            uint tableOffset = c.V0;
                            c.S5 = tableBase + tableOffset;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(21, 3, 2, c.S5, tableBase, tableOffset);
                            // S5 keeps the cell address so that after a match the tail can copy
                            // the cell's word to the output.
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                            c.RA = 2147630240/*0x80023CA0*/;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800142B4(c, m);
                            c.A1 = 41;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            // Byte 0 of the entry is the slot. Its record sits at result + (slot*3
                            // + base)*4 + 16, where base is read at offset 388 of the block that
                            // result+16 points to: slot 2 with base 5 gives result+60.
                            c.A0 = s.ReadU8(c.S0 - (uint)1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.A3 = s.ReadU32(c.V0 + (uint)16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + (uint)16, c.A3);
                            uint slot = c.A0;
                            c.V1 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, slot);
                            c.A3 = s.ReadU32(c.A3 + (uint)388);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + (uint)388, c.A3);
                            uint slotDouble = c.V1;
                            uint slotSingle = c.A0;
                            c.V1 = slotDouble + slotSingle;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, slotDouble, slotSingle);
                            uint slotTriple = c.V1;
                            uint slotBase = c.A3;
                            c.V1 = slotTriple + slotBase;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, slotTriple, slotBase);
                            uint slotIndex = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, slotIndex);
                            uint recordBase = c.V0;
                            uint recordOffset = c.V1;
                            c.V0 = recordBase + recordOffset;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, recordBase, recordOffset);
                            c.A3 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                            // S3 is the record word that func_80032DF8 turns into the value
                            // compared with the target. It is kept for the tail, which passes it
                            // again to func_80032EDC.
                            c.S3 = s.ReadU32(c.V0 + (uint)16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0 + (uint)16, c.S3);
                            c.T1 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                            // Outgoing stack arguments 0, 2, 0 at SP+16..24; A1=41, A2=0 and A3=0
                            // go in registers.
                            s.WriteU32(c.SP + (uint)16, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)16, 0);
                            s.WriteU32(c.SP + (uint)20, c.T1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + (uint)20, c.T1);
                            s.WriteU32(c.SP + (uint)24, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)24, 0);
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            c.RA = 2147630312/*0x80023CE8*/;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80032DF8(c, m);
                            c.T0 = s.ReadU32(c.SP + (uint)80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + (uint)80, c.T0);
                            // The value is compared with the first argument, which is read back
                            // from its home slot because A0 was reused.
                            if (c.V0 == c.T0) {
                                // On a match, S2 is not advanced, so it still points at the
                                // matching entry's first byte.
                                uint matchCursor = c.S0;
                                c.S0 = c.S0 + (uint)4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, matchCursor);
                                found = true;
                                break;
                            }
                            uint cursor = c.S0;
                            c.S0 = c.S0 + (uint)4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, cursor);
                            // S1 counts the scanned entries and the scan stops when it reaches S4,
                            // the entry count; the comparison is signed.
                            uint scanned = c.S1;
                            c.S1 = c.S1 + (uint)1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, scanned);
                            uint scannedCount = c.S1;
                            uint entryCount = c.S4;
                            c.V0 = (int)scannedCount < (int)entryCount ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, scannedCount, entryCount);
                            if (c.V0 == 0) break;
                            // S2 advances only when another entry will be scanned, keeping it
                            // paired with S0.
                            uint listCursor = c.S2;
                            c.S2 = c.S2 + (uint)4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, listCursor);
                        }
                        // A match exits both loops at once and skips the pass-counter step, so FP
                        // keeps the current pass's bit.
                        if (found) break;
                        uint listEnd = c.S2;
                        c.S2 = c.S2 + (uint)4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, listEnd);
                    }
                }
            }
            uint passBefore = c.S6;
            c.S6 = c.S6 + (uint)1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, passBefore);
            // The limit of 2 passes also acts as the mask for the second pass, so after the first
            // pass the same register serves both roles.
            c.FP = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
            uint pass = c.S6;
            uint passLimit = c.FP;
            c.V0 = (int)pass < (int)passLimit ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 30, c.V0, pass, passLimit);
            if (c.V0 == 0) break;
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // The output record gets the table cell's word at +0 and entry byte 1 at +4. Its mode at
        // +12 and position at +8 depend on entry byte 0.
        if (found) {
            c.V0 = s.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
            c.T1 = s.ReadU32(c.SP + (uint)84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + (uint)84, c.T1);
            s.WriteU32(c.T1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
            c.V0 = s.ReadU8(c.S2 + (uint)1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            s.WriteU32(c.T1 + (uint)4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1 + (uint)4, c.V0);
            // Byte 0 of the entry is also the slot used above. The value 1 gets the fixed second
            // form; any other value gets a measured position.
            c.V0 = s.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = 639;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.T1 = s.ReadU32(c.SP + (uint)84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + (uint)84, c.T1);
                c.A3 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // V1 still holds 1 from the comparison, so +12 receives 1 here.
                s.WriteU32(c.T1 + (uint)12, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1 + (uint)12, c.V1);
                c.RA = 2147630456/*0x80023D78*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The record word's length under key 639 gives the position stored at +8, as
                // (count-1)<<8; for example, a count of 3 stores 512.
                func_80032EDC(c, m);
                uint frameCount = c.V0;
                c.V0 = c.V0 - (uint)1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, frameCount);
                c.T0 = s.ReadU32(c.SP + (uint)84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + (uint)84, c.T0);
                uint lastFrame = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, lastFrame);
                s.WriteU32(c.T0 + (uint)8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + (uint)8, c.V0);
            } else {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.T0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // For slot byte 1, the mode at +12 is 2 and the position at +8 is 0.
                s.WriteU32(c.T1 + (uint)12, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T1 + (uint)12, c.T0);
                s.WriteU32(c.T1 + (uint)8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T1 + (uint)8, 0);
            }
            // The returned value is the pass mask that matched: 1 for the first pass, 2 for the
            // second.
            c.V0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
        } else {
            // A value of 0 means no pass matched; in that case the output record is not written.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // The callee-saved registers and RA are reloaded from the frame in the reverse of the
        // prologue, before the frame is released.
        c.RA = s.ReadU32(c.SP + (uint)76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)76, c.RA);
        c.FP = s.ReadU32(c.SP + (uint)72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + (uint)72, c.FP);
        c.S7 = s.ReadU32(c.SP + (uint)68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + (uint)68, c.S7);
        c.S6 = s.ReadU32(c.SP + (uint)64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + (uint)64, c.S6);
        c.S5 = s.ReadU32(c.SP + (uint)60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + (uint)60, c.S5);
        c.S4 = s.ReadU32(c.SP + (uint)56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)56, c.S4);
        c.S3 = s.ReadU32(c.SP + (uint)52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)52, c.S3);
        c.S2 = s.ReadU32(c.SP + (uint)48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)48, c.S2);
        c.S1 = s.ReadU32(c.SP + (uint)44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)44, c.S1);
        c.S0 = s.ReadU32(c.SP + (uint)40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)40, c.S0);
        uint spAtExit = c.SP;
        c.SP = c.SP + (uint)80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, spAtExit);
    }
}
