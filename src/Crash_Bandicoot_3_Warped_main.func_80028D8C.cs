/*
 * Translates, register for register, a MIPS routine that searches up to two objects' slot tables
 * for an entry matching a key. The caller's object and key arrive in A0 and A1 and are parked in
 * S6 and S5, so they survive the nested calls; the answer leaves in V0. Each flagged slot is
 * resolved by func_800142B4, and the result is then tested against the key by func_80031868; the
 * first nonzero test ends the search. S0–S6 and RA are stored in a 48-byte stack frame on entry
 * and reloaded before return. Every register or memory step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Scans the slot table of the object in A0, then the table of the object at global 0x80065D5C,
    /// for a slot whose flag word has bit 2 set and whose resolved entry matches the key in A1.
    /// Returns the entry in V0, or 0xFFFFFFE9 (-23) when neither table yields a match or the global
    /// object is the same as A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028D8C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        var sp0 = c.SP;
        // Reserves the 48-byte frame. The saves below fill offsets 16 through 44, one word each
        // for S0–S6 and RA.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking)
        {
            // Register numbers passed to PgxpCpu follow MIPS numbering: 29 is SP, 31 is RA, 16–22
            // are S0–S6, 2 is V0, and 4–6 are A0–A2.
            PgxpCpu.Addi(29, 29, -48, c.SP, sp0);
        }

        ram.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        }

        // The object is copied to S6 so it is still on hand after the calls overwrite A0. It is
        // needed later for the comparison against the global object.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 4, c.S6);
        }

        // RA must be saved because each nested call below reloads it.
        ram.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        }

        ram.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        }

        ram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }

        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }

        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }

        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }

        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }

        // The table base is the pointer stored at offset 16 of the object. The word at offset 400
        // of that base is the entry count.
        c.S4 = ram.ReadU32(c.S6 + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.S6 + 16u, c.S4);
        }

        c.V0 = ram.ReadU32(c.S4 + 400u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S4 + 400u, c.V0);
        }

        var t9v = c.V0;
        // The scan index starts at count − 1 and runs down to 0. A count of 0 gives 0xFFFFFFFF,
        // which is negative as a signed int, so the loop is skipped.
        c.S1 = c.V0 - 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 2, -1, c.S1, t9v);
        }

        var found = false;
        if ((int)c.S1 < 0)
        {
            // The key is copied to S5 on both paths because A1 is reused as an argument inside the
            // loop.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 5, c.S5);
            }
        }
        else
        {
            c.S5 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 5, c.S5);
            }

            var t9v1 = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 17, 2, c.V0, t9v1);
            }

            var t9v2 = c.V0;
            // S3 tracks the slot offset 404 + 4*i, and S2 tracks base + 4*i, so the flag word for
            // index i sits at S2 + 468, 64 bytes past its slot. For a count of 3, the first pass
            // reads the flag at base + 476 and the slot at base + 412. The last pass reads base +
            // 468 and base + 404.
            c.S3 = c.V0 + 404u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, 404, c.S3, t9v2);
            }

            var t9v3 = c.V0;
            var t9v4 = c.S4;
            c.S2 = t9v3 + t9v4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(18, 2, 20, c.S2, t9v3, t9v4);
            }

            while (true)
            {
                // Interrupts are polled once per pass, before each flag read.
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S2 + 468u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 468u, c.V0);
                }

                var t9v5 = c.V0;
                c.V0 = c.V0 & 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 4, c.V0, t9v5);
                }

                // Slots whose flag word lacks bit 2 (value 4) are passed over without either call.
                if (c.V0 == 0u)
                {
                    var t9v6 = c.S4;
                    var t9v7 = c.S3;
                    c.A0 = t9v6 + t9v7;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 20, 19, c.A0, t9v6, t9v7);
                    }
                }
                else
                {
                    var t9v8 = c.S4;
                    var t9v9 = c.S3;
                    c.A0 = t9v8 + t9v9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 20, 19, c.A0, t9v8, t9v9);
                    }

                    // func_800142B4 receives the slot's address in A0 with the constants 1 and 0
                    // in A1 and A2.
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }

                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }

                    // RA is loaded with the address just past the call. This matches the link
                    // value a MIPS jump-and-link would leave.
                    c.RA = 0x80028DFCu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    func_800142B4(c, m);
                    // The resolved entry is kept in S0, a callee-saved register, so it survives
                    // the func_80031868 call and can be returned.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 2, c.S0);
                    }

                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }

                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 21, c.A1);
                    }

                    c.RA = 0x80028E0Cu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    // func_80031868 is given the resolved entry in A0 and the key in A1. A nonzero
                    // V0 from it ends the search with the entry returned in V0.
                    func_80031868(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 16, c.V0);
                        }

                        // Setting found skips the second-table search and the failure assignments,
                        // leaving the entry in V0 for the epilogue.
                        found = true;
                        break;
                    }

                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 16, c.V0);
                    }
                }

                var t9v10 = c.S3;
                // The index and both offsets step down together by one slot (4 bytes). S1 turning
                // negative after index 0 ends the loop before S2 moves.
                c.S3 = c.S3 - 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 19, -4, c.S3, t9v10);
                }

                var t9v11 = c.S1;
                c.S1 = c.S1 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, -1, c.S1, t9v11);
                }

                if ((int)c.S1 < 0)
                {
                    break;
                }

                var t9v12 = c.S2;
                c.S2 = c.S2 - 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, -4, c.S2, t9v12);
                }
            }

            if (!found)
            {
                var t9v13 = c.S2;
                c.S2 = c.S2 - 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, -4, c.S2, t9v13);
                }
            }
        }

        // This block is reached when the first table was empty or none of its flagged slots
        // matched.
        if (!found)
        {
            // 2147876864 is 0x80060000, the upper half of the global pointer address, and the load
            // that follows reads 0x80065D5C because 23900 is 0x5D5C.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.A0 = ram.ReadU32(c.V0 + 23900u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 + 23900u, c.A0);
            }

            // When the global object is the caller's own object, its table has already been
            // scanned, so −23 is returned without a second pass.
            if (c.S6 == c.A0)
            {
                c.V0 = 4294967273u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                // V0 is preset to −23 here, but the loop below overwrites V0 for each resolved
                // slot. For that reason the failure value is set again after the scan.
                c.V0 = 4294967273u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // The second scan uses the same layout: the base is at offset 16 of the global
                // object and the count is at base + 400.
                c.S4 = ram.ReadU32(c.A0 + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(20, c.A0 + 16u, c.S4);
                }

                c.V0 = ram.ReadU32(c.S4 + 400u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S4 + 400u, c.V0);
                }

                var t9v14 = c.V0;
                c.S1 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 2, -1, c.S1, t9v14);
                }

                // With a count of 0, only the shift runs, leaving V0 as 0xFFFFFFFC. The −23
                // assignment after this block restores the failure result.
                if ((int)c.S1 < 0)
                {
                    var t9v15 = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 17, 2, c.V0, t9v15);
                    }
                }
                else
                {
                    var t9v16 = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 17, 2, c.V0, t9v16);
                    }

                    var t9v17 = c.V0;
                    c.S3 = c.V0 + 404u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(19, 2, 404, c.S3, t9v17);
                    }

                    var t9v18 = c.V0;
                    var t9v19 = c.S4;
                    c.S2 = t9v18 + t9v19;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(18, 2, 20, c.S2, t9v18, t9v19);
                    }

                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU32(c.S2 + 468u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S2 + 468u, c.V0);
                        }

                        var t9v20 = c.V0;
                        c.V0 = c.V0 & 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 4, c.V0, t9v20);
                        }

                        if (c.V0 == 0u)
                        {
                            var t9v21 = c.S4;
                            var t9v22 = c.S3;
                            c.A0 = t9v21 + t9v22;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 20, 19, c.A0, t9v21, t9v22);
                            }

                            // In this loop, S3 is decremented inside each branch rather than after
                            // it. This gives the same 404 + 4*i slot sequence as the first scan.
                            var t9v27 = c.S3;
                            c.S3 = c.S3 - 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(19, 19, -4, c.S3, t9v27);
                            }
                        }
                        else
                        {
                            var t9v23 = c.S4;
                            var t9v24 = c.S3;
                            c.A0 = t9v23 + t9v24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 20, 19, c.A0, t9v23, t9v24);
                            }

                            c.A1 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, c.A1);
                            }

                            c.A2 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(6, 0, c.A2);
                            }

                            c.RA = 0x80028E7Cu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }

                            func_800142B4(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(16, 2, c.S0);
                            }

                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }

                            // The key comes from S5 because A1 was just set to 1 for
                            // func_800142B4.
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 21, c.A1);
                            }

                            c.RA = 0x80028E8Cu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }

                            func_80031868(c, m);
                            if (c.V0 != 0u)
                            {
                                var t9v26 = c.S3;
                                c.S3 = c.S3 - 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(19, 19, -4, c.S3, t9v26);
                                }

                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(2, 16, c.V0);
                                }

                                found = true;
                                break;
                            }

                            var t9v25 = c.S3;
                            c.S3 = c.S3 - 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(19, 19, -4, c.S3, t9v25);
                            }
                        }

                        var t9v28 = c.S1;
                        c.S1 = c.S1 - 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(17, 17, -1, c.S1, t9v28);
                        }

                        // The loop ends once the index passes 0, so every slot from count − 1 down
                        // to 0 is visited unless a match breaks out first.
                        if ((int)c.S1 < 0)
                        {
                            break;
                        }

                        var t9v29 = c.S2;
                        c.S2 = c.S2 - 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, -4, c.S2, t9v29);
                        }
                    }

                    if (!found)
                    {
                        var t9v30 = c.S2;
                        c.S2 = c.S2 - 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, -4, c.S2, t9v30);
                        }
                    }
                }

                if (!found)
                {
                    // Any search of the global table that finds no match, including a zero count,
                    // ends here with 0xFFFFFFE9 in V0.
                    c.V0 = 4294967273u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
        }

        // The reloads read the same offsets the prologue wrote. All control flow reaches this
        // point, so the caller's S0–S6 and RA come back as they were, whether or not a match was
        // found.
        c.RA = ram.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        }

        c.S6 = ram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        }

        c.S5 = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        }

        c.S4 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }

        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }

        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }

        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }

        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        var t9v31 = c.SP;
        // Releasing the frame happens last, so SP stays valid for the reloads above.
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, c.SP, t9v31);
        }
    }
}
