/*
 * Builds a run of 44-byte records in the table at 0x80061030, filling them from source records
 * reached through a pointer table, and returns a record address in V0. Arguments arrive in the
 * MIPS argument registers plus one stack argument. A0, A2 and A3 are kept in the callee-saved S0,
 * S2 and S1 across the call to func_800137AC, and those registers are restored from the frame
 * before returning. func_800137AC yields an index, or 0xFFFFFFFF on failure, which makes this
 * return 0xFFFFFFF4. Each `if (Pgxp.CpuTracking)` line replays the preceding register or memory
 * operation into the PGXP tracker, and only while tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D04(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        // Reserves a 32-byte frame: saved registers sit at SP+0x10 to 0x1C, and the caller's fifth
        // argument lies just above the frame at SP+0x30.
        c.SP = (c.SP -32u) & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, oldSp); }
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // S0 holds the first argument; a zero value later selects the plain address return with no
        // copying.
        c.S0 = c.A0 + 0x0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A2 + 0x0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.S1 = c.A3 + 0x0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
        // The caller's fifth argument becomes A1 for func_800137AC, while A0 is given the original
        // A3, now kept in S1.
        c.A1 = mem.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 48u, c.A1); }
        mem.WriteU32(c.SP + 0x1C, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
        c.A0 = c.S1 + 0x0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        // RA is set to the guest return address the callee expects; the value saved at SP+0x1C is
        // reloaded at the end.
        c.RA = 0x80013D30 & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800137AC(c, m);
        c.V1 = c.V0 + 0x0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        c.V0 = 0xFFFFFFFF & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A result of 0xFFFFFFFF from func_800137AC means failure: V0 returns 0xFFFFFFF4 (-12) and
        // no record is written.
        if (c.V1 == c.V0)
        {
            c.V0 = 0xFFFFFFF4 & 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 0xFFFFFFF4 & 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The first word of the block that S1 points to is the record count used for both the
            // offset and the loop.
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
            var foundIndex = c.V1;
            var count = c.A0;
            // Computes (index + count) * 44 with shifts and adds: t, 2t+t = 3t, 12t, 12t-t = 11t,
            // then 44t. For example, index 3 and count 2 give t = 5 and offset 220.
            c.V0 = foundIndex + count;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, foundIndex, count); }
            var total = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, total); }
            var twice = c.V1;
            var once = c.V0;
            c.V1 = twice + once;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, twice, once); }
            var thrice = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, thrice); }
            var times12 = c.V1;
            var single = c.V0;
            c.V1 = times12 - single;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, times12, single); }
            var times11 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, times11); }
            c.V0 = 0x80060000 & 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var upperBase = c.V0;
            // A1 = 0x80061030 is the base of the record table and also of the pointer-table word
            // at +0xA3C read in the loop.
            c.A1 = c.V0 + 0x1030;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, 4144, c.A1, upperBase); }
            // With a zero first argument, V0 returns base + (index+count)*44 and nothing is
            // written.
            if (c.S0 == 0)
            {
                var offset = c.V1;
                var tableBase = c.A1;
                c.A3 = offset + tableBase;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 3, 5, c.A3, offset, tableBase); }
                c.V0 = c.A3 + 0x0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            }
            else
            {
                var entryOffset = c.V1;
                var entryBase = c.A1;
                c.A3 = entryOffset + entryBase;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 3, 5, c.A3, entryOffset, entryBase); }
                var countValue = c.A0;
                // A2 counts slots down from count-1 to 0; the signed test skips the loop when the
                // count is zero or has its high bit set.
                c.A2 = c.A0 - 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 4, -1, c.A2, countValue); }
                // The source record's word at +0x14, halved by an arithmetic shift below, is the
                // starting index into the pointer table.
                c.V0 = mem.ReadU32(c.S0 + 0x14);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 20u, c.V0); }
                if ((int)(c.A2) >= 0)
                {
                    // T0 keeps the first record written, base + (index+count)*44; it is the return
                    // value and is also stored in every record.
                    c.T0 = c.A3 + 0x0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
                    c.T1 = c.A1 + 0x0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
                    var headerValue = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 1, c.A0, headerValue); }
                    var lastEntry = c.A3;
                    // A1 tracks the current record at +0x14, so its displacements reach fields
                    // +0x4 to +0x28 of that record.
                    c.A1 = c.A3 + 0x14;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 7, 20, c.A1, lastEntry); }
                    while (true)
                    {
                        // Dispatch any due interrupts before next block.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Fetches this slot's source record from pointer-table entry (halfHeader +
                        // A2) * 4. For example, a +0x14 word of 10 gives halfHeader 5, and with
                        // count 2 the slots read are 6 and then 5.
                        var halfHeader = c.A0;
                        var slot = c.A2;
                        c.V0 = halfHeader + slot;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 6, c.V0, halfHeader, slot); }
                        c.V1 = mem.ReadU32(c.T1 + 0xA3C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T1 + 2620u, c.V1); }
                        var slotIndex = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, slotIndex); }
                        var slotOffset = c.V0;
                        var slotTable = c.V1;
                        c.V0 = slotOffset + slotTable;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, slotOffset, slotTable); }
                        // S0 is reused here as the source pointer; its entry value is restored
                        // from the frame at the end.
                        c.S0 = mem.ReadU32(c.V0 + 0x0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0, c.S0); }
                        c.V1 = 0x63770000 & 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = mem.ReadU32(c.S0 + 0x14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 20u, c.V0); }
                        var tagUpper = c.V1;
                        c.V1 = c.V1 | 0x347F;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 13439, c.V1, tagUpper); }
                        // When S2 equals the fixed tag 0x6377347F, record +0x18 is copied from
                        // source +0x18; otherwise S2 itself is stored there. Record +0x14 is
                        // copied from source +0x14 either way.
                        if (c.S2 == c.V1)
                        {
                            mem.WriteU32(c.A1 + 0x0, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0u, c.V0); }
                            c.V0 = mem.ReadU32(c.S0 + 0x18);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 24u, c.V0); }
                            mem.WriteU32(c.A1 + 0x4, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4u, c.V0); }
                        }
                        else
                        {
                            mem.WriteU32(c.A1 + 0x0, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0u, c.V0); }
                            mem.WriteU32(c.A1 + 0x4, c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.A1 + 4u, c.S2); }
                        }
                        // Moves source byte +0xF into record +0xF and then clears it in the
                        // source, copies byte +0xE, and sets the source's halfword +4 to 1.
                        c.V1 = mem.ReadU8(c.S0 + 0xF);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU16(c.S0 + 0x4, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 4u, c.V0); }
                        mem.WriteU8(c.A1 - 0x5u, (byte)(c.V1));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 - 5u, c.V1); }
                        c.V0 = mem.ReadU8(c.S0 + 0xE);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        mem.WriteU8(c.S0 + 0xF, (byte)(0x0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 15u, 0x0); }
                        mem.WriteU8(c.A1 - 0x6u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 - 6u, c.V0); }
                        c.V0 = mem.ReadU32(c.S0 + 0x28);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 40u, c.V0); }
                        // Record +0x28 copies source +0x28, +0x24 gets T0, and +0x1C gets the
                        // count word from S1.
                        mem.WriteU32(c.A1 + 0x14, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 20u, c.V0); }
                        c.V0 = mem.ReadU32(c.S1 + 0x0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0u, c.V0); }
                        mem.WriteU32(c.A1 + 0x10, c.T0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1 + 16u, c.T0); }
                        mem.WriteU32(c.A1 + 0x8, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 8u, c.V0); }
                        c.V0 = mem.ReadU32(c.S1 + 0x0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0u, c.V0); }
                        var countRead = c.V0;
                        c.V0 = c.V0 - 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, countRead); }
                        // The first record written (A2 == count-1) gets halfword +4 = 2, and each
                        // later one gets 12. The count is reread from S1 on each pass.
                        if (c.A2 != c.V0)
                        {
                            c.V0 = 0xC & 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 0xC & 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V0 = 0x2 & 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        mem.WriteU16(c.A1 - 0x10u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 - 16u, c.V0); }
                        // Reads back record +0x14 and stores this record's address in
                        // pointer-table slot (value >> 1), so lookups by that value now find the
                        // new record.
                        c.V0 = mem.ReadU32(c.A1 + 0x0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0u, c.V0); }
                        var fieldPtr = c.A1;
                        // Steps A1 back one 44-byte record, in step with the A3 decrement at the
                        // end of the pass.
                        c.A1 = c.A1 - 0x2C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -44, c.A1, fieldPtr); }
                        var remaining = c.A2;
                        c.A2 = c.A2 - 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, remaining); }
                        c.V1 = mem.ReadU32(c.T1 + 0xA3C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T1 + 2620u, c.V1); }
                        var linkValue = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, linkValue); }
                        var linkIndex = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, linkIndex); }
                        var linkOffset = c.V0;
                        var linkTable = c.V1;
                        c.V0 = linkOffset + linkTable;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, linkOffset, linkTable); }
                        mem.WriteU32(c.V0 + 0x0, c.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0, c.A3); }
                        // The loop exits after slot 0 without stepping A3, so the decrement after
                        // the loop leaves A3 one record below the last record written.
                        if ((int)(c.A2) < 0)
                        {
                            break;
                        }
                        var entryPtr = c.A3;
                        c.A3 = c.A3 - 0x2C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -44, c.A3, entryPtr); }
                    }
                    var finalEntryPtr = c.A3;
                    c.A3 = c.A3 - 0x2C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -44, c.A3, finalEntryPtr); }
                }
                else
                {
                    c.T0 = c.A3 + 0x0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
                }
                // Returns T0 in V0: the highest record written, or base + (index+count)*44 when
                // the loop was skipped.
                c.V0 = c.T0 + 0x0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); }
            }
        }
        // Reloads RA and S0 to S2 from the frame, which undoes the loop's reuse of S0, then pops
        // the 32-byte frame.
        c.RA = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var frameSp = c.SP;
        c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, frameSp); }
    }
}
