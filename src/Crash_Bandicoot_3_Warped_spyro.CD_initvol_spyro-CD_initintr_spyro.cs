/*
 * Two routines that set up state through pointers and globals at fixed addresses, each mirroring
 * every register and memory step to PgxpCpu when Pgxp.CpuTracking is on. CD_initvol_spyro loads a
 * base pointer from a global. It fills several 16-bit fields behind that pointer with 16383 or
 * 49153. It then writes a fixed sequence of bytes through four other global pointers, staging some
 * of them in an 8-byte stack frame. CD_initintr_spyro zeroes four global words, calls
 * ResetCallback_spyro, and then calls InterruptCallback_spyro with A0 = 2.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initvol_spyro(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so callers
        // must pass the concrete memory object.
        PSMemory PS = (PSMemory)m;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V1 becomes the base pointer held at the global address; every field offset below is
        // relative to it.
        c.V1 = PS.ReadU32(c.V1 - 4292u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4292u, c.V1);
        c.V0 = PS.ReadU16(c.V1 + 440u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 440u, c.V0);
        // The halfwords at +440 and +442 only decide whether +384 and +386 are also set. All three
        // paths leave V0 = 16383 for the shared writes at the join.
        if (c.V0 != 0u)
        {
            uint __tmp_0 = c.SP;
            // Both branches open the same 8-byte frame, which is released just before return; the
            // four staging bytes live in it.
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, __tmp_0);
            c.V0 = 16383u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            uint __tmp_1 = c.SP;
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, __tmp_1);
            c.V0 = PS.ReadU16(c.V1 + 442u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 442u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 16383u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 16383u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                PS.WriteU16(c.V1 + 384u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 384u, c.V0);
                PS.WriteU16(c.V1 + 386u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 386u, c.V0);
                // The base pointer is reloaded after the two stores so V1 holds the value from
                // memory again before the shared writes at +432/+434/+426.
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = PS.ReadU32(c.V1 - 4292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4292u, c.V1);
                c.V0 = 16383u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        PS.WriteU16(c.V1 + 432u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 432u, c.V0);
        PS.WriteU16(c.V1 + 434u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 434u, c.V0);
        uint __tmp_2 = 0u;
        c.V0 = 49153u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)49153, c.V0, __tmp_2);
        PS.WriteU16(c.V1 + 426u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4312u, c.V1);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The stack frame now holds the bytes 128, 0, 128, 0 at SP+0..SP+3, and they are read back
        // one at a time below.
        PS.WriteU8(c.SP + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 2u, c.V0);
        PS.WriteU8(c.SP, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, c.V0);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.SP + 3u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 3u, 0u);
        PS.WriteU8(c.SP + 1u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1u, 0u);
        // From here the byte behind the -4312 global gets 2, then the -4304 and -4300 targets get
        // SP+0 (128) and SP+1 (0). Next it gets 3, then the -4308 and -4304 targets get SP+2 (128)
        // and SP+3 (0), and finally -4300 gets 32. Keep this order, since the same targets are
        // written more than once.
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4304u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4304u, c.V1);
        c.V0 = PS.ReadU8(c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4300u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4300u, c.V1);
        c.V0 = PS.ReadU8(c.SP + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4312u, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4308u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4308u, c.V1);
        c.V0 = PS.ReadU8(c.SP + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4304u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4304u, c.V1);
        c.V0 = PS.ReadU8(c.SP + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = PS.ReadU32(c.V1 - 4300u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4300u, c.V1);
        c.V0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // V0 = 0 is the value left in the result register when the routine returns.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        uint __tmp_3 = c.SP;
        c.SP = c.SP + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)8, c.SP, __tmp_3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initintr_spyro(CpuContext c, IMemory m)
    {
        PSMemory PS = (PSMemory)m;

        uint __tmp_0 = c.SP;
        // The 24-byte frame exists to hold RA at SP+16, because the two calls below overwrite
        // c.RA.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __tmp_0);
        PS.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Four words are cleared before ResetCallback_spyro runs: the adjacent pairs at
        // -5024/-5020 and -5008/-5004 from the same upper address.
        PS.WriteU32(c.At - 5020u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5020u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        PS.WriteU32(c.At - 5024u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5024u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        PS.WriteU32(c.At - 5004u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5004u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        PS.WriteU32(c.At - 5008u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5008u, 0u);
        // RA is loaded with a fixed constant before each call, so the callee sees a return address
        // in RA just as a jal would leave it.
        c.RA = 2147882344u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_spyro.ResetCallback_spyro(c, m);
        // A1 = 2147876864 + 6880 = 2147883744, passed with A0 = 2 as the two arguments of
        // InterruptCallback_spyro.
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __tmp_1 = c.A1;
        c.A1 = c.A1 + 6880u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)6880, c.A1, __tmp_1);
        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147882360u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_spyro.InterruptCallback_spyro(c, m);
        // The saved RA is restored, and the frame popped, so the caller's return address and stack
        // pointer are as they were on entry.
        c.RA = PS.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint __tmp_2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp_2);
    }
}
