/*
 * Chooses one record from a table of 54-byte records based at 0x80070000 - 8064 and readies it for
 * reuse. The record count is the byte at 0x80070000 - 6028. The scan takes the first record whose
 * byte at +29 and halfword at +6 are both zero. Meanwhile it tracks a candidate: the record with
 * the smallest signed +26 not above the byte at 0x80070000 - 6009, with ties broken by smaller +6,
 * then larger +2. With no free record it uses that candidate, or else the count itself. A chosen
 * index below the count ages all records and resets the chosen one; the index is then left in V0.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

// Functions recompiled from crash-bandicoot-3-warped-main.elf.

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Guest registers and memory carry all inputs and the result, not C# parameters. SP must leave
    /// 40 writable bytes below it for the frame that is saved at entry and popped at exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058658(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var mem = (PSMemory)m;
        // The old SP is kept in t1427 only so the PGXP record can see both values. Every
        // `Pgxp.CpuTracking` block mirrors the line above it into the PGXP CPU tracker, keyed by
        // MIPS register numbers (29 sp, 31 ra, 16 s0).
        uint t1427 = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, t1427); }
        // S0 is spilled to SP+32 and reloaded at the end because this routine keeps the chosen
        // index in S0.
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        // 99 marks "no free record found yet" and is tested after the scan; T1 gets the same
        // starting value below.
        c.S0 = 99u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        uint t1428 = 0u;
        // T3 holds the best +6 value among records tied on +26. Starting it at 65535 lets any
        // smaller +6 win the first unsigned compare.
        c.T3 = 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(11, 0, 65535, c.T3, t1428); }
        // T2 counts records that reached the current +26 minimum. It is reset to 1 on a new strict
        // minimum and bumped on ties; zero afterwards means no record qualified.
        c.T2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
        // T0 holds the largest +2 seen among full ties, and T1 is the candidate index. T0 starts
        // at 0, so a tied record needs a signed +2 above 0 to be picked on that rule.
        c.T0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
        c.T1 = 99u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        // 2147942400 is 0x80070000, the high half of every table address here; subtracting 6028
        // reaches the count byte.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU8((uint)(c.V0 - 6028u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // T4 starts as the byte at 0x80070000 - 6009 and then tracks the lowest +26 seen. Records
        // whose +26 is above this starting value never become candidates.
        c.T4 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
        c.T4 = mem.ReadU8((uint)(c.T4 - 6009u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
        // A3 is the record index; only its low byte is used for offsets and bounds.
        c.A3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        // RA is written to SP+36 on both paths so the reload at the end always finds a saved
        // value.
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        }
        else
        {
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
            // T5 keeps the count as the loop bound, because V0 is reused for flags and comparisons
            // inside the loop.
            c.T5 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(13, 2, c.T5); }
            uint t1429 = c.A3;
            c.V0 = c.A3 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1429); }
            while (true)
            {
                // Each pass polls interrupts, so pending ones can be handled while the table is
                // scanned.
                Interrupts.Poll(c, m);
                uint t1430 = c.V0;
                // The record offset 54*i is built by shifts and subtracts: 8i-i=7i, then
                // 28i-i=27i, then doubled. For i=3: 24-3=21, 84-3=81, 81*2=162.
                c.V1 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, t1430); }
                uint t1431 = c.V1;
                uint t1432 = c.V0;
                c.V1 = t1431 - t1432;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t1431, t1432); }
                uint t1433 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t1433); }
                uint t1434 = c.V1;
                uint t1435 = c.V0;
                c.V1 = t1434 - t1435;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t1434, t1435); }
                uint t1436 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, t1436); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                uint t1437 = c.At;
                uint t1438 = c.V1;
                c.At = t1437 + t1438;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1437, t1438); }
                // With the base at 0x80070000 - 8064, the -8035 displacement reads byte +29 of
                // record i.
                c.V0 = mem.ReadU8((uint)(c.At - 8035u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // A nonzero +29 byte means the record is in use, so it only goes on to the ranking
                // step.
                if (c.V0 != 0u)
                {
                    uint t1439 = c.A3;
                    c.V0 = c.A3 & 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1439); }
                }
                else
                {
                    uint t1440 = c.A3;
                    c.V0 = c.A3 & 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1440); }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    uint t1441 = c.At;
                    uint t1442 = c.V1;
                    c.At = t1441 + t1442;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1441, t1442); }
                    // Halfword +6 is read unsigned; a nonzero value also sends the record to
                    // ranking.
                    c.V0 = mem.ReadU16((uint)(c.At - 8058u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.At - 8058u), c.V0); }
                    if (c.V0 != 0u)
                    {
                        uint t1443 = c.A3;
                        c.V0 = c.A3 & 255u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1443); }
                    }
                    else
                    {
                        uint t1444 = c.A3;
                        c.V0 = c.A3 & 255u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1444); }
                        // The first record with both +29 and +6 zero is taken at once. S0 gets its
                        // index and the scan ends, so later records are never ranked.
                        c.S0 = c.A3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
                        break;
                    }
                }
                // Ranking step: the same 54*i offset is rebuilt from V0, which holds i.
                uint t1445 = c.V0;
                c.V1 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, t1445); }
                uint t1446 = c.V1;
                uint t1447 = c.V0;
                c.V1 = t1446 - t1447;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t1446, t1447); }
                uint t1448 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t1448); }
                uint t1449 = c.V1;
                uint t1450 = c.V0;
                c.V1 = t1449 - t1450;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t1449, t1450); }
                uint t1451 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, t1451); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                uint t1452 = c.At;
                uint t1453 = c.V1;
                c.At = t1452 + t1453;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1452, t1453); }
                // A2 is the record's +26 halfword, sign-extended so the next comparison is signed.
                c.A2 = unchecked((uint)(short)mem.ReadU16((uint)(c.At - 8038u)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, (uint)(c.At - 8038u), c.A2); }
                uint t1454 = c.T4;
                c.A0 = c.T4 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 12, 65535, c.A0, t1454); }
                uint t1455 = c.A2;
                uint t1456 = c.A0;
                // A signed compare against the current minimum in T4. A record with +26 = -1 beats
                // a minimum of 5.
                c.V0 = (int)t1455 < (int)t1456 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 4, c.V0, t1455, t1456); }
                // +26 is at least the minimum. A strictly greater value leaves every tracked value
                // unchanged, so that record is ignored.
                if (c.V0 == 0u)
                {
                    c.A1 = c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
                    if (c.A2 != c.A0)
                    {
                        uint t1457 = c.T3;
                        c.A0 = c.T3 & 65535u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 11, 65535, c.A0, t1457); }
                    }
                    else
                    {
                        // Tie on +26: the record's unsigned +6 is compared with the best tied +6
                        // in T3.
                        uint t1458 = c.T3;
                        c.A0 = c.T3 & 65535u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 11, 65535, c.A0, t1458); }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        uint t1459 = c.At;
                        uint t1460 = c.V1;
                        c.At = t1459 + t1460;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1459, t1460); }
                        c.A2 = mem.ReadU16((uint)(c.At - 8058u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, (uint)(c.At - 8058u), c.A2); }
                        uint t1461 = c.A2;
                        c.A1 = c.A2 & 65535u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 6, 65535, c.A1, t1461); }
                        uint t1462 = c.A1;
                        uint t1463 = c.A0;
                        c.V0 = t1462 < t1463 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 5, 4, c.V0, t1462, t1463); }
                        // The +6 is not smaller than T3. The tie still counts in T2, and only an
                        // exact +6 match goes on to the +2 rule.
                        if (c.V0 == 0u)
                        {
                            uint t1464 = c.T2;
                            c.T2 = c.T2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, 1, c.T2, t1464); }
                            // Full tie on +26 and +6: the record wins only if its signed +2 is
                            // strictly larger than T0. For example, T0=5 and +2=9 gives T0=9 and
                            // T1=i. On equal +2 the earlier record stays.
                            if (c.A1 == c.A0)
                            {
                                c.At = 2147942400u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                uint t1465 = c.At;
                                uint t1466 = c.V1;
                                c.At = t1465 + t1466;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1465, t1466); }
                                c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(c.At - 8062u)));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.At - 8062u), c.V0); }
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                                uint t1467 = c.T0;
                                uint t1468 = c.V0;
                                c.V0 = (int)t1467 < (int)t1468 ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 2, c.V0, t1467, t1468); }
                                if (c.V0 != 0u)
                                {
                                    c.T0 = c.V1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 3, c.T0); }
                                    c.T1 = c.A3;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 7, c.T1); }
                                }
                            }
                        }
                        else
                        {
                            // A smaller +6 among +26 ties makes this record the candidate. T3 and
                            // T0 take its +6 and +2, so later ties are measured against it.
                            uint t1469 = c.T2;
                            c.T2 = c.T2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, 1, c.T2, t1469); }
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            uint t1470 = c.At;
                            uint t1471 = c.V1;
                            c.At = t1470 + t1471;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1470, t1471); }
                            c.T0 = mem.ReadU16((uint)(c.At - 8062u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, (uint)(c.At - 8062u), c.T0); }
                            c.T3 = c.A2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 6, c.T3); }
                            c.T1 = c.A3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 7, c.T1); }
                        }
                    }
                }
                else
                {
                    // A new strict minimum on +26 replaces everything tracked. For example, T4=10
                    // and +26=4 give T4=4 and T1=i. T3 and T0 come from this record and T2
                    // restarts at 1.
                    c.A1 = c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
                    c.T4 = c.A1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 5, c.T4); }
                    c.T1 = c.A3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 7, c.T1); }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    uint t1472 = c.At;
                    uint t1473 = c.V1;
                    c.At = t1472 + t1473;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1472, t1473); }
                    c.T3 = mem.ReadU16((uint)(c.At - 8058u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(11, (uint)(c.At - 8058u), c.T3); }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    uint t1474 = c.At;
                    uint t1475 = c.V1;
                    c.At = t1474 + t1475;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1474, t1475); }
                    c.T0 = mem.ReadU16((uint)(c.At - 8062u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, (uint)(c.At - 8062u), c.T0); }
                    c.T2 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
                }
                // Advance the index and stop once its low byte reaches the count. Because the
                // count is a byte, the &255 never wraps before the bound.
                uint t1476 = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, t1476); }
                uint t1477 = c.A3;
                c.V0 = c.A3 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1477); }
                uint t1478 = c.V0;
                uint t1479 = c.T5;
                c.V0 = t1478 < t1479 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 13, c.V0, t1478, t1479); }
                if (c.V0 == 0u)
                {
                    uint t1480 = c.A3;
                    c.V0 = c.A3 & 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1480); }
                    break;
                }
                uint t1481 = c.A3;
                c.V0 = c.A3 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1481); }
            }
        }
        // If S0 still equals 99, the scan found no free record.
        uint t1482 = c.S0;
        c.V1 = c.S0 & 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 16, 255, c.V1, t1482); }
        c.V0 = 99u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            uint t1483 = c.T2;
            c.V0 = c.T2 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 10, 255, c.V0, t1483); }
        }
        else
        {
            uint t1484 = c.T2;
            c.V0 = c.T2 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 10, 255, c.V0, t1484); }
            // T2 nonzero means some record reached the +26 minimum, so the tracked candidate in T1
            // is used.
            if (c.V0 != 0u)
            {
                c.S0 = c.T1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 9, c.S0); }
            }
            else
            {
                // No candidate qualified: S0 becomes the count byte. That fails the "below count"
                // test next and skips the aging and reset.
                c.S0 = c.T1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 9, c.S0); }
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                c.S0 = mem.ReadU8((uint)(c.S0 - 6028u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(16); }
            }
        }
        // The count is re-read from memory rather than kept in a register, since T5 is only set on
        // the scan path.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU8((uint)(c.V1 - 6028u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        uint t1485 = c.S0;
        c.V0 = c.S0 & 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t1485); }
        uint t1486 = c.V0;
        uint t1487 = c.V1;
        c.V0 = t1486 < t1487 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, t1486, t1487); }
        // The update runs only when the chosen index is below the count.
        if (c.V0 != 0u)
        {
            if (c.V1 == 0u)
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                // A1 = record table base; A0 = count as the bound of the aging loop.
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                uint t1488 = c.A1;
                c.A1 = c.A1 - 8064u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-8064), c.A1, t1488); }
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                uint t1489 = c.A3;
                c.V1 = c.A3 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 7, 255, c.V1, t1489); }
                // Aging loop: adds 1 to halfword +2 of every record, the chosen one included. The
                // ushort store wraps 65535 to 0.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint t1490 = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, t1490); }
                    uint t1491 = c.V0;
                    uint t1492 = c.V1;
                    c.V0 = t1491 - t1492;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t1491, t1492); }
                    uint t1493 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t1493); }
                    uint t1494 = c.V0;
                    uint t1495 = c.V1;
                    c.V0 = t1494 - t1495;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t1494, t1495); }
                    uint t1496 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, t1496); }
                    // A3 is incremented before the store, but V0 already holds the current
                    // record's offset. The write therefore lands on record j, not j+1.
                    uint t1497 = c.A3;
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, t1497); }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    uint t1498 = c.At;
                    uint t1499 = c.V0;
                    c.At = t1498 + t1499;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, t1498, t1499); }
                    c.V1 = mem.ReadU16((uint)(c.At - 8062u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.At - 8062u), c.V1); }
                    uint t1500 = c.V0;
                    uint t1501 = c.A1;
                    c.V0 = t1500 + t1501;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, t1500, t1501); }
                    uint t1502 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, t1502); }
                    mem.WriteU16((uint)(c.V0 + 2u), (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 2u, c.V1); }
                    uint t1503 = c.A3;
                    c.V0 = c.A3 & 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 255, c.V0, t1503); }
                    uint t1504 = c.V0;
                    uint t1505 = c.A0;
                    c.V0 = t1504 < t1505 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 4, c.V0, t1504, t1505); }
                    if (c.V0 == 0u)
                    {
                        uint t1506 = c.A3;
                        c.V1 = c.A3 & 255u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 7, 255, c.V1, t1506); }
                        break;
                    }
                    uint t1507 = c.A3;
                    c.V1 = c.A3 & 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 7, 255, c.V1, t1507); }
                }
            }
            // Offset 54*s of the chosen record s, built with the same shift and subtract sequence.
            uint t1508 = c.S0;
            c.V1 = c.S0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 16, 255, c.V1, t1508); }
            uint t1509 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, t1509); }
            uint t1510 = c.V0;
            uint t1511 = c.V1;
            c.V0 = t1510 - t1511;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t1510, t1511); }
            uint t1512 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t1512); }
            uint t1513 = c.V0;
            uint t1514 = c.V1;
            c.V0 = t1513 - t1514;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t1513, t1514); }
            uint t1515 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, t1515); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint t1516 = c.At;
            uint t1517 = c.V0;
            c.At = t1516 + t1517;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, t1516, t1517); }
            // The chosen record's +2 is cleared after aging, so it ends with the smallest age in
            // the table.
            mem.WriteU16((uint)(c.At - 8062u), 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.At - 8062u), 0); }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // +26 is set from the byte at 0x80070000 - 6009 as re-read from memory. T4, the lowest
            // value the scan found, is not used here.
            c.V1 = mem.ReadU8((uint)(c.V1 - 6009u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint t1518 = c.At;
            uint t1519 = c.V0;
            c.At = t1518 + t1519;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, t1518, t1519); }
            mem.WriteU16((uint)(c.At - 8038u), (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.At - 8038u), c.V1); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint t1520 = c.At;
            uint t1521 = c.V0;
            c.At = t1520 + t1521;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, t1520, t1521); }
            // Only a chosen record whose +29 byte equals 2 triggers the call below.
            c.V1 = mem.ReadU8((uint)(c.At - 8035u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0)
            {
                uint t1522 = c.S0;
                c.V0 = c.S0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t1522); }
            }
            else
            {
                uint t1523 = c.S0;
                c.V0 = c.S0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t1523); }
                // Arguments for the call: A1 = 0x00FFFFFF (16711680 | 65535) and A0 = 0.
                c.A1 = 16711680u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                uint t1524 = c.A1;
                c.A1 = c.A1 | 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 65535, c.A1, t1524); }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // RA is set to the guest return address, as a jal would set it, before calling the
                // recompiled routine.
                c.RA = 2147846316u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // V0 is rebuilt from S0 after the call, because S0 is preserved across calls and
                // V0 is not.
                SpuSetNoiseVoice(c, m);
                uint t1525 = c.S0;
                c.V0 = c.S0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t1525); }
            }
        }
        else
        {
            // The index is not below the count: no aging or reset, and V0 takes that index for the
            // final store.
            uint t1526 = c.S0;
            c.V0 = c.S0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t1526); }
        }
        // On every path, the +42 halfword of record V0 is cleared next (the -8022 displacement
        // reaches +42).
        uint t1527 = c.V0;
        c.V1 = c.V0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, t1527); }
        uint t1528 = c.V1;
        uint t1529 = c.V0;
        c.V1 = t1528 - t1529;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t1528, t1529); }
        uint t1530 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t1530); }
        uint t1531 = c.V1;
        uint t1532 = c.V0;
        c.V1 = t1531 - t1532;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t1531, t1532); }
        uint t1533 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, t1533); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint t1534 = c.At;
        uint t1535 = c.V1;
        c.At = t1534 + t1535;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, t1534, t1535); }
        mem.WriteU16((uint)(c.At - 8022u), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.At - 8022u), 0); }
        // RA and S0 are reloaded from the frame and SP is popped by 40. V0 still holds the chosen
        // index as the result.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        uint t1536 = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t1536); }
    }
}
