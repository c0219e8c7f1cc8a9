/*
 * Searches up to two passes for an entry whose looked-up record holds the first two arguments, and
 * on success fills four words at the third argument. Each pass builds an A2 value (0 on the first
 * pass, derived from func_80032EDC on the second). It then gets a pointer to 4-byte entries from
 * func_80032710 and an entry count from func_80032EDC, and walks the entries. Each entry is
 * resolved through func_800142B4 and a second func_80032710 call. The stored A0/A1 at
 * SP+0x50/0x54, the output pointer in FP and the base in S7 are shared by both passes. V0 returns
 * 1 for a first-pass match, 2 for a second-pass match, and 0 otherwise.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs arrive in c as MIPS registers: A0 and A1 are the two values to match and A2 points at
    /// the output words. The result is left in c.V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80023170(CpuContext c, IMemory m) {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory implementation
        // makes this line throw InvalidCastException.
        PSMemory memory = (PSMemory)m;
        uint prev, lhs, rhs;
        // found is set only when the inner walk matches an entry; it ends the outer loop and
        // selects the output-writing path after it.
        bool found = false;
        prev = c.SP;
        // Reserves 80 bytes. SP+0x10..0x20 hold the five stack arguments for func_80032710, and
        // SP+0x28..0x4C hold S0-S7, FP and RA. SP+0x50 and 0x54, just above the frame, hold A0 and
        // A1.
        c.SP = c.SP - 80;
        // Each Pgxp call records the operation just performed, by register number (29 is SP), and
        // runs only while CpuTracking is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-80), c.SP, prev); }
        memory.WriteU32(c.SP + 0x48, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 0x48, c.FP); }
        // FP keeps the output pointer for the whole call, because A2 is rebuilt for every call
        // below.
        c.FP = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 6, c.FP); }
        memory.WriteU32(c.SP + 0x40, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 0x40, c.S6); }
        // S6 counts passes, 0 then 1. Its value chooses how A2 is built and whether a match
        // returns 1 or 2.
        c.S6 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        memory.WriteU32(c.SP + 0x44, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 0x44, c.S7); }
        prev = c.V0;
        // S7 becomes 0x80065C90; the word at S7+0xD4 is reloaded as the first argument of each
        // lookup.
        c.S7 = c.V0 + 0x5C90;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 2, (short)0x5C90, c.S7, prev); }
        memory.WriteU32(c.SP + 0x4C, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x4C, c.RA); }
        memory.WriteU32(c.SP + 0x3C, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x3C, c.S5); }
        memory.WriteU32(c.SP + 0x38, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x38, c.S4); }
        memory.WriteU32(c.SP + 0x34, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x34, c.S3); }
        memory.WriteU32(c.SP + 0x30, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x30, c.S2); }
        memory.WriteU32(c.SP + 0x2C, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x2C, c.S1); }
        memory.WriteU32(c.SP + 0x28, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x28, c.S0); }
        // A0 and A1 are kept in memory because every call overwrites the argument registers; the
        // match test reads them back from these slots.
        memory.WriteU32(c.SP + 0x50, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 0x50, c.A0); }
        memory.WriteU32(c.SP + 0x54, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 0x54, c.A1); }
        while (true) {
            // Interrupts are polled at the head of each pass.
            Interrupts.Poll(c, m);
            // On the second pass A2 becomes (n-1)<<8, where n is func_80032EDC's result for A1 =
            // 0x27F, A2 = 0, A3 = 2. For example, n = 3 gives 0x200, while n = 0 wraps to
            // 0xFFFFFF00.
            if (c.S6 != 0) {
                c.A1 = 0x27F;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.A0 = memory.ReadU32(c.S7 + 0xD4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 0xD4, c.A0); }
                c.A3 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.RA = 0x800231CC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80032EDC(c, m);
                // A1 changes only after the call, so func_80032EDC sees 0x27F while func_80032710
                // gets 0x109.
                c.A1 = 0x109;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                prev = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                prev = c.V0;
                c.A2 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 8, c.A2, prev); }
            } else {
                // The 0x27F load is replaced at once, so both branches leave A1 = 0x109; on the
                // first pass A2 stays 0.
                c.A1 = 0x27F;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A1 = 0x109;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            }
            // Arguments for func_80032710: A0 from S7+0xD4, A1 = 0x109, A2 from the pass, A3 = 0,
            // plus stack words 0, 1, 0, 0, 0 at SP+0x10..0x20.
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.A0 = memory.ReadU32(c.S7 + 0xD4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 0xD4, c.A0); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.SP + 0x10, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10, 0); }
            memory.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
            memory.WriteU32(c.SP + 0x18, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x18, 0); }
            memory.WriteU32(c.SP + 0x1C, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x1C, 0); }
            memory.WriteU32(c.SP + 0x20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x20, 0); }
            c.RA = 0x80023208;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80032710(c, m);
            // If the callee leaves RA different from this call's return address, the method
            // returns immediately without restoring registers or releasing the frame. The later
            // func_80032710 call has the same check.
            if (c.RA != 0x80023208) { return; }
            // S2 points at the first 4-byte entry; a zero result skips the walk and goes straight
            // to the pass counter.
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
            if (c.S2 != 0) {
                // A2 is rebuilt for this call the same way as before the previous call, since that
                // value went to func_80032710; A0 is reloaded from S7+0xD4.
                if (c.S6 != 0) {
                    c.A1 = 0x27F;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.A0 = memory.ReadU32(c.S7 + 0xD4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 0xD4, c.A0); }
                    c.A3 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    c.RA = 0x8002322C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80032EDC(c, m);
                    c.A1 = 0x109;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    prev = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                    c.A0 = memory.ReadU32(c.S7 + 0xD4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 0xD4, c.A0); }
                    prev = c.V0;
                    c.A2 = c.V0 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 8, c.A2, prev); }
                } else {
                    c.A1 = 0x27F;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A0 = memory.ReadU32(c.S7 + 0xD4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 0xD4, c.A0); }
                    c.A1 = 0x109;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                }
                // With A3 = 1 and the same A1 and A2, the result of func_80032EDC becomes S3, the
                // number of entries to walk.
                c.A3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.RA = 0x80023254;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80032EDC(c, m);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                // The count is compared as signed, so zero or a negative count skips the walk.
                if ((int)c.S3 <= 0) {
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                } else {
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    prev = c.S2;
                    // S2 points at byte 0 of the current entry and S0 at byte 1, so S0+1 reads
                    // byte 2; both move 4 bytes per entry.
                    c.S0 = c.S2 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 18, (short)1, c.S0, prev); }
                    // For each entry, byte 2 selects a word slot and byte 1 a 12-byte row;
                    // together they lead to a pointer that func_80032710 checks for a match.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A1 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                        c.V1 = memory.ReadU32(c.S7 + 0xD4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 0xD4, c.V1); }
                        // Byte loads report Invalidate to the tracker rather than a tracked load.
                        c.V0 = memory.ReadU8(c.S0 + 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.V1 = memory.ReadU32(c.V1 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        c.V1 = memory.ReadU32(c.V1 + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x10, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 + 0x194;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x194, c.V0, prev); }
                        lhs = c.V1;
                        rhs = c.V0;
                        // S5 = [[[S7+0xD4]+4]+0x10] + 0x194 + 4*byte2. For example, byte 2 = 5
                        // gives offset 0x1A8. S5 survives the walk, and the word at S5 becomes
                        // output word 0 after a match.
                        c.S5 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 3, 2, c.S5, lhs, rhs); }
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                        c.RA = 0x80023290;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Called with A0 = S5, A1 = 1, A2 = 0; the returned V0 is the base for the
                        // row address built next.
                        func_800142B4(c, m);
                        // A1 = 0x309 and A2 = 0 are staged for the coming func_80032710 call, and
                        // A3 later copies A2, so A3 is 0 too.
                        c.A1 = 0x309;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                        c.A0 = memory.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                        c.A3 = memory.ReadU32(c.V0 + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 0x10, c.A3); }
                        prev = c.A0;
                        // The row offset is (3*byte1 + [[V0+0x10]+0x184])*4. For example, byte 1 =
                        // 2 and a stored value of 4 give (6+4)*4 = 40, so S4 is read from V0+0x38.
                        c.V1 = c.A0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, prev); }
                        c.A3 = memory.ReadU32(c.A3 + 0x184);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 + 0x184, c.A3); }
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs); }
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                        c.A3 = c.A2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
                        // S4 is the pointer handed to func_80032710 here. On a match it is also
                        // the A0 for the final func_80032EDC call.
                        c.S4 = memory.ReadU32(c.V0 + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.V0 + 0x10, c.S4); }
                        // The second stack word is 2 for this call, against 1 in the outer lookup;
                        // the other four stay zero.
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        memory.WriteU32(c.SP + 0x10, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10, 0); }
                        memory.WriteU32(c.SP + 0x14, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
                        memory.WriteU32(c.SP + 0x18, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x18, 0); }
                        memory.WriteU32(c.SP + 0x1C, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x1C, 0); }
                        memory.WriteU32(c.SP + 0x20, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x20, 0); }
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        c.RA = 0x800232E0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80032710(c, m);
                        if (c.RA != 0x800232E0) { return; }
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        bool matched = false;
                        // A match needs a non-zero result whose word at +0x14 equals the caller's
                        // A1 and whose word at +0x10 equals the caller's A0. The +0x10 word is
                        // read only when +0x14 already agrees.
                        if (c.V1 != 0) {
                            c.V0 = memory.ReadU32(c.V1 + 0x14);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x14, c.V0); }
                            c.T0 = memory.ReadU32(c.SP + 0x54);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x54, c.T0); }
                            if (c.V0 == c.T0) {
                                c.V0 = memory.ReadU32(c.V1 + 0x10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x10, c.V0); }
                                c.T0 = memory.ReadU32(c.SP + 0x50);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x50, c.T0); }
                                matched = c.V0 == c.T0;
                            }
                        }
                        prev = c.S0;
                        // S0 advances before the match decision. On a match it is overwritten with
                        // the return value, while S2 still points at the matching entry.
                        c.S0 = c.S0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, prev); }
                        if (matched) {
                            // Return value: 1 for a match in the first pass, 2 in the second.
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                            if (c.S6 != 0) {
                                c.S0 = 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                            }
                            found = true;
                            break;
                        }
                        prev = c.S1;
                        // The walk stops after S3 entries. S2 steps forward only when another
                        // entry follows, so after a match it still addresses the matched entry.
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                        lhs = c.S1;
                        rhs = c.S3;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 19, c.V0, lhs, rhs); }
                        if (c.V0 == 0) { break; }
                        prev = c.S2;
                        c.S2 = c.S2 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)4, c.S2, prev); }
                    }
                    if (found) { break; }
                    prev = c.S2;
                    // S2 also moves once after an unmatched walk; the next pass reassigns it from
                    // func_80032710, and without a match it is never read again.
                    c.S2 = c.S2 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)4, c.S2, prev); }
                }
            }
            prev = c.S6;
            c.S6 = c.S6 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)1, c.S6, prev); }
            prev = c.S6;
            // The outer loop stops once S6 reaches 2, so at most two passes run; a match ends it
            // sooner through found.
            c.V0 = (int)c.S6 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 22, (short)2, c.V0, prev); }
            if (c.V0 == 0) { break; }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        // On success four words are written at FP: +0 the word at S5, +4 entry byte 1, and +8 and
        // +0xC chosen by entry byte 0.
        if (found) {
            c.V0 = memory.ReadU32(c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S5, c.V0); }
            memory.WriteU32(c.FP, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.FP, c.V0); }
            c.V0 = memory.ReadU8(c.S2 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            memory.WriteU32(c.FP + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.FP + 4, c.V0); }
            c.V0 = memory.ReadU8(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // When entry byte 0 is not 1, +0xC gets 1 and +8 gets (n-1)<<8, where n comes from
            // func_80032EDC on S4 with A1 = 0x27F, A2 = 0, A3 = 2. For example, n = 2 stores
            // 0x100.
            if (c.V0 != c.V1) {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                c.A1 = 0x27F;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.A3 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // V1 still holds the constant 1 from the comparison, and that is the value stored
                // at +0xC.
                memory.WriteU32(c.FP + 0xC, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.FP + 0xC, c.V1); }
                c.RA = 0x8002339C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80032EDC(c, m);
                prev = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                memory.WriteU32(c.FP + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.FP + 8, c.V0); }
            } else {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                // When entry byte 0 equals 1, +0xC gets 2 and +8 gets 0, with no further call.
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU32(c.FP + 0xC, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.FP + 0xC, c.V0); }
                memory.WriteU32(c.FP + 8, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.FP + 8, 0); }
            }
            // S0 holds 1 or 2, set when the match was found.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        } else {
            // Without a match in either pass, 0 is returned and the words at FP are left as they
            // were.
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        // Restores RA, FP and S0-S7 from the frame, then frees the 80 bytes. The A0/A1 copies at
        // SP+0x50/0x54 stay in the caller's area.
        c.RA = memory.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x4C, c.RA); }
        c.FP = memory.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 0x48, c.FP); }
        c.S7 = memory.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 0x44, c.S7); }
        c.S6 = memory.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x40, c.S6); }
        c.S5 = memory.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x3C, c.S5); }
        c.S4 = memory.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x38, c.S4); }
        c.S3 = memory.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x34, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x30, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x2C, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x28, c.S0); }
        prev = c.SP;
        c.SP = c.SP + 0x50;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, prev); }
    }
}
