/*
 * Two routines of the game's MIPS code, run as C# over the registers in CpuContext and the memory
 * in PSMemory. Arguments arrive in A0/A1 and results leave in V0. When Pgxp.CpuTracking is set,
 * each register or memory change is mirrored to PgxpCpu right after it. func_8006F780 frees the
 * two heap pointers held in a global block at 0x800721F0, zeroes those fields, and returns -255.
 * func_8006F7E0 expands a run-length-coded byte stream from A0 into A1 and returns the number of
 * bytes written.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
#pragma warning disable CS8981, CA1707
// These allow stylistically Recomp-exclusive identifiers, which should be regardless allowed.

public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Frees the non-null pointers at block+8 and block+4, in that order, and clears each one after
    /// its free call. The word at block+0 is always zeroed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F780(CpuContext c, IMemory m) {
        // Recompiled from MIPS at 8006F780
        PSMemory mem = (PSMemory)m;
        uint prev;
        prev = c.SP;
        // Opens a 24-byte frame. S0 goes in slot 16 and RA in slot 20 so that both survive the
        // free calls.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        prev = c.V0;
        // S0 holds the block base 0x80070000 + 8688 = 0x800721F0. S0 is callee-saved under the
        // MIPS convention, so the reads after free still reach the block.
        c.S0 = c.V0 + 8688u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 8688, c.S0, prev);
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        c.A0 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
        // Both branches zero block+0, because V0 + 8688 is the same address as S0.
        if (c.A0 == 0u) {
            mem.WriteU32(c.V0 + 8688u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8688u, 0u);
        } else {
            mem.WriteU32(c.V0 + 8688u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8688u, 0u);
            // RA is loaded with the MIPS return address, as the original jal would do. free takes
            // its pointer from A0.
            c.RA = 2147940268u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.free(c, m);
            // The field is cleared only after it has been freed. When it was already zero, it is
            // left alone.
            mem.WriteU32(c.S0 + 8u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
        }
        c.A0 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
        if (c.A0 != 0u) {
            c.RA = 2147940296u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.free(c, m);
            mem.WriteU32(c.S0 + 4u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // The return value 0xFFFFFF01 is -255 when read as signed.
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        prev = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
    }

    /// <summary>
    /// Expands a stream of control bytes with no bounds on the output. T0 keeps the start of the
    /// output so the length can be worked out at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F7E0(CpuContext c, IMemory m) {
        // Recompiled from MIPS at 8006F7E0
        PSMemory mem = (PSMemory)m;
        uint prev, other;
        c.T0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
        // A3 and T1 stay fixed for the whole call: -1 marks an exhausted counter, and 0xFFFFFF80
        // is the sign-extended control byte 0x80.
        c.A3 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.T1 = 4294967168u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            // The shift left 24 and arithmetic shift right 24 sign-extend the control byte, for
            // example 0xFD -> -3 and 0x05 -> 5.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, prev);
            // A negative control byte starts a literal copy, and a non-negative one starts a run
            // of a repeated byte.
            if ((int)c.V0 < 0) {
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
            } else {
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                // For a run, control b in 1..127 gives b+1 copies. For example, 0x03 followed by
                // 0x41 writes four 0x41 bytes.
                if ((int)c.V0 > 0) {
                    prev = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, prev);
                } else {
                    prev = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, prev);
                    // Control 0x00 is followed by a big-endian 16-bit count. For example, 00 01 00
                    // gives a run of 256.
                    c.V0 = mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                    c.V1 = mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                    prev = c.V0;
                    other = c.V1;
                    c.V1 = prev | other;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 3, c.V1, prev, other);
                    if (c.V1 != 0u) {
                        prev = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                    } else {
                        prev = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                        // A 16-bit count of zero ends the stream (bytes 00 00 00). V0 = A1 - T0 is
                        // the total number of bytes written.
                        prev = c.A1;
                        other = c.T0;
                        c.V0 = prev - other;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 8, c.V0, prev, other);
                        return;
                    }
                }
                // The fill byte is read here, and the counter is pre-decremented so the loop below
                // can stop when it reaches -1.
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                if (c.V1 == c.A3) {
                    prev = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                    continue;
                }
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                c.A2 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // The loop writes the fill byte V1+1 times. A1 is advanced after each write except
                // the last, and the step after the loop covers that last one. Interrupts are
                // polled on each pass.
                while (true) {
                    Interrupts.Poll(c, m);
                    mem.WriteU8(c.A1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                    if (c.V1 == c.A2) break;
                    prev = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                }
                prev = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                continue;
            }
            // Control b in -127..-1 copies -b literal bytes. For example, 0xFD copies the next 3
            // source bytes unchanged.
            if (c.V0 != c.T1) {
                other = c.V0;
                c.V1 = 0u - other;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, 0u, other);
            } else {
                // Control 0x80 takes a big-endian 16-bit literal count from the next two bytes, so
                // 80 00 05 copies 5 bytes.
                other = c.V0;
                c.V1 = 0u - other;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, 0u, other);
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                c.V1 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                prev = c.V0;
                other = c.V1;
                c.V1 = prev | other;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 3, c.V1, prev, other);
            }
            prev = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
            // A count of zero (only reachable through 0x80 00 00) copies nothing and leaves A1
            // where it was.
            if (c.V1 == c.A3) {
                c.A2 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            } else {
                c.A2 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // Each pass moves one source byte to the output. It stops after V1+1 bytes, which
                // is the original count.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                    prev = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                    mem.WriteU8(c.A1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                    if (c.V1 == c.A2) break;
                    prev = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                }
                // This step moves A1 past the last byte written, so the next control byte's output
                // follows directly after it.
                prev = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
            }
        }
    }
}
