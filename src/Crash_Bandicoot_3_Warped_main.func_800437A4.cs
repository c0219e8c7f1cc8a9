/*
 * Walks a position held in T6 in steps of 4 from its starting value up to GP. At each position it
 * calls the routine whose address is stored at V1+0x374 twice, first with T9 = T7 and A1 = -1,
 * then with T9 = T7 + 256 and A1 = 0, and each call returns values in T8 and T9. Results for the
 * current position sit in S2/S5 and at V1+0x388/0x38C, while S0/S3 and S1/S4 hold the previous
 * position's results. Four GTE words are then tested against the reference word at V1+0x380, and
 * only positions that pass invoke the routine whose address is in At. The area at V1 is scratch
 * shared with the dispatched routines, and the caller's RA is parked there across all calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Expects V1 to point at the shared work area, T6 at the start position, SP to be compared
        /// with T6 on entry, T7 as the base row value and GP as the last position. On return T6 is
        /// 4 past the last position handled, S0/S3 and S1/S4 hold that position's results, and RA
        /// is restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800437A4(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // The Dispatcher calls below overwrite c.RA, so the incoming return address is kept at
            // V1+0x37C and reloaded at the end; anything that reused that word in between would
            // lose it.
            p.WriteU32(c.V1+0x37C, c.RA);
            // Each "if (Pgxp.CpuTracking)" line feeds the PGXP precision tracker with the
            // operation just above, using MIPS register numbers (4 = A0, 14 = T6, 29 = SP, 31 =
            // RA). It must stay paired with that operation's registers and values.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1+0x37C, c.RA);
            // A0 is only scratch for a signed comparison of T6 with SP; it is reloaded from
            // V1+0x374 before the first call.
            c.A0 = c.T6 - c.SP;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 14, 29, c.A0, c.T6, c.SP);
            // Negative means T6 starts below SP, so T6 is raised. Example with SP = 200 and T6 =
            // 10: A0 = -190 and SP - 92 = 108 is not negative, so SP becomes 196, T6 becomes 196,
            // and the halfword at V1 + 196 + 0x126 is cleared. With SP = 50 instead, SP - 92 = -42
            // and T6 simply becomes 50.
            if ((int)c.A0 < 0)
            {
                c.A0 = c.SP - 92;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, -92, c.A0, c.SP);
                if ((int)c.A0 < 0)
                {
                    c.T6 = c.SP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 29, c.T6);
                }
                else
                {
                    c.T6 = c.SP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 29, c.T6);
                    // SP is lowered by 4 before T6 copies it, so the walk starts one step below
                    // the old SP, and S6 = SP + V1 addresses the halfword at offset 0x126 that is
                    // zeroed for that new SP.
                    uint oldSP = c.SP;
                    c.SP = c.SP - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -4, c.SP, oldSP);
                    c.T6 = c.SP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 29, c.T6);
                    c.S6 = c.SP + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(22, 29, 3, c.S6, c.SP, c.V1);
                    p.WriteU16(c.S6+0x126, 0);
                    if ((Pgxp.CpuTracking)) PgxpCpu.Sh(0, c.S6+0x126, 0x0u);
                }
            }
            else
            {
                // When T6 is already at or above SP it is kept as it is.
                c.A0 = c.SP - 92;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, -92, c.A0, c.SP);
            }
            // The first pair of calls primes the previous-position results for the starting T6:
            // this call passes T8 = T6, T9 = T7 and A1 = -1, and its returned T8/T9 become S0/S3.
            c.A0 = p.ReadU32(c.V1+0x374);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
            c.T8 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
            c.T9 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 15, c.T9);
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147760096u;
            Dispatcher.Call(c, m, c.A0);
            c.S0 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 24, c.S0);
            c.S3 = c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 25, c.S3);
            // The second call of the pair uses T7 + 256 and A1 = 0, and its results become S1/S4.
            // T8 is set to T6 again because the first call returned its result in T8.
            c.A0 = p.ReadU32(c.V1+0x374);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
            c.T8 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
            c.T9 = c.T7 + 256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, 256, c.T9, c.T7);
            c.A1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147760124u;
            Dispatcher.Call(c, m, c.A0);
            c.S1 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 24, c.S1);
            c.S4 = c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 25, c.S4);
            // Signed GP - T6 decides whether any position after the start is left: zero or
            // negative means T6 already reached GP, so T6 is just advanced by 4 with no more
            // calls.
            c.T8 = c.GP - c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 14, c.T8, c.GP, c.T6);
            if ((int)c.T8 <= 0)
            {
                uint oldT6 = c.T6;
                c.T6 = c.T6 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 4, c.T6, oldT6);
            }
            else
            {
                // Trace: with T6 = 100 and GP = 112 the walk visits 104, 108 and 112, and after
                // 112, GP - 112 = 0 ends it.
                uint oldT6 = c.T6;
                c.T6 = c.T6 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 4, c.T6, oldT6);
                // callPending records that the loop stopped on an accepted position rather than on
                // reaching GP, so the second loop starts by calling the handler for it.
                bool callPending = false;
                while (true)
                {
                    // Polled once per position so emulated interrupts can be serviced during a
                    // long walk.
                    Interrupts.Poll(c, m);
                    c.A0 = p.ReadU32(c.V1+0x374);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
                    c.T8 = c.T6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                    c.T9 = c.T7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(25, 15, c.T9);
                    c.A1 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147760164u;
                    Dispatcher.Call(c, m, c.A0);
                    c.S2 = c.T8;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 24, c.S2);
                    c.S5 = c.T9;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 25, c.S5);
                    // GTE register 12 is stored at V1+0x384 right after the first call, so that
                    // value is still available after the second call, which is followed by fresh
                    // reads of registers 12 to 14.
                    uint gteValue = Gte.Read(12);
                    p.WriteU32(c.V1+0x384, gteValue);
                    PgxpCpu.Swc2(12, c.V1+0x384, gteValue);
                    c.A0 = p.ReadU32(c.V1+0x374);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
                    c.T8 = c.T6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                    c.T9 = c.T7 + 256;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, 256, c.T9, c.T7);
                    c.A1 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147760196u;
                    Dispatcher.Call(c, m, c.A0);
                    // The second call's T8/T9 are parked at V1+0x388/0x38C instead of S1/S4,
                    // because S1/S4 still hold the previous position's results until this position
                    // is finished.
                    p.WriteU32(c.V1+0x388, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1+0x388, c.T8);
                    p.WriteU32(c.V1+0x38C, c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1+0x38C, c.T9);
                    // V0 is the reference word at V1+0x380, subtracted from each of the four GTE
                    // words below.
                    c.V0 = p.ReadU32(c.V1+0x380);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+0x380, c.V0);
                    c.T8 = p.ReadU32(c.V1+0x384);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1+0x384, c.T8);
                    c.T9 = Gte.Read(12);
                    if ((Pgxp.CpuTracking)) PgxpCpu.Mfc2(25, 12, c.T9);
                    c.A0 = Gte.Read(13);
                    if ((Pgxp.CpuTracking)) PgxpCpu.Mfc2(4, 13, c.A0);
                    c.A1 = Gte.Read(14);
                    if ((Pgxp.CpuTracking)) PgxpCpu.Mfc2(5, 14, c.A1);
                    // A2 ANDs the four words, so its bit 31 and bit 15 are set only when that bit
                    // is set in all four.
                    c.A2 = c.T8 & c.T9;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(6, 24, 25, c.A2, c.T8, c.T9);
                    uint oldT8 = c.T8;
                    c.T8 = c.T8 - c.V0;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Sub(24, 24, 2, c.T8, oldT8, c.V0);
                    // The four GTE words have already been read into registers before the GTE
                    // four-point average command runs here.
                    Gte.Avsz4();
                    uint oldT9 = c.T9;
                    c.T9 = c.T9 - c.V0;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Sub(25, 25, 2, c.T9, oldT9, c.V0);
                    uint oldA2 = c.A2;
                    c.A2 = c.A2 & c.A0;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(6, 6, 4, c.A2, oldA2, c.A0);
                    uint oldA0 = c.A0;
                    c.A0 = c.A0 - c.V0;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Sub(4, 4, 2, c.A0, oldA0, c.V0);
                    oldA2 = c.A2;
                    c.A2 = c.A2 & c.A1;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(6, 6, 5, c.A2, oldA2, c.A1);
                    uint oldA1 = c.A1;
                    c.A1 = c.A1 - c.V0;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Sub(5, 5, 2, c.A1, oldA1, c.V0);
                    oldT8 = c.T8;
                    // ORing the four differences and inverting gives a word whose bit 31 and bit
                    // 15 are set only when that bit is clear in every difference; ORing in A2 then
                    // sets the bit if either that holds or all four words have it set.
                    c.T8 = c.T8 | c.T9;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 25, c.T8, oldT8, c.T9);
                    oldT8 = c.T8;
                    c.T8 = c.T8 | c.A0;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 4, c.T8, oldT8, c.A0);
                    oldT8 = c.T8;
                    c.T8 = ~(c.T8 | c.A1);
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 5, c.T8, oldT8, c.A1);
                    oldT8 = c.T8;
                    c.T8 = c.T8 | c.A2;
                    if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 6, c.T8, oldT8, c.A2);
                    // Bit 31 is tested first, and the shift by 16 brings bit 15 into the sign
                    // position for the second test, so a position is accepted only when both bits
                    // are clear. Example: if all four words have bit 31 set, A2 makes T8 negative
                    // and the handler is not called.
                    if ((int)c.T8 < 0)
                    {
                        oldT8 = c.T8;
                        c.T8 = c.T8 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, oldT8);
                    }
                    else
                    {
                        oldT8 = c.T8;
                        c.T8 = c.T8 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, oldT8);
                        // For an accepted position the handler receives A1 = 0x770.
                        c.A1 = 0x770;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        if ((int)c.T8 >= 0)
                        {
                            callPending = true;
                            break;
                        }
                    }
                    // A rejected position becomes the previous one: S2/S5 and the parked words at
                    // V1+0x388/0x38C move into S0/S3 and S1/S4. SP is set to T6, so it ends at the
                    // last rejected position.
                    c.S0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                    c.S3 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                    c.S1 = p.ReadU32(c.V1+0x388);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1+0x388, c.S1);
                    c.S4 = p.ReadU32(c.V1+0x38C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1+0x38C, c.S4);
                    c.SP = c.T6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(29, 14, c.SP);
                    c.T8 = c.GP - c.T6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 14, c.T8, c.GP, c.T6);
                    // Zero or negative GP - T6 ends the walk; the else branch of callPending then
                    // advances T6 once more.
                    if ((int)c.T8 <= 0)
                    {
                        break;
                    }
                    oldT6 = c.T6;
                    c.T6 = c.T6 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 4, c.T6, oldT6);
                }
                if (callPending)
                {
                    bool skipCall = false;
                    while (true)
                    {
                        if (!skipCall)
                        {
                            // The handler at the address in At, which this method never assigns,
                            // runs while S2/S5 and V1+0x388/0x38C hold the accepted position's
                            // results and S0/S3 and S1/S4 still hold the previous position's.
                            c.RA = 2147760476u;
                            Dispatcher.Call(c, m, c.At);
                        }
                        // skipCall is cleared right away so that only a rejection on the current
                        // pass suppresses the next handler call.
                        skipCall = false;
                        c.S0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                        c.S3 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                        c.S1 = p.ReadU32(c.V1+0x388);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1+0x388, c.S1);
                        c.S4 = p.ReadU32(c.V1+0x38C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1+0x38C, c.S4);
                        // GP - T6 is taken before T6 advances by 4, so the end test uses the
                        // position just handled, in the same order as the first loop.
                        c.T8 = c.GP - c.T6;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 28, 14, c.T8, c.GP, c.T6);
                        oldT6 = c.T6;
                        c.T6 = c.T6 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 4, c.T6, oldT6);
                        if ((int)c.T8 <= 0)
                        {
                            break;
                        }
                        Interrupts.Poll(c, m);
                        // The rest of the pass repeats the first loop's pair of calls, parking and
                        // four-word test for the next position.
                        c.A0 = p.ReadU32(c.V1+0x374);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
                        c.T8 = c.T6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                        c.T9 = c.T7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(25, 15, c.T9);
                        c.A1 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 2147760344u;
                        Dispatcher.Call(c, m, c.A0);
                        c.S2 = c.T8;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 24, c.S2);
                        c.S5 = c.T9;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 25, c.S5);
                        uint gteValue = Gte.Read(12);
                        p.WriteU32(c.V1+0x384, gteValue);
                        PgxpCpu.Swc2(12, c.V1+0x384, gteValue);
                        c.A0 = p.ReadU32(c.V1+0x374);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
                        c.T8 = c.T6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 14, c.T8);
                        c.T9 = c.T7 + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, 256, c.T9, c.T7);
                        c.A1 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 2147760376u;
                        Dispatcher.Call(c, m, c.A0);
                        p.WriteU32(c.V1+0x388, c.T8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1+0x388, c.T8);
                        p.WriteU32(c.V1+0x38C, c.T9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1+0x38C, c.T9);
                        c.V0 = p.ReadU32(c.V1+0x380);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+0x380, c.V0);
                        c.T8 = p.ReadU32(c.V1+0x384);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1+0x384, c.T8);
                        c.T9 = Gte.Read(12);
                        if ((Pgxp.CpuTracking)) PgxpCpu.Mfc2(25, 12, c.T9);
                        c.A0 = Gte.Read(13);
                        if ((Pgxp.CpuTracking)) PgxpCpu.Mfc2(4, 13, c.A0);
                        c.A1 = Gte.Read(14);
                        if ((Pgxp.CpuTracking)) PgxpCpu.Mfc2(5, 14, c.A1);
                        c.A2 = c.T8 & c.T9;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(6, 24, 25, c.A2, c.T8, c.T9);
                        uint oldT8 = c.T8;
                        c.T8 = c.T8 - c.V0;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Sub(24, 24, 2, c.T8, oldT8, c.V0);
                        Gte.Avsz4();
                        uint oldT9 = c.T9;
                        c.T9 = c.T9 - c.V0;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Sub(25, 25, 2, c.T9, oldT9, c.V0);
                        uint oldA2 = c.A2;
                        c.A2 = c.A2 & c.A0;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(6, 6, 4, c.A2, oldA2, c.A0);
                        uint oldA0 = c.A0;
                        c.A0 = c.A0 - c.V0;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Sub(4, 4, 2, c.A0, oldA0, c.V0);
                        oldA2 = c.A2;
                        c.A2 = c.A2 & c.A1;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(6, 6, 5, c.A2, oldA2, c.A1);
                        uint oldA1 = c.A1;
                        c.A1 = c.A1 - c.V0;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Sub(5, 5, 2, c.A1, oldA1, c.V0);
                        oldT8 = c.T8;
                        c.T8 = c.T8 | c.T9;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 25, c.T8, oldT8, c.T9);
                        oldT8 = c.T8;
                        c.T8 = c.T8 | c.A0;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 4, c.T8, oldT8, c.A0);
                        oldT8 = c.T8;
                        c.T8 = ~(c.T8 | c.A1);
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 5, c.T8, oldT8, c.A1);
                        oldT8 = c.T8;
                        c.T8 = c.T8 | c.A2;
                        if ((Pgxp.CpuTracking)) PgxpCpu.Bitwise(24, 24, 6, c.T8, oldT8, c.A2);
                        // A negative value on the first check rejects the entry: it becomes the
                        // previous one and the walk moves on without the handler. Unlike the first
                        // loop, SP is not moved here, so it keeps the last entry rejected before the
                        // first accepted one; the caller carries SP to the next row as its start.
                        if ((int)c.T8 < 0)
                        {
                            oldT8 = c.T8;
                            c.T8 = c.T8 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, oldT8);
                            skipCall = true;
                            continue;
                        }
                        oldT8 = c.T8;
                        c.T8 = c.T8 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, oldT8);
                        c.A1 = 0x770;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // As in the first loop, a negative shifted value rejects the entry, and a
                        // non-negative one loops back into the handler call.
                        if ((int)c.T8 < 0)
                        {
                            skipCall = true;
                            continue;
                        }
                    }
                }
                else
                {
                    // Reached only when the first loop ran out at GP. T6 is advanced once more so
                    // it ends 4 past the last position, and A0 is reloaded with the routine
                    // address from V1+0x374.
                    oldT6 = c.T6;
                    c.T6 = c.T6 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 4, c.T6, oldT6);
                    c.A0 = p.ReadU32(c.V1+0x374);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1+0x374, c.A0);
                }
            }
            // Restores the caller's return address saved at the start; every path through the
            // method ends here.
            c.RA = p.ReadU32(c.V1+0x37C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1+0x37C, c.RA);
        }
    }
}
