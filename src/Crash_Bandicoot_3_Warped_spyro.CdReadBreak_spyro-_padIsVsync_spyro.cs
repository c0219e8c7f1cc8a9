/*
 * Models CD-read and controller routines as MIPS register and memory steps on a CpuContext and its
 * PSMemory view. The longer bodies build their own stack frame, read and write fixed words near
 * 0x8006EF90 to 0x80071F08, and set RA to a fixed return address before each call, so callees see
 * the return register the MIPS code would pass. The one-line bodies hand the same context and
 * memory straight to LibCd or LibPad. CdReadMode writes the word at 0x8006EFAC, and bit 0 of that
 * word decides which extra calls CdReadBreak makes. When CpuTracking is on, register and memory
 * steps are mirrored to the Pgxp tracker using MIPS register numbers, such as 29 for SP and 31 for
 * RA.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Calls CdDataSync with A0 = 0 first if bit 0 of the mode word is set. It then clears the word
    /// at 0x8006EF90 and calls CdSyncCallback and CdReadyCallback, each with a stored word as A0.
    /// Next it calls CdDataCallback if the bit is still set, and ends with CdControlF(9, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadBreak_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint _tmp0 = c.SP;
        // The 24-byte frame keeps S0 at SP+16 and RA at SP+20, because S0 and RA are both changed
        // below and must be put back before returning.
        c.SP = c.SP - 24;
        if (CpuTracking) Addi(29, 29, -24, c.SP, _tmp0);
        mem.WriteU32((c.SP + 16), c.S0);
        if (CpuTracking) Sw(16, (c.SP + 16), c.S0);
        // 0x80070000 - 4180 gives 0x8006EFAC, the same word that CdReadMode writes. S0 keeps this
        // address across the calls.
        c.S0 = 2147942400;
        if (CpuTracking) Lui(16, c.S0);
        uint _tmp1 = c.S0;
        c.S0 = c.S0 - 4180;
        if (CpuTracking) Addi(16, 16, -4180, c.S0, _tmp1);
        mem.WriteU32((c.SP + 20), c.RA);
        if (CpuTracking) Sw(31, (c.SP + 20), c.RA);
        c.V0 = mem.ReadU32((c.S0 + 0));
        if (CpuTracking) Lw(2, (c.S0 + 0), c.V0);
        uint _tmp2 = c.V0;
        c.V0 = c.V0 & 1;
        if (CpuTracking) Andi(2, 2, 1, c.V0, _tmp2);
        if (c.V0 != 0)
        {
            c.A0 = 0;
            if (CpuTracking) Move(4, 0, c.A0);
            c.RA = 0x80062C44;
            if (CpuTracking) Const(31, c.RA);
                // A0 is 0 here, so this call gets a zero argument.
                CdDataSync_spyro(c, m);
        }
        c.At = 2147942400;
        if (CpuTracking) Lui(1, c.At);
        // 0x80070000 - 4208 gives 0x8006EF90. This word is zeroed on every path, whatever the mode
        // bit.
        mem.WriteU32((c.At - 4208), 0);
        if (CpuTracking) Sw(0, (c.At - 4208), 0);
        c.A0 = 2147942400;
        if (CpuTracking) Lui(4, c.A0);
        // A0 gets the word stored at 0x8006EFA0, not that address. The next call receives that
        // value as its argument.
        c.A0 = mem.ReadU32((c.A0 - 4192));
        if (CpuTracking) Lw(4, (c.A0 - 4192), c.A0);
        c.RA = 0x80062C5C;
        if (CpuTracking) Const(31, c.RA);
            CdSyncCallback_spyro(c, m);
        c.A0 = 2147942400;
        if (CpuTracking) Lui(4, c.A0);
        // The word at 0x8006EFA4 becomes the argument of the next call.
        c.A0 = mem.ReadU32((c.A0 - 4188));
        if (CpuTracking) Lw(4, (c.A0 - 4188), c.A0);
        c.RA = 0x80062C6C;
        if (CpuTracking) Const(31, c.RA);
            CdReadyCallback_spyro(c, m);
        // The mode word is read again through S0 instead of reusing the first result, so a change
        // made during the three calls above is seen.
        c.V0 = mem.ReadU32((c.S0 + 0));
        if (CpuTracking) Lw(2, (c.S0 + 0), c.V0);
        uint _tmp3 = c.V0;
        c.V0 = c.V0 & 1;
        if (CpuTracking) Andi(2, 2, 1, c.V0, _tmp3);
        if (c.V0 == 0)
        {
            c.A0 = 9;
            if (CpuTracking) Const(4, c.A0);
        }
        else
        {
            c.A0 = 9;
            if (CpuTracking) Const(4, c.A0);
            c.A0 = 2147942400;
            if (CpuTracking) Lui(4, c.A0);
            // The word at 0x8006EFA8 becomes the argument of the data-callback call.
            c.A0 = mem.ReadU32((c.A0 - 4184));
            if (CpuTracking) Lw(4, (c.A0 - 4184), c.A0);
            c.RA = 0x80062C90;
            if (CpuTracking) Const(31, c.RA);
                CdDataCallback_spyro(c, m);
            // A0 is set to 9 again after the call, because a MIPS callee may overwrite A0. Both
            // branches therefore reach the next call with A0 = 9.
            c.A0 = 9;
            if (CpuTracking) Const(4, c.A0);
        }
        c.A1 = 0;
        if (CpuTracking) Move(5, 0, c.A1);
        c.RA = 0x80062C9C;
        if (CpuTracking) Const(31, c.RA);
            // Both paths end here with A0 = 9 and A1 = 0.
            CdControlF_spyro(c, m);
        // S0 and RA are restored and SP is raised by 24, which returns the stack to its state on
        // entry.
        c.RA = mem.ReadU32((c.SP + 20));
        if (CpuTracking) Lw(31, (c.SP + 20), c.RA);
        c.S0 = mem.ReadU32((c.SP + 16));
        if (CpuTracking) Lw(16, (c.SP + 16), c.S0);
        uint _tmp4 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) Addi(29, 29, 24, c.SP, _tmp4);
    }

    /// <summary>
    /// Like the other one-line bodies here, this forwards the unchanged context and memory, so the
    /// arguments stay in the A registers as they arrived.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdRead_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdRead(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadSync_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdReadSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadCallback_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdReadCallback(c, m);
    }

    /// <summary>
    /// Stores A0 as the new mode word at 0x8006EFAC. The old word is loaded into V0 first, the MIPS
    /// return register, so the caller gets the previous mode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadMode_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 2147942400;
        if (CpuTracking) Lui(3, c.V1);
        uint _tmp0 = c.V1;
        c.V1 = c.V1 - 4180;
        if (CpuTracking) Addi(3, 3, -4180, c.V1, _tmp0);
        c.V0 = mem.ReadU32((c.V1 + 0));
        if (CpuTracking) Lw(2, (c.V1 + 0), c.V0);
        mem.WriteU32((c.V1 + 0), c.A0);
        if (CpuTracking) Sw(4, (c.V1 + 0), c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadChkVsync_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadChkVsync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadStartCom_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadStartCom(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadStopCom_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadStopCom(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadChkMtap(CpuContext c, IMemory m)
    {
        LibPad.PadChkMtap(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadGetState_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadGetState(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadInfoMode_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadInfoMode(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadInfoAct_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadInfoAct(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadInfoComb_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadInfoComb(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadSetActAlign_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadSetActAlign(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadSetMainMode_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadSetMainMode(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadSetAct_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadSetAct(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadEnableCom_spyro(CpuContext c, IMemory m)
    {
        LibPad.PadEnableCom(c, m);
    }

    /// <summary>
    /// Fills a four-word block around 0x80071F04. It writes 0x8006350C at +0, 0x800634A4 at +4, and
    /// zero at -4 and +8. This method uses no stack frame and makes no calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padSetVsyncParam_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2147942400;
        if (CpuTracking) Lui(2, c.V0);
        uint _tmp0 = c.V0;
        // 0x80070000 + 7940 gives 0x80071F04, the base for the four stores below.
        c.V0 = c.V0 + 7940;
        if (CpuTracking) Addi(2, 2, 7940, c.V0, _tmp0);
        c.V1 = 2147876864;
        if (CpuTracking) Lui(3, c.V1);
        uint _tmp1 = c.V1;
        // 0x80060000 + 13580 gives 0x8006350C.
        c.V1 = c.V1 + 13580;
        if (CpuTracking) Addi(3, 3, 13580, c.V1, _tmp1);
        mem.WriteU32((c.V0 + 0), c.V1);
        if (CpuTracking) Sw(3, (c.V0 + 0), c.V1);
        c.V1 = 2147876864;
        if (CpuTracking) Lui(3, c.V1);
        uint _tmp2 = c.V1;
        // 0x80060000 + 13476 gives 0x800634A4.
        c.V1 = c.V1 + 13476;
        if (CpuTracking) Addi(3, 3, 13476, c.V1, _tmp2);
        mem.WriteU32((c.V0 + 4), c.V1);
        if (CpuTracking) Sw(3, (c.V0 + 4), c.V1);
        mem.WriteU32((c.V0 - 4), 0);
        if (CpuTracking) Sw(0, (c.V0 - 4), 0);
        mem.WriteU32((c.V0 + 8), 0);
        if (CpuTracking) Sw(0, (c.V0 + 8), 0);
    }

    /// <summary>
    /// Returns V0 = 1 only when bit 0 is set in both words of the block that the pointer at
    /// 0x8006F01C points to. Otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padIsVsync_spyro(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 2147942400;
        if (CpuTracking) Lui(3, c.V1);
        // V1 is loaded from 0x8006F01C and used as a pointer. The two bit tests below read V1+4
        // first, then V1+0.
        c.V1 = mem.ReadU32((c.V1 - 4068));
        if (CpuTracking) Lw(3, (c.V1 - 4068), c.V1);
        uint _tmp0 = c.SP;
        c.SP = c.SP - 24;
        if (CpuTracking) Addi(29, 29, -24, c.SP, _tmp0);
        mem.WriteU32((c.SP + 16), c.RA);
        if (CpuTracking) Sw(31, (c.SP + 16), c.RA);
        c.V0 = mem.ReadU32((c.V1 + 4));
        if (CpuTracking) Lw(2, (c.V1 + 4), c.V0);
        uint _tmp1 = c.V0;
        c.V0 = c.V0 & 1;
        if (CpuTracking) Andi(2, 2, 1, c.V0, _tmp1);
        // If bit 0 of the word at V1+4 is clear, the method returns 0 without reading V1+0.
        if (c.V0 == 0)
        {
            c.V0 = 0;
            if (CpuTracking) Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 0;
            if (CpuTracking) Move(2, 0, c.V0);
            c.V0 = mem.ReadU32((c.V1 + 0));
            if (CpuTracking) Lw(2, (c.V1 + 0), c.V0);
            uint _tmp2 = c.V0;
            c.V0 = c.V0 & 1;
            if (CpuTracking) Andi(2, 2, 1, c.V0, _tmp2);
            if (c.V0 == 0)
            {
                c.V0 = 0;
                if (CpuTracking) Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0;
                if (CpuTracking) Move(2, 0, c.V0);
                c.V0 = 2147942400;
                if (CpuTracking) Lui(2, c.V0);
                // The word at 0x8006EFE4 is treated as a code address. If it is zero, the method
                // skips the call but still returns 1.
                c.V0 = mem.ReadU32((c.V0 - 4124));
                if (CpuTracking) Lw(2, (c.V0 - 4124), c.V0);
                if (c.V0 != 0)
                {
                        c.RA = 0x800634F8;
                        // Dispatcher.Call runs the routine at the address held in V0. RA is set
                        // first so that routine sees 0x800634F8 as its return address.
                        Dispatcher.Call(c, m, c.V0);
                }
                // V0 is set after the call, so any value that routine leaves in V0 is replaced by
                // 1.
                c.V0 = 1;
                if (CpuTracking) Const(2, c.V0);
            }
        }
        // RA is reloaded from SP+16 because the call may overwrite it. SP then goes back up by the
        // 24 bytes taken on entry.
        c.RA = mem.ReadU32((c.SP + 16));
        if (CpuTracking) Lw(31, (c.SP + 16), c.RA);
        uint _tmp3 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) Addi(29, 29, 24, c.SP, _tmp3);
    }
}
