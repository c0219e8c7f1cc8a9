/*
 * Handles one mode value passed in A0 (6, 7 or another value). It picks a 76-byte entry from a
 * table reached through the pointer stored at 0x80060000+2312 and builds a name in the stack
 * buffer at SP+48. It then gets a value from func_80048C58, keeps it in the stack slot SP+624, and
 * passes it to func_80048C78 with a 128-byte header, three 128-byte stack blocks and 45 128-byte
 * blocks taken from the same table. Each external call sits in a loop that retries at most three
 * times. After each loop, func_8006FE28 receives the attempt count, the limit 3 and a block of
 * pointers at SP+24, and a nonzero result from it ends the routine. The globals at 0x80072218 and
 * 0x8007221C are set and cleared around these stages, and RestoreFrame undoes the 664-byte frame
 * before every return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.Crash_Bandicoot_3_Warped_main;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Reads its mode only from c.A0 and keeps it in S4 for the whole run. Every other input comes
    /// from memory reached through fixed addresses, and every exit path runs RestoreFrame once
    /// before leaving.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800708C0(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory. Callees are still handed the original m, so only
        // this method uses the typed reference.
        PSMemory p = (PSMemory)m;
        // trk0 keeps the old SP only so the PGXP mirror of the subtraction can see both values.
        uint trk0 = c.SP;
        c.SP = c.SP - 664;
        // Each PgxpCpu call repeats the operation just done, using MIPS register numbers (29 is
        // SP, 31 is RA, 2 is V0, 4 is A0, 16 to 21 are S0 to S5) and the new value, so precision
        // tracking follows the same data flow. It runs only while Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -664, c.SP, trk0); }
        // S4 is saved first because the next step overwrites it with the mode from A0. All saves
        // go to offsets 632 to 656, which RestoreFrame reads back.
        p.WriteU32(c.SP + 648, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 648, c.S4); }
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        // The high half 0x80060000 plus 2312 gives the address of the table pointer. The same
        // pointer is read again later through V1 and S5 because A0 is reused for arguments.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A0 = p.ReadU32(c.V0 + 2312);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 2312, c.A0); }
        // -1 is the starting value of the SP+624 slot. Every later call to func_80048C58
        // overwrites it, including failed calls that return a negative value.
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // RA, S5, S3, S2, S1 and S0 are saved here because the routine makes many calls and uses
        // all six S registers. RestoreFrame depends on these exact offsets.
        p.WriteU32(c.SP + 656, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 656, c.RA); }
        p.WriteU32(c.SP + 652, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 652, c.S5); }
        p.WriteU32(c.SP + 644, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 644, c.S3); }
        p.WriteU32(c.SP + 640, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 640, c.S2); }
        p.WriteU32(c.SP + 636, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 636, c.S1); }
        p.WriteU32(c.SP + 632, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 632, c.S0); }
        p.WriteU32(c.SP + 624, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 624, c.V0); }
        // The word at table+8 works as an entry count and the word at table+12 as the selected
        // index. They decide whether S3 points at an entry or stays 0.
        c.V0 = p.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8, c.V0); }
        c.V1 = p.ReadU32(c.A0 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 12, c.V1); }
        // A count of zero or less leaves S3 at 0, which every later S3 == 0 test treats as having
        // no entry. The slt result computed here is not used on this side.
        if ((int)c.V0 <= 0) {
            { uint s=c.V1; uint t=c.V0; c.V0 = ((int)s < (int)t) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, s, t); } }
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        } else {
            { uint s=c.V1; uint t=c.V0; c.V0 = ((int)s < (int)t) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, s, t); } }
            // With a positive count, only index < count is tested, using a signed compare. An
            // index at or past the count also leaves S3 at 0.
            if (c.V0 == 0) {
                { uint trk_u=c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, trk_u); } }
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            } else {
                { uint trk_u=c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, trk_u); } }
                { uint trk4=c.V0; uint trk5=c.V1; c.V0 = trk4 + trk5; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, trk4, trk5); } }
                { uint trk6=c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, trk6); } }
                { uint trk7=c.V0; uint trk8=c.V1; c.V0 = trk7 - trk8; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, trk7, trk8); } }
                { uint trk9=c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, trk9); } }
                { uint trk10=c.V0; c.V0 = c.V0 + 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 40, c.V0, trk10); } }
                { uint trk11=c.A0; uint trk12=c.V0; c.S3 = trk11 + trk12; if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 4, 2, c.S3, trk11, trk12); } }
            }
        }
        // S0 holds the constant 6 for the mode tests at both this branch and the one further down.
        // It is not overwritten until the retry loop that follows.
        c.S0 = 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        // Both sides set V0 to SP+624, the address of the result slot. Only mode 6 also clears
        // three globals first.
        if (c.S4 != c.S0) {
            { uint trk73=c.SP; c.V0 = c.SP + 624; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 624, c.V0, trk73); } }
        } else {
            { uint trk74=c.SP; c.V0 = c.SP + 624; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 624, c.V0, trk74); } }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Mode 6 clears 0x80072220, 0x80072218 and 0x8007221C. The last two are pointed to
            // from the SP+24 block and later set to 1. The first is read back as the sixth
            // argument of the second name-building call.
            p.WriteU32(c.V0 + 8736, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8736, 0U); }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.V0 + 8728, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8728, 0U); }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.V0 + 8732, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8732, 0U); }
            { uint trk75=c.SP; c.V0 = c.SP + 624; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 624, c.V0, trk75); } }
        }
        // Builds the block that func_8006FE28 receives as A3: SP+24 holds the address of the
        // SP+624 slot, SP+32 holds 0x80072218, SP+36 holds 0x8007221C and SP+40 holds the name
        // buffer SP+48. Offset 28 is not written by this routine.
        p.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        { uint trk13=c.V0; c.V0 = c.V0 + 8728; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8728, c.V0, trk13); } }
        { uint trk76=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk76); } }
        p.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32, c.V0); }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        { uint trk14=c.V0; c.V0 = c.V0 + 8732; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8732, c.V0, trk14); } }
        p.WriteU32(c.SP + 40, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 40, c.A0); }
        // skipSwitch marks the case of an entry whose first word is 0 in a mode other than 6. In
        // that case V0 holds func_80048120's result rather than 6, so the mode-6 test further down
        // must be skipped.
        bool skipSwitch = false;
        // Without an entry, V0 is set to 6 only so the later S4 == V0 test compares the mode
        // against 6.
        if (c.S3 == 0) {
            p.WriteU32(c.SP + 36, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36, c.V0); }
            c.V0 = 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            p.WriteU32(c.SP + 36, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36, c.V0); }
            // The entry's first word selects the path: nonzero leads to the used-entry paths, and
            // zero builds a name from the entry's own record.
            c.V0 = p.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
            if (c.V0 != 0) {
                c.V0 = 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                // A1 and A2 get the fixed addresses 0x80070000-5468 and 0x80070000-5476, and A3
                // gets the record address computed below.
                c.V0 = 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                { uint trk15=c.A1; c.A1 = c.A1 - 5468; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -5468, c.A1, trk15); } }
                c.A2 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                { uint trk16=c.A2; c.A2 = c.A2 - 5476; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -5476, c.A2, trk16); } }
                // A3 becomes table + 1180 + 40 * (entry word at +8). For a word of 3 the steps
                // give 12, then 15, 120, and 1300, so A3 = table+1300.
                c.V0 = p.ReadU32(c.S3 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 8, c.V0); }
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                { uint trk17=c.V0; c.A3 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 2, 2, c.A3, trk17); } }
                { uint trk18=c.A3; uint trk19=c.V0; c.A3 = trk18 + trk19; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, trk18, trk19); } }
                { uint trk20=c.A3; c.A3 = c.A3 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 3, c.A3, trk20); } }
                // The table pointer is read again through V1 because A0 now holds the name buffer.
                c.V0 = p.ReadU32(c.V1 + 2312);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 2312, c.V0); }
                { uint trk21=c.A3; c.A3 = c.A3 + 1180; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1180, c.A3, trk21); } }
                { uint trk22=c.V0; uint trk23=c.A3; c.A3 = trk22 + trk23; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 7, c.A3, trk22, trk23); } }
                c.RA = 2147944896;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // RA gets a fixed value before every call, so callees that save and restore RA
                // always see the same link value.
                Crash_Bandicoot_3_Warped_main.func_80048120(c, m);
                // Mode 6 with an entry whose first word is 0 takes a separate short path. This
                // path calls func_80048CC8 on the name and then returns without reaching the later
                // stages.
                if (c.S4 == c.S0) {
                    // A0 = 20 is the only argument given to VSync_main, here and at every other
                    // call to it in this routine.
                    c.A0 = 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2147944912;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
                    // S1 counts attempts and S2 holds the value 1, which is the result that counts
                    // as success from func_80048CC8. Both are callee-saved, so they survive the
                    // calls in the loop.
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.S2 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                    // Interrupts.Poll runs on every pass of this loop and of every other loop in
                    // the routine, so the runtime can deliver pending interrupts while the routine
                    // waits. The loop tries func_80048CC8 on the name buffer at most three times.
                    while (true) {
                        Interrupts.Poll(c, m);
                        { uint trk77=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk77); } }
                        c.RA = 2147944928;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Crash_Bandicoot_3_Warped_main.func_80048CC8(c, m);
                        c.A0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // The result is moved to S0 because the VSync_main call that follows
                        // overwrites V0. S0's earlier value 6 is not needed again on this path.
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        c.RA = 2147944940;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
                        // On success A0 gets the attempts used so far. If it succeeds on the first
                        // try, A0 is 0.
                        if (c.S0 == c.S2) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        { uint trk24=c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, trk24); } }
                        { uint trk78=c.S1; c.V0 = (int)c.S1 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 3, c.V0, trk78); } }
                        if (c.V0 == 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    }
                    // The check after each retry loop uses the same arguments: A0 is the attempt
                    // count, A1 is the limit 3, A2 is 0x80070000-256, and A3 is the pointer block
                    // at SP+24.
                    c.A1 = 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 2147942400;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                    { uint trk79=c.A2; c.A2 = c.A2 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -256, c.A2, trk79); } }
                    { uint trk80=c.SP; c.A3 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, trk80); } }
                    c.RA = 2147944984;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8006FE28(c, m);
                    // A result of zero leads to func_800715B4(7). Either way this path ends here.
                    if (c.V0 == 0) {
                        c.A0 = 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.RA = 2147945000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800715B4(c, m);
                    }
                    RestoreFrame();
                    return;
                }
                // Reached only for an entry whose first word is 0 in a mode other than 6.
                skipSwitch = true;
            }
        }
        // Mode 6 with no entry, or with an entry whose first word is nonzero, calls
        // func_800715B4(7) and then continues as mode 7. That change selects the mode-7 branches
        // further down.
        if (!skipSwitch && c.S4 == c.V0) {
            c.A0 = 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147945028;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800715B4(c, m);
            c.S4 = 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
        }
        // nameBuilt is set only when an entry exists and its first word is nonzero. In that case
        // the name comes from that entry's record. Otherwise the name is built from the table's
        // own last record.
        bool nameBuilt = false;
        if (c.S3 == 0) {
            // S5 keeps the high half 0x80060000, so the table pointer can be read again after
            // calls that overwrite A0.
            c.S5 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
        } else {
            c.S5 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
            c.V0 = p.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
            if (c.V0 == 0) {
                { uint trk81=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk81); } }
            } else {
                { uint trk82=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk82); } }
                // This uses the same arguments and the same record address (table + 1180 + 40 *
                // entry word at +8) as the name-building call in the earlier branch.
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                { uint trk25=c.A1; c.A1 = c.A1 - 5468; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -5468, c.A1, trk25); } }
                c.A2 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                { uint trk26=c.A2; c.A2 = c.A2 - 5476; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -5476, c.A2, trk26); } }
                c.V0 = p.ReadU32(c.S3 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 8, c.V0); }
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                { uint trk27=c.V0; c.A3 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 2, 2, c.A3, trk27); } }
                { uint trk28=c.A3; uint trk29=c.V0; c.A3 = trk28 + trk29; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, trk28, trk29); } }
                { uint trk30=c.A3; c.A3 = c.A3 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 3, c.A3, trk30); } }
                c.V0 = p.ReadU32(c.V1 + 2312);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 2312, c.V0); }
                { uint trk31=c.A3; c.A3 = c.A3 + 1180; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1180, c.A3, trk31); } }
                { uint trk32=c.V0; uint trk33=c.A3; c.A3 = trk32 + trk33; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 7, c.A3, trk32, trk33); } }
                c.RA = 2147945108;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.func_80048120(c, m);
                nameBuilt = true;
            }
        }
        if (!nameBuilt) {
            // The word at table+32 minus 1 gives the index of the last record. When that word is
            // 0, S1 is -1 and the number S2 stays 0.
            c.A0 = p.ReadU32(c.S5 + 2312);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 2312, c.A0); }
            c.V0 = p.ReadU32(c.A0 + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 32, c.V0); }
            { uint trk83=c.V0; c.S1 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, -1, c.S1, trk83); } }
            if ((int)c.S1 < 0) {
                c.S2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            } else {
                c.S2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                { uint trk34=c.S1; c.V0 = c.S1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, trk34); } }
                { uint trk35=c.V0; uint trk36=c.S1; c.V0 = trk35 + trk36; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, trk35, trk36); } }
                { uint trk37=c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, trk37); } }
                { uint trk38=c.V0; c.S0 = c.V0 + 1180; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 1180, c.S0, trk38); } }
                { uint trk39=c.A0; uint trk40=c.S0; c.A0 = trk39 + trk40; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 16, c.A0, trk39, trk40); } }
                c.RA = 2147945168;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Only a nonzero result from func_800713DC lets the two digit bytes of the record
                // set S2. Otherwise S2 stays 0.
                func_800713DC(c, m);
                if (c.V0 != 0) {
                    { uint trk84=c.S2; c.V0 = (int)c.S2 < 100 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 100, c.V0, trk84); } }
                    // A0 is not preserved across a call under the MIPS convention, so the record
                    // address is rebuilt from S5 and S0.
                    c.A0 = p.ReadU32(c.S5 + 2312);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 2312, c.A0); }
                    { uint trk41=c.A0; uint trk42=c.S0; c.A0 = trk41 + trk42; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 16, c.A0, trk41, trk42); } }
                    // S2 = 10 * (byte at +12 minus 48) + byte at +13 minus 47. For bytes 50 and 55
                    // the steps give 2, 10, 20, 75, and 28.
                    c.V1 = p.ReadU8(c.A0 + 12);
                    // Byte loads are not tracked by value, so the PGXP data for register 3 is
                    // dropped instead.
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    { uint trk43=c.V1; c.V1 = c.V1 - 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -48, c.V1, trk43); } }
                    { uint trk44=c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, trk44); } }
                    { uint trk45=c.V0; uint trk46=c.V1; c.V0 = trk45 + trk46; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, trk45, trk46); } }
                    c.V1 = p.ReadU8(c.A0 + 13);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    { uint trk47=c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, trk47); } }
                    { uint trk48=c.V0; uint trk49=c.V1; c.V0 = trk48 + trk49; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, trk48, trk49); } }
                    { uint trk50=c.V0; c.S2 = c.V0 - 47; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, -47, c.S2, trk50); } }
                }
            }
            { uint trk85=c.S2; c.V0 = (int)c.S2 < 100 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 100, c.V0, trk85); } }
            // Values of 100 or more are capped at 99. Smaller values pass unchanged because the
            // compare is signed, and that includes negative ones.
            if (c.V0 != 0) {
                { uint trk86=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk86); } }
            } else {
                { uint trk87=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk87); } }
                c.S2 = 99;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            }
            // func_80048120 gets the name buffer, three fixed addresses and two more arguments.
            // Under the MIPS convention the fifth and sixth arguments go on the stack at SP+16 and
            // SP+20: the capped number S2 and the global at 0x80072220.
            c.A1 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            { uint trk51=c.A1; c.A1 = c.A1 - 5424; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -5424, c.A1, trk51); } }
            c.A2 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            { uint trk52=c.A2; c.A2 = c.A2 - 5476; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -5476, c.A2, trk52); } }
            c.A3 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = p.ReadU32(c.V0 + 8736);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8736, c.V0); }
            { uint trk53=c.A3; c.A3 = c.A3 - 5408; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -5408, c.A3, trk53); } }
            p.WriteU32(c.SP + 16, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16, c.S2); }
            p.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
            c.RA = 2147945284;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.func_80048120(c, m);
        }
        // slotUsed is true only when an entry exists and its first word is nonzero. V0 is set to 7
        // on every side, so the mode test below compares against 7.
        bool slotUsed = false;
        if (c.S3 == 0) {
            c.V0 = 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            c.V0 = 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = p.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
            if (c.V0 != 0) {
                c.V0 = 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                slotUsed = true;
            } else {
                c.V0 = 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
        }
        if (!slotUsed) {
            // For modes other than 7 without a used entry, only the counter is reset, and control
            // goes on to the general stage below.
            if (c.S4 != c.V0) {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            } else {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.A0 = 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147945324;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // In mode 7 without a used entry, the routine calls func_80048C58 with 0x10200
                // (65536 | 512) as its second argument instead of 2. It then returns right after
                // the check.
                Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                { uint trk88=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk88); } }
                // Accepts the first non-negative result from func_80048C58, trying at most three
                // times. Every result is stored in SP+624, so after three failures the slot holds
                // the last negative value.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 65536;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    { uint trk89=c.A1; c.A1 = c.A1 | 512; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 512, c.A1, trk89); } }
                    c.RA = 2147945344;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Crash_Bandicoot_3_Warped_main.func_80048C58(c, m);
                    if ((int)c.V0 >= 0) {
                        p.WriteU32(c.SP + 624, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 624, c.V0); }
                        break;
                    } else {
                        p.WriteU32(c.SP + 624, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 624, c.V0); }
                        { uint trk54=c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, trk54); } }
                        { uint trk90=c.S1; c.V0 = (int)c.S1 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 3, c.V0, trk90); } }
                        if (c.V0 == 0) {
                            { uint trk91=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk91); } }
                            break;
                        } else {
                            { uint trk92=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk92); } }
                        }
                    }
                }
                // A0 is the number of failed attempts: 0 after an immediate success, 3 after three
                // failures.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                { uint trk55=c.A2; c.A2 = c.A2 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -256, c.A2, trk55); } }
                { uint trk93=c.SP; c.A3 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, trk93); } }
                c.RA = 2147945392;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8006FE28(c, m);
                // A result of zero calls func_80071408 with the address of the SP+624 slot, sets
                // 0x80072218 to 1 and calls func_800715B4(8). This path then returns.
                if (c.V0 == 0) {
                    { uint trk94=c.SP; c.A0 = c.SP + 624; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 624, c.A0, trk94); } }
                    c.RA = 2147945408;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80071408(c, m);
                    c.V1 = 2147942400;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU32(c.V1 + 8728, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8728, c.V0); }
                    c.A0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2147945428;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800715B4(c, m);
                }
                RestoreFrame();
                return;
            }
        } else {
            // With a used entry, mode 7 first calls func_800715B4(8). Every mode then falls
            // through to the general stage.
            if (c.S4 != c.V0) {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            } else {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.A0 = 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147945452;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800715B4(c, m);
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            }
        }
        { uint trk95=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk95); } }
        // This stage calls func_80048C58 on the name buffer with 2 as the second argument, trying
        // at most three times. The result is kept in SP+624 for every write below.
        while (true) {
            Interrupts.Poll(c, m);
            c.A1 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2147945468;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.func_80048C58(c, m);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.SP + 624, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 624, c.V0); }
                break;
            } else {
                p.WriteU32(c.SP + 624, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 624, c.V0); }
                { uint trk56=c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, trk56); } }
                { uint trk96=c.S1; c.V0 = (int)c.S1 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 3, c.V0, trk96); } }
                if (c.V0 == 0) {
                    { uint trk97=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk97); } }
                    break;
                } else {
                    { uint trk98=c.SP; c.A0 = c.SP + 48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, trk98); } }
                }
            }
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.A1 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        { uint trk57=c.A2; c.A2 = c.A2 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -256, c.A2, trk57); } }
        { uint trk99=c.SP; c.A3 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, trk99); } }
        c.RA = 2147945516;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8006FE28(c, m);
        // A nonzero check result skips all the writing. Control falls to the final RestoreFrame,
        // and the 127 put in S1 is not used.
        if (c.V0 != 0) {
            c.S1 = 127;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        } else {
            c.S1 = 127;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            { uint trk100=c.SP; c.V0 = c.SP + 623; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 623, c.V0, trk100); } }
            while (true) {
                Interrupts.Poll(c, m);
                p.WriteU8(c.V0, 0);
                // Byte stores are not tracked by value, so the cleared byte is marked invalid in
                // PGXP memory.
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0); }
                { uint trk58=c.S1; c.S1 = c.S1 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, -1, c.S1, trk58); } }
                if ((int)c.S1 < 0) {
                    break;
                }
                { uint trk101=c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, trk101); } }
            }
            { uint trk102=c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, trk102); } }
            { uint trk103=c.SP; c.S0 = c.SP + 500; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 500, c.S0, trk103); } }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            { uint trk59=c.A1; c.A1 = c.A1 - 5392; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -5392, c.A1, trk59); } }
            // The header's first four bytes are set to the fixed values 83, 67, 19 and 1.
            c.V0 = 83;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8(c.SP + 496, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 496, c.V0); }
            c.V0 = 67;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8(c.SP + 497, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 497, c.V0); }
            c.V0 = 19;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8(c.SP + 498, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 498, c.V0); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8(c.SP + 499, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 499, c.V0); }
            c.RA = 2147945596;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_80048120 fills the header from offset 4, using the fixed address
            // 0x80070000-5392 in A1.
            Crash_Bandicoot_3_Warped_main.func_80048120(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2147945608;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_80070760 gets the same header position and the length 32.
            func_80070760(c, m);
            c.A0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            { uint trk104=c.SP; c.A3 = c.SP + 592; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 592, c.A3, trk104); } }
            // S1 is cleared again for the header write, and S2 = 128 is the byte count the write
            // must return.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            c.S2 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            // S0 = 0x80070000-29032 is kept in a callee-saved register, so the word at S0+420 can
            // be read as A1 for each of the three func_80018820 calls.
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            { uint trk105=c.S0; c.S0 = c.S0 - 29032; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -29032, c.S0, trk105); } }
            c.A1 = p.ReadU32(c.S0 + 420);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 420, c.A1); }
            { uint trk106=c.SP; c.V0 = c.SP + 112; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 112, c.V0, trk106); } }
            p.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            p.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20, 0U); }
            c.RA = 2147945656;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.func_80018820(c, m);
            c.A0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            c.A1 = p.ReadU32(c.S0 + 420);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 420, c.A1); }
            { uint trk107=c.SP; c.V0 = c.SP + 240; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 240, c.V0, trk107); } }
            p.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            p.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20, 0U); }
            c.RA = 2147945688;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.func_80018820(c, m);
            c.A0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A2 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.A1 = p.ReadU32(c.S0 + 420);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 420, c.A1); }
            { uint trk108=c.SP; c.V0 = c.SP + 368; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 368, c.V0, trk108); } }
            p.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            p.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20, 0U); }
            c.RA = 2147945720;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.func_80018820(c, m);
            // This writes the header: func_80048C78 gets the SP+624 value, SP+496 and 128, and the
            // loop stops when 128 comes back or after three tries.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = p.ReadU32(c.SP + 624);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 624, c.A0); }
                { uint trk109=c.SP; c.A1 = c.SP + 496; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 496, c.A1, trk109); } }
                c.A2 = 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2147945736;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.func_80048C78(c, m);
                if (c.V0 == c.S2) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    break;
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                { uint trk60=c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, trk60); } }
                { uint trk110=c.S1; c.V0 = (int)c.S1 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 3, c.V0, trk110); } }
                if (c.V0 == 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    break;
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            }
            c.A1 = 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            { uint trk61=c.A2; c.A2 = c.A2 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -256, c.A2, trk61); } }
            { uint trk111=c.SP; c.A3 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, trk111); } }
            c.RA = 2147945780;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8006FE28(c, m);
            // A nonzero check result skips the block writes and leaves through the final
            // RestoreFrame.
            if (c.V0 != 0) {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            } else {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                { uint trk112=c.SP; c.S2 = c.SP + 112; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, 112, c.S2, trk112); } }
                c.S4 = 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                // Writes the three stack blocks in order. Each block has its own three tries,
                // because S1 is reset before the next block starts.
                while (true) {
                    Interrupts.Poll(c, m);
                    { uint trk62=c.S3; c.S0 = c.S3 << 7; if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 19, 7, c.S0, trk62); } }
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = p.ReadU32(c.SP + 624);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 624, c.A0); }
                        { uint trk113=c.S2; uint trk114=c.S0; c.A1 = trk113 + trk114; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 18, 16, c.A1, trk113, trk114); } }
                        c.A2 = 128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.RA = 2147945820;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Crash_Bandicoot_3_Warped_main.func_80048C78(c, m);
                        if (c.V0 == c.S4) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        { uint trk63=c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, trk63); } }
                        { uint trk115=c.S1; c.V0 = (int)c.S1 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 3, c.V0, trk115); } }
                        if (c.V0 == 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    }
                    c.A1 = 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 2147942400;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                    { uint trk64=c.A2; c.A2 = c.A2 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -256, c.A2, trk64); } }
                    { uint trk116=c.SP; c.A3 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, trk116); } }
                    c.RA = 2147945864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8006FE28(c, m);
                    // A nonzero check result after any block ends the routine at once. The
                    // increment of S3 just before returning has no further effect.
                    if (c.V0 != 0) {
                        { uint trk117=c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, trk117); } }
                        RestoreFrame();
                        return;
                    }
                    { uint trk65=c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, trk65); } }
                    { uint trk118=c.S3; c.V0 = (int)c.S3 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 3, c.V0, trk118); } }
                    // The loop ends after block index 2, so exactly three blocks are written when
                    // every check returns 0.
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                }
                // func_80071B5C runs once before the table blocks. 0x8007221C stays at 1 for the
                // whole time they are written and goes back to 0 after the last one.
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                c.RA = 2147945892;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80071B5C(c, m);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                p.WriteU32(c.V1 + 8732, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8732, c.V0); }
                c.S4 = 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // S3 was reset to 0 before this loop, so the test at the end of the first pass
                // breaks it. This outer loop body therefore runs exactly once.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = p.ReadU32(c.V0 + 2312);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2312, c.V0); }
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                    { uint trk119=c.V0; c.S0 = c.V0 + 1780; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 1780, c.S0, trk119); } }
                    // S2 counts blocks from 0 to 44 with an unsigned compare. The loop ends after
                    // 45 writes of 128 bytes, 5760 bytes in all.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        // Each table block gets at most three tries and must return 128, using the
                        // same value from SP+624 as the earlier writes.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = p.ReadU32(c.SP + 624);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 624, c.A0); }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                            c.A2 = 128;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.RA = 2147945944;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Crash_Bandicoot_3_Warped_main.func_80048C78(c, m);
                            if (c.V0 == c.S4) {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                break;
                            }
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            { uint trk66=c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, trk66); } }
                            { uint trk120=c.S1; c.V0 = (int)c.S1 < 3 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 3, c.V0, trk120); } }
                            if (c.V0 == 0) {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                break;
                            }
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        }
                        c.A1 = 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.A2 = 2147942400;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                        { uint trk67=c.A2; c.A2 = c.A2 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -256, c.A2, trk67); } }
                        { uint trk121=c.SP; c.A3 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, trk121); } }
                        c.RA = 2147945988;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8006FE28(c, m);
                        // A nonzero check result during any table block returns at once and leaves
                        // 0x8007221C at 1.
                        if (c.V0 != 0) {
                            { uint trk68=c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, trk68); } }
                            RestoreFrame();
                            return;
                        }
                        { uint trk69=c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, trk69); } }
                        { uint trk122=c.S2; c.V0 = c.S2 < 45 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 18, 45, c.V0, trk122); } }
                        if (c.V0 == 0) {
                            break;
                        }
                        { uint trk123=c.S0; c.S0 = c.S0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 128, c.S0, trk123); } }
                    }
                    { uint trk70=c.S0; c.S0 = c.S0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 128, c.S0, trk70); } }
                    { uint trk71=c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, trk71); } }
                    if ((int)c.S3 > 0) {
                        break;
                    }
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.RA = 2147946028;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // After all 45 blocks, this fixed sequence runs in order: func_80071BD0, clear
                // 0x8007221C, func_80071408 with the address of the SP+624 slot, func_80071590(2),
                // func_800715B4(0), func_800714AC, and func_80071590(16).
                func_80071BD0(c, m);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                p.WriteU32(c.V0 + 8732, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8732, 0U); }
                { uint trk124=c.SP; c.A0 = c.SP + 624; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 624, c.A0, trk124); } }
                c.RA = 2147946044;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80071408(c, m);
                c.A0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147946052;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80071590(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 2147946060;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800715B4(c, m);
                c.RA = 2147946068;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800714AC(c, m);
                c.A0 = 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147946076;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80071590(c, m);
            }
        }
        // Shared exit for the paths that fall through: a nonzero check after the general-stage
        // call to func_80048C58, a nonzero check after the header write, and the end of the full
        // sequence.
        RestoreFrame();

        // Local function that reads RA and S5 to S0 back from the offsets used at entry and then
        // releases the 664-byte frame. It must run exactly once per exit, after the last use of
        // any stack slot, because SP moves back above them.
        void RestoreFrame() {
            c.RA = p.ReadU32(c.SP + 656);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 656, c.RA); }
            c.S5 = p.ReadU32(c.SP + 652);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 652, c.S5); }
            c.S4 = p.ReadU32(c.SP + 648);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 648, c.S4); }
            c.S3 = p.ReadU32(c.SP + 644);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 644, c.S3); }
            c.S2 = p.ReadU32(c.SP + 640);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 640, c.S2); }
            c.S1 = p.ReadU32(c.SP + 636);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 636, c.S1); }
            c.S0 = p.ReadU32(c.SP + 632);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 632, c.S0); }
            { uint trk72=c.SP; c.SP = c.SP + 664; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 664, c.SP, trk72); } }
        }
    }
}
