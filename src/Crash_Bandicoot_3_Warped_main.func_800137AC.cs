/*
 * Scans a table of 44-byte entries at a fixed address for the best run of consecutive qualifying
 * entries, then processes that run. The entry count is read from the table header, and the
 * caller's A0 points to a word that gives the longest run allowed on entry and receives the chosen
 * run length on exit. An entry qualifies when its signed halfword at offset 4 is 1, or is 20 or 21
 * with a non-positive signed byte at offset 15; 20 and 21 also add one plus their word at offset
 * 40 to a running cost. Longer runs win and equal lengths go to the lower cost. func_80012B00 is
 * then called once per entry of the winner, and V0 returns its start index, or -1 when nothing
 * qualified.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800137AC(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var ram = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;

        prev = c.SP;
        // Opens a 48-byte frame: RA is saved at +40 and S5 down to S0 at +36 to +16, and the
        // epilogue reloads each from the same slot.
        c.SP = prev - 48u;
        // Each CpuTracking call passes the register numbers and values of the step just above it,
        // so any change to a step must be matched in its tracking call.
        if (CpuTracking) { Addi(29, 29, (short)-48, c.SP, prev); }
        ram.WriteU32(c.SP + 36u, c.S5);
        if (CpuTracking) { Sw(21, c.SP + 36u, c.S5); }
        // S5 keeps the caller's pointer for the whole call, because its word is read as the
        // run-length limit and later overwritten with the result.
        c.S5 = c.A0;
        if (CpuTracking) { Move(21, 4, c.S5); }
        ram.WriteU32(c.SP + 24u, c.S2);
        if (CpuTracking) { Sw(18, c.SP + 24u, c.S2); }
        // S2 holds the best run's start index, and -1 means no run has been recorded yet; this is
        // tested both inside the scan and at the end.
        c.S2 = uint.MaxValue;
        if (CpuTracking) { Const(18, c.S2); }
        c.V0 = 2147876864u;
        if (CpuTracking) { Lui(2, c.V0); }
        prev = c.V0;
        // V0 is the table base: the entry count sits at +40 and the entries start at +44.
        c.V0 = prev + 4144u;
        if (CpuTracking) { Addi(2, 2, (short)4144, c.V0, prev); }
        ram.WriteU32(c.SP + 40u, c.RA);
        if (CpuTracking) { Sw(31, c.SP + 40u, c.RA); }
        ram.WriteU32(c.SP + 32u, c.S4);
        if (CpuTracking) { Sw(20, c.SP + 32u, c.S4); }
        ram.WriteU32(c.SP + 28u, c.S3);
        if (CpuTracking) { Sw(19, c.SP + 28u, c.S3); }
        ram.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) { Sw(17, c.SP + 20u, c.S1); }
        ram.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
        c.V1 = ram.ReadU32(c.V0 + 40u);
        if (CpuTracking) { Lw(3, c.V0 + 40u, c.V1); }
        // The count is compared as signed, so zero or a negative count skips the scan and leaves
        // S2 at -1.
        if ((int)c.V1 <= 0)
        {
            c.A3 = 0u;
            if (CpuTracking) { Move(7, 0, c.A3); }
        }
        else
        {
            c.A3 = 0u;
            if (CpuTracking) { Move(7, 0, c.A3); }
            // T4 is the first entry's address, T2 the count and T1 the limit read once from the
            // caller's word.
            c.T4 = c.V0 + 44u;
            if (CpuTracking) { Addi(12, 2, (short)44, c.T4, c.V0); }
            c.T2 = c.V1;
            if (CpuTracking) { Move(10, 3, c.T2); }
            c.T1 = ram.ReadU32(c.S5);
            if (CpuTracking) { Lw(9, c.S5, c.T1); }
            c.T0 = 0u;
            if (CpuTracking) { Move(8, 0, c.T0); }
            // Outer loop: A3 is the candidate start index, from 0 up to count-1, and T0 is the
            // run's cost, reset to 0 for each start.
            while (true)
            {
                Interrupts.Poll(c, m);
                // S1 counts the entries already accepted from A3, so the entry under test is
                // A3+S1.
                c.S1 = c.T0;
                if (CpuTracking) { Move(17, 8, c.S1); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = c.T2 - c.A3;
                    if (CpuTracking) { Sub(3, 10, 7, c.V1, c.T2, c.A3); }
                    // These steps set the limit to min(T1, count - A3) using signed compares; for
                    // example, with a count of 10, A3 = 7 and T1 = 5, the remaining 3 is less than
                    // 5, so at most 3 entries are examined.
                    c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0u;
                    if (CpuTracking) { Slt(2, 9, 3, c.V0, c.T1, c.V1); }
                    if (c.V0 == 0u)
                    {
                        c.V0 = (int)c.S1 < (int)c.V1 ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 17, 3, c.V0, c.S1, c.V1); }
                    }
                    else
                    {
                        c.V0 = (int)c.S1 < (int)c.V1 ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 17, 3, c.V0, c.S1, c.V1); }
                        c.V1 = c.T1;
                        if (CpuTracking) { Move(3, 9, c.V1); }
                        c.V0 = (int)c.S1 < (int)c.V1 ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 17, 3, c.V0, c.S1, c.V1); }
                    }
                    // The run from this start ends once S1 reaches the limit.
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.A3 + c.S1;
                        if (CpuTracking) { Add(3, 7, 17, c.V1, c.A3, c.S1); }
                        break;
                    }
                    c.V1 = c.A3 + c.S1;
                    if (CpuTracking) { Add(3, 7, 17, c.V1, c.A3, c.S1); }
                    // The shifts and adds give index*44: 2x+x = 3x, times 4 is 12x, minus x is
                    // 11x, times 4 is 44x; index 3 gives 132, so A2 = T4 + 132.
                    c.V0 = c.V1 << 1;
                    if (CpuTracking) { Sll(2, 3, 1, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = prev + c.V1;
                    if (CpuTracking) { Add(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = prev << 2;
                    if (CpuTracking) { Sll(2, 2, 2, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = prev - c.V1;
                    if (CpuTracking) { Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = prev << 2;
                    if (CpuTracking) { Sll(2, 2, 2, c.V0, prev); }
                    c.A2 = c.V0 + c.T4;
                    if (CpuTracking) { Add(6, 2, 12, c.A2, c.V0, c.T4); }
                    c.V1 = 1u;
                    if (CpuTracking) { Const(3, c.V1); }
                    // The halfword is read twice: the sign-extended copy is compared with 1, and
                    // the zero-extended copy feeds the test for 20 and 21.
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 4u);
                    if (CpuTracking) { Lh(2, c.A2 + 4u, c.V0); }
                    c.A0 = ram.ReadU16(c.A2 + 4u);
                    if (CpuTracking) { Lh(4, c.A2 + 4u, c.A0); }
                    // A type-1 entry is accepted without changing the cost.
                    if (c.V0 == c.V1)
                    {
                        c.V0 = c.A0 - 20u;
                        if (CpuTracking) { Addi(2, 4, (short)-20, c.V0, c.A0); }
                    }
                    else
                    {
                        c.V0 = c.A0 - 20u;
                        if (CpuTracking) { Addi(2, 4, (short)-20, c.V0, c.A0); }
                        prev = c.V0;
                        // The unsigned compare against 2 passes only 20 and 21, because smaller
                        // values wrap around; 19 - 20 gives 0xFFFFFFFF, so an entry of type 19
                        // ends the run.
                        c.V0 = prev < 2u ? 1u : 0u;
                        if (CpuTracking) { Sltiu(2, 2, (ushort)2, c.V0, prev); }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V0 = (uint)(sbyte)ram.ReadU8(c.A2 + 15u);
                        if (CpuTracking) { Invalidate(2); }
                        // A positive signed byte at +15 ends the run before this entry is counted.
                        if ((int)c.V0 > 0)
                        {
                            c.V0 = c.T0 + 1u;
                            if (CpuTracking) { Addi(2, 8, (short)1, c.V0, c.T0); }
                            break;
                        }
                        c.V0 = c.T0 + 1u;
                        if (CpuTracking) { Addi(2, 8, (short)1, c.V0, c.T0); }
                        c.V1 = ram.ReadU32(c.A2 + 40u);
                        if (CpuTracking) { Lw(3, c.A2 + 40u, c.V1); }
                        // The cost grows by one plus the word at +40; with T0 = 0 and a word of 5,
                        // T0 becomes 6.
                        c.T0 = c.V0 + c.V1;
                        if (CpuTracking) { Add(8, 2, 3, c.T0, c.V0, c.V1); }
                    }
                    // The check runs after every accepted entry, so each prefix of a run is a
                    // candidate.
                    c.V0 = uint.MaxValue;
                    if (CpuTracking) { Const(2, c.V0); }
                    bool record;
                    // With no best recorded yet, the first accepted entry is recorded.
                    if (c.S2 == c.V0)
                    {
                        c.V1 = c.S1 + 1u;
                        if (CpuTracking) { Addi(3, 17, (short)1, c.V1, c.S1); }
                        record = true;
                    }
                    else
                    {
                        c.V1 = c.S1 + 1u;
                        if (CpuTracking) { Addi(3, 17, (short)1, c.V1, c.S1); }
                        // S3 is the best length, and a strictly longer new length S1+1 replaces
                        // it.
                        c.V0 = (int)c.S3 < (int)c.V1 ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 19, 3, c.V0, c.S3, c.V1); }
                        if (c.V0 != 0u)
                        {
                            record = true;
                        }
                        else
                        {
                            // At equal length, the new run replaces the best only if its cost T0
                            // is lower as unsigned than T3, so on equal cost the earlier start is
                            // kept; T3 is read only after a record has set it.
                            lhs = c.T0;
                            rhs = c.T3;
                            c.V0 = lhs < rhs ? 1u : 0u;
                            if (CpuTracking) { Sltu(2, 8, 11, c.V0, lhs, rhs); }
                            record = c.S3 == c.V1 && c.V0 != 0u;
                        }
                    }
                    if (record)
                    {
                        // The start, length and cost of the best run are stored together, in S2,
                        // S3 and T3.
                        c.S2 = c.A3;
                        if (CpuTracking) { Move(18, 7, c.S2); }
                        c.S3 = c.S1 + 1u;
                        if (CpuTracking) { Addi(19, 17, (short)1, c.S3, c.S1); }
                        c.T3 = c.T0;
                        if (CpuTracking) { Move(11, 8, c.T3); }
                    }
                    prev = c.S1;
                    c.S1 = prev + 1u;
                    if (CpuTracking) { Addi(17, 17, (short)1, c.S1, prev); }
                }
                prev = c.A3;
                c.A3 = prev + 1u;
                if (CpuTracking) { Addi(7, 7, (short)1, c.A3, prev); }
                // The scan advances to the next start index and stops when A3 reaches the count.
                c.V0 = (int)c.A3 < (int)c.T2 ? 1u : 0u;
                if (CpuTracking) { Slt(2, 7, 10, c.V0, c.A3, c.T2); }
                if (c.V0 == 0u)
                {
                    break;
                }
                c.T0 = 0u;
                if (CpuTracking) { Move(8, 0, c.T0); }
            }
            c.T0 = 0u;
            if (CpuTracking) { Move(8, 0, c.T0); }
        }
        c.V0 = uint.MaxValue;
        if (CpuTracking) { Const(2, c.V0); }
        // When no run was found, the caller's word is set to 0 and V0 returns -1.
        if (c.S2 == c.V0)
        {
            c.V1 = c.S2 + c.S3;
            if (CpuTracking) { Add(3, 18, 19, c.V1, c.S2, c.S3); }
            if (c.A1 == 0u)
            {
                ram.WriteU32(c.S5, 0u);
                if (CpuTracking) { Sw(0, c.S5, 0u); }
            }
            else
            {
                ram.WriteU32(c.S5, 0u);
                if (CpuTracking) { Sw(0, c.S5, 0u); }
                // When A1 is nonzero, func_80048110 is also called with A0 set to a fixed address;
                // RA is loaded with the return address before each call.
                c.A0 = 2147876864u;
                if (CpuTracking) { Lui(4, c.A0); }
                prev = c.A0;
                c.A0 = prev + 2256u;
                if (CpuTracking) { Addi(4, 4, (short)2256, c.A0, prev); }
                c.RA = 2147563828u;
                if (CpuTracking) { Const(31, c.RA); }
                func_80048110(c, m);
            }
            c.V0 = uint.MaxValue;
            if (CpuTracking) { Const(2, c.V0); }
        }
        else
        {
            c.V1 = c.S2 + c.S3;
            if (CpuTracking) { Add(3, 18, 19, c.V1, c.S2, c.S3); }
            // S3 is at least 1 once a run has been recorded, so this is true unless S2+S3
            // overflows.
            c.V0 = (int)c.S2 < (int)c.V1 ? 1u : 0u;
            if (CpuTracking) { Slt(2, 18, 3, c.V0, c.S2, c.V1); }
            if (c.V0 == 0u)
            {
                c.S1 = c.S2;
                if (CpuTracking) { Move(17, 18, c.S1); }
            }
            else
            {
                c.S1 = c.S2;
                if (CpuTracking) { Move(17, 18, c.S1); }
                c.S4 = c.V1;
                if (CpuTracking) { Move(20, 3, c.S4); }
                c.V1 = 2147876864u;
                if (CpuTracking) { Lui(3, c.V1); }
                prev = c.V1;
                // base+4188 is base+44, the first entry, and the following *44 sequence turns S0
                // into the address of entry S2.
                c.V1 = prev + 4188u;
                if (CpuTracking) { Addi(3, 3, (short)4188, c.V1, prev); }
                c.V0 = c.S2 << 1;
                if (CpuTracking) { Sll(2, 18, 1, c.V0, c.S2); }
                prev = c.V0;
                c.V0 = prev + c.S2;
                if (CpuTracking) { Add(2, 2, 18, c.V0, prev, c.S2); }
                prev = c.V0;
                c.V0 = prev << 2;
                if (CpuTracking) { Sll(2, 2, 2, c.V0, prev); }
                prev = c.V0;
                c.V0 = prev - c.S2;
                if (CpuTracking) { Sub(2, 2, 18, c.V0, prev, c.S2); }
                prev = c.V0;
                c.V0 = prev << 2;
                if (CpuTracking) { Sll(2, 2, 2, c.V0, prev); }
                c.S0 = c.V0 + c.V1;
                if (CpuTracking) { Add(16, 2, 3, c.S0, c.V0, c.V1); }
                // func_80012B00 receives each entry address in A0 for indexes S2 through S2+S3-1;
                // the loop keeps its state in S registers, which the callee must preserve under
                // the MIPS calling convention.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    if (CpuTracking) { Move(4, 16, c.A0); }
                    c.RA = 2147563780u;
                    if (CpuTracking) { Const(31, c.RA); }
                    func_80012B00(c, m);
                    prev = c.S1;
                    c.S1 = prev + 1u;
                    if (CpuTracking) { Addi(17, 17, (short)1, c.S1, prev); }
                    c.V0 = (int)c.S1 < (int)c.S4 ? 1u : 0u;
                    if (CpuTracking) { Slt(2, 17, 20, c.V0, c.S1, c.S4); }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.S0;
                    c.S0 = prev + 44u;
                    if (CpuTracking) { Addi(16, 16, (short)44, c.S0, prev); }
                }
                prev = c.S0;
                c.S0 = prev + 44u;
                if (CpuTracking) { Addi(16, 16, (short)44, c.S0, prev); }
            }
            // The chosen length goes back through the caller's pointer, and V0 returns the start
            // index.
            ram.WriteU32(c.S5, c.S3);
            if (CpuTracking) { Sw(19, c.S5, c.S3); }
            c.V0 = c.S2;
            if (CpuTracking) { Move(2, 18, c.V0); }
        }
        // The saved registers are reloaded from their slots and SP is raised by 48, so the caller
        // sees its S registers and RA unchanged.
        c.RA = ram.ReadU32(c.SP + 40u);
        if (CpuTracking) { Lw(31, c.SP + 40u, c.RA); }
        c.S5 = ram.ReadU32(c.SP + 36u);
        if (CpuTracking) { Lw(21, c.SP + 36u, c.S5); }
        c.S4 = ram.ReadU32(c.SP + 32u);
        if (CpuTracking) { Lw(20, c.SP + 32u, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (CpuTracking) { Lw(19, c.SP + 28u, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (CpuTracking) { Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (CpuTracking) { Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
        prev = c.SP;
        c.SP = prev + 48u;
        if (CpuTracking) { Addi(29, 29, (short)48, c.SP, prev); }
    }
}
