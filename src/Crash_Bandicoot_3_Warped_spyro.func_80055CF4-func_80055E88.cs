/*
 * Manages a table of 16 records, 36 bytes each, starting at 0x80074A68, plus a few nearby globals,
 * by working on a CPU register context and emulated memory. func_80055CF4 scans for the first
 * record whose leading word is zero, claims it and returns its address in V0, or 0 when every
 * record is taken. func_80055D74 zeroes every leading word so all records read as free again, and
 * also clears one byte in each of eight entries at a 24-byte stride. The other methods zero one
 * word, chain two calls, fill three 6-byte outputs through repeated helper calls on a stack
 * buffer, and store two copies of a three-word constant set. When Pgxp.CpuTracking is on, each
 * register or memory write is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055CF4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Setup: A2 counts scanned records and A3 holds the marker 17 for a claimed record. T0
        // becomes 0x80068198 (0x80070000 - 32360), and A1 and V1 both start at the first record,
        // 0x80074A68.
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 17;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.T0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // Each wb temporary keeps a register's value before the update, so the tracker receives
        // the old operand together with the new result.
        var wb = c.T0;
        c.T0 = c.T0 - 32360;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(-32360)), c.T0, wb);
        c.A1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var wb2 = c.A1;
        c.A1 = c.A1 + 19048;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19048, c.A1, wb2);
        c.V1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // Each pass tests one record. A1 and V1 advance together by 36, A0 holds the same offset
        // from the table start (index times 36) for the indexed stores, and A2 stops the scan
        // after 16 records.
        while (true)
        {
            // Interrupts are polled once per scanned record.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // A nonzero first word means the record is taken. Only the free branch returns V0; the
            // taken branch's V0 is overwritten by the compare below.
            if (c.V0 != 0)
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            else
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                // Claiming writes 17 as the first word, stores T0 at record offset 4 (19052 -
                // 19048) and clears offset 32 (19080 - 19048). For example, for record 2, A0 is 72
                // and the stores land at 0x80074AB0, 0x80074AB4 and 0x80074AD0.
                mem.WriteU32(c.V1, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1, c.A3);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var wb3 = c.At;
                var wb4 = c.A0;
                c.At = wb3 + wb4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, wb3, wb4);
                mem.WriteU32(c.At + 19052, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At + 19052, c.T0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var wb5 = c.At;
                var wb6 = c.A0;
                c.At = wb5 + wb6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, wb5, wb6);
                mem.WriteU32(c.At + 19080, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19080, 0);
                // V0 still holds the claimed record's address, which the caller receives.
                return;
            }
            var wb7 = c.A1;
            c.A1 = c.A1 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 36, c.A1, wb7);
            var wb8 = c.V1;
            c.V1 = c.V1 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 36, c.V1, wb8);
            var wb9 = c.A2;
            c.A2 = c.A2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, wb9);
            var wb10 = c.A2;
            // This is a signed compare: once A2 reaches 16, every record has been found occupied
            // and the scan ends.
            c.V0 = ((int)c.A2 < 16) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 16, c.V0, wb10);
            if (c.V0 == 0) break;
            var wb11 = c.A0;
            c.A0 = c.A0 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 36, c.A0, wb11);
        }
        // Reached only when all 16 records are occupied; V0 = 0 tells the caller that nothing was
        // claimed.
        var wb12 = c.A0;
        c.A0 = c.A0 + 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 36, c.A0, wb12);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    /// <summary>
    /// Stores a zero word at the address in A0. When A0 is a record from the table above, this
    /// makes func_80055CF4 treat that record as free.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055D6C(CpuContext c, IMemory m)
    {
        ((PSMemory)m).WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055D74(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Walks offsets 540, 504, down to 0 (16 steps of 36) and zeroes the first word of each
        // record at 0x80074A68 + offset. The loop test is signed, so offset 0 is cleared before V0
        // goes negative.
        c.V0 = 540;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        do
        {
            Interrupts.Poll(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var wb = c.At;
            var wb2 = c.V0;
            c.At = wb + wb2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, wb, wb2);
            mem.WriteU32(c.At + 19048, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19048, 0);
            var wb3 = c.V0;
            c.V0 = c.V0 - 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -36, c.V0, wb3);
        } while ((int)c.V0 >= 0);
        // The second pass covers offsets 168 down to 0 in steps of 24, which is eight entries, and
        // writes one zero byte at 0x80070000 + 13180 + offset.
        c.V0 = 168;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        do
        {
            Interrupts.Poll(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var wb4 = c.At;
            var wb5 = c.V0;
            c.At = wb4 + wb5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, wb4, wb5);
            // Only a byte is written, so the tracker invalidates that address instead of recording
            // a word store.
            mem.WriteU8(c.At + 13180, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 13180, 0);
            var wb6 = c.V0;
            c.V0 = c.V0 - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, wb6);
        } while ((int)c.V0 >= 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055DB4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 24-byte frame to keep RA, because both nested calls overwrite it.
        var wb = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, wb);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // RA is loaded with each call's return point before the call, for callees that save and
        // restore it.
        c.RA = 0x80055DC4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80055300(c, m);
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The argument for func_800556D0 is the word at 0x8006F6DC (0x80070000 - 2340), read after
        // func_80055300 has returned.
        c.A0 = mem.ReadU32(c.A0 - 2340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
        c.RA = 0x80055DD4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800556D0(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var wb2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, wb2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055DE4(CpuContext c, IMemory m)
    {
        // Opens a 48-byte frame. The words at SP+16, SP+20 and SP+24 form a scratch buffer shared
        // by every helper call. S0, S1 and RA are saved above it and restored at the end, because
        // S0 and S1 carry values across the calls.
        var mem = (PSMemory)m;
        var wb = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, wb);
        var wb2 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, wb2);
        mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.RA = 0x80055DFC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Each of the three passes runs in the same order: func_80016CEC on the buffer, one store
        // into the buffer, func_8001670C with the buffer as both A0 and A1, then func_80017264
        // from the buffer into the next destination after S0.
        func_80016CEC(c, m);
        var wb3 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, wb3);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // S1 keeps 4096 so the second pass can store it again after the calls. The first pass
        // writes it into the buffer's first word.
        c.S1 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        c.RA = 0x80055E10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001670C(c, m);
        // S0 becomes 0x80073348 (0x80070000 + 13128). The three passes write their results to S0,
        // S0 + 6 and S0 + 12.
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var wb4 = c.S0;
        c.S0 = c.S0 + 13128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 13128, c.S0, wb4);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        var wb5 = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, wb5);
        c.RA = 0x80055E24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017264(c, m);
        var wb6 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, wb6);
        c.RA = 0x80055E2C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CEC(c, m);
        var wb7 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, wb7);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // The second pass puts 4096 into the buffer's second word.
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.RA = 0x80055E3C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001670C(c, m);
        var wb8 = c.S0;
        c.A0 = c.S0 + 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 6, c.A0, wb8);
        var wb9 = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, wb9);
        c.RA = 0x80055E48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017264(c, m);
        var wb10 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, wb10);
        c.RA = 0x80055E50;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CEC(c, m);
        var wb11 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, wb11);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // The third pass stores 0xFFFFF000, which is -4096 as a signed word, into the buffer's
        // third word.
        c.V0 = 0xFFFFF000;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.RA = 0x80055E64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001670C(c, m);
        var wb12 = c.S0;
        c.A0 = c.S0 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 12, c.A0, wb12);
        var wb13 = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, wb13);
        c.RA = 0x80055E70;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80017264(c, m);
        c.RA = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        var wb14 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, wb14);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055E88(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The three words are negative as signed values: 0xFFFFF62B is -2517, 0xFFFFF666 is -2458
        // and 0xFFFFF4E0 is -2848.
        c.A0 = 0xFFFFF62B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V1 = 0xFFFFF666;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 0xFFFFF4E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The same triple is written twice, first to 0x80073330 through 0x80073338 and then to
        // 0x8007333C through 0x80073344, so the two copies start out equal.
        mem.WriteU32(c.At + 13104, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 13104, c.A0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 13108, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 13108, c.V1);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 13112, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13112, c.V0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 13116, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 13116, c.A0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 13120, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 13120, c.V1);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 13124, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 13124, c.V0);
    }
}
