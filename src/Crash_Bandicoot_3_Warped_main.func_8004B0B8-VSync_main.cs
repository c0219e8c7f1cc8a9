/*
 * These routines act on an emulated register file (`CpuContext`) and memory: arguments arrive in
 * A0/A1 and results leave in V0. `func_8004B0B8` steps a per-object state machine. `func_8004B190`
 * tests one of the states it leaves behind, the byte at +70 set to 255. `func_8004B1C8` records a
 * start count and a limit in two words at 0x80070000-11184 and -11180, and `func_8004B1E4` later
 * reads those words to report whether the limit has elapsed, so `func_8004B1C8` must run first.
 * Whenever `Pgxp.CpuTracking` is on, each register or memory step is mirrored by a `PgxpCpu` call.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Steps the object at A0 once. A1 is the byte that the tail stores. Nothing is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B0B8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Keeps the stack pointer from before the 32-byte frame is made, so the tracking call can
        // record the value it was derived from.
        uint pcFnEntry = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, pcFnEntry);
        // S0 and S1 are overwritten with the arguments, and RA is overwritten before the
        // dispatched call, so all three are saved at SP+16..24 and restored in the epilogue.
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.V0 = mem.ReadU32(c.S0 + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76, c.V0);
        c.V1 = mem.ReadU8(c.S0 + 70);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint pcBranchStart;
        bool skipTail = false;
        pcBranchStart = c.V0;
        // The word at +76 is incremented and written back in both arms of the next branch, so it
        // counts every call.
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, pcBranchStart);
        // The byte at +70 selects the path. 0 goes straight to the tail. 1 counts +74 up to 2 and
        // then sets +73 to 2 and +70 to 255. Any other value counts +74 up to 4 and then calls a
        // handler.
        if (c.V1 == 0)
        {
            mem.WriteU32(c.S0 + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 76, c.V0);
        }
        else
        {
            mem.WriteU32(c.S0 + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 76, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V1 = mem.ReadU8(c.S0 + 74);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                pcBranchStart = c.V1;
                // Example: +74 = 1 gives V0 = 1, so +74 becomes 2. On the next call +74 = 2 fails
                // the test and takes the else branch.
                c.V0 = (c.V1 < 2) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 2, c.V0, pcBranchStart);
                if (c.V0 != 0)
                {
                    pcBranchStart = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, pcBranchStart);
                    mem.WriteU8(c.S0 + 74, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 74, c.V0);
                }
                else
                {
                    pcBranchStart = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, pcBranchStart);
                    // Reaching 2 moves the object out of mode 1 by writing 255 to +70. Later calls
                    // then take the other-value path, where +74 keeps counting toward 4.
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 73, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 73, c.V0);
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 70, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70, c.V0);
                }
                // Mode 1 never performs the tail stores.
                skipTail = true;
            }
            else
            {
                c.V1 = mem.ReadU8(c.S0 + 74);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                pcBranchStart = c.V1;
                c.V0 = (c.V1 < 4) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 4, c.V0, pcBranchStart);
                if (c.V0 != 0)
                {
                    pcBranchStart = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, pcBranchStart);
                    mem.WriteU8(c.S0 + 74, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 74, c.V0);
                    // While +74 is below 4 the tail is skipped. Only the handler path falls
                    // through to it.
                    skipTail = true;
                }
                else
                {
                    pcBranchStart = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, pcBranchStart);
                    c.V0 = 2147942400u; // 0x80070000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The handler address is loaded from the word at 0x80070000-11832 and called
                    // with A0 set to the object. RA is loaded before the call with the value the
                    // call expects to return to.
                    c.V0 = mem.ReadU32(c.V0 - 11832);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11832, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147791176u; // 0x8004B148
                    Dispatcher.Call(c, m, c.V0);
                }
            }
        }
        // Reached when +70 is 0, or after the handler call. After a handler call, this uses S0
        // again, so it relies on S0 being unchanged by the handler.
        if (!skipTail)
        {
            c.V0 = mem.ReadU32(c.S0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60, c.V0);
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 243;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The pointer at +60 addresses a byte. Only when that byte is not 243 does the tail
            // store into the buffer pointed to by +48 and clear +232.
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU32(c.S0 + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                // Only the low 8 bits of A1 are stored. For example, A1 = 0x1234 writes 0x34, and
                // the byte after it is zeroed.
                mem.WriteU8(c.V0, (byte)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S1);
                c.V0 = mem.ReadU32(c.S0 + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                mem.WriteU8(c.V0 + 1, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, 0);
                mem.WriteU8(c.S0 + 232, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 232, 0);
            }
        }
        // The saved registers are restored from the same slots, and SP is restored last so those
        // reads still use the frame.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        pcBranchStart = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, pcBranchStart);
    }

    /// <summary>
    /// Returns V0 = 0 only when the halfword at A0+230 is nonzero and the byte at A0+70 is 255.
    /// Every other case returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B190(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 230);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 230, c.V0);
        // A zero halfword skips the +70 test and returns 1. The 255 loaded here is not used on
        // that path.
        if (c.V0 == 0)
        {
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU8(c.A0 + 70);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // 255 is the value `func_8004B0B8` writes to +70 when it leaves mode 1.
            if (c.V1 == c.V0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            // When +70 is not 255, this 0 is overwritten by the 1 below.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }

    /// <summary>
    /// Records a start point: the current halfword at 0x1F800000+4384 goes into the word at
    /// 0x80070000-11184, and A0, the limit, goes into the word at 0x80070000-11180.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B1C8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u; // 0x1F800000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 4384);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4384, c.V0);
        c.At = 2147942400u; // 0x80070000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At-11180, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 11180, c.A0);
        c.At = 2147942400u; // 0x80070000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At-11184, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11184, c.V0);
    }

    /// <summary>
    /// Computes the count elapsed since the start recorded by `func_8004B1C8` and returns V0 = 1
    /// once it has reached the stored limit, otherwise 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B1E4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 528482304u; // 0x1F800000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU16(c.V1 + 4388);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 4388, c.V1);
        c.V0 = 4294967295u; // 4294967295
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint pcBranchStart;
        uint lhs;
        uint rhs;
        // In this arm V1 stays 0xFFFFFFFF, which has bit 512 set, so the unscaled difference is
        // used below.
        if (c.V1 == c.V0)
        {
            c.A0 = 528482304u; // 0x1F800000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 528482304u; // 0x1F800000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            pcBranchStart = c.A0;
            c.A0 = c.A0 | 4388;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 4388, c.A0, pcBranchStart);
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            c.V1 = mem.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
            // Interrupts are polled on each pass. The loop ends once V0 equals V1, and after the
            // first pass V0 takes the value of V1.
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.V0 == c.V1) break;
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        c.A0 = 528482304u; // 0x1F800000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU16(c.A0 + 4384);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 4384, c.A0);
        c.V0 = 2147942400u; // 0x80070000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0-11184);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11184, c.V0);
        lhs = c.A0;
        rhs = c.V0;
        c.V0 = (lhs < rhs) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, lhs, rhs);
        // A current count below the start count is treated as a wrap. The current count is raised
        // by the halfword at 0x1F800000+4392, or by 0x10000 when that halfword is 0.
        if (c.V0 == 0)
        {
            c.A1 = 528482304u; // 0x1F800000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        }
        else
        {
            c.A1 = 528482304u; // 0x1F800000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            pcBranchStart = c.A1;
            c.A1 = c.A1 | 4392;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 4392, c.A1, pcBranchStart);
            c.V0 = mem.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
            if (c.V0 != 0)
            {
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            }
            else
            {
                // Example: start 65000, current 500, +4392 = 0 gives A0 = 500 + 65536 = 66036, so
                // the difference below is 1036.
                c.V0 = 65536u; // 0x10000
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            }
        }
        pcBranchStart = c.V1;
        c.V0 = c.V1 & 512;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 512, c.V0, pcBranchStart);
        // Bit 512 of the halfword read from +4388 picks the units. When it is clear, the
        // difference is divided by 8 with a right shift. When it is set, the raw difference is
        // used.
        if (c.V0 == 0)
        {
            c.V0 = 2147942400u; // 0x80070000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0-11184);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11184, c.V0);
            c.V1 = 2147942400u; // 0x80070000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1-11180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 11180, c.V1);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
            pcBranchStart = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, pcBranchStart);
        }
        else
        {
            c.V0 = 2147942400u; // 0x80070000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0-11184);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11184, c.V0);
            c.V1 = 2147942400u; // 0x80070000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1-11180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 11180, c.V1);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
        }
        // Sltu gives 1 while elapsed < limit, and XOR with 1 inverts it. Example: elapsed 100 with
        // limit 150 gives 1, then 0. With limit 100 it gives 0, then 1.
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (lhs < rhs) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
        pcBranchStart = c.V0;
        c.V0 = pcBranchStart ^ 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, pcBranchStart);
    }

    /// <summary>
    /// Forwards the call to `LibEtc.VSync` with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync_main(CpuContext c, IMemory m) { LibEtc.VSync(c, m); }
}
}
