/*
 * Reads a block into the buffer at 0x80071700 through func_800624E4 and checks five bytes at its
 * offset 1 against a string at 0x80011EC8. It then takes a word from 0x8007178C, reads a second
 * block selected by that word into the same buffer, and unpacks its variable-length records into a
 * table of 44-byte entries based at 0x80070100. A signed word at 0x8006EC6C gates every printf:
 * values above 0 print the failure messages, and values of 2 or more also print the progress,
 * per-record and summary lines. Returns 0 in v0 when a step fails, and 1 after the table is built
 * and the word at 0x8006EF70 is cleared. Registers live in the CpuContext and memory goes through
 * PSMemory, with optional PGXP mirroring of each step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
#pragma warning disable CS0219
namespace Recompiled;
public static unsafe partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Keeps the MIPS O32 layout: arguments go in a0-a3 and the result in v0. ra and s0-s5 are
    /// saved in a 0x40-byte frame and restored at L1 on every exit path. SP+0x10 holds the fifth
    /// printf argument, and SP+0x18 is scratch for an unaligned word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]    public static void func_80061EB0(CpuContext c, IMemory m) {
        // The IMemory passed in must be a PSMemory, otherwise this cast throws
        // InvalidCastException.
        PSMemory psMemory = (PSMemory)m;
        uint rm;
        rm = c.SP;
        c.SP = c.SP - 0x40;
        // Each `if (Pgxp.CpuTracking)` line mirrors the operation just before it into PGXP
        // tracking, using MIPS register numbers (29 = sp, 16 = s0, 31 = ra). Byte loads and
        // unaligned accesses are reported through Invalidate and InvalidateMem instead.
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(0xFFC0)), c.SP, rm);
        // Sets up the first call, func_800624E4(1, 0x10, 0x80071700). s0 keeps the buffer address
        // 0x80071700 (0x80070000 + 0x1700) until the record loop reuses it.
        c.A0 = 0x1;
        if (Pgxp.CpuTracking) Const(4, c.A0);
        c.A1 = 0x10;
        if (Pgxp.CpuTracking) Const(5, c.A1);
        // s0 is stored before it is overwritten, so the value restored at L1 is the caller's.
        psMemory.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 0x20, c.S0);
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) Lui(16, c.S0);
        var rn = c.S0;
        c.S0 = c.S0 + 0x1700;
        if (Pgxp.CpuTracking) Addi(16, 16, 5888, c.S0, rn);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) Move(6, 16, c.A2);
        psMemory.WriteU32(c.SP + 0x38, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x38, c.RA);
        psMemory.WriteU32(c.SP + 0x34, c.S5);
        if (Pgxp.CpuTracking) Sw(21, c.SP + 0x34, c.S5);
        psMemory.WriteU32(c.SP + 0x30, c.S4);
        if (Pgxp.CpuTracking) Sw(20, c.SP + 0x30, c.S4);
        psMemory.WriteU32(c.SP + 0x2C, c.S3);
        if (Pgxp.CpuTracking) Sw(19, c.SP + 0x2C, c.S3);
        psMemory.WriteU32(c.SP + 0x28, c.S2);
        if (Pgxp.CpuTracking) Sw(18, c.SP + 0x28, c.S2);
        psMemory.WriteU32(c.SP + 0x24, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 0x24, c.S1);
        // Each ra constant is the return address the MIPS code would have had, set before the call
        // so a callee that reads or saves ra sees that value.
        c.RA = 0x80061EE8;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        func_800624E4(c, m);
        // s1 keeps the first result, and the second func_800624E4 call must return the same value.
        // Since only a result of 1 gets that far, the second call must also return 1.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) Move(17, 2, c.S1);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) Const(2, c.V0);
        // Only a result of exactly 1 goes on, and any other value returns 0. Both branches load a0
        // = buffer + 1 as a branch delay slot, so the strncmp check starts at the buffer's second
        // byte.
        if (c.S1 == c.V0) {
            var riu = c.S0;
            c.A0 = c.S0 + 0x1;
            if (Pgxp.CpuTracking) Addi(4, 16, 1, c.A0, riu);
        } else {
            var rk1 = c.S0;
            c.A0 = c.S0 + 0x1;
            if (Pgxp.CpuTracking) Addi(4, 16, 1, c.A0, rk1);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            // 0x80070000 + 0xFFFFEC6C wraps in 32-bit arithmetic to 0x8006EC6C. That signed word
            // is the print level tested throughout this method.
            c.V0 = psMemory.ReadU32((uint)(c.V0 + 0xFFFFEC6C));
            if (Pgxp.CpuTracking) Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
            // A level of 0 or below returns 0 silently. Otherwise the message at 0x80011E9C prints
            // and the method still returns 0. v0 is cleared again after printf because printf's
            // own result lands in v0.
            if (unchecked((int)(c.V0)) <= unchecked((int)(0x0))) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                goto L1;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) Lui(4, c.A0);
            var rk2 = c.A0;
            c.A0 = c.A0 + 0x1E9C;
            if (Pgxp.CpuTracking) Addi(4, 4, 7836, c.A0, rk2);
            c.RA = 0x80061F1C;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            printf(c, m);
            c.V0 = 0;
            if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            goto L1;
        }
        c.A1 = 0x80010000;
        if (Pgxp.CpuTracking) Lui(5, c.A1);
        var rqo = c.A1;
        c.A1 = c.A1 + 0x1EC8;
        if (Pgxp.CpuTracking) Addi(5, 5, 7880, c.A1, rqo);
        // Calls strncmp(buffer + 1, string at 0x80011EC8, 5), where a zero result means all five
        // bytes match.
        c.A2 = 0x5;
        if (Pgxp.CpuTracking) Const(6, c.A2);
        c.RA = 0x80061F34;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        strncmp(c, m);
        // On a mismatch the method returns 0, printing the message at 0x80011ED0 only when the
        // level is above 0.
        if (c.V0 != 0x0) {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = psMemory.ReadU32((uint)(c.V0 + 0xFFFFEC6C));
            if (Pgxp.CpuTracking) Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
            if (unchecked((int)(c.V0)) <= unchecked((int)(0x0))) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            } else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                c.A0 = 0x80010000;
                if (Pgxp.CpuTracking) Lui(4, c.A0);
                var r1ek = c.A0;
                c.A0 = c.A0 + 0x1ED0;
                if (Pgxp.CpuTracking) Addi(4, 4, 7888, c.A0, r1ek);
                c.RA = 0x80061F60;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                printf(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            }
        } else {
            // 0x8007178C is buffer + 0x8C. ReadWordLeft at +3 and ReadWordRight at +0 (LWL/LWR)
            // assemble the four bytes there as a little-endian word at any alignment. The
            // WriteWordLeft/WriteWordRight pair then stores that word to SP+0x18 the same way.
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) Lui(5, c.A1);
            var rm4 = c.A1;
            c.A1 = c.A1 + 0x178C;
            if (Pgxp.CpuTracking) Addi(5, 5, 6028, c.A1, rm4);
            c.V0 = psMemory.ReadWordLeft(c.V0, c.A1 + 0x3);
            if (Pgxp.CpuTracking) Invalidate (2);
            c.V0 = psMemory.ReadWordRight(c.V0, c.A1 + 0x0);
            if (Pgxp.CpuTracking) Invalidate (2);
            psMemory.WriteWordLeft(c.SP + 0x1B, c.V0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 0x1B, c.V0);
            psMemory.WriteWordRight(c.SP + 0x18, c.V0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 0x18, c.V0);
            c.A0 = 0x1;
            if (Pgxp.CpuTracking) Const(4, c.A0);
            // Reloading from the aligned stack slot gives a1 for func_800624E4(1, word,
            // 0x80071700). That call targets the same buffer, so the first block's bytes are no
            // longer used after this point.
            c.A1 = psMemory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) Lw(5, c.SP + 0x18, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) Move(6, 16, c.A2);
            c.RA = 0x80061F94;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_800624E4(c, m);
            // A result other than s1 (1) returns 0. When the level is above 0 it first prints the
            // message at 0x80011F00, with the word from SP+0x18 as a1.
            if (c.V0 != c.S1) {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = psMemory.ReadU32((uint)(c.V0 + 0xFFFFEC6C));
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
                if (unchecked((int)(c.V0)) <= unchecked((int)(0x0))) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                } else {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                    c.A1 = psMemory.ReadU32(c.SP + 0x18);
                    if (Pgxp.CpuTracking) Lw(5, c.SP + 0x18, c.A1);
                    c.A0 = 0x80010000;
                    if (Pgxp.CpuTracking) Lui(4, c.A0);
                    var r1iv = c.A0;
                    c.A0 = c.A0 + 0x1F00;
                    if (Pgxp.CpuTracking) Addi(4, 4, 7936, c.A0, r1iv);
                    c.RA = 0x80061FC4;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    printf(c, m);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                }
            } else {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = psMemory.ReadU32((uint)(c.V0 + 0xFFFFEC6C));
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
                var re25 = c.V0;
                // slti makes v0 = 1 when the level is below 2, so the progress message at
                // 0x80011F24 prints only at level 2 or more. In both branches s1 becomes the
                // record cursor, starting at the buffer base 0x80071700.
                c.V0 = unchecked((uint)((int)(c.V0) < (int)(0x2) ? 1 : 0));
                if (Pgxp.CpuTracking) Slti(2, 2, 2, c.V0, re25);
                if (c.V0 != 0x0) {
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) Move(17, 16, c.S1);
                } else {
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) Move(17, 16, c.S1);
                    c.A0 = 0x80010000;
                    if (Pgxp.CpuTracking) Lui(4, c.A0);
                    var r1eu = c.A0;
                    c.A0 = c.A0 + 0x1F24;
                    if (Pgxp.CpuTracking) Addi(4, 4, 7972, c.A0, r1eu);
                    c.RA = 0x80061FF4;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    printf(c, m);
                }
                var rqu = c.S1;
                // The cursor limit is buffer + 0x800 = 0x80071F00. The unsigned test s1 < s1 +
                // 0x800 fails only if the addition wraps past 0xFFFFFFFF, which cannot happen for
                // 0x80071700, so the loop is entered. On the other path the count a3 stays 0.
                c.V0 = c.S1 + 0x800;
                if (Pgxp.CpuTracking) Addi(2, 17, 2048, c.V0, rqu);
                var rm5 = c.S1;
                var rlf = c.V0;
                c.V0 = unchecked((uint)(rm5 < rlf ? 1 : 0));
                if (Pgxp.CpuTracking) Sltu(2, 17, 2, c.V0, rm5, rlf);
                if (c.V0 == 0x0) {
                    // a3 counts the filled entries, starting at 0 on both paths.
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) Move(7, 0, c.A3);
                } else {
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) Move(7, 0, c.A3);
                    // s4 = 0x80070108 and s5 = 0x8007010C are the +8 and +12 field addresses of
                    // entry 0. The table is based at 0x80070100 with a 44-byte stride per entry.
                    c.S4 = 0x80070000;
                    if (Pgxp.CpuTracking) Lui(20, c.S4);
                    var r1er = c.S4;
                    c.S4 = c.S4 + 0x108;
                    if (Pgxp.CpuTracking) Addi(20, 20, 264, c.S4, r1er);
                    var rqz = c.S4;
                    c.S5 = c.S4 + 0x4;
                    if (Pgxp.CpuTracking) Addi(21, 20, 4, c.S5, rqz);
                    // Each pass unpacks one record at s1. Byte 0 is the name length, bytes 2..5
                    // are a word, byte 6 is a value, and the name bytes start at offset 8. The
                    // loop ends when a length byte is 0, when 128 entries are filled (goto L0), or
                    // when the cursor reaches 0x80071F00.
                    do {
                        // Calls Interrupts.Poll once per record, before that record is read.
                        Interrupts.Poll(c, m);
                        c.V0 = psMemory.ReadU8((uint)(c.S1));
                        if (Pgxp.CpuTracking) Invalidate (2);
                        // A length byte of 0 ends the loop. The v0 = a3 << 1 here is only the
                        // delay-slot result, and v0 is set anew after the loop.
                        if (c.V0 == 0x0) {
                            var re28 = c.A3;
                            c.V0 = (uint)(c.A3 << 1);
                            if (Pgxp.CpuTracking) Sll(2, 7, 1, c.V0, re28);
                            break;
                        } else {
                            var re29 = c.A3;
                            // s0 = 44 * a3 is the entry offset, built by shifts and adds: 2a3,
                            // 3a3, 12a3, 11a3, then << 2. For example, a3 = 3 gives 6, 9, 36, 33
                            // and then 132 (0x84), so entry 3 starts at 0x80070184.
                            c.V0 = (uint)(c.A3 << 1);
                            if (Pgxp.CpuTracking) Sll(2, 7, 1, c.V0, re29);
                            var rl5 = c.V0;
                            var rl6 = c.A3;
                            c.V0 = rl5 + rl6;
                            if (Pgxp.CpuTracking) Add(2, 2, 7, c.V0, rl5, rl6);
                            var rl7 = c.V0;
                            c.V0 = (uint)(c.V0 << 2);
                            if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, rl7);
                            var rl8 = c.V0;
                            var rl9 = c.A3;
                            c.V0 = rl8 - rl9;
                            if (Pgxp.CpuTracking) Sub(2, 2, 7, c.V0, rl8, rl9);
                            var rla = c.V0;
                            c.S0 = (uint)(c.V0 << 2);
                            if (Pgxp.CpuTracking) Sll(16, 2, 2, c.S0, rla);
                            var rlb0 = c.S0;
                            var rlb1 = c.S4;
                            c.V0 = rlb0 + rlb1;
                            if (Pgxp.CpuTracking) Add(2, 16, 20, c.V0, rlb0, rlb1);
                            // Copies record bytes 2..5 without needing alignment into the entry's
                            // +8 word, at address 0x80070108 + s0.
                            c.V1 = psMemory.ReadWordLeft(c.V1, c.S1 + 0x5);
                            if (Pgxp.CpuTracking) Invalidate (3);
                            c.V1 = psMemory.ReadWordRight(c.V1, c.S1 + 0x2);
                            if (Pgxp.CpuTracking) Invalidate (3);
                            psMemory.WriteWordLeft(c.V0 + 0x3, c.V1);
                            if (Pgxp.CpuTracking) InvalidateMem(c.V0 + 0x3, c.V1);
                            psMemory.WriteWordRight(c.V0, c.V1);
                            if (Pgxp.CpuTracking) InvalidateMem(c.V0, c.V1);
                            var rlb = c.S0;
                            var rlc = c.S5;
                            // s2 = entry +12 is the name destination. It is kept in s2 across
                            // memcpy so the name can be null-terminated and passed to printf
                            // afterwards.
                            c.S2 = rlb + rlc;
                            if (Pgxp.CpuTracking) Add(18, 16, 21, c.S2, rlb, rlc);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) Move(4, 18, c.A0);
                            c.V0 = psMemory.ReadU8((uint)(c.S1 + 0x6));
                            if (Pgxp.CpuTracking) Invalidate (2);
                            var rld = c.A3;
                            // s3 = a3 + 1 is both the new count and the 1-based number stored in
                            // the entry's +0 word. Record byte 6, loaded just above, goes into the
                            // +4 word.
                            c.S3 = c.A3 + 0x1;
                            if (Pgxp.CpuTracking) Addi(19, 7, 1, c.S3, rld);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) Lui(1, c.At);
                            var rle = c.At;
                            var rlf2 = c.S0;
                            c.At = rle + rlf2;
                            if (Pgxp.CpuTracking) Add(1, 1, 16, c.At, rle, rlf2);
                            psMemory.WriteU32((uint)(c.At + 0x100), c.S3);
                            if (Pgxp.CpuTracking) Sw(19, c.At + 0x100, c.S3);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) Lui(1, c.At);
                            var rlg = c.At;
                            var rlh = c.S0;
                            c.At = rlg + rlh;
                            if (Pgxp.CpuTracking) Add(1, 1, 16, c.At, rlg, rlh);
                            psMemory.WriteU32((uint)(c.At + 0x104), c.V0);
                            if (Pgxp.CpuTracking) Sw(2, c.At + 0x104, c.V0);
                            // Calls memcpy(entry +12, record + 8, length byte). The entry's name
                            // field covers offsets 12..43 of its 44 bytes.
                            c.A2 = psMemory.ReadU8((uint)(c.S1));
                            if (Pgxp.CpuTracking) Invalidate (6);
                            var rli = c.S1;
                            c.A1 = c.S1 + 0x8;
                            if (Pgxp.CpuTracking) Addi(5, 17, 8, c.A1, rli);
                            c.RA = 0x8006207C;
                            if (Pgxp.CpuTracking) Const(31, c.RA);
                            memcpy(c, m);
                            c.V0 = psMemory.ReadU8((uint)(c.S1));
                            if (Pgxp.CpuTracking) Invalidate (2);
                            var rlj = c.S2;
                            var rlk = c.V0;
                            c.V0 = rlj + rlk;
                            if (Pgxp.CpuTracking) Add(2, 18, 2, c.V0, rlj, rlk);
                            // Writes a terminating 0 right after the copied name, at s2 + length.
                            psMemory.WriteU8((uint)(c.V0), 0x0);
                            if (Pgxp.CpuTracking) InvalidateMem(c.V0, 0);
                            c.V1 = psMemory.ReadU8((uint)(c.S1));
                            if (Pgxp.CpuTracking) Invalidate (3);
                            var rll = c.V1;
                            // Record size is length + 8 + (length & 1): eight header bytes plus
                            // the name padded to an even size. For example, length 5 gives 5 + 8 +
                            // 1 = 14, and length 6 also gives 14.
                            c.V0 = (uint)(c.V1 & 0x1);
                            if (Pgxp.CpuTracking) Andi(2, 3, 1, c.V0, rll);
                            var rlm = c.V0;
                            c.V0 = (uint)(c.V0 + 0x8);
                            if (Pgxp.CpuTracking) Addi(2, 2, 8, c.V0, rlm);
                            var rln = c.V1;
                            var rlo = c.V0;
                            c.V1 = rln + rlo;
                            if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, rln, rlo);
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) Lui(2, c.V0);
                            c.V0 = psMemory.ReadU32((uint)(c.V0 + 0xFFFFEC6C));
                            if (Pgxp.CpuTracking) Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
                            var rlp = c.V0;
                            // The cursor advances by the record size in both branches. At level 2
                            // or more each entry prints with the format at 0x80011F44. The
                            // arguments are a1 = the +8 word, a2 = the +0 number, a3 = the +4
                            // word, and the name pointer in SP+0x10 as the fifth argument.
                            c.V0 = unchecked((uint)((int)(c.V0) < (int)(0x2) ? 1 : 0));
                            if (Pgxp.CpuTracking) Slti(2, 2, 2, c.V0, rlp);
                            if (c.V0 != 0x0) {
                                var rlq = c.S1;
                                var rlw = c.V1;
                                c.S1 = rlq + rlw;
                                if (Pgxp.CpuTracking) Add(17, 17, 3, c.S1, rlq, rlw);
                            } else {
                                var rlr = c.S1;
                                var rlx = c.V1;
                                c.S1 = rlr + rlx;
                                if (Pgxp.CpuTracking) Add(17, 17, 3, c.S1, rlr, rlx);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) Lui(1, c.At);
                                var rls = c.At;
                                var rly = c.S0;
                                c.At = rls + rly;
                                if (Pgxp.CpuTracking) Add(1, 1, 16, c.At, rls, rly);
                                c.A1 = psMemory.ReadU32((uint)(c.At + 0x108));
                                if (Pgxp.CpuTracking) Lw(5, c.At + 0x108, c.A1);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) Lui(1, c.At);
                                var rlt = c.At;
                                var rlz = c.S0;
                                c.At = rlt + rlz;
                                if (Pgxp.CpuTracking) Add(1, 1, 16, c.At, rlt, rlz);
                                c.A2 = psMemory.ReadU32((uint)(c.At + 0x100));
                                if (Pgxp.CpuTracking) Lw(6, c.At + 0x100, c.A2);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) Lui(1, c.At);
                                var rlu = c.At;
                                var rm0 = c.S0;
                                c.At = rlu + rm0;
                                if (Pgxp.CpuTracking) Add(1, 1, 16, c.At, rlu, rm0);
                                c.A3 = psMemory.ReadU32((uint)(c.At + 0x104));
                                if (Pgxp.CpuTracking) Lw(7, c.At + 0x104, c.A3);
                                c.A0 = 0x80010000;
                                if (Pgxp.CpuTracking) Lui(4, c.A0);
                                var r1hf = c.A0;
                                c.A0 = c.A0 + 0x1F44;
                                if (Pgxp.CpuTracking) Addi(4, 4, 8004, c.A0, r1hf);
                                psMemory.WriteU32((uint)(c.SP + 0x10), c.S2);
                                if (Pgxp.CpuTracking) Sw(18, c.SP + 0x10, c.S2);
                                c.RA = 0x800620EC;
                                if (Pgxp.CpuTracking) Const(31, c.RA);
                                printf(c, m);
                            }
                            // a3 takes the new count, and at 128 the loop leaves through L0,
                            // skipping the write after the loop. Below 128, the loop continues
                            // while the cursor is under 0x80071F00 (buffer + 0x800), compared
                            // unsigned.
                            c.A3 = c.S3;
                            if (Pgxp.CpuTracking) Move(7, 19, c.A3);
                            var rm6 = c.A3;
                            c.V0 = unchecked((uint)((int)(c.A3) < 0x80 ? 1 : 0));
                            if (Pgxp.CpuTracking) Slti(2, 7, 128, c.V0, rm6);
                            if (c.V0 == 0x0) goto L0;
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) Lui(2, c.V0);
                            var rm2 = c.V0;
                            c.V0 = c.V0 + 0x1F00;
                            if (Pgxp.CpuTracking) Addi(2, 2, 7936, c.V0, rm2);
                            var rm3 = c.S1;
                            var rlv = c.V0;
                            c.V0 = unchecked((uint)(rm3 < rlv ? 1 : 0));
                            if (Pgxp.CpuTracking) Sltu(2, 17, 2, c.V0, rm3, rlv);
                        }
                    } while (c.V0 != 0x0);
                }
                var rm1 = c.A3;
                // After the loop a3 is the number of filled entries. If it is below 128, the +4
                // word of entry a3, the slot right after the last filled one, is set to 0. For
                // example, a3 = 2 gives offset 88, so address 0x80070104 + 0x58 = 0x8007015C is
                // cleared.
                c.V0 = unchecked((uint)((int)(c.A3) < 0x80 ? 1 : 0));
                if (Pgxp.CpuTracking) Slti(2, 7, 128, c.V0, rm1);
                if (c.V0 == 0x0) {
                    var re2d = c.A3;
                    c.V0 = (uint)(c.A3 << 1);
                    if (Pgxp.CpuTracking) Sll(2, 7, 1, c.V0, re2d);
                } else {
                    var re2e = c.A3;
                    c.V0 = (uint)(c.A3 << 1);
                    if (Pgxp.CpuTracking) Sll(2, 7, 1, c.V0, re2e);
                    var rl0 = c.V0;
                    var rl1 = c.A3;
                    c.V0 = rl0 + rl1;
                    if (Pgxp.CpuTracking) Add(2, 2, 7, c.V0, rl0, rl1);
                    var rl2 = c.V0;
                    c.V0 = (uint)(c.V0 << 2);
                    if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, rl2);
                    var rl3 = c.V0;
                    var rl4 = c.A3;
                    c.V0 = rl3 - rl4;
                    if (Pgxp.CpuTracking) Sub(2, 2, 7, c.V0, rl3, rl4);
                    var rl5 = c.V0;
                    c.V0 = (uint)(c.V0 << 2);
                    if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, rl5);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) Lui(1, c.At);
                    var rl6 = c.At;
                    var rl7 = c.V0;
                    c.At = rl6 + rl7;
                    if (Pgxp.CpuTracking) Add(1, 1, 2, c.At, rl6, rl7);
                    psMemory.WriteU32((uint)(c.At + 0x104), 0x0);
                    if (Pgxp.CpuTracking) Sw(0, c.At + 0x104, 0x0);
                }
            L0:
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = psMemory.ReadU32((uint)(c.V0 + 0xFFFFEC6C));
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 0xFFFFEC6C, c.V0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) Lui(1, c.At);
                // 0x80070000 + 0xFFFFEF70 wraps to 0x8006EF70, and that word is cleared on every
                // path that reaches L0.
                psMemory.WriteU32((uint)(c.At + 0xFFFFEF70), 0x0);
                if (Pgxp.CpuTracking) Sw(0, c.At + 0xFFFFEF70, 0x0);
                var rm7 = c.V0;
                // At level 2 or more a summary prints with the format at 0x80011F58 and a1 = the
                // entry count. v0 = 1 is set again after printf, so the method returns 1 in either
                // branch.
                c.V0 = unchecked((uint)((int)(c.V0) < (int)(0x2) ? 1 : 0));
                if (Pgxp.CpuTracking) Slti(2, 2, 2, c.V0, rm7);
                if (c.V0 != 0x0) {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    c.A0 = 0x80010000;
                    if (Pgxp.CpuTracking) Lui(4, c.A0);
                    var r1hh = c.A0;
                    c.A0 = c.A0 + 0x1F58;
                    if (Pgxp.CpuTracking) Addi(4, 4, 8024, c.A0, r1hh);
                    c.A1 = c.A3;
                    if (Pgxp.CpuTracking) Move(5, 7, c.A1);
                    c.RA = 0x80062164;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    printf(c, m);
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                }
            }
        }
    // This is the shared exit. It restores ra and s0-s5 from the frame and pops the 0x40 bytes,
    // leaving v0 at the 0 or 1 set on the path taken.
    L1:
        c.RA = psMemory.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x38, c.RA);
        c.S5 = psMemory.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) Lw(21, c.SP + 0x34, c.S5);
        c.S4 = psMemory.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) Lw(20, c.SP + 0x30, c.S4);
        c.S3 = psMemory.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) Lw(19, c.SP + 0x2C, c.S3);
        c.S2 = psMemory.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 0x28, c.S2);
        c.S1 = psMemory.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 0x24, c.S1);
        c.S0 = psMemory.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 0x20, c.S0);
        var rkq = c.SP;
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking) Addi(29, 29, 64, c.SP, rkq);
    }
}
