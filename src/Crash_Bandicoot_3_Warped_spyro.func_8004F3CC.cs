/*
 * Walks a table of 88-byte records up to a terminator and sorts the records' addresses into three
 * zero-terminated word lists, chosen by the top byte of each record's word at offset 72. The start
 * of the record table is read from a word in memory. The three list cursors and a byte flag table
 * sit at fixed offsets from 0x80070000. A flag-table lookup filters the listed records, and each
 * rejected record has its byte at offset 81 cleared. Each register and memory step is mirrored
 * into the PGXP tracker only while CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F3CC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 0x80070000; with the -1984 below this forms the address of the word holding the
            // record table's start.
            c.At = 2147942400u;
            // Register numbers passed to the tracker match the fields written: 1 At, 2 V0, 3 V1, 4
            // A0, 5 A1, 6 A2, 7 A3, 8 T0, 9 T1.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            { var t_prev = c.At;
            c.At = c.At - 1984u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)-1984), c.At, t_prev); } }
            // At now holds the address of the first record.
            c.At = mem.ReadU32(c.At);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.At, c.At); }
            // V0 is the write cursor of the first list; V1 and A0 start 8704 and 9216 bytes
            // further, leaving 8704 bytes before the V1 list and 512 before the A0 list.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { var t_prev = c.V0;
            c.V0 = c.V0 - 25636u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-25636), c.V0, t_prev); } }
            { var t_prev = c.V0;
            c.A0 = c.V0 + 9216u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)9216, c.A0, t_prev); } }
            { var t_prev = c.V0;
            c.V1 = c.V0 + 8704u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)8704, c.V1, t_prev); } }
            { var t_prev = c.V0;
            c.V0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0), c.V0, t_prev); } }
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            { var t_prev = c.A1;
            // A1 is the base of a byte table indexed by bits 16-23 of a record word.
            c.A1 = c.A1 + 13360u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)13360), c.A1, t_prev); } }
            // The word is read one record ahead: T0 takes the current record's word while A3 is
            // refilled from the next record.
            c.A3 = mem.ReadU32((c.At + 72u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (uint)(c.At + 72u), c.A3); }
            // 255 serves both as the terminator low byte and as an index that bypasses the flag
            // table.
            c.A2 = 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            { var t_prev = c.At;
            // Starts one record early so the +88 at the top of the loop lands on the first record.
            c.At = c.At - 88u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)-88), c.At, t_prev); } }
            while (true)
            {
                // Interrupts get a chance to run once per record.
                Interrupts.Poll(c, m);
                { var t_prev = c.A3;
                c.T0 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 7, unchecked((short)0), c.T0, t_prev); } }
                { var t_prev = c.At;
                c.At = c.At + 88u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)88, c.At, t_prev); } }
                { var t_prev = c.At;
                // Reads from the record after the current one, so the terminating record still
                // triggers a read one record past it.
                c.A3 = c.At + 88u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 1, (short)88, c.A3, t_prev); } }
                c.A3 = mem.ReadU32((c.A3 + 72u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (uint)(c.A3 + 72u), c.A3); }
                { var t_prev = c.T0;
                // Moving the low byte to the top tests its bit 7; low bytes 0x80-0xFF skip
                // classification and go straight to the terminator check.
                c.T1 = c.T0 << 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 8, (byte)24, c.T1, t_prev); } }
                if ((int)c.T1 < 0)
                {
                    { var t_prev = c.T0;
                    c.T1 = unchecked((uint)((int)c.T0 >> 24));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 8, (byte)24, c.T1, t_prev); } }
                }
                else
                {
                    { var t_prev = c.T0;
                    // The top byte picks the list: 0 goes to the A0 list, 0x80-0xFF (word
                    // negative) to V1, and 0x01-0x7F to V0.
                    c.T1 = unchecked((uint)((int)c.T0 >> 24));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 8, (byte)24, c.T1, t_prev); } }
                    if (c.T1 == 0u)
                    {
                        { var t_prev = c.T0;
                        // With a zero top byte, the shift leaves only bits 16-23, so no mask is
                        // needed; 0x000A0010 gives index 0x0A.
                        c.T1 = c.T0 >> 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 8, (byte)16, c.T1, t_prev); } }
                    }
                    else
                    {
                        { var t_prev = c.T0;
                        // Example: 0x01050003 has low byte 0x03 and top byte 0x01 and is positive,
                        // so it joins the V0 list with index 0x0105 & 255 = 0x05.
                        c.T1 = c.T0 >> 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 8, (byte)16, c.T1, t_prev); } }
                        if ((int)c.T0 < 0)
                        {
                            { var t_prev = c.T1;
                            c.T1 = c.T1 & 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, (ushort)255, c.T1, t_prev); } }
                        }
                        else
                        {
                            { var t_prev = c.T1;
                            c.T1 = c.T1 & 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, (ushort)255, c.T1, t_prev); } }
                            // Appends the record's address. The cursor advances below and steps
                            // back on rejection, so a rejected entry is overwritten by the next
                            // append or by the final zero.
                            mem.WriteU32(c.V0, c.At);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.V0, c.At); }
                            // Index 255 keeps the record without consulting the flag table.
                            if (c.T1 == c.A2)
                            {
                                { var t_prev = c.V0;
                                c.V0 = c.V0 + 4u;
                                if (!Pgxp.CpuTracking) { continue; }
                                PgxpCpu.Addi(2, 2, (short)4, c.V0, t_prev); }
                                continue;
                            }
                            { var t_prev = c.V0;
                            c.V0 = c.V0 + 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, t_prev); } }
                            { var t_prev = c.T1;
                            var rhs_pt = c.A1;
                            c.T1 = c.T1 + c.A1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 5, c.T1, t_prev, rhs_pt); } }
                            // A byte read gives 0-255, so only a zero flag fails the signed test
                            // and rejects the record.
                            c.T1 = mem.ReadU8(c.T1);
                            // The loaded byte has no tracked value, so T1 is marked untracked.
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                            if ((int)c.T1 > 0)
                            {
                                continue;
                            }
                            // Rejected record: its byte at offset 81 is cleared and the V0 cursor
                            // moves back over the entry just written.
                            mem.WriteU8((c.At + 81u), (byte)0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 81u, 0u); }
                            { var t_prev = c.V0;
                            c.V0 = c.V0 - 4u;
                            if (!Pgxp.CpuTracking) { continue; }
                            PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t_prev); }
                            continue;
                        }
                        // Same append, flag check and rollback as the V0 list, for words with the
                        // top bit set.
                        mem.WriteU32(c.V1, c.At);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.V1, c.At); }
                        if (c.T1 == c.A2)
                        {
                            { var t_prev = c.V1;
                            c.V1 = c.V1 + 4u;
                            if (!Pgxp.CpuTracking) { continue; }
                            PgxpCpu.Addi(3, 3, (short)4, c.V1, t_prev); }
                            continue;
                        }
                        { var t_prev = c.V1;
                        c.V1 = c.V1 + 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4, c.V1, t_prev); } }
                        { var t_prev = c.T1;
                        var rhs_pt = c.A1;
                        c.T1 = c.T1 + c.A1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 5, c.T1, t_prev, rhs_pt); } }
                        c.T1 = mem.ReadU8(c.T1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                        if ((int)c.T1 > 0)
                        {
                            continue;
                        }
                        mem.WriteU8((c.At + 81u), (byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 81u, 0u); }
                        { var t_prev = c.V1;
                        c.V1 = c.V1 - 4u;
                        if (!Pgxp.CpuTracking) { continue; }
                        PgxpCpu.Addi(3, 3, unchecked((short)-4), c.V1, t_prev); }
                        continue;
                    }
                    // Same append, flag check and rollback, for words whose top byte is zero.
                    mem.WriteU32(c.A0, c.At);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.A0, c.At); }
                    if (c.T1 == c.A2)
                    {
                        { var t_prev = c.A0;
                        c.A0 = c.A0 + 4u;
                        if (!Pgxp.CpuTracking) { continue; }
                        PgxpCpu.Addi(4, 4, (short)4, c.A0, t_prev); }
                        continue;
                    }
                    { var t_prev = c.A0;
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, t_prev); } }
                    { var t_prev = c.T1;
                    var rhs_pt = c.A1;
                    c.T1 = c.T1 + c.A1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 5, c.T1, t_prev, rhs_pt); } }
                    c.T1 = mem.ReadU8(c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    if ((int)c.T1 > 0)
                    {
                        continue;
                    }
                    mem.WriteU8((c.At + 81u), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 81u, 0u); }
                    { var t_prev = c.A0;
                    c.A0 = c.A0 - 4u;
                    if (!Pgxp.CpuTracking) { continue; }
                    PgxpCpu.Addi(4, 4, unchecked((short)-4), c.A0, t_prev); }
                    continue;
                }
                { var t_prev = c.T0;
                // Reached only for low bytes 0x80-0xFF: 0x000000FF ends the walk, while 0x12340080
                // just skips the record.
                c.T1 = c.T0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 8, (ushort)255, c.T1, t_prev); } }
                if (c.T1 == c.A2)
                {
                    break;
                }
            }
            // Each list ends with a zero word written at its cursor, which after a rejection is
            // the dropped entry's slot.
            mem.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0u); }
            mem.WriteU32(c.V1, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0u); }
            mem.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0u); }
        }
    }
}
