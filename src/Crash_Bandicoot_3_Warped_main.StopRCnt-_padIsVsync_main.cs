/*
 * Re-creates a set of console routines in C#, each working on a shared register context and
 * emulated memory. The group holds two counter routines, a block setup, two checks that may call
 * through stored function pointers, and thin pad entry points that hand the same context and
 * memory to LibPad. Arguments arrive in A0 and results leave in V0. After each register update, if
 * Pgxp.CpuTracking is on, the matching PgxpCpu call records the same operation with its register
 * numbers and input values. Routines that call out save RA in a 24-byte stack frame and restore it
 * before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Clears the bits of one counter in a flags word. The counter number in A0 is cut to 16 bits
    /// and scaled by 4 to index a table of 32-bit masks. The mask is inverted and ANDed into the
    /// word at offset 4 of the structure a global pointer names. Example: counter 2 reads the mask
    /// at table offset 8, and mask 0x10 turns flags 0x30 into 0x20. V0 is always left at 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StopRCnt(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        uint a0In = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, a0In);
        uint a0Masked = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, a0Masked);
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // The global holds a pointer, so A1 becomes the structure base, not the mask table.
        c.A1 = pm.ReadU32(c.A1 - 7736u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 7736u, c.A1);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0Base = c.V0;
        uint a0Offset = c.A0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0Base, a0Offset);
        c.V0 = pm.ReadU32(c.V0 - 7728u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7728u, c.V0);
        c.V1 = pm.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
        uint mask = c.V0;
        // OR with zero then NOT reproduces a NOR against the zero register, which is why PGXP
        // records it as one bitwise op with source register 0.
        c.V0 = 0u | c.V0;
        c.V0 = ~c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, mask);
        uint flags = c.V1;
        c.V1 = c.V1 & c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, flags, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        pm.WriteU32(c.A1 + 4u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 4u, c.V1);
    }

    /// <summary>
    /// Zeroes the 16-bit first field of one 16-byte counter record. The counter number is masked to
    /// 16 bits, so it is never negative and the signed compare with 3 passes only 0, 1 and 2. Those
    /// values return V0 = 1; any other value returns 0 and writes nothing. Example: counter 2 gives
    /// offset 2 &lt;&lt; 4 = 32, so a zero halfword goes to the record base plus 32.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ResetRCnt(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        uint a0In = c.A0;
        c.V1 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)65535, c.V1, a0In);
        uint counter = c.V1;
        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, counter);
        bool inRange = c.V0 != 0u;
        // V0 is set to 1 before the branch, so the in-range path returns 1 without setting it
        // again, while the out-of-range path overwrites it below.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (inRange)
        {
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The record base comes from a global pointer that is distinct from the one StopRCnt
            // reads.
            c.A0 = pm.ReadU32(c.A0 - 7732u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7732u, c.A0);
            uint index = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, index);
            uint offset = c.V1;
            uint baseAddr = c.A0;
            c.V1 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, offset, baseAddr);
            pm.WriteU16(c.V1, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1, 0u);
            return;
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    /// <summary>
    /// Each _main pad entry point passes the unchanged context and memory straight to the LibPad
    /// routine of the same name, so arguments and results stay in the registers that LibPad reads
    /// and sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadChkVsync_main(CpuContext c, IMemory m)
    {
        LibPad.PadChkVsync(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadStartCom_main(CpuContext c, IMemory m)
    {
        LibPad.PadStartCom(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadStopCom_main(CpuContext c, IMemory m)
    {
        LibPad.PadStopCom(c, m);
    }

    /// <summary>
    /// Returns 1 in V0 only when a global word is nonzero and a byte reached through a called
    /// routine's result equals 8; otherwise it returns 0. The routine is found through a function
    /// pointer loaded from another global and run by Dispatcher.Call. Its V0 result is used as a
    /// pointer, the word at offset 16 of that as a second pointer, and the byte at offset 232 of
    /// the second pointer is compared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80048EA8(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = pm.ReadU32(c.V0 - 7672u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7672u, c.V0);
        uint spIn = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spIn);
        // RA must be saved here because the dispatched call below overwrites it.
        pm.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        if (c.V0 != 0u)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = pm.ReadU32(c.V0 - 11860u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11860u, c.V0);
            // RA gets a fixed code address before dispatch, as a jump-and-link would set it, and
            // the stack copy restores the caller's RA afterward.
            c.RA = 2147782352u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = pm.ReadU32(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.V0 = pm.ReadU8(c.V0 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint state = c.V0;
            // XOR with 8 followed by unsigned less-than 1 acts as an equality test: byte 8 gives 0
            // and then 1, while byte 9 gives 1 and then 0.
            c.V0 = c.V0 ^ 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8, c.V0, state);
            uint diff = c.V0;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, diff);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.RA = pm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint spFrame = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spFrame);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadGetState_main(CpuContext c, IMemory m)
    {
        LibPad.PadGetState(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadInfoMode_main(CpuContext c, IMemory m)
    {
        LibPad.PadInfoMode(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadInfoAct_main(CpuContext c, IMemory m)
    {
        LibPad.PadInfoAct(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadInfoComb_main(CpuContext c, IMemory m)
    {
        LibPad.PadInfoComb(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadSetActAlign_main(CpuContext c, IMemory m)
    {
        LibPad.PadSetActAlign(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadSetMainMode_main(CpuContext c, IMemory m)
    {
        LibPad.PadSetMainMode(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadSetAct_main(CpuContext c, IMemory m)
    {
        LibPad.PadSetAct(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PadEnableCom_main(CpuContext c, IMemory m)
    {
        LibPad.PadEnableCom(c, m);
    }

    /// <summary>
    /// Fills four consecutive words around a fixed address. The first and last words become zero,
    /// and the middle two get constants built from the same upper half with different negative
    /// offsets. V0 is left holding the address of the second word, and V1 holds the last constant
    /// written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padSetVsyncParam_main(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0Upper = c.V0;
        c.V0 = c.V0 - 11892u;
        // The Addi with a negative immediate subtracts from the loaded upper half, so V0 lands
        // below the round upper value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-11892), c.V0, v0Upper);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint v1Upper = c.V1;
        c.V1 = c.V1 - 27468u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-27468), c.V1, v1Upper);
        pm.WriteU32(c.V0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint v1UpperAgain = c.V1;
        c.V1 = c.V1 - 27572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-27572), c.V1, v1UpperAgain);
        pm.WriteU32(c.V0 + 4u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
        pm.WriteU32(c.V0 - 4u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 4u, 0u);
        pm.WriteU32(c.V0 + 8u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
    }

    /// <summary>
    /// Returns 0 in V0 unless bit 0 is set in both the word at offset 4 and the word at offset 0 of
    /// the structure a global pointer names. When both bits are set, it calls a stored function
    /// pointer if that pointer is nonzero. It then returns 1 whether or not the call ran,
    /// discarding the call's own V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padIsVsync_main(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = pm.ReadU32(c.V1 - 7660u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7660u, c.V1);
        uint spIn = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spIn);
        pm.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.V0 = pm.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        uint enableWord = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, enableWord);
        bool enabled = c.V0 != 0u;
        // V0 is cleared before the branch, so both early exits return 0 without any further
        // writes.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        if (enabled)
        {
            c.V0 = pm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            uint statusWord = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, statusWord);
            bool pending = c.V0 != 0u;
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            if (pending)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = pm.ReadU32(c.V0 - 11836u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11836u, c.V0);
                // A zero pointer skips the call but still falls through to return 1.
                if (c.V0 != 0u)
                {
                    c.RA = 2147783840u;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        // RA is restored and the frame popped on every path, including the paths that skipped the
        // call.
        c.RA = pm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint spFrame = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spFrame);
    }

}
