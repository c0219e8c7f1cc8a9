/*
 * Builds a six-word bounding range around a point, then gathers 8-byte records from flagged
 * entries of a global table into a caller-supplied buffer. func_8002A950 calls func_8002A7A8 with
 * its first argument plus 0x60 as the point, the first argument itself as the second parameter,
 * and its own second argument as the buffer; it hands back func_8002A7A8's V0. func_8002A7A8
 * writes the range at buffer+0x1008..0x101C and walks the table reached through the word at
 * 0x80065D5C. For each entry whose flag has bit value 4 set, it asks func_800142B4, func_80031FB4
 * and func_8003AF78 to add records and update the count kept at buffer+0x1004. Every register or
 * memory change is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    // Function: func_8002A7A8 @ 0x8002A7A8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A7A8(CpuContext c, IMemory m) {
        // The interface is cast to PSMemory so the typed ReadU32/WriteU32/WriteU16 calls below can
        // be used directly.
        PSMemory mem = (PSMemory)m;
        // prev, lhs and rhs keep each operation's input values so the PGXP mirror can be given
        // both inputs and result.
        uint prev, lhs, rhs;

        prev = c.SP;
        // Opens a 0x48-byte frame; RA and S0–S6 are saved at 0x28..0x44 and reloaded from the same
        // slots just before the frame is released.
        c.SP -= 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x48), c.SP, prev);
        mem.WriteU32(c.SP + 0x0038, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x0038, c.S4);
        // The buffer pointer moves into S4 because A2 is reused below and the callees in the loop
        // may change argument registers.
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        // After the ori below A3 is 0xFFFED400, which is -0x12C00 as a signed word; adding it
        // wraps modulo 2^32, so [A0]+A3 equals [A0]-0x12C00.
        c.A3 = 0xFFFE0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V0 = 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x0044, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0044, c.RA);
        mem.WriteU32(c.SP + 0x0040, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x0040, c.S6);
        mem.WriteU32(c.SP + 0x003C, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x003C, c.S5);
        mem.WriteU32(c.SP + 0x0034, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x0034, c.S3);
        mem.WriteU32(c.SP + 0x0030, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x0030, c.S2);
        mem.WriteU32(c.SP + 0x002C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x002C, c.S1);
        mem.WriteU32(c.SP + 0x0028, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x0028, c.S0);
        // The record count at +0x1004 starts at zero, so an empty table leaves no records; the
        // word at +0x1000 is set to 1.
        mem.WriteU32(c.S4 + 0x00001004, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 0x00001004, 0u);
        mem.WriteU32(c.S4 + 0x00001000, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x00001000, c.V0);
        // First bound: the point's first word minus 0x12C00, stored at +0x1008.
        c.V0 = mem.ReadU32(c.A0 + 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000000, c.V0);
        prev = c.A3;
        c.A3 |= 0x0000D400;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)0xD400, c.A3, prev);
        lhs = c.V0;
        rhs = c.A3;
        c.V0 += c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
        mem.WriteU32(c.S4 + 0x00001008, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x00001008, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x00000008, c.V0);
        // After the ori A2 is 0xFFFDA800, i.e. -0x25800 signed, used for the lower second-axis
        // bound.
        c.A2 = 0xFFFD0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.V1 = mem.ReadU32(c.V0 + 0x00000040);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x00000040, c.V1);
        prev = c.A2;
        c.A2 |= 0x0000A800;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0xA800, c.A2, prev);
        // Adding the sign bit before the arithmetic shift halves the +0x40 word rounding toward
        // zero: for -5, 1 is added to give -4, then >>1 gives -2, where a plain shift would give
        // -3.
        prev = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 += c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = mem.ReadU32(c.A0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000004, c.V0);
        prev = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.A2;
        c.V0 += c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
        // Second bound: point word +4 plus that half minus 0x25800.
        mem.WriteU32(c.S4 + 0x0000100C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x0000100C, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000008, c.V0);
        // A2 becomes 0x12C00 after the ori, the positive counterpart of the A3 offset, used for
        // the upper first and third bounds.
        c.A2 = 0x00010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        lhs = c.V0;
        rhs = c.A3;
        c.V0 += c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
        mem.WriteU32(c.S4 + 0x00001010, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x00001010, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000000, c.V0);
        prev = c.A2;
        c.A2 |= 0x00002C00;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0x2C00, c.A2, prev);
        lhs = c.V0;
        rhs = c.A2;
        c.V0 += c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
        mem.WriteU32(c.S4 + 0x00001014, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x00001014, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x00000008, c.V0);
        // A1 is overwritten only after its last use as a pointer above; after the ori it holds
        // 0x25800 for the upper second-axis bound.
        c.A1 = 0x00020000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.V1 = mem.ReadU32(c.V0 + 0x00000040);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x00000040, c.V1);
        prev = c.A1;
        c.A1 |= 0x00005800;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0x5800, c.A1, prev);
        prev = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 += c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = mem.ReadU32(c.A0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000004, c.V0);
        prev = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.A1;
        c.V0 += c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
        // Upper second bound: point word +4 plus the same half plus 0x25800, so the range is
        // centred on the shifted point.
        mem.WriteU32(c.S4 + 0x00001018, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x00001018, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000008, c.V0);
        lhs = c.V0;
        rhs = c.A2;
        c.V0 += c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
        mem.WriteU32(c.S4 + 0x0000101C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x0000101C, c.V0);
        // The pointer stored at 0x80065D5C is followed to its +0x10 word, which becomes the table
        // base S5 for the rest of the function.
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x00005D5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x00005D5C, c.V0);
        c.S5 = mem.ReadU32(c.V0 + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V0 + 0x00000010, c.S5);
        c.V0 = mem.ReadU32(c.S5 + 0x00000190);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 0x00000190, c.V0);
        // A count at +0x190 that is zero or negative (signed) skips the loop, leaving the count at
        // 0 so only the end marker is written at buffer+0.
        if ((int)c.V0 <= 0) {
        c.S1 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        } else {
        c.S1 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        prev = c.S4;
        // S6 points at the six range words, S3 is the byte offset of the current entry word (0x194
        // + 4*i) and S2 walks the flag words at S2+0x1D4, 0x40 bytes past the matching entry.
        c.S6 = c.S4 + 0x00001008;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 20, (short)0x1008, c.S6, prev);
        c.S3 = 0x00000194;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
            while (true) {
                // Interrupts are polled once per entry so long tables do not hold off pending
                // interrupts.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S2 + 0x000001D4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x000001D4, c.V0);
                prev = c.V0;
                c.V0 &= 0x00000004;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x0004, c.V0, prev);
                // Entries whose flag lacks bit value 4 are skipped with no calls.
                if (c.V0 == 0x00000000) {
                    lhs = c.S5;
                    rhs = c.S3;
                    c.A0 = c.S5 + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 21, 19, c.A0, lhs, rhs);
                } else {
                    lhs = c.S5;
                    rhs = c.S3;
                    c.A0 = c.S5 + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 21, 19, c.A0, lhs, rhs);
                    // func_800142B4 gets the entry's address, 1 and 0; the word at +0x14 of the
                    // pointer it returns is kept in S0 for the next two calls.
                    c.A1 = 0x00000001;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x8002A8C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800142B4(c, m);
                    c.S0 = mem.ReadU32(c.V0 + 0x00000014);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 0x00000014, c.S0);
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x8002A8D8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80031FB4 receives the range and S0; only a nonzero result lets records
                    // be added for this entry.
                    func_80031FB4(c, m);
                    if (c.V0 == 0x00000000) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } else {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // func_8003AF78 gets S0, the range, the address of the next free 8-byte
                        // slot and the current count; with a count of 3 the slot is S4+24. Its V0
                        // becomes the new count.
                        c.A3 = mem.ReadU32(c.S4 + 0x00001004);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S4 + 0x00001004, c.A3);
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        prev = c.A3;
                        c.A2 = c.A3 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 7, 3, c.A2, prev);
                        lhs = c.S4;
                        rhs = c.A2;
                        c.A2 = c.S4 + c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 20, 6, c.A2, lhs, rhs);
                        c.RA = 0x8002A8F4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003AF78(c, m);
                        mem.WriteU32(c.S4 + 0x00001004, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x00001004, c.V0);
                    }
                }
                // The count at +0x190 is reread every pass, so a change made to it during the loop
                // alters when it stops.
                prev = c.S3;
                c.S3 += 0x00000004;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)4, c.S3, prev);
                c.V0 = mem.ReadU32(c.S5 + 0x00000190);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 0x00000190, c.V0);
                prev = c.S1;
                c.S1 += 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                lhs = c.S1;
                rhs = c.V0;
                c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                // The loop ends once i is no longer signed-less-than the count.
                if (c.V0 == 0x00000000) {
                    break;
                }
                prev = c.S2;
                c.S2 += 0x00000004;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, prev);
            }
            // S2 is advanced once more on exit; it is reloaded from the stack before return, so
            // the value is not used again.
            prev = c.S2;
            c.S2 += 0x00000004;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, prev);
        }
        // 0xFFFF is written to the first halfword of the slot after the last record to mark the
        // end; with 2 records it lands at S4+16.
        c.V0 = mem.ReadU32(c.S4 + 0x00001004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x00001004, c.V0);
        c.V1 = 0x0000FFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)0xFFFF, c.V1, 0u);
        prev = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
        lhs = c.S4;
        rhs = c.V0;
        c.V0 = c.S4 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, lhs, rhs);
        mem.WriteU16(c.V0, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
        // The final count is left in V0 as the return value.
        c.V0 = mem.ReadU32(c.S4 + 0x00001004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x00001004, c.V0);
        // Saved registers are restored in the same slots they were written to before the frame is
        // released.
        c.RA = mem.ReadU32(c.SP + 0x0044);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0044, c.RA);
        c.S6 = mem.ReadU32(c.SP + 0x0040);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x0040, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x003C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x003C, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x0038);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x0038, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x0034);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x0034, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x0030);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x0030, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x002C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x002C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x0028);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0028, c.S0);
        prev = c.SP;
        c.SP += 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x48, c.SP, prev);
    }

    // Function: func_8002A950 @ 0x8002A950
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A950(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint prev;

        // Opens a 0x18-byte frame, saving only RA at +0x10 across the call.
        prev = c.SP;
        c.SP -= 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, prev);
        // The first argument is held in V0 so A0 can become A0+0x60 while A1 still receives the
        // original A0.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        // The caller's second argument moves to A2, where func_8002A7A8 expects its buffer.
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        prev = c.V0;
        c.A0 = c.V0 + 0x00000060;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x60, c.A0, prev);
        mem.WriteU32(c.SP + 0x0010, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0010, c.RA);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.RA = 0x8002A96C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Nothing after the call touches V0, so func_8002A7A8's count is returned unchanged.
        func_8002A7A8(c, m);
        c.RA = mem.ReadU32(c.SP + 0x0010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0010, c.RA);
        prev = c.SP;
        c.SP += 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, prev);
    }
}
