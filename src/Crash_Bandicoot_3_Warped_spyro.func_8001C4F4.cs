/*
 * Picks a mode from the signed selector word at base+12992, where base is the constant 2147942400
 * used for every global here. For that mode it builds up to two zero-terminated pointer lists, one
 * at base-25636 and one at base-16420, and runs a mode-specific chain of calls. Values 0, 1 to 3,
 * 4, 5, 6 and 7 take distinct branches, negative values join the 1-to-3 branch, and 8 or more skip
 * straight to the frame end. The local resumeAt lets several branches join one shared tail of
 * calls at different depths instead of repeating it. Every path then ends the same way: it syncs
 * drawing, waits until the counter returned by VSync_spyro(-1) is at least 2 past the reference at
 * base-1704, and submits the display and draw environments and an ordering table.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>PC: 0x8001C4F4 - Base: 0x8001C4F4</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C4F4(CpuContext c, IMemory m)
    {
        // Every read and write below goes through PSMemory, so the cast throws
        // InvalidCastException for any other IMemory. The calls take only c and m. Their inputs
        // are whatever A0 to A3 hold at the call, and a result, where this method uses one, is
        // read from V0.
        var memory = (PSMemory)m;
        // prev holds a register's value from before an update so that the PGXP tracker can be
        // given both the old and new values. lhs, rhs and product are scratch for
        // register-register adds, subtracts and 32-by-32 signed multiplies.
        uint prev;
        uint lhs;
        uint rhs;
        long product;
        // -1 means no selector branch has finished yet. 0, 1 and 2 enter the shared tail at its
        // first, second or third group of steps. 3 is set when the selector is 7 or more and
        // leaves only the selector-7 test. Each branch sets it once, and later blocks test it in
        // order.
        int resumeAt = -1;

        // Reserves a 40-byte frame. This method stores only RA at SP+36 and S0 at SP+32 in it, and
        // the epilogue adds back exactly 40. Each Pgxp.CpuTracking block reports the preceding
        // step to PgxpCpu using the register numbers these calls show: 1 At, 2 V0, 3 V1, 4 to 7 A0
        // to A3, 8 T0, 16 S0, 29 SP and 31 RA, with 0 as a zero source.
        prev = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, prev);
        }

        // The upper half of base is loaded first and a signed 16-bit offset is then added. Here A1
        // ends up at base+9456, the word that gates the first pair of calls.
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }

        prev = c.A1;
        c.A1 = c.A1 + 9456u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, 9456, c.A1, prev);
        }

        // RA has to be saved before the first call because every call site overwrites c.RA. S0 is
        // saved because the frame-pacing loop near the end keeps a pointer in it across calls.
        memory.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }

        memory.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }

        // A zero word at base+9456 skips both func_80016328 and func_80055A70. Any nonzero value
        // runs them.
        c.V0 = memory.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1, c.V0);
        }

        // Both arms set A0 to base+9496, so A0 has that value after this test whichever arm runs.
        // Only the nonzero arm also sets A1 and A2 and makes the calls.
        if (c.V0 == 0u)
        {
            prev = c.A1;
            c.A0 = c.A1 + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 5, 40, c.A0, prev);
            }
        }
        else
        {
            prev = c.A1;
            c.A0 = c.A1 + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 5, 40, c.A0, prev);
            }

            // func_80016328 is entered with A0 = base+9496, A1 = base+9472 and A2 = base+12344.
            // func_80055A70 then runs with whatever registers the first call leaves, since nothing
            // is reloaded between the two calls.
            c.A2 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }

            prev = c.A2;
            c.A2 = c.A2 + 12344u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, 12344, c.A2, prev);
            }

            prev = c.A1;
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, 16, c.A1, prev);
            }

            // Before each call, c.RA is set to the address just past that call site, as a
            // jump-and-link would leave it. Consecutive call sites in a chain differ by 8.
            c.RA = 2147599656u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80016328(c, m);
            c.RA = 2147599664u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80055A70(c, m);
        }

        // Loads the selector from base+12992. Its value alone chooses which list-building branch
        // and call chain runs.
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }

        c.A0 = memory.ReadU32(c.A0 + 12992u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0 + 12992u, c.A0);
        }

        // V0 is 1 when A0 is below 4 as a signed int, and 0 otherwise; both arms compute it.
        // Example: 2 gives 1 and 9 gives 0. uint.MaxValue is -1 as an int and gives 1, so negative
        // selectors follow the 1-to-3 branch. Selector 0 takes the else arm, where this V0 is not
        // tested.
        if (c.A0 != 0u)
        {
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, 4, c.V0, prev);
            }
        }
        else
        {
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, 4, c.V0, prev);
            }

            c.RA = 2147599692u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Selector 0 runs a fixed chain of five calls and then the optional func_8001829C
            // call. func_8004F3CC is entered with A0 still 0 and V0 equal to 1.
            func_8004F3CC(c, m);
            c.RA = 2147599700u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80018868(c, m);
            c.RA = 2147599708u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8002A5A8(c, m);
            c.RA = 2147599716u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8004DDDC(c, m);
            c.RA = 2147599724u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800545D4(c, m);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            // func_8001829C runs only when the word at base+13020 is nonzero. It then receives A0
            // = 1 and A1, A2 and A3 all equal to that word. A0 is set to 1 on both arms, so it is
            // 1 afterwards either way.
            c.A1 = memory.ReadU32(c.A1 + 13020u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1 + 13020u, c.A1);
            }

            if (c.A1 == 0u)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            else
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                c.A2 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 5, c.A2);
                }

                c.A3 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 5, c.A3);
                }

                c.RA = 2147599756u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001829C(c, m);
            }

            // resumeAt 2 skips the first two groups of the shared tail and keeps only the
            // base-2276/base-2352 flag check before the frame end.
            resumeAt = 2;
        }

        if (resumeAt < 0)
        {
            // This arm is reached for selectors of 4 or more, where the signed test gave 0. V0
            // becomes 4, the value the next selector block compares against.
            if (c.V0 == 0u)
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // This arm handles selectors 1 to 3 and negative ones. It builds a zero-terminated
                // list of 32-bit pointers at base-25636, and V1 is the write cursor. V1 advances
                // by 4 only when an entry is written, so the terminator always lands right after
                // the last entry.
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }

                c.A1 = memory.ReadU32(c.A1 + 13096u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A1 + 13096u, c.A1);
                }

                // The record whose pointer is stored at base+13096 enters the list depending on
                // its byte at offset 72. That byte is read unsigned, as 0 to 255.
                c.V0 = memory.ReadU8(c.A1 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                prev = c.V1;
                c.V1 = c.V1 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -25636, c.V1, prev);
                }

                prev = c.V0;
                // The compare is unsigned. Bytes 0 to 127 give 1 and the pointer is listed; 128 to
                // 255 give 0 and it is left out. Example: 127 is listed and 128 is not.
                c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 128, c.V0, prev);
                }

                if (c.V0 == 0u)
                {
                    // V0 is set to 3 on both arms so that the equality test that follows picks out
                    // selector 3.
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // Stores the base+13096 pointer as the next entry and moves the cursor on by
                    // one word.
                    memory.WriteU32(c.V1, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(5, c.V1, c.A1);
                    }

                    prev = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                    }
                }

                // Only selector 3 appends the word from base+13088. Example: selector 3 with a
                // listable byte gives [word at base+13096, word at base+13088, 0]. Selector 1 with
                // byte 200 gives just [0].
                if (c.A0 == c.V0)
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = memory.ReadU32(c.V0 + 13088u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 13088u, c.V0);
                    }

                    memory.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1, c.V0);
                    }

                    prev = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                    }
                }

                // Terminates the first list. An empty list is this single zero word.
                memory.WriteU32(c.V1, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1, 0u);
                }

                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }

                // A1 is set to the first of a run of 88-byte records whose start pointer is stored
                // at base-1984. The run ends at the first record whose byte at offset 72 is 255,
                // and that end record is never itself listed.
                c.A1 = memory.ReadU32(c.A1 - 1984u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A1 - 1984u, c.A1);
                }

                c.A2 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }

                prev = c.A2;
                // A2 is the write cursor of a second zero-terminated pointer list at base-16420,
                // which is filled from the records scanned below.
                c.A2 = c.A2 - 16420u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, -16420, c.A2, prev);
                }

                c.A0 = memory.ReadU8(c.A1 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }

                c.V0 = 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                prev = c.A0;
                c.V1 = c.A0 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 4, 255, c.V1, prev);
                }

                // If the first record already has 255 at offset 72, the scan is skipped and the
                // second list gets only its terminator. T0 = 251 is set on both arms but is read
                // only inside the loop.
                if (c.V1 == c.V0)
                {
                    c.T0 = 251u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(8, c.T0);
                    }
                }
                else
                {
                    c.T0 = 251u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(8, c.T0);
                    }

                    c.A3 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }

                    // V1 points at the offset-72 byte of the current record. This lets the loop
                    // read the next record's end marker before A1 moves. V1-18 then addresses the
                    // halfword at offset 54 of the record that A1 points to.
                    prev = c.A1;
                    c.V1 = c.A1 + 72u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 5, 72, c.V1, prev);
                    }

                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The halfword at offset 54 is sign-extended before it is compared with
                        // 251. Only a stored value of exactly 251 matches, and a negative halfword
                        // never does.
                        c.V0 = (uint)(short)memory.ReadU16(c.V1 - 18u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1 - 18u, c.V0);
                        }

                        // A record's pointer is appended only when its halfword at 54 is 251 and
                        // its byte at 72 is below 128. Example: halfword 251 with byte 5 is
                        // listed, and halfword 251 with byte 200 is skipped. Halfword 250 is
                        // skipped whatever the byte.
                        if (c.V0 != c.T0)
                        {
                            prev = c.A0;
                            c.V0 = c.A0 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 4, 255, c.V0, prev);
                            }
                        }
                        else
                        {
                            prev = c.A0;
                            c.V0 = c.A0 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 4, 255, c.V0, prev);
                            }

                            prev = c.V0;
                            c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 2, 128, c.V0, prev);
                            }

                            if (c.V0 != 0u)
                            {
                                memory.WriteU32(c.A2, c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(5, c.A2, c.A1);
                                }

                                prev = c.A2;
                                c.A2 = c.A2 + 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(6, 6, 4, c.A2, prev);
                                }
                            }
                        }

                        prev = c.V1;
                        // Moves V1 to the next record's offset-72 byte and reads it into A0. A
                        // value of 255 stops the scan before A1 advances. Otherwise A1 steps onto
                        // that record, and the new A0 is tested on the next pass. Example: with
                        // records R, R+88 and R+176, and 255 at R+176+72, only R and R+88 are
                        // scanned.
                        c.V1 = c.V1 + 88u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 88, c.V1, prev);
                        }

                        c.A0 = memory.ReadU8(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(4);
                        }

                        if (c.A0 == c.A3)
                        {
                            break;
                        }

                        prev = c.A1;
                        c.A1 = c.A1 + 88u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 88, c.A1, prev);
                        }
                    }

                    // After the loop, A1 is stepped onto the record that held 255. A1 is
                    // overwritten before it is read again on this path.
                    prev = c.A1;
                    c.A1 = c.A1 + 88u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 88, c.A1, prev);
                    }
                }

                // Terminates the second list. With no matching records, this is its first word.
                memory.WriteU32(c.A2, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A2, 0u);
                }

                c.RA = 2147599956u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // With both lists built, the selector 1-to-3 chain runs. func_80015F10 is entered
                // with A0 = base-25636 (the start of the first list), A1 = 0 and A2 = 2304. The
                // other calls in the chain get no registers prepared by this method.
                func_80017E4C(c, m);
                c.RA = 2147599964u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80017F84(c, m);
                c.RA = 2147599972u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001DD34(c, m);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -25636, c.A0, prev);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                // Every path that calls func_80015F10 passes this same triple: the first list's
                // start, 0 and 2304.
                c.A2 = 2304u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }

                c.RA = 2147599992u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80015F10(c, m);
                c.RA = 2147600000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001E374(c, m);
                c.RA = 2147600008u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80021608(c, m);
                c.RA = 2147600016u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80057198(c, m);
                c.RA = 2147600024u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800226A0(c, m);
                c.RA = 2147600032u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80056C54(c, m);
                c.RA = 2147600040u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8002A5A8(c, m);
                c.RA = 2147600048u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8004DDDC(c, m);
                c.RA = 2147600056u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800545D4(c, m);
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }

                c.A1 = memory.ReadU32(c.A1 + 13020u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A1 + 13020u, c.A1);
                }

                // This is the same optional func_8001829C call as on the selector-0 path. Setting
                // resumeAt to 2 afterwards leaves only the flag check before the frame end.
                if (c.A1 == 0u)
                {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 5, c.A2);
                    }

                    c.A3 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 5, c.A3);
                    }

                    c.RA = 2147600088u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    func_8001829C(c, m);
                }

                resumeAt = 2;
            }
        }

        if (resumeAt < 0)
        {
            // Selector 4 is tested against V0 = 4. V0 becomes 5 on both arms, ready for the next
            // selector test.
            if (c.A0 != c.V0)
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                // Selector 4 fills the first list with the words from base+13088 and base+13092
                // and then a zero, with no record checks. The list therefore always has exactly
                // two entries ahead of the terminator.
                c.V1 = memory.ReadU32(c.V1 + 13088u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 13088u, c.V1);
                }

                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                prev = c.V0;
                c.V0 = c.V0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -25636, c.V0, prev);
                }

                memory.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                c.V1 = memory.ReadU32(c.V1 + 13092u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 13092u, c.V1);
                }

                prev = c.V0;
                c.V0 = c.V0 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 4, c.V0, prev);
                }

                memory.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }

                prev = c.V0;
                c.V0 = c.V0 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 4, c.V0, prev);
                }

                memory.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0, 0u);
                }

                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }

                c.A1 = memory.ReadU32(c.A1 - 1984u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A1 - 1984u, c.A1);
                }

                prev = c.V0;
                // A2 is derived from the list cursor rather than loaded fresh. V0 is base-25636+8
                // here, and adding 9208 gives base-16420, the same second-list start that the
                // 1-to-3 path uses.
                c.A2 = c.V0 + 9208u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 2, 9208, c.A2, prev);
                }

                c.A0 = memory.ReadU8(c.A1 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }

                c.V0 = 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                prev = c.A0;
                c.V1 = c.A0 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 4, 255, c.V1, prev);
                }

                // This is the same record scan as on the 1-to-3 path. It is skipped when the first
                // record's byte at 72 is 255. Otherwise it appends records that have halfword 251
                // at offset 54 and a byte below 128 at offset 72.
                if (c.V1 != c.V0)
                {
                    c.T0 = 251u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(8, c.T0);
                    }

                    c.A3 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }

                    prev = c.A1;
                    c.V1 = c.A1 + 72u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 5, 72, c.V1, prev);
                    }

                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)memory.ReadU16(c.V1 - 18u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1 - 18u, c.V0);
                        }

                        if (c.V0 != c.T0)
                        {
                            prev = c.A0;
                            c.V0 = c.A0 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 4, 255, c.V0, prev);
                            }
                        }
                        else
                        {
                            prev = c.A0;
                            c.V0 = c.A0 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 4, 255, c.V0, prev);
                            }

                            prev = c.V0;
                            c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 2, 128, c.V0, prev);
                            }

                            if (c.V0 != 0u)
                            {
                                memory.WriteU32(c.A2, c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(5, c.A2, c.A1);
                                }

                                prev = c.A2;
                                c.A2 = c.A2 + 4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(6, 6, 4, c.A2, prev);
                                }
                            }
                        }

                        prev = c.V1;
                        c.V1 = c.V1 + 88u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 88, c.V1, prev);
                        }

                        c.A0 = memory.ReadU8(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(4);
                        }

                        if (c.A0 == c.A3)
                        {
                            break;
                        }

                        prev = c.A1;
                        c.A1 = c.A1 + 88u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 88, c.A1, prev);
                        }
                    }

                    prev = c.A1;
                    c.A1 = c.A1 + 88u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 88, c.A1, prev);
                    }
                }

                memory.WriteU32(c.A2, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A2, 0u);
                }

                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // The word at base+13012 is read as a signed int. func_80017E4C and func_80017F84
                // run only while it is below 60. Example: 59 or any negative value runs them,
                // while 60 and above skip them.
                c.V0 = memory.ReadU32(c.V0 + 13012u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 13012u, c.V0);
                }

                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 60 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, 60, c.V0, prev);
                }

                if (c.V0 != 0u)
                {
                    c.RA = 2147600284u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    func_80017E4C(c, m);
                    c.RA = 2147600292u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    func_80017F84(c, m);
                }

                c.RA = 2147600300u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001DD34(c, m);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -25636, c.A0, prev);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.A2 = 2304u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }

                c.RA = 2147600320u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80015F10(c, m);
                c.RA = 2147600328u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001E374(c, m);
                c.RA = 2147600336u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80021608(c, m);
                c.RA = 2147600344u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80057198(c, m);
                c.RA = 2147600848u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800226A0(c, m);
                // resumeAt 1 skips the func_80021608/func_800226A0 group of the shared tail, since
                // this path has just called both. It resumes at the func_80056C54 group.
                resumeAt = 1;
            }
        }

        if (resumeAt < 0)
        {
            // Selector 5 is tested against V0 = 5. V0 becomes 6 on both arms for the next test.
            if (c.A0 != c.V0)
            {
                c.V0 = 6u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 6u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                prev = c.V0;
                c.V0 = c.V0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -25636, c.V0, prev);
                }

                // For selector 5 the first list is just [word at base+13088, 0]. V1 = V0+9212 is
                // computed while V0 is base-25632, so it lands on base-16420, the usual
                // second-list start.
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                c.V1 = memory.ReadU32(c.V1 + 13088u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 13088u, c.V1);
                }

                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 + 17420u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 17420, c.A0, prev);
                }

                memory.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }

                prev = c.V0;
                c.V0 = c.V0 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 4, c.V0, prev);
                }

                prev = c.V0;
                c.V1 = c.V0 + 9212u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 9212, c.V1, prev);
                }

                memory.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0, 0u);
                }

                // Writes three fixed record pointers to the second list: base+17420, base+17508
                // and base+17596, 88 apart. A1 counts the written entries, and the loop stops once
                // A1 reaches 3, which leaves V1 on the terminator slot.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    memory.WriteU32(c.V1, c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(4, c.V1, c.A0);
                    }

                    prev = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                    }

                    prev = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                    }

                    prev = c.A1;
                    c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 5, 3, c.V0, prev);
                    }

                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    prev = c.A0;
                    c.A0 = c.A0 + 88u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 88, c.A0, prev);
                    }
                }

                prev = c.A0;
                c.A0 = c.A0 + 88u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 88, c.A0, prev);
                }

                memory.WriteU32(c.V1, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1, 0u);
                }

                c.RA = 2147600436u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // func_8001DD34 runs before the optional scaling and before func_80015F10 receives
                // the list.
                func_8001DD34(c, m);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = memory.ReadU32(c.V0 - 20004u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 20004u, c.V0);
                }

                // The scaling block runs only when the word at base-20004 is nonzero. Zero skips
                // straight to the func_80015F10 call.
                if (c.V0 != 0u)
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    // The counter at base+13012 is doubled to index a table of signed halfwords at
                    // base-28032. Example: counter 5 reads the halfword at base-28032+10, which
                    // becomes the scale factor in A0.
                    c.V0 = memory.ReadU32(c.V0 + 13012u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 13012u, c.V0);
                    }

                    prev = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                    }

                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    lhs = c.At;
                    rhs = c.V0;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    }

                    c.A0 = (uint)(short)memory.ReadU16(c.At - 28032u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.At - 28032u, c.A0);
                    }

                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = (uint)(short)memory.ReadU16(c.V0 - 19976u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 - 19976u, c.V0);
                    }

                    // Each of the three signed halfwords at base-19976, base-19974 and base-19972
                    // is multiplied by the factor and shifted right by 12, which scales it by
                    // factor/4096. Example: 1000 with factor 2048 gives 2048000 >> 12 = 500, and
                    // factor 4096 leaves a value unchanged.
                    lhs = c.V0;
                    rhs = c.A0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                    }

                    // The first product is parked in T0 and the second in V1, because each
                    // multiply overwrites LO. The third product stays in LO and is read only after
                    // the first two results have been stored.
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(8, c.T0, c.LO);
                    }

                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = (uint)(short)memory.ReadU16(c.V0 - 19974u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 - 19974u, c.V0);
                    }

                    lhs = c.V0;
                    rhs = c.A0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                    }

                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }

                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = (uint)(short)memory.ReadU16(c.V0 - 19972u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 - 19972u, c.V0);
                    }

                    lhs = c.V0;
                    rhs = c.A0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                    }

                    prev = c.T0;
                    // The arithmetic shift keeps the sign and rounds toward negative infinity.
                    // -1000 with factor 2048 gives -500, but -1 with factor 1 gives -1 rather than
                    // 0.
                    c.V0 = (uint)((int)c.T0 >> 12);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 8, 12, c.V0, prev);
                    }

                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    // Only the low 16 bits are written back, so a result outside the halfword
                    // range wraps. Example: 20000 with factor 8192 gives 40000, which a later
                    // signed halfword read sees as -25536.
                    memory.WriteU16(c.At - 19976u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.At - 19976u, c.V0);
                    }

                    prev = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 3, 12, c.V0, prev);
                    }

                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    // V1 is reused for the counter only after its product has been shifted into
                    // V0. Swapping these steps would store the counter instead of the scaled
                    // value.
                    c.V1 = memory.ReadU32(c.V1 + 13012u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V1 + 13012u, c.V1);
                    }

                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    memory.WriteU16(c.At - 19974u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.At - 19974u, c.V0);
                    }

                    // This collects the third product, still in LO. No multiply runs between it
                    // and this read.
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(4, c.A0, c.LO);
                    }

                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 12);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 12, c.V0, prev);
                    }

                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    memory.WriteU16(c.At - 19972u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.At - 19972u, c.V0);
                    }

                    // Counters below 9 (signed) stop after the first three values. From 9 upward,
                    // a second scale is applied to three more halfwords. V0 = counter-8 is
                    // computed on both arms but used only on the upper one.
                    prev = c.V1;
                    c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 9, c.V0, prev);
                    }

                    if (c.V0 != 0u)
                    {
                        prev = c.V1;
                        c.V0 = c.V1 - 8u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 3, -8, c.V0, prev);
                        }
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = c.V1 - 8u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 3, -8, c.V0, prev);
                        }

                        prev = c.V0;
                        // Shifts and adds form 42 × (counter-8) without a multiply, through 4v,
                        // 5v, 20v, 21v and 42v. Example: counter 10 gives v = 2 and A0 = 84, and
                        // counter 9 gives 42.
                        c.A0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(4, 2, 2, c.A0, prev);
                        }

                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                        }

                        prev = c.A0;
                        c.A0 = c.A0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                        }

                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                        }

                        prev = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(4, 4, 1, c.A0, prev);
                        }

                        c.RA = 2147600624u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }

                        // func_800162AC receives that product in A0. Its V0 result becomes the
                        // factor for the halfwords at base-19970, base-19968 and base-19966. They
                        // are scaled with the same multiply, shift by 12 and 16-bit store as the
                        // first three.
                        func_800162AC(c, m);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }

                        c.V1 = (uint)(short)memory.ReadU16(c.V1 - 19970u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.V1 - 19970u, c.V1);
                        }

                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 2, c.A0);
                        }

                        lhs = c.V1;
                        rhs = c.A0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
                        }

                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(8, c.T0, c.LO);
                        }

                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = (uint)(short)memory.ReadU16(c.V0 - 19968u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V0 - 19968u, c.V0);
                        }

                        lhs = c.V0;
                        rhs = c.A0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                        }

                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(3, c.V1, c.LO);
                        }

                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = (uint)(short)memory.ReadU16(c.V0 - 19966u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V0 - 19966u, c.V0);
                        }

                        lhs = c.V0;
                        rhs = c.A0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                        }

                        prev = c.T0;
                        c.V0 = (uint)((int)c.T0 >> 12);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 8, 12, c.V0, prev);
                        }

                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }

                        memory.WriteU16(c.At - 19970u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.At - 19970u, c.V0);
                        }

                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 12);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 3, 12, c.V0, prev);
                        }

                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }

                        memory.WriteU16(c.At - 19968u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.At - 19968u, c.V0);
                        }

                        c.A0 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(4, c.A0, c.LO);
                        }

                        prev = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 12);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 4, 12, c.V0, prev);
                        }

                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }

                        memory.WriteU16(c.At - 19966u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.At - 19966u, c.V0);
                        }
                    }
                }

                // Whether or not the scaling ran, selector 5 passes the first list, 0 and 2304 to
                // func_80015F10 and then calls func_8001E374.
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -25636, c.A0, prev);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.A2 = 2304u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }

                c.RA = 2147600740u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80015F10(c, m);
                c.RA = 2147600748u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001E374(c, m);
                // resumeAt 0 enters the shared tail at its start. It runs func_80021608 and
                // func_800226A0, then the func_80056C54 group, then the flag check.
                resumeAt = 0;
            }
        }

        if (resumeAt < 0)
        {
            // Selector 6 is tested against V0 = 6. Any value still here that is not 6 (so 7 or
            // more) sets resumeAt 3, which skips the shared tail and leaves only the selector-7
            // test.
            if (c.A0 != c.V0)
            {
                c.V0 = 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                resumeAt = 3;
            }
            else
            {
                c.V0 = 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // Selector 6 writes the same three fixed pointers to the second list as selector
                // 5. This method writes nothing to the first list at base-25636 before passing it
                // to func_80015F10.
                c.A3 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(7, c.A3);
                }

                prev = c.A3;
                c.A3 = c.A3 - 16420u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, -16420, c.A3, prev);
                }

                c.A0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                prev = c.V1;
                c.V1 = c.V1 + 17420u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 17420, c.V1, prev);
                }

                while (true)
                {
                    Interrupts.Poll(c, m);
                    memory.WriteU32(c.A3, c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.A3, c.V1);
                    }

                    prev = c.A3;
                    c.A3 = c.A3 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 7, 4, c.A3, prev);
                    }

                    prev = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                    }

                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, 3, c.V0, prev);
                    }

                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    prev = c.V1;
                    c.V1 = c.V1 + 88u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 88, c.V1, prev);
                    }
                }

                prev = c.V1;
                c.V1 = c.V1 + 88u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 88, c.V1, prev);
                }

                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -25636, c.A0, prev);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.A2 = 2304u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }

                // The terminator is stored after the argument registers are set. A3 still points
                // just past the third entry, so this order does not change what is written.
                memory.WriteU32(c.A3, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A3, 0u);
                }

                c.RA = 2147600832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80015F10(c, m);
                resumeAt = 0;
            }
        }

        // The shared tail. Its groups are entered by depth: 0 runs all three groups, 1 starts at
        // the func_80056C54 group, 2 runs only the flag check, and 3 skips them all.
        if (resumeAt == 0)
        {
            c.RA = 2147600840u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80021608(c, m);
            c.RA = 2147600848u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800226A0(c, m);
        }

        if (resumeAt <= 1)
        {
            c.RA = 2147600856u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80056C54(c, m);
            c.RA = 2147600864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8002A5A8(c, m);
            c.RA = 2147600872u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8004DDDC(c, m);
            c.RA = 2147600880u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800545D4(c, m);
        }

        // func_800180F8 runs when the word at base-2276 is nonzero or, if it is zero, when the
        // word at base-2352 is nonzero. The second word is read only when the first is zero.
        if (resumeAt <= 2)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V0 = memory.ReadU32(c.V0 - 2276u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 2276u, c.V0);
            }

            if (c.V0 == 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = memory.ReadU32(c.V0 - 2352u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 2352u, c.V0);
                }
            }

            if (c.V0 != 0u)
            {
                c.RA = 2147600928u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800180F8(c, m);
            }
        }

        // This block is for selector 7 only. Selectors 8 and above also carry resumeAt 3, but they
        // fail the equality test and go straight to the frame end.
        if (resumeAt == 3 && c.A0 == c.V0)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V0 = memory.ReadU32(c.V0 + 13012u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 13012u, c.V0);
            }

            prev = c.V0;
            // A counter at base+13012 of 16 or more (signed) takes the longer chain. Below 16, the
            // second list is filled with the three fixed pointers and a short chain runs. Example:
            // 15 fills the list, and 16 calls func_8004F3CC.
            c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, 16, c.V0, prev);
            }

            if (c.V0 == 0u)
            {
                // func_8004F3CC is entered with A0 still 7 and A1 = 0. The following func_80015F10
                // call gets the usual list start, 0 and 2304.
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.RA = 2147601056u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8004F3CC(c, m);
                c.RA = 2147601064u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001DD34(c, m);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -25636, c.A0, prev);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.A2 = 2304u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }

                c.RA = 2147601084u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80015F10(c, m);
                c.RA = 2147601092u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001E374(c, m);
                c.RA = 2147601100u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001F4D8(c, m);
                c.RA = 2147601108u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001FB10(c, m);
                c.RA = 2147601116u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80021608(c, m);
                c.RA = 2147601124u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80057198(c, m);
            }
            else
            {
                // A1 counts entries for the fill loop. The loop writes the same three fixed
                // pointers as selectors 5 and 6, plus a terminator, and this method writes nothing
                // to the first list here.
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                prev = c.V1;
                c.V1 = c.V1 - 16420u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -16420, c.V1, prev);
                }

                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 + 17420u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 17420, c.A0, prev);
                }

                while (true)
                {
                    Interrupts.Poll(c, m);
                    memory.WriteU32(c.V1, c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(4, c.V1, c.A0);
                    }

                    prev = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                    }

                    prev = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                    }

                    prev = c.A1;
                    c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 5, 3, c.V0, prev);
                    }

                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    prev = c.A0;
                    c.A0 = c.A0 + 88u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 88, c.A0, prev);
                    }
                }

                prev = c.A0;
                c.A0 = c.A0 + 88u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 88, c.A0, prev);
                }

                memory.WriteU32(c.V1, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1, 0u);
                }

                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                prev = c.A0;
                c.A0 = c.A0 - 25636u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -25636, c.A0, prev);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.A2 = 2304u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }

                c.RA = 2147601032u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80015F10(c, m);
                c.RA = 2147601040u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_80021608(c, m);
            }

            // Both selector-7 arms join this chain. It makes the same calls as the shared tail
            // plus the base+13020 check and the optional func_8001829C call.
            c.RA = 2147601132u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800226A0(c, m);
            c.RA = 2147601140u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_80056C54(c, m);
            c.RA = 2147601148u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8002A5A8(c, m);
            c.RA = 2147601156u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_8004DDDC(c, m);
            c.RA = 2147601164u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800545D4(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V0 = memory.ReadU32(c.V0 - 2276u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 2276u, c.V0);
            }

            if (c.V0 == 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = memory.ReadU32(c.V0 - 2352u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 2352u, c.V0);
                }
            }

            if (c.V0 != 0u)
            {
                c.RA = 2147601212u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800180F8(c, m);
            }

            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            c.A1 = memory.ReadU32(c.A1 + 13020u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1 + 13020u, c.A1);
            }

            if (c.A1 == 0u)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            else
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                c.A2 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 5, c.A2);
                }

                c.A3 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 5, c.A3);
                }

                c.RA = 2147601244u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_8001829C(c, m);
            }
        }

        // This is the frame end, which every path reaches. DrawSync_spyro is called with A0 = 0.
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }

        c.RA = 2147601252u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        DrawSync_spyro(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        // A nonzero word at base-2152 adds one VSync_spyro(0) call before the counter is sampled.
        c.V0 = memory.ReadU32(c.V0 - 2152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2152u, c.V0);
        }

        if (c.V0 != 0u)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }

            c.RA = 2147601280u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            VSync_spyro(c, m);
        }

        // VSync_spyro called with A0 = -1 returns a counter in V0. That sample is stored at
        // base-1700 and compared with the reference that the end of this method stores at
        // base-1704.
        c.A0 = uint.MaxValue;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }

        c.RA = 2147601288u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        VSync_spyro(c, m);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }

        c.V1 = memory.ReadU32(c.V1 - 1704u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 1704u, c.V1);
        }

        c.At = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }

        memory.WriteU32(c.At - 1700u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.At - 1700u, c.V0);
        }

        lhs = c.V0;
        rhs = c.V1;
        // The subtraction wraps in 32 bits and the test is signed, so the wait depends on the gap
        // rather than the raw values. Example: reference 100 and counter 101 give 1, which is
        // below 2, so the loop runs; counter 102 gives 2 and the loop is skipped. A counter below
        // the reference gives a negative gap, and the loop keeps going until the counter reaches
        // reference+2.
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        }

        prev = c.V0;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, 2, c.V0, prev);
        }

        if (c.V0 != 0u)
        {
            // S0 = base-1700 lets each pass read the reference at S0-4 without reloading base.
            // This use is why the prologue saves S0.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }

            prev = c.S0;
            c.S0 = c.S0 - 1700u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, -1700, c.S0, prev);
            }

            // Each pass calls VSync_spyro(0), then samples the counter with VSync_spyro(-1) and
            // stores the sample at base-1700. Interrupts.Poll is called at the top of every pass.
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }

                c.RA = 2147601336u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                VSync_spyro(c, m);
                c.A0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                c.RA = 2147601344u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                VSync_spyro(c, m);
                // The reference is reread on every pass, so a change to base-1704 made during the
                // calls is taken into account.
                c.V1 = memory.ReadU32(c.S0 - 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 - 4u, c.V1);
                }

                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }

                memory.WriteU32(c.At - 1700u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.At - 1700u, c.V0);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, 2, c.V0, prev);
                }
            }
            while (c.V0 != 0u);
        }

        // After the wait, a fresh VSync_spyro(-1) sample is stored at base-1704. It is the
        // reference that the next run of this method measures its gap against.
        c.A0 = uint.MaxValue;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }

        c.RA = 2147601380u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        VSync_spyro(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }

        // The word at base-1888 is a pointer. The structure at that address plus 92 goes to
        // PutDispEnv_spyro, and the structure at the address itself goes to PutDrawEnv_spyro. The
        // pointer is reloaded between the two calls.
        c.A0 = memory.ReadU32(c.A0 - 1888u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0 - 1888u, c.A0);
        }

        c.At = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }

        memory.WriteU32(c.At - 1704u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.At - 1704u, c.V0);
        }

        prev = c.A0;
        c.A0 = c.A0 + 92u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 92, c.A0, prev);
        }

        c.RA = 2147601404u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        PutDispEnv_spyro(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }

        c.A0 = memory.ReadU32(c.A0 - 1888u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0 - 1888u, c.A0);
        }

        c.RA = 2147601420u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        PutDrawEnv_spyro(c, m);
        // func_80015D80 is called with A0 = 2048, and its V0 result is passed straight to
        // DrawOTag_spyro as A0.
        c.A0 = 2048u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }

        c.RA = 2147601428u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_80015D80(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 2, c.A0);
        }

        c.RA = 2147601436u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        DrawOTag_spyro(c, m);
        // Restores RA and S0 from the frame and pops the 40 bytes, the reverse of the prologue. RA
        // now holds the caller's return address again rather than the last call site's.
        c.RA = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }

        c.S0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }

        prev = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        }
    }
}
