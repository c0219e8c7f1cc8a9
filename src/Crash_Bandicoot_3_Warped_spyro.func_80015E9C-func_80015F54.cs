/*
 * Keeps linked lists in emulated memory and fills or copies runs of words. All of it works on the
 * guest register context c and memory m. The two append routines reach a list header through a
 * pointer stored at a fixed address. They link the node address in A0 onto that list, with header
 * word 0 as the tail and word 4 as the head. The three block routines take a start address in A0,
 * a byte count in A2 and a fill value or source address in A1. They poll interrupts once per pass
 * and leave A0 just past the last word written. When CpuTracking is set, each register and memory
 * step is mirrored into the Pgxp tracker under the same register numbers.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    // 0x80015E9C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015E9C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A2 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(6, c.A2);
        uint prev = c.A2;
        // 0x80070000 - 1992 gives 0x8006F838, the word holding the base address of an array of
        // 8-byte list headers.
        c.A2 = (uint)(c.A2 - 1992);
        if (CpuTracking) PgxpCpu.Addi(6, 6, -1992, c.A2, prev);
        c.A2 = mem.ReadU32((uint)(c.A2 + 0));
        if (CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
        prev = c.A1;
        // The index times 8 selects a header, so index 3 lands 24 bytes past the base.
        c.A1 = (uint)(c.A1 << 3);
        if (CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
        uint left = c.A1;
        uint right = c.A2;
        c.A1 = (uint)(c.A1 + c.A2);
        if (CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, left, right);
        c.At = mem.ReadU32((uint)(c.A1 + 0));
        if (CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
        // A zero tail word means the list is empty, so the new node becomes both the tail at +0
        // and the head at +4.
        if (c.At == 0) {
            mem.WriteU32((uint)(c.A1 + 0), c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
        } else {
            // For a non-empty list, the new node becomes the tail. The old tail's first three
            // bytes get the low 24 bits of the new node address as its link, and its fourth byte
            // is left untouched.
            mem.WriteU32((uint)(c.A1 + 0), c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
            mem.WriteU16((uint)(c.At + 0), (ushort)c.A0);
            if (CpuTracking) PgxpCpu.Sh(4, c.At, c.A0);
            prev = c.A0;
            c.A0 = (uint)(c.A0 >>> 16);
            if (CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, prev);
            mem.WriteU8((uint)(c.At + 2), (byte)c.A0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.At + 2u, c.A0);
            // Returning here leaves the head word at +4 unchanged.
            return;
        }
        mem.WriteU32((uint)(c.A1 + 4), c.A0);
        if (CpuTracking) PgxpCpu.Sw(4, c.A1 + 4u, c.A0);
    }

    // 0x80015ED8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015ED8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint prev = c.V1;
        // 0x80070000 - 1996 gives 0x8006F834, which holds a pointer straight to one header with
        // the same tail/head layout, so the steps below match func_80015E9C without an index.
        c.V1 = (uint)(c.V1 - 1996);
        if (CpuTracking) PgxpCpu.Addi(3, 3, -1996, c.V1, prev);
        c.V1 = mem.ReadU32((uint)(c.V1 + 0));
        if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
        c.At = mem.ReadU32((uint)(c.V1 + 0));
        if (CpuTracking) PgxpCpu.Lw(1, c.V1, c.At);
        if (c.At == 0) {
            mem.WriteU32((uint)(c.V1 + 0), c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
        } else {
            mem.WriteU32((uint)(c.V1 + 0), c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
            mem.WriteU16((uint)(c.At + 0), (ushort)c.A0);
            if (CpuTracking) PgxpCpu.Sh(4, c.At, c.A0);
            prev = c.A0;
            c.A0 = (uint)(c.A0 >>> 16);
            if (CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, prev);
            mem.WriteU8((uint)(c.At + 2), (byte)c.A0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.At + 2u, c.A0);
            return;
        }
        mem.WriteU32((uint)(c.V1 + 4), c.A0);
        if (CpuTracking) PgxpCpu.Sw(4, c.V1 + 4u, c.A0);
    }

    // 0x80015F10
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F10(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint left = c.A2;
        uint right = c.A0;
        c.A2 = (uint)(c.A2 + c.A0);
        if (CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, left, right);
        uint prev = c.A2;
        // A2 becomes the address of the last word to fill, so A0 = 0x1000 with a count of 8 gives
        // 0x1004.
        c.A2 = (uint)(c.A2 - 4);
        if (CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, prev);
        do {
            Interrupts.Poll(c, m);
            mem.WriteU32((uint)(c.A0 + 0), c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            // The loop ends only on exact equality with the last address, so the count must be a
            // nonzero multiple of 4.
            if (c.A0 == c.A2) break;
            prev = c.A0;
            c.A0 = (uint)(c.A0 + 4);
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
        } while (true);
        prev = c.A0;
        // This final step leaves A0 one word past the last store, which is 0x1008 in the example.
        c.A0 = (uint)(c.A0 + 4);
        if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
    }

    // 0x80015F2C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F2C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint left = c.A2;
        uint right = c.A0;
        c.A2 = (uint)(c.A2 + c.A0);
        if (CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, left, right);
        uint prev = c.A2;
        // A2 is the start of the last 16-byte block, so the count must be a nonzero multiple of
        // 16. For example, a count of 32 from 0x1000 gives 0x1010 and fills through 0x101F.
        c.A2 = (uint)(c.A2 - 16);
        if (CpuTracking) PgxpCpu.Addi(6, 6, -16, c.A2, prev);
        do {
            Interrupts.Poll(c, m);
            mem.WriteU32((uint)(c.A0 + 0), c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            mem.WriteU32((uint)(c.A0 + 4), c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.A0 + 4u, c.A1);
            mem.WriteU32((uint)(c.A0 + 8), c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.A0 + 8u, c.A1);
            mem.WriteU32((uint)(c.A0 + 12), c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.A0 + 12u, c.A1);
            if (c.A0 == c.A2) break;
            prev = c.A0;
            c.A0 = (uint)(c.A0 + 16);
            if (CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        } while (true);
        prev = c.A0;
        // A0 ends at the start plus the count, which is 0x1020 in the example.
        c.A0 = (uint)(c.A0 + 16);
        if (CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
    }

    // 0x80015F54
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F54(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint left = c.A2;
        uint right = c.A0;
        c.A2 = (uint)(c.A2 + c.A0);
        if (CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, left, right);
        uint prev = c.A2;
        // A2 is the last destination word, and the copy needs a nonzero multiple of 4 bytes to
        // reach it exactly.
        c.A2 = (uint)(c.A2 - 4);
        if (CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, prev);
        do {
            Interrupts.Poll(c, m);
            // Each pass loads four source words before storing any of them, then stores them one
            // at a time and checks for the last destination word after every store.
            c.T2 = mem.ReadU32((uint)(c.A1 + 0));
            if (CpuTracking) PgxpCpu.Lw(10, c.A1, c.T2);
            c.T3 = mem.ReadU32((uint)(c.A1 + 4));
            if (CpuTracking) PgxpCpu.Lw(11, c.A1 + 4u, c.T3);
            c.T4 = mem.ReadU32((uint)(c.A1 + 8));
            if (CpuTracking) PgxpCpu.Lw(12, c.A1 + 8u, c.T4);
            c.T5 = mem.ReadU32((uint)(c.A1 + 12));
            if (CpuTracking) PgxpCpu.Lw(13, c.A1 + 12u, c.T5);
            mem.WriteU32((uint)(c.A0 + 0), c.T2);
            if (CpuTracking) PgxpCpu.Sw(10, c.A0, c.T2);
            prev = c.A1;
            // A1 moves a full 16 bytes per pass even when the copy stops partway through a group.
            // So a count of 8 still reads source+0 through source+15 and leaves A1 at source+16.
            c.A1 = (uint)(c.A1 + 16);
            if (CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, prev);
            if (c.A0 == c.A2) break;
            prev = c.A0;
            c.A0 = (uint)(c.A0 + 4);
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
            mem.WriteU32((uint)(c.A0 + 0), c.T3);
            if (CpuTracking) PgxpCpu.Sw(11, c.A0, c.T3);
            if (c.A0 == c.A2) break;
            prev = c.A0;
            c.A0 = (uint)(c.A0 + 4);
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
            mem.WriteU32((uint)(c.A0 + 0), c.T4);
            if (CpuTracking) PgxpCpu.Sw(12, c.A0, c.T4);
            if (c.A0 == c.A2) break;
            prev = c.A0;
            c.A0 = (uint)(c.A0 + 4);
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
            mem.WriteU32((uint)(c.A0 + 0), c.T5);
            if (CpuTracking) PgxpCpu.Sw(13, c.A0, c.T5);
            if (c.A0 == c.A2) break;
            prev = c.A0;
            c.A0 = (uint)(c.A0 + 4);
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
        } while (true);
        prev = c.A0;
        // A0 leaves at the destination plus the count, as in the fill routines.
        c.A0 = (uint)(c.A0 + 4);
        if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
    }
}
