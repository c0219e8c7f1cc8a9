/*
 * Two routines that work on guest CPU registers held in CpuContext and on emulated memory, reading
 * global pointers stored at fixed words from 0x8005F4E0 to 0x8005F4FC and following them to the
 * words they address. func_8004DAB8 returns in V0 the word reached through the pointer at
 * 0x8005F4E0. func_8004DAD0 takes a base in A0 and a count in A1, writes control words through the
 * four pointers at 0x8005F4F0 to 0x8005F4FC, calls func_8004EB4C, then waits on bit 0x01000000 of
 * the word behind 0x8005F4F8 while polling interrupts and func_8004EB80. Each register change is
 * mirrored into PgxpCpu when Pgxp.CpuTracking is set, using the standard MIPS register numbers (2
 * = V0, 16 = S0, 29 = SP, 31 = RA).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Double dereference with no stack use: 0x80060000 minus 0xB20 gives 0x8005F4E0, the pointer
    /// stored there is loaded into V0, and V0 is then replaced by the word it points to, which is
    /// what the caller gets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DAB8(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
        // throw InvalidCastException.
        PSMemory memory = (PSMemory)m;
        c.V0 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(c.V0 - 0xB20)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(c.V0 - 0xB20)), c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(uint)(c.V0)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(uint)(c.V0)), c.V0);
    }

    /// <summary>
    /// Returns in V0 the count passed in A1 once bit 0x01000000 of the word behind the pointer at
    /// 0x8005F4F8 is clear, or 0xFFFFFFFF if func_8004EB80 returns nonzero first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DAD0(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint temp_a0, temp_v0, temp_v0_2, temp_v1, temp_v1_2, temp_v1_3;

        // A 0x20-byte frame holds S0 at +0x10, S1 at +0x14 and RA at +0x18; the epilogue reloads
        // them from the same offsets, so both sides must change together.
        uint sp_00 = c.SP; c.SP = (uint)((long)(int)c.SP + -0x20);  // addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x20, c.SP, sp_00);
        memory.WriteU32((uint)((long)(int)(c.SP + 0x10)), c.S0);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((nint)(int)(c.SP + 0x10)), c.S0);
        // S0 is callee-saved, so the count survives the calls to func_8004EB4C and func_8004EB80
        // and becomes the normal return value.
        c.S0 = c.A1;  // move
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.A1 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = memory.ReadU32((uint)((nint)(int)(c.A1 - 0xB04)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((nint)(int)(c.A1 - 0xB04)), c.A1);
        memory.WriteU32((uint)((long)(int)(c.SP + 0x18)), c.RA);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((nint)(int)(c.SP + 0x18)), c.RA);
        memory.WriteU32((uint)((long)(int)(c.SP + 0x14)), c.S1);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((nint)(int)(c.SP + 0x14)), c.S1);
        // Read-modify-write: the word behind the pointer at 0x8005F4FC gets bit 0x08000000 set,
        // with its other bits kept.
        c.V0 = memory.ReadU32((uint)((nint)(int)(uint)(c.A1)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(uint)(c.A1)), c.V0);
        c.V1 = 0x8000000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        temp_v0 = c.V0; temp_v1 = c.V1; c.V0 = (uint)((ulong)temp_v0 | temp_v1);  // or
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0, temp_v1);
        memory.WriteU32((uint)((nint)(int)(uint)(c.A1)), c.V0);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((nint)(int)(uint)(c.A1)), c.V0);
        c.V0 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(c.V0 - 0xB08)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(c.V0 - 0xB08)), c.V0);
        // The word behind the pointer at 0x8005F4F8 is cleared first, because it is later written
        // with 0x11000002 and then polled for bit 0x01000000.
        memory.WriteU32((uint)((nint)(int)(uint)(c.V0)), 0x0);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((nint)(int)(uint)(c.V0)), 0x0);  // sw
        // V0 becomes count*4 - 4. For example, A0 = 0x80100000 and A1 = 0x100 give 0x3FC, so
        // 0x801003FC is stored through the pointer at 0x8005F4F0. A count of 0 gives -4, which
        // stores A0 - 4.
        temp_v0_2 = c.S0; c.V0 = (uint)((long)unchecked((int)temp_v0_2 << (int)(byte)0x2));  // sll
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, (uint)temp_v0_2);
        sp_00 = c.V0; c.V0 = (uint)((long)(int)c.V0 + -0x4);  // addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, sp_00);
        c.V1 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = memory.ReadU32((uint)((nint)(int)(c.V1 - 0xB10)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((nint)(int)(c.V1 - 0xB10)), c.V1);
        temp_a0 = c.A0; temp_v0 = c.V0; c.A0 = (uint)((ulong)temp_a0 + temp_v0);  // addu
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, (uint)temp_a0, (uint)temp_v0);
        memory.WriteU32((uint)((nint)(int)(uint)(c.V1)), c.A0);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)((nint)(int)(uint)(c.V1)), c.A0);
        c.V0 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(c.V0 - 0xB0C)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(c.V0 - 0xB0C)), c.V0);
        c.V1 = 0x11000000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The raw count, not the byte offset, is stored through the pointer at 0x8005F4F4.
        memory.WriteU32((uint)((nint)(int)(uint)(c.V0)), c.S0);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((nint)(int)(uint)(c.V0)), c.S0);
        c.V0 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(c.V0 - 0xB08)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(c.V0 - 0xB08)), c.V0);
        // 0x11000000 with bit 1 set gives 0x11000002. It is written only after the other three
        // words are in place.
        temp_v1 = c.V1; c.V1 = (uint)((ulong)temp_v1 | 0x2uL);  // ori
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x2, c.V1, (uint)temp_v1);
        memory.WriteU32((uint)((nint)(int)(uint)(c.V0)), c.V1);  // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)((nint)(int)(uint)(c.V0)), c.V1);
        // RA is set to the guest return address before the call. At this point A0 holds the
        // computed end address and A1 holds the pointer loaded from 0x8005F4FC.
        c.RA = 0x8004DB48u;  // jal
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004EB4C(c, m);
        c.V0 = 0x80060000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(c.V0 - 0xB08)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(c.V0 - 0xB08)), c.V0);
        c.V0 = memory.ReadU32((uint)((nint)(int)(uint)(c.V0)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(uint)(c.V0)), c.V0);
        c.V1 = 0x1000000u;  // lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        temp_v0_2 = c.V0; temp_v1_2 = c.V1; c.V0 = (uint)((ulong)temp_v0_2 & (ulong)temp_v1_2);  // and
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, (uint)temp_v0_2, (uint)temp_v1_2);
        // If bit 0x01000000 is already clear after the call, the loop is skipped and the count is
        // returned.
        if (c.V0 == 0u) {
            c.V0 = c.S0;  // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        } else {
            c.V0 = c.S0;  // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.S1 = 0x1000000u;  // lui
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // Interrupts.Poll runs on every pass before func_8004EB80 is asked. A nonzero answer
            // from func_8004EB80 leaves the loop with V0 = -1.
            while (true) {
                Interrupts.Poll(c, m);
                c.RA = 0x8004DB74u;  // jal
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004EB80(c, m);
                if (c.V0 != 0u) {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                // This -1 is overwritten by the reload just below, so on this path it never
                // reaches the caller.
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80060000u;  // lui
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32((uint)((nint)(int)(c.V0 - 0xB08)));  // lw
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(c.V0 - 0xB08)), c.V0);
                c.V0 = memory.ReadU32((uint)((nint)(int)(uint)(c.V0)));  // lw
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((nint)(int)(uint)(c.V0)), c.V0);
                // S1 holds the mask 0x01000000 for the whole loop. The loop ends only when that
                // bit clears or func_8004EB80 returns nonzero, so it has no iteration limit.
                temp_v0_2 = c.V0; temp_v1_3 = c.S1; c.V0 = (uint)((ulong)temp_v0_2 & (ulong)temp_v1_3);  // and
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, (uint)temp_v0_2, (uint)temp_v1_3);
                if (c.V0 == 0u) {
                    c.V0 = c.S0;  // move
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    break;
                }
                c.V0 = c.S0;  // move
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
        }
        // The epilogue restores RA, S1 and S0 from the frame and releases the 0x20 bytes, leaving
        // V0 untouched as the result.
        c.RA = memory.ReadU32((uint)((long)(int)(c.SP + 0x18)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((nint)(int)(c.SP + 0x18)), c.RA);
        c.S1 = memory.ReadU32((uint)((long)(int)(c.SP + 0x14)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((nint)(int)(c.SP + 0x14)), c.S1);
        c.S0 = memory.ReadU32((uint)((long)(int)(c.SP + 0x10)));  // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((nint)(int)(c.SP + 0x10)), c.S0);
        sp_00 = c.SP; c.SP = (uint)((long)(int)c.SP + 0x20);  // addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp_00);
    }
}
