/*
 * Sets up fixed state in emulated memory through a CpuContext register set and PSMemory, and
 * records each register or memory step with a PGXP tracking call whenever Pgxp.CpuTracking is on.
 * CD_initvol_main reads a base pointer from a fixed word and writes halfword values at offsets
 * from it. It then stores bytes through five other pointer words, using a small stack scratch area
 * to hold them. CD_initintr_main clears four fixed words, then calls ResetCallback_main and
 * InterruptCallback_main in that order, keeping RA on its stack frame while they run.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initvol_main(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (PSMemory)m;
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        // The base pointer is the word at 0x8005E128 (0x80060000 - 0x1ED8); every halfword store
        // in this method is an offset from it.
        c.V1 = mem.ReadU32(c.V1 - 0x1ED8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1ED8, c.V1);
        c.V0 = mem.ReadU16(c.V1 + 0x1B8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.V1 + 0x1B8, c.V0);
        // Reserves an 8-byte frame, of which only SP+0 to SP+3 are used as byte scratch; the
        // matching SP += 8 at the end releases it.
        c.SP -= 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -8, c.SP, c.SP + 8);
        // Offsets +0x180 and +0x182 are set only when the halfwords at +0x1B8 and +0x1BA are both
        // zero; if either is nonzero, they keep their values.
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x1BA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1 + 0x1BA, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x3FFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.V1 + 0x180, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.V1 + 0x180, c.V0);
                mem.WriteU16(c.V1 + 0x182, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.V1 + 0x182, c.V0);
                // Re-reads the base pointer word so V1 holds its current value after the two
                // stores, before the shared stores below.
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 0x1ED8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 - 0x1ED8, c.V1);
            }
        }
        // These three stores run on every path, whichever way the branch above went.
        c.V0 = 0x3FFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.V1 + 0x1B0, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.V1 + 0x1B0, c.V0);
        mem.WriteU16(c.V1 + 0x1B2, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.V1 + 0x1B2, c.V0);
        c.V0 = 0xC001u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(2, 0, 0xC001, c.V0, 0);
        mem.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.V1 + 0x1AA, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        // V1 now takes the pointer word at 0x8005E114. Its target gets 2 here and 3 further down,
        // so the stores through 0x8005E11C and 0x8005E120 in between come after the 2, and the
        // later ones come after the 3; keep this order.
        c.V1 = mem.ReadU32(c.V1 - 0x1EEC);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EEC, c.V1);
        c.V0 = 0x80;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Scratch layout: SP+0 and SP+2 hold 0x80, and SP+1 and SP+3 hold 0. Each byte is read
        // back once and stored through a pointer word.
        mem.WriteU8(c.SP + 2, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 2, c.V0);
        mem.WriteU8(c.SP + 4 - 4, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 0, c.V0);
        // V0 is set to 2 ahead of the two zero stores because those stores write a literal 0 and
        // do not use V0.
        c.V0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 3, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 3, 0);
        mem.WriteU8(c.SP + 1, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 1, 0);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x1EE4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EE4, c.V1);
        // The byte at SP+0 (0x80) goes to the target of the pointer word at 0x8005E11C.
        c.V0 = mem.ReadU8(c.SP + 4 - 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x1EE0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EE0, c.V1);
        // The byte at SP+1 (0) goes to the target of the pointer word at 0x8005E120.
        c.V0 = mem.ReadU8(c.SP + 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x1EEC);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EEC, c.V1);
        c.V0 = 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x1EE8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EE8, c.V1);
        // The byte at SP+2 (0x80) goes through the pointer word at 0x8005E118, and then SP+3 (0)
        // goes through the one at 0x8005E11C.
        c.V0 = mem.ReadU8(c.SP + 2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x1EE4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EE4, c.V1);
        c.V0 = mem.ReadU8(c.SP + 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x1EE0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 0x1EE0, c.V1);
        // The last store writes 0x20 through the pointer word at 0x8005E120, the same word that
        // earlier received the 0 from SP+1.
        c.V0 = 0x20;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        // V0 = 0 is the value this method leaves for its caller.
        c.V0 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 0, c.V0);
        c.SP += 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, c.SP - 8);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initintr_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Uses a 24-byte frame. RA is saved at SP+16 because both calls below overwrite c.RA, and
        // it is reloaded before the frame is released.
        c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        // Clears the words at 0x8005DE50, 0x8005DE4C, 0x8005DE60 and 0x8005DE5C before either
        // callback routine runs.
        mem.WriteU32(c.At - 0x21B0, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.At - 0x21B0, 0);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x21B4, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.At - 0x21B4, 0);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x21A0, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.At - 0x21A0, 0);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x21A4, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.At - 0x21A4, 0);
        // c.RA is set to the address that follows this call, so the callee sees that return
        // address.
        c.RA = 0x80047168;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        ResetCallback_main(c, m);
        // Passes A1 = 0x80040000 + 0x76E0 = 0x800476E0 and A0 = 2 as the arguments to
        // InterruptCallback_main.
        c.A1 = 0x80040000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        c.A1 += 0x76E0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 5, 0x76E0, c.A1, c.A1 - 0x76E0);
        c.A0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        c.RA = 0x80047178;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        InterruptCallback_main(c, m);
        // Restores the caller's RA, which the two calls overwrote, from the slot saved at SP+16.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        c.SP += 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);
        return;
    }
}
