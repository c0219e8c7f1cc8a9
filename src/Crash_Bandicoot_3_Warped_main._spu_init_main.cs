/*
 * Runs a fixed setup sequence on emulated memory, with the CpuContext registers as working state
 * and a pointer reread from a fixed word as the base for most halfword stores. Between groups of
 * stores it calls _spu_Fw1ts_main, waits a bounded time for the low 11 bits of one halfword to
 * clear, and zeroes a small array. The A0 argument decides whether a longer block runs, which
 * fills a 24-record table. Register and memory steps are mirrored to PgxpCpu while
 * Pgxp.CpuTracking is set, and every path returns with V0 = 0.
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
    /// Uses a 32-byte frame below SP with S0 at +16, S1 at +20 and RA at +24, and reloads all three
    /// before SP is raised again. Callers therefore see S0, S1 and RA unchanged, although the body
    /// may overwrite S0 and S1 and sets RA before each call. The A0 argument is copied to S0
    /// because A0 is reused for addresses long before the S0 test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_init_main(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; callees still receive m
        // itself.
        PSMemory memory = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP -= 32;
        // Each PgxpCpu call repeats the step above it with register indices (29 is SP, 16 S0, 17
        // S1, 4 A0, 31 RA, 0 the zero register) plus the new and old values, so keep each one
        // paired with its step when editing.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = memory.ReadU32(c.A0 - 308);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 308, c.A0);
        memory.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // A0 holds a pointer read from a fixed word; this read-modify-write sets the bits of
        // 720896 in the word it addresses and keeps its other bits.
        c.V0 = memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        c.V1 = 720896;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t = c.V0;
        uint t2 = c.V1;
        c.V0 = t | t2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t, t2);
        memory.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V0 becomes the base pointer for the halfword fields at offsets 384 to 438. The three
        // absolute stores that follow leave V0 alone, so it is still valid for the three clears
        // after them.
        c.V0 = memory.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 296, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 296, 0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 292, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 292, 0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // This halfword stays 0 unless the argument is zero, in which case the longer block sets
        // it to 512.
        memory.WriteU16(c.At - 300, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 300, 0);
        memory.WriteU16(c.V0 + 384, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 384, 0);
        memory.WriteU16(c.V0 + 386, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 386, 0);
        memory.WriteU16(c.V0 + 426, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 426, 0);
        // RA gets a fixed return address before each call, which is why RA is reloaded from the
        // frame before returning.
        c.RA = 2147809904;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_Fw1ts_main(c, m);
        // The base pointer is reread after the call instead of relying on V0 surviving it, and
        // offsets 384 and 386 are cleared again.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
        memory.WriteU16(c.V0 + 384, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 384, 0);
        memory.WriteU16(c.V0 + 386, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 386, 0);
        // Only the low 11 bits (mask 2047) of offset 430 are tested; if they are already zero the
        // wait is skipped and V1 is set to 0.
        c.V0 = memory.ReadU16(c.V0 + 430);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 430, c.V0);
        uint t23 = c.V0;
        c.V0 = c.V0 & 2047;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2047, c.V0, t23);
        bool timedOut = false;
        if (c.V0 == 0)
        {
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        else
        {
            // V1 starts at 1 and is checked against 3841 before each reread. Reads at V1 = 1
            // through 3840 that stay nonzero take V1 to 3841, the next check fails, and the loop
            // gives up after 3840 rereads beyond the first read.
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            uint t24 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t24);
            while (true)
            {
                // Interrupts.Poll runs at the top of every pass of this and the later loops.
                Interrupts.Poll(c, m);
                uint t3 = c.V1;
                c.V0 = (c.V1 < 3841) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 3841, c.V0, t3);
                if (c.V0 == 0)
                {
                    // On timeout func_80048110 is called with two fixed addresses in A0 and A1;
                    // timedOut then skips the extra increment and the setup below still runs.
                    c.A0 = 2147549184;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint t4 = c.A0;
                    c.A0 = c.A0 + 3832;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3832, c.A0, t4);
                    c.A1 = 2147549184;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint t5 = c.A1;
                    c.A1 = c.A1 + 3848;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3848, c.A1, t5);
                    c.RA = 2147809980;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80048110(c, m);
                    timedOut = true;
                    break;
                }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 324);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
                c.V0 = memory.ReadU16(c.V0 + 430);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 430, c.V0);
                uint t6 = c.V0;
                c.V0 = c.V0 & 2047;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2047, c.V0, t6);
                if (c.V0 == 0)
                    break;
                uint t7 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t7);
            }
            if (!timedOut)
            {
                uint t8 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t8);
            }
        }
        // A0 counts and A1 walks the ten-halfword array zeroed in the next loop.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint t9 = c.A1;
        c.A1 = c.A1 - 10448;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -10448, c.A1, t9);
        // Four consecutive words starting 288 below the shared constant get 2, 3, 8 and 7 in that
        // order.
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 288, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 288, c.V0);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 284, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 284, c.V0);
        c.V0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 280, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 280, c.V0);
        c.V0 = 7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 276, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 276, c.V0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
        c.V1 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Offset 428 gets 4, offsets 388, 390, 408 and 410 get 0, and offsets 396 and 398 get
        // 65535 from the ori with zero.
        memory.WriteU16(c.V0 + 428, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 428, c.V1);
        uint t10 = 0;
        c.V1 = 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 65535, c.V1, t10);
        memory.WriteU16(c.V0 + 388, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 388, 0);
        memory.WriteU16(c.V0 + 390, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 390, 0);
        memory.WriteU16(c.V0 + 396, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 396, c.V1);
        memory.WriteU16(c.V0 + 398, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 398, c.V1);
        memory.WriteU16(c.V0 + 408, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 408, 0);
        memory.WriteU16(c.V0 + 410, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 410, 0);
        // Zeroes ten halfwords: A0 goes 1 to 10 and the loop ends once it reaches 10, so A1
        // advances by 2 only on the nine passes that continue. With the extra step after the loop,
        // A1 ends 20 bytes past its start.
        while (true)
        {
            Interrupts.Poll(c, m);
            memory.WriteU16(c.A1, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1, 0);
            uint t11 = c.A0;
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t11);
            uint t12 = c.A0;
            c.V0 = ((int)c.A0 < 10) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 10, c.V0, t12);
            if (c.V0 == 0)
                break;
            uint t13 = c.A1;
            c.A1 = c.A1 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, t13);
        }
        uint t14 = c.A1;
        c.A1 = c.A1 + 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, t14);
        // A nonzero argument skips the block below, leaving only V0 = 0.
        if (c.S0 != 0)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            // With a zero argument the halfword 300 below the constant becomes 512 and eight more
            // fields on the base pointer are zeroed.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t15 = c.A0;
            c.A0 = c.A0 - 260;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -260, c.A0, t15);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
            c.V1 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.At = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU16(c.At - 300, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 300, c.V1);
            memory.WriteU16(c.V0 + 400, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 400, 0);
            memory.WriteU16(c.V0 + 402, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 402, 0);
            memory.WriteU16(c.V0 + 404, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 404, 0);
            memory.WriteU16(c.V0 + 406, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 406, 0);
            memory.WriteU16(c.V0 + 432, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 432, 0);
            memory.WriteU16(c.V0 + 434, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 434, 0);
            memory.WriteU16(c.V0 + 436, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 436, 0);
            memory.WriteU16(c.V0 + 438, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 438, 0);
            // func_8004FC94 receives the address 260 below the shared constant in A0 and 16 in A1.
            c.A1 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147810220;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004FC94(c, m);
            // Fills 24 records of 16 bytes starting at the base pointer: halfwords 0 to 5 of each
            // get 0, 0, 16383, 512, 0, 0, and bytes 12 to 15 are not written. With the step after
            // the loop V1 ends 24 × 16 = 384 bytes past the base, where the fields at offset 384
            // begin.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A2 = 16383;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A1 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU32(c.V1 - 324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 324, c.V1);
            while (true)
            {
                Interrupts.Poll(c, m);
                memory.WriteU16(c.V1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1, 0);
                memory.WriteU16((uint)(c.V1 + 2), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 2, 0);
                memory.WriteU16((uint)(c.V1 + 4), (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 4, c.A2);
                memory.WriteU16((uint)(c.V1 + 6), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 6, c.A1);
                memory.WriteU16((uint)(c.V1 + 8), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 8, 0);
                memory.WriteU16((uint)(c.V1 + 10), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 10, 0);
                uint t16 = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t16);
                uint t17 = c.A0;
                c.V0 = ((int)c.A0 < 24) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 24, c.V0, t17);
                if (c.V0 == 0)
                    break;
                uint t18 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, t18);
            }
            uint t19 = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, t19);
            uint t20 = 0;
            // S1 = 65535 and S0 = 255 are each stored twice, around the four calls, first at
            // offsets 392/394 and then at 396/398. S0 can be reused because the argument is no
            // longer needed and the caller's S0 is reloaded from the frame.
            c.S1 = 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, 65535, c.S1, t20);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
            c.S0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            memory.WriteU16((uint)(c.V0 + 392), (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 + 392, c.S1);
            memory.WriteU16((uint)(c.V0 + 394), (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V0 + 394, c.S0);
            c.RA = 2147810312;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Four back-to-back calls with nothing between them; each call site has its own RA
            // value.
            _spu_Fw1ts_main(c, m);
            c.RA = 2147810320;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.RA = 2147810328;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.RA = 2147810336;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 324, c.V0);
            memory.WriteU16((uint)(c.V0 + 396), (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 + 396, c.S1);
            memory.WriteU16((uint)(c.V0 + 398), (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V0 + 398, c.S0);
            c.RA = 2147810360;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.RA = 2147810368;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.RA = 2147810376;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.RA = 2147810384;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // Both branches join here: word 1 goes 272 below the constant, offset 426, cleared at the
        // start, gets 49152, and the two words at 268 and 264 below the constant are zeroed.
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = memory.ReadU32(c.A0 - 324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 324, c.A0);
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 272, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 272, c.V1);
        uint t21 = 0;
        c.V1 = 49152;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 49152, c.V1, t21);
        memory.WriteU16((uint)(c.A0 + 426), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 426, c.V1);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 268, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 268, 0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 264, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 264, 0);
        // Reloads RA, S1 and S0 from the offsets they were saved at and releases the 32-byte
        // frame.
        c.RA = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint t22 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t22);
        return;
    }
}
