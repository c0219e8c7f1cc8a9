/*
 * Builds a list of 16-byte records from a table of 4-byte entries by running a MIPS routine
 * against the CpuContext registers and PSMemory. A0 points at the output buffer, A1 at a
 * descriptor whose words at +0, +4 and +12 are read, and A2 chooses the selection mask. Depending
 * on descriptor word +12, one of two set-up paths calls func_80032EDC and func_80032710 to get the
 * table address (S3) and entry count (S4). A loop then tests one mask bit per entry, calls
 * func_800142B4 for each selected entry and writes a record. V0 returns the number of records
 * written, and every register write is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Callers pass the output buffer in A0, the descriptor in A1 and a flag in A2; on return
        /// V0 holds the record count and S0–S7, FP, RA and SP are back to their entry values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800284E8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The 88-byte frame holds outgoing stack arguments at SP+16..32, the mask word at
            // SP+40 and the saved registers at SP+48..84.
            uint vAddressBeforeModify = c.SP;
            c.SP = c.SP - 88;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-88)), c.SP, vAddressBeforeModify);
            mem.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking) Sw(18, c.SP + 56, c.S2);
            // S2 keeps the output pointer for the whole loop and advances 16 bytes for each record
            // written.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 80, c.FP);
            if (Pgxp.CpuTracking) Sw(30, c.SP + 80, c.FP);
            // FP keeps the descriptor across the calls, because A1 is reused as an argument
            // register.
            c.FP = c.A1;
            if (Pgxp.CpuTracking) Move(30, 5, c.FP);
            mem.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking) Sw(17, c.SP + 52, c.S1);
            mem.WriteU32(c.SP + 84, c.RA);
            if (Pgxp.CpuTracking) Sw(31, c.SP + 84, c.RA);
            mem.WriteU32(c.SP + 76, c.S7);
            if (Pgxp.CpuTracking) Sw(23, c.SP + 76, c.S7);
            mem.WriteU32(c.SP + 72, c.S6);
            if (Pgxp.CpuTracking) Sw(22, c.SP + 72, c.S6);
            mem.WriteU32(c.SP + 68, c.S5);
            if (Pgxp.CpuTracking) Sw(21, c.SP + 68, c.S5);
            mem.WriteU32(c.SP + 64, c.S4);
            if (Pgxp.CpuTracking) Sw(20, c.SP + 64, c.S4);
            mem.WriteU32(c.SP + 60, c.S3);
            if (Pgxp.CpuTracking) Sw(19, c.SP + 60, c.S3);
            mem.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 48, c.S0);
            // When descriptor word +12 equals 1, the short set-up path at L is taken; any other
            // value goes to L3.
            c.V0 = mem.ReadU32(c.FP + 12);
            if (Pgxp.CpuTracking) Lw(2, c.FP + 12, c.V0);
            // S0 = 1 is the comparison value here and is later reused as the stack argument at
            // SP+20 and as A3.
            c.S0 = 1;
            if (Pgxp.CpuTracking) Const(16, c.S0);
            if (c.V0 == c.S0) goto L;
            // Both paths copy A2 into S1 before A2 is overwritten; a nonzero value later selects
            // the fixed mask 0xFFFF.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) Move(17, 6, c.S1);
            goto L3;
            L:;
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) Move(17, 6, c.S1);
            // Short path: calls func_80032710 with A0 = descriptor word +4, A1 = 265, A2 = A3 = 0.
            c.A1 = 265;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            // SP+16..32 carry the fifth to ninth arguments (0, 1, 0, 0, 0) in the o32
            // stack-argument slots.
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 20, c.S0);
            mem.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 28, 0);
            mem.WriteU32(c.SP + 32, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 32, 0);
            c.A0 = mem.ReadU32(c.FP + 4);
            if (Pgxp.CpuTracking) Lw(4, c.FP + 4, c.A0);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) Move(7, 6, c.A3);
            c.RA = 0x80028554;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80032710(c, m);
            // If the callee left RA at a different value, this routine returns at once and skips
            // its own register and SP restore.
            if (c.RA != 0x80028554) return;
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) Move(19, 2, c.S3);
            c.A1 = 265;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            // A zero table address jumps to L1, which sets the count to 0 so the routine returns
            // 0.
            if (c.S3 == 0) goto L1;
            c.A0 = mem.ReadU32(c.FP + 4);
            if (Pgxp.CpuTracking) Lw(4, c.FP + 4, c.A0);
            c.A2 = 0;
            if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) Move(7, 16, c.A3);
            c.RA = 0x80028570;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // With A3 = 1, this call yields the entry count kept in S4; unlike the func_80032710
            // calls, it is not followed by an RA check.
            func_80032EDC(c, m);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) Move(20, 2, c.S4);
            // The mask at SP+40 comes from a global word when the A2 flag was zero, otherwise it
            // is 0xFFFF.
            if (c.S1 != 0) goto L0;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            // Reads the mask word at 0x80065D90 for the short path.
            c.V0 = mem.ReadU32(c.V0 + 23952);
            if (Pgxp.CpuTracking) Lw(2, c.V0 + 23952, c.V0);
            mem.WriteU32(c.SP + 40, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.SP + 40, c.V0);
            goto L2;
            L0:;
            uint vAddressBeforeModify0 = 0;
            // 0xFFFF sets bits 0–15, so only the first 16 entries can be selected.
            c.T0 = 0xFFFF;
            if (Pgxp.CpuTracking) Ori(8, 0, unchecked((ushort)65535), c.T0, vAddressBeforeModify0);
            mem.WriteU32(c.SP + 40, c.T0);
            if (Pgxp.CpuTracking) Sw(8, c.SP + 40, c.T0);
            goto L2;
            L1:;
            c.S4 = 0;
            if (Pgxp.CpuTracking) Move(20, 0, c.S4);
            goto L2;
            L3:;
            // Longer path: first calls func_80032EDC(descriptor word +4, 639, 0, 2) and turns its
            // result n into (n-1)<<8 for A2; for example, n = 3 gives 0x200.
            c.A1 = 639;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            c.A0 = mem.ReadU32(c.FP + 4);
            if (Pgxp.CpuTracking) Lw(4, c.FP + 4, c.A0);
            c.A3 = 2;
            if (Pgxp.CpuTracking) Const(7, c.A3);
            c.RA = 0x8002859C;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80032EDC(c, m);
            c.A1 = 265;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            uint vAddressBeforeModify1 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(-1)), c.V0, vAddressBeforeModify1);
            uint beforeValue = c.V0;
            c.A2 = c.V0 << 8;
            if (Pgxp.CpuTracking) Sll(6, 2, 8, c.A2, beforeValue);
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 20, c.S0);
            mem.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 28, 0);
            mem.WriteU32(c.SP + 32, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 32, 0);
            c.A0 = mem.ReadU32(c.FP + 4);
            if (Pgxp.CpuTracking) Lw(4, c.FP + 4, c.A0);
            c.A3 = 0;
            if (Pgxp.CpuTracking) Move(7, 0, c.A3);
            c.RA = 0x800285C8;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80032710(c, m);
            // The same RA check as on the short path; here func_80032710 was given A1 = 265, A2 =
            // (n-1)<<8 and A3 = 0.
            if (c.RA != 0x800285C8) return;
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) Move(19, 2, c.S3);
            c.A1 = 639;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            // A1 = 639 is set before the zero test, so the next query call receives it.
            if (c.S3 == 0) goto L1;
            c.A0 = mem.ReadU32(c.FP + 4);
            if (Pgxp.CpuTracking) Lw(4, c.FP + 4, c.A0);
            c.A2 = 0;
            if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            c.A3 = 2;
            if (Pgxp.CpuTracking) Const(7, c.A3);
            c.RA = 0x800285E4;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // Repeats the 639 query, then asks func_80032EDC(descriptor word +4, 265, (n-1)<<8, 1)
            // for the entry count.
            func_80032EDC(c, m);
            c.A1 = 265;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            uint vAddressBeforeModify2 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(-1)), c.V0, vAddressBeforeModify2);
            uint beforeValue0 = c.V0;
            c.A2 = c.V0 << 8;
            if (Pgxp.CpuTracking) Sll(6, 2, 8, c.A2, beforeValue0);
            c.A0 = mem.ReadU32(c.FP + 4);
            if (Pgxp.CpuTracking) Lw(4, c.FP + 4, c.A0);
            c.A3 = 1;
            if (Pgxp.CpuTracking) Const(7, c.A3);
            c.RA = 0x800285FC;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80032EDC(c, m);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) Move(20, 2, c.S4);
            if (c.S1 != 0) goto L0;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            // The longer path reads its mask from the neighbouring global word at 0x80065D94.
            c.V0 = mem.ReadU32(c.V0 + 23956);
            if (Pgxp.CpuTracking) Lw(2, c.V0 + 23956, c.V0);
            mem.WriteU32(c.SP + 40, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.SP + 40, c.V0);
            goto L2;
            L2:;
            // A zero count returns 0 through L4 without entering the loop.
            if (c.S4 == 0) goto L4;
            // S7 is the mask bit for the current entry and starts at bit 0.
            c.S7 = 1;
            if (Pgxp.CpuTracking) Const(23, c.S7);
            goto L5;
            L4:;
            c.S7 = 1;
            if (Pgxp.CpuTracking) Const(23, c.S7);
            c.V0 = 0;
            if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            goto L6;
            L5:;
            c.S6 = 0;
            if (Pgxp.CpuTracking) Move(22, 0, c.S6);
            c.S5 = c.S6;
            if (Pgxp.CpuTracking) Move(21, 22, c.S5);
            // The count is compared as signed, so a value with the top bit set also returns 0.
            if ((int)c.S4 <= (int)0) goto L13;
            uint before = c.S3;
            uint added = c.S7;
            // S1 points at byte 1 of the current entry (S3 + 1); S1 and S3 both advance by 4 per
            // entry.
            c.S1 = before + added;
            if (Pgxp.CpuTracking) Add(17, 19, 23, c.S1, before, added);
            uint before0 = c.S2;
            // S0 stays 8 bytes ahead of S2 and addresses the third word of the current record.
            c.S0 = c.S2 + 8;
            if (Pgxp.CpuTracking) Addi(16, 18, 8, c.S0, before0);
            L7:;
            // Interrupts are polled once per entry, whether or not the entry is selected.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) Lw(8, c.SP + 40, c.T0);
            uint rs = c.T0;
            uint rt = c.S7;
            // Example: with mask 0x5 and count 3, entries 0 and 2 produce records, entry 1 is
            // skipped, and the routine returns 2. Because S7 shifts left each pass, it reaches 0
            // after 32 entries, and no later entry is selected.
            c.V0 = rs & rt;
            if (Pgxp.CpuTracking) Bitwise(2, 8, 23, c.V0, rs, rt);
            if (c.V0 != 0) goto L8;
            c.A1 = 1;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            goto L9;
            L8:;
            c.A1 = 1;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            // Byte 2 of the entry selects a 4-byte slot at offset 404 of the block found at
            // descriptor word +0, field +16; for example, byte value 3 gives block + 416.
            c.A0 = mem.ReadU8(c.S1 + 1);
            if (Pgxp.CpuTracking) Invalidate(4);
            c.V0 = mem.ReadU32(c.FP);
            if (Pgxp.CpuTracking) Lw(2, c.FP, c.V0);
            uint before1 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) Sll(4, 4, 2, c.A0, before1);
            c.V0 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) Lw(2, c.V0 + 16, c.V0);
            uint before2 = c.A0;
            c.A0 = c.A0 + 404;
            if (Pgxp.CpuTracking) Addi(4, 4, 404, c.A0, before2);
            uint right = c.V0;
            uint left = c.A0;
            c.A0 = right + left;
            if (Pgxp.CpuTracking) Add(4, 2, 4, c.A0, right, left);
            c.RA = 0x8002867C;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // func_800142B4 receives that slot address with A1 = 1 and A2 = 0; its V0 becomes
            // record word 0 and the base for the next lookup.
            func_800142B4(c, m);
            // Byte 1 of the entry forms V1 = (3*b + P) * 4, where P is the word at +388 of the
            // block at V0+16; P is added before scaling. For example, b = 2 and P = 0 give 24, so
            // word 1 is read from V0 + 40.
            c.A1 = mem.ReadU8(c.S1);
            if (Pgxp.CpuTracking) Invalidate(5);
            c.A0 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) Lw(4, c.V0 + 16, c.A0);
            uint before3 = c.A1;
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) Sll(3, 5, 1, c.V1, before3);
            c.A0 = mem.ReadU32(c.A0 + 388);
            if (Pgxp.CpuTracking) Lw(4, c.A0 + 388, c.A0);
            uint right0 = c.V1;
            uint left0 = c.A1;
            c.V1 = right0 + left0;
            if (Pgxp.CpuTracking) Add(3, 3, 5, c.V1, right0, left0);
            uint right1 = c.V1;
            uint left1 = c.A0;
            c.V1 = right1 + left1;
            if (Pgxp.CpuTracking) Add(3, 3, 4, c.V1, right1, left1);
            uint before4 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) Sll(3, 3, 2, c.V1, before4);
            uint right2 = c.V0;
            uint left2 = c.V1;
            c.V1 = right2 + left2;
            if (Pgxp.CpuTracking) Add(3, 2, 3, c.V1, right2, left2);
            c.A0 = mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) Lw(4, c.V1 + 16, c.A0);
            // Stores record word 0 and word 1 (S0 - 4 is S2 + 4).
            mem.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.S2, c.V0);
            mem.WriteU32(c.S0 - 4, c.A0);
            if (Pgxp.CpuTracking) Sw(4, c.S0 - 4, c.A0);
            c.V0 = mem.ReadU8(c.S3);
            if (Pgxp.CpuTracking) Invalidate(2);
            c.T0 = 1;
            if (Pgxp.CpuTracking) Const(8, c.T0);
            // Entry byte 0 equal to 1 gives word 3 = 2 and word 2 = 0; any other value takes L11.
            if (c.V0 != c.T0) goto L11;
            c.A1 = 639;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            mem.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.S0 + 4, c.V0);
            mem.WriteU32(c.S0, 0);
            if (Pgxp.CpuTracking) Sw(0, c.S0, 0);
            goto L12;
            L11:;
            // Otherwise, word 3 = 1 and word 2 = (n-1)<<8, where n = func_80032EDC(record word 1,
            // 639, 0, 2).
            c.A1 = 639;
            if (Pgxp.CpuTracking) Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            c.A3 = 2;
            if (Pgxp.CpuTracking) Const(7, c.A3);
            c.T0 = 1;
            if (Pgxp.CpuTracking) Const(8, c.T0);
            mem.WriteU32(c.S0 + 4, c.T0);
            if (Pgxp.CpuTracking) Sw(8, c.S0 + 4, c.T0);
            c.RA = 0x800286DC;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80032EDC(c, m);
            uint vAddressBeforeModify3 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(-1)), c.V0, vAddressBeforeModify3);
            uint beforeValue1 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) Sll(2, 2, 8, c.V0, beforeValue1);
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.S0, c.V0);
            L12:;
            // Record pointers and the S5 record count advance only when a record was written.
            uint before5 = c.S0;
            c.S0 = c.S0 + 16;
            if (Pgxp.CpuTracking) Addi(16, 16, 16, c.S0, before5);
            uint before6 = c.S2;
            c.S2 = c.S2 + 16;
            if (Pgxp.CpuTracking) Addi(18, 18, 16, c.S2, before6);
            uint before7 = c.S5;
            c.S5 = c.S5 + 1;
            if (Pgxp.CpuTracking) Addi(21, 21, 1, c.S5, before7);
            L9:;
            // Entry pointers and the S6 entry index advance for every entry, selected or not.
            uint before8 = c.S1;
            c.S1 = c.S1 + 4;
            if (Pgxp.CpuTracking) Addi(17, 17, 4, c.S1, before8);
            uint before9 = c.S3;
            c.S3 = c.S3 + 4;
            if (Pgxp.CpuTracking) Addi(19, 19, 4, c.S3, before9);
            uint before10 = c.S6;
            c.S6 = c.S6 + 1;
            if (Pgxp.CpuTracking) Addi(22, 22, 1, c.S6, before10);
            uint rs0 = c.S6;
            uint rt0 = c.S4;
            // A signed comparison of index against count decides whether the loop runs again.
            c.V0 = ((int)rs0 < (int)rt0 ? 1 : 0u);
            if (Pgxp.CpuTracking) Slt(2, 22, 20, c.V0, rs0, rt0);
            if (c.V0 == 0) goto L10;
            uint before11 = c.S7;
            c.S7 = c.S7 << 1;
            if (Pgxp.CpuTracking) Sll(23, 23, 1, c.S7, before11);
            goto L7;
            L10:;
            // S7 is also shifted on exit, although it is not used after the loop.
            uint before12 = c.S7;
            c.S7 = c.S7 << 1;
            if (Pgxp.CpuTracking) Sll(23, 23, 1, c.S7, before12);
            L13:;
            // The record count becomes the return value.
            c.V0 = c.S5;
            if (Pgxp.CpuTracking) Move(2, 21, c.V0);
            goto L6;
            L6:;
            // Restores RA, FP and S0–S7 from the frame, then releases the 88 bytes.
            c.RA = mem.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 84, c.RA);
            c.FP = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) Lw(30, c.SP + 80, c.FP);
            c.S7 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) Lw(23, c.SP + 76, c.S7);
            c.S6 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) Lw(22, c.SP + 72, c.S6);
            c.S5 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) Lw(21, c.SP + 68, c.S5);
            c.S4 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) Lw(20, c.SP + 64, c.S4);
            c.S3 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) Lw(19, c.SP + 60, c.S3);
            c.S2 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) Lw(18, c.SP + 56, c.S2);
            c.S1 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) Lw(17, c.SP + 52, c.S1);
            c.S0 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 48, c.S0);
            uint vAddressBeforeModify4 = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)88), c.SP, vAddressBeforeModify4);
        }
    }
}
