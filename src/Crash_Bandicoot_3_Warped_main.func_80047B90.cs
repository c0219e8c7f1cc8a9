/*
 * Runs a fixed sequence of calls on one shared CPU context and memory image. The sequence clears
 * callbacks, reads a status flag, then either takes a short path or a longer one that issues
 * control commands, updates several global words near 2147876864 and may install new callbacks.
 * The first argument, kept in S1, decides whether the longer path first issues commands 9 and 2.
 * Every path stores into the word at 2147876864 - 7820, and that word is what V0 holds on return.
 * When Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu, using the
 * register numbers (29 for SP, 31 for RA, and so on).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Opens a 40-byte frame, saves S1, S0 and RA in it, and restores them before releasing the
    /// frame; SP+16 is scratch space for one mode byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047B90(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint tmp;

        // tmp keeps the old SP so the tracker gets both the source and the result of the
        // subtraction.
        tmp = (uint)(c.SP);
        c.SP = (uint)(c.SP - 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, tmp); }
        ram.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
        // The caller's A0 is moved into S1 so it is still available for the test further down,
        // after several calls have reused A0.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        ram.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
        ram.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
        // RA gets the return-address constant before each call, as the called routines expect; the
        // same pattern repeats before every call below.
        c.RA = 2147777452u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_main.CdSyncCallback_main(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 2147777460u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_main.CdReadyCallback_main(c, m);
        // Forms the address 2147876864 - 7792 and tests bit 0 of the word stored there; the same
        // test is made again on the longer path.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        tmp = c.V0;
        c.V0 = (uint)(c.V0 - 7792u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-7792)), c.V0, tmp); }
        c.V0 = ram.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        tmp = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, tmp); }
        // Only when that bit is set is CdDataCallback_main also called with 0, next to the two
        // calls above that also pass 0.
        if (c.V0 != 0u)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2147777496u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.CdDataCallback_main(c, m);
        }
        c.RA = 2147777504u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Bit 4 (mask 16) of the returned status picks the branch, e.g. a status of 18 gives 18 &
        // 16 = 16, so the short path below is taken.
        Crash_Bandicoot_3_Warped_main.CdStatus_main(c, m);
        tmp = c.V0;
        c.V0 = c.V0 & 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)16, c.V0, tmp); }
        if (c.V0 != 0u)
        {
            // Short path: VSync_main is called with A0 = -1 and only the low six bits of its
            // result are kept.
            c.A0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147777524u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
            tmp = c.V0;
            c.V0 = c.V0 & 63u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)63, c.V0, tmp); }
            // func_80048058 runs only when those six bits are zero, e.g. 128 & 63 = 0 calls it
            // while 130 & 63 = 2 skips it; A0 is 1 either way once that call returns.
            if (c.V0 != 0u)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            else
            {
                // This 1 is replaced at once by the address built for func_80048058; A0 is set to
                // 1 again after that call for CdControlF_main.
                c.A0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                tmp = c.A0;
                c.A0 = (uint)(c.A0 + 2824u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)2824), c.A0, tmp); }
                c.RA = 2147777552u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.func_80048058(c, m);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.RA = 2147777564u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // CdControlF_main is called with command 1 and a zero second argument; the next
            // VSync_main result goes to 2147876864 - 7812.
            Crash_Bandicoot_3_Warped_main.CdControlF_main(c, m);
            c.A0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147777572u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            ram.WriteU32((uint)(c.At - 7812u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7812u, c.V0); }
            // The short path always leaves -1 in the result word at 2147876864 - 7820.
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            ram.WriteU32((uint)(c.At - 7820u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7820u, c.V0); }
        }
        else
        {
            // finished ends the longer path early once a CdControl_main call returns zero; the
            // result word has already been set to -1 by then.
            bool finished = false;
            // Commands 9 and then 2 are sent only when the caller passed a nonzero argument.
            if (c.S1 != 0u)
            {
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                tmp = c.A0;
                c.A0 = (uint)(c.A0 + 2848u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)2848), c.A0, tmp); }
                c.RA = 2147777624u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.func_80048058(c, m);
                c.A0 = 9u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.RA = 2147777640u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.CdControl_main(c, m);
                c.RA = 2147777648u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.CdLastPos_main(c, m);
                // Command 2 takes the value CdLastPos_main just returned as its second argument.
                c.A0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.RA = 2147777664u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.CdControl_main(c, m);
                // A nonzero result puts -1 in V0 and moves on to the flush step below, where V0 is
                // set again; only a zero result stores -1 in the result word and stops.
                if (c.V0 != 0u)
                {
                    c.V0 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    ram.WriteU32((uint)(c.At - 7820u), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7820u, c.V0); }
                    finished = true;
                }
            }
            if (!finished)
            {
                c.RA = 2147777696u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // After CdFlush_main, the word at 2147876864 - 7828 is loaded, and its low byte is
                // stored at SP+16 and kept in S0.
                Crash_Bandicoot_3_Warped_main.CdFlush_main(c, m);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                tmp = c.V0;
                c.V0 = (uint)(c.V0 - 7828u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-7828)), c.V0, tmp); }
                c.S0 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0, c.S0); }
                // Only one byte is stored, so the tracker is told to drop what it knew for that
                // address instead of recording a word store.
                ram.WriteU8(c.SP + 16u, (byte)c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.S0); }
                tmp = c.S0;
                // Masking matches S0 to the byte just stored, e.g. a word of 416 gives 160 in both
                // places.
                c.S0 = c.S0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, (ushort)255, c.S0, tmp); }
                c.RA = 2147777724u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_main.CdMode_main(c, m);
                // Both arms set A0 to 14, so the command below is 14 whichever way the comparison
                // goes.
                if (c.S0 != c.V0)
                {
                    c.A0 = 14u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                else
                {
                    c.A0 = 14u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                // Command 14 is sent, with the SP+16 byte as its parameter, when CdMode_main
                // returns something other than that byte or when the caller's argument was
                // nonzero; otherwise it is skipped.
                if (c.S0 != c.V0 || c.S1 != 0u)
                {
                    tmp = c.SP;
                    c.A1 = (uint)(c.SP + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)16, c.A1, tmp); }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.RA = 2147777752u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Crash_Bandicoot_3_Warped_main.CdControl_main(c, m);
                    // As with command 2, only a zero result writes -1 to the result word and ends
                    // the path.
                    if (c.V0 != 0u)
                    {
                        c.V0 = unchecked((uint)(-1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = unchecked((uint)(-1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.At = 2147876864u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        ram.WriteU32((uint)(c.At - 7820u), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7820u, c.V0); }
                        finished = true;
                    }
                }
                if (!finished)
                {
                    c.RA = 2147777784u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The last position goes through CdPosToInt_main, and the integer it returns
                    // is stored at 2147876864 - 7808.
                    Crash_Bandicoot_3_Warped_main.CdLastPos_main(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    c.RA = 2147777792u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Crash_Bandicoot_3_Warped_main.CdPosToInt_main(c, m);
                    // A0 is loaded with the address given to CdReadyCallback_main; the store in
                    // between does not touch A0, so the callback gets that address.
                    c.A0 = 2147745792u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    tmp = c.A0;
                    c.A0 = (uint)(c.A0 + 30660u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)30660), c.A0, tmp); }
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    ram.WriteU32((uint)(c.At - 7808u), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7808u, c.V0); }
                    c.RA = 2147777816u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Crash_Bandicoot_3_Warped_main.CdReadyCallback_main(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = ram.ReadU32(c.V0 - 7792u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7792u, c.V0); }
                    tmp = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, tmp); }
                    // The same bit-0 test as at the start: if set, CdDataCallback_main gets an
                    // address too; both arms leave A0 = 6 for CdControlF_main.
                    if (c.V0 == 0u)
                    {
                        c.A0 = 6u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    else
                    {
                        c.A0 = 6u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.A0 = 2147745792u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        tmp = c.A0;
                        c.A0 = (uint)(c.A0 + 31380u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)31380), c.A0, tmp); }
                        c.RA = 2147777856u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Crash_Bandicoot_3_Warped_main.CdDataCallback_main(c, m);
                        c.A0 = 6u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The word at 2147876864 - 7836 is copied to 2147876864 - 7832 before command
                    // 6 is sent with a zero second argument.
                    c.V0 = ram.ReadU32(c.V0 - 7836u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7836u, c.V0); }
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    ram.WriteU32((uint)(c.At - 7832u), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7832u, c.V0); }
                    c.RA = 2147777888u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Crash_Bandicoot_3_Warped_main.CdControlF_main(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // On full completion the result word takes its value from 2147876864 - 7840
                    // instead of -1.
                    c.V0 = ram.ReadU32(c.V0 - 7840u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7840u, c.V0); }
                    c.A0 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    ram.WriteU32((uint)(c.At - 7820u), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7820u, c.V0); }
                    c.RA = 2147777916u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // A final VSync_main(-1) result is stored at 2147876864 - 7816.
                    Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    ram.WriteU32((uint)(c.At - 7816u), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7816u, c.V0); }
                }
            }
        }
        // The result word is reloaded into V0 as the return value: the word from 2147876864 - 7840
        // after a full run, and -1 on every other path.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = ram.ReadU32(c.V0 - 7820u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7820u, c.V0); }
        // The saved registers are reloaded from the same frame offsets they were stored at, before
        // SP goes back up by 40.
        c.RA = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
        c.S1 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        tmp = c.SP;
        c.SP = (uint)(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, tmp); }
    }

}
