/*
 * Implements graphics-library calls that work through pointer tables in memory. ClearImage2_spyro
 * packs three 8-bit values into one word and calls a routine whose address it reads from a table.
 * The three image transfer methods pass straight to LibGpu. The two OTag methods either link a run
 * of 32-bit entries in place or hand the run to a table routine, then write a fixed word. All
 * state flows through CpuContext registers and PSMemory: arguments arrive in A0-A3, S registers
 * and RA are spilled to a stack frame and restored, and results return in V0. Each step is
 * followed by a Pgxp call, run only when Pgxp.CpuTracking is set, that repeats it by register
 * number (2=V0, 3=V1, 4-7=A0-A3, 16-19=S0-S3, 29=SP, 31=RA).
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearImage2_spyro(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint temp_sp = c.SP;
        // Opens a 0x28-byte frame. S0-S3 and RA go to offsets 0x10-0x20 and are read back from the
        // same slots before SP is restored, so the caller's values survive both calls below.
        c.SP -= 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)unchecked((short)0xFFD8), c.SP, temp_sp);
        mem.WriteU32(c.SP + 0x1C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
        // The four arguments are parked in S registers so they outlive the first call: A0 to S3,
        // A1 to S2, A2 to S0 and A3 to S1.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // func_8005B970 receives A0 = 0x8001179C and A1 = the first argument.
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint temp_a0_51 = c.A0;
        c.A0 += 0x179C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x179C, c.A0, temp_a0_51);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        mem.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        c.RA = 0x8005BB64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005B970(c, m);
        // A1 is reloaded from S3 because func_8005B970 may have changed it, so the second call
        // gets the first argument again.
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        uint temp_s1_4 = c.S1;
        // Builds the packed word in A3 as (fourth arg & 0xFF) << 16 | (third arg & 0xFF) << 8 |
        // 0x80000000 | (second arg & 0xFF). For example, second 0x10, third 0x20 and fourth 0x30
        // give 0x80302010; the masks drop any higher bits of each argument.
        c.S1 &= 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 17, 0xFF, c.S1, temp_s1_4);
        uint temp_s1_5 = c.S1;
        c.S1 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, temp_s1_5);
        uint temp_s0_2 = c.S0;
        c.S0 &= 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 0xFF, c.S0, temp_s0_2);
        uint temp_s0_3 = c.S0;
        c.S0 <<= 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, temp_s0_3);
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_s0_4 = c.S0;
        uint temp_v0_42 = c.V0;
        c.S0 = temp_s0_4 | temp_v0_42;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, temp_s0_4, temp_v0_42);
        uint temp_s1_6 = c.S1;
        uint temp_s0_5 = c.S0;
        c.S1 = temp_s1_6 | temp_s0_5;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 16, c.S1, temp_s1_6, temp_s0_5);
        uint temp_s2_10 = c.S2;
        c.S2 &= 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 18, 0xFF, c.S2, temp_s2_10);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Adding 0xFFFFE888 to 0x80070000 wraps in uint to 0x8006E888. The word there points to a
        // table: its +0xC entry becomes A0, its +0x8 entry is the routine dispatched below, and A2
        // is fixed at 8.
        c.V1 = mem.ReadU32(c.V1 + 0xFFFFE888);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE888, c.V1);
        c.A2 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A0 = mem.ReadU32(c.V1 + 0xC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 12, c.A0);
        c.V0 = mem.ReadU32(c.V1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
        uint temp_s1_7 = c.S1;
        uint temp_s2_11 = c.S2;
        c.A3 = temp_s1_7 | temp_s2_11;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 17, 18, c.A3, temp_s1_7, temp_s2_11);
        c.RA = 0x8005BBA8;
        // Call function
        Dispatcher.Call(c, m, c.V0);
        // V0 is left as the dispatched routine set it, so that value is this method's result; only
        // RA, S0-S3 and SP are restored.
        c.RA = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        uint temp_sp_3 = c.SP;
        c.SP += 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, temp_sp_3);
    }

    /// <summary>
    /// This method and the two after it pass the untouched context and memory to LibGpu. Arguments
    /// in A0-A3 and the result in V0 are whatever LibGpu reads and writes, and no stack frame is
    /// made here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadImage_spyro(CpuContext c, IMemory m) {
        // LoadImage
        LibGpu.LoadImage(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StoreImage_spyro(CpuContext c, IMemory m) {
        // StoreImage
        LibGpu.StoreImage(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MoveImage_spyro(CpuContext c, IMemory m) {
        // MoveImage
        LibGpu.MoveImage(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearOTag_spyro(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the byte at 0x8006E892 (0x80070000 + 0xFFFFE892, wrapped). Pgxp invalidates V0
        // rather than tracking this byte load.
        c.V0 = mem.ReadU8(c.V0 + 0xFFFFE892);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint temp_sp_4 = c.SP;
        c.SP -= 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)unchecked((short)0xFFE0), c.SP, temp_sp_4);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        uint temp_v0_118 = c.V0;
        // Unsigned compare: bytes 0 and 1 skip the call, while 2 and above take the else branch.
        // RA is saved in both branches because it is restored on every path.
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, temp_v0_118);
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        } else {
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            // Calls the routine whose address is stored at 0x8006E88C, with A0 = 0x800117CC, A1 =
            // table start and A2 = entry count. S0 and S1 keep the table start and count across
            // the call.
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFE88C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE88C, c.V0);
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint temp_a0_52 = c.A0;
            c.A0 += 0x17CC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x17CC, c.A0, temp_a0_52);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x8005BD98;
            // Call function
            Dispatcher.Call(c, m, c.V0);
        }
        uint temp_s1_8 = c.S1;
        // S1 becomes count - 1, the number of entries that get a link. A count of 1 links nothing
        // and only writes the fixed word into the first entry.
        c.S1 -= 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)unchecked((short)0xFFFF), c.S1, temp_s1_8);
        if (c.S1 == 0) {
            // V1 gets 0xFF0000 on both paths so the shared code after the branch can finish the
            // 0x00FFFFFF mask.
            c.V1 = 0xFF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0xFF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Loop constants: A1 = 0x00FFFFFF keeps the low 24 bits of an address, and A2 =
            // 0xFF000000 keeps the top byte of an entry.
            c.A1 = 0xFF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint temp_a1 = c.A1;
            c.A1 |= 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0xFFFF, c.A1, temp_a1);
            c.A2 = 0xFF000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            while (true) {
                // Each pass polls interrupts, then links entry S0 to the next one at S0 + 4. It
                // clears byte 3 of the entry, reads the word back, keeps its top byte and puts the
                // low 24 bits of S0 + 4 below it. For S0 = 0x80100000, the low bits become
                // 0x100004.
                Interrupts.Poll(c, m);
                uint temp_s1_9 = c.S1;
                c.S1 -= 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)unchecked((short)0xFFFF), c.S1, temp_s1_9);
                uint temp_s0_6 = c.S0;
                c.A0 = temp_s0_6 + 0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 0x4, c.A0, temp_s0_6);
                mem.WriteU8(c.S0 + 0x3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                uint temp_v1 = c.A0;
                uint temp_a1_2 = c.A1;
                c.V1 = temp_v1 & temp_a1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 5, c.V1, temp_v1, temp_a1_2);
                uint temp_v0_119 = c.V0;
                uint temp_a2 = c.A2;
                c.V0 = temp_v0_119 & temp_a2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, temp_v0_119, temp_a2);
                uint temp_v0_120 = c.V0;
                uint temp_v1_2 = c.V1;
                c.V0 = temp_v0_120 | temp_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_120, temp_v1_2);
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                // The break comes before S0 advances, so the move after the loop places S0 on the
                // last entry, the one that receives the fixed word.
                if (c.S1 == 0) {
                    break;
                }
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V1 = 0xFF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        uint temp_v1_3 = c.V1;
        c.V1 |= 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, temp_v1_3);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_121 = c.V0;
        // 0x80070000 - 0x16B4 = 0x8006E94C, masked to 0x0006E94C. This value replaces the whole
        // last entry, top byte included.
        c.V0 -= 0x16B4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)unchecked((short)0xE94C), c.V0, temp_v0_121);
        uint temp_v0_122 = c.V0;
        uint temp_v1_4 = c.V1;
        c.V0 = temp_v0_122 & temp_v1_4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_122, temp_v1_4);
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        // Returns in V0 the address of the last entry, base + (count - 1) * 4. For example, base
        // 0x80100000 with 3 entries gives 0x80100008.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        uint temp_sp_5 = c.SP;
        c.SP += 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, temp_sp_5);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearOTagR_spyro(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Same byte test at 0x8006E892 as ClearOTag_spyro. When the byte is 2 or more, the routine
        // at 0x8006E88C is called with A0 = 0x800117E4 and the same table start and count.
        c.V0 = mem.ReadU8(c.V0 + 0xFFFFE892);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint temp_sp_6 = c.SP;
        c.SP -= 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)unchecked((short)0xFFE0), c.SP, temp_sp_6);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        uint temp_v0_123 = c.V0;
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, temp_v0_123);
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        } else {
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint temp_a0_53 = c.A0;
            c.A0 += 0x17E4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x17E4, c.A0, temp_a0_53);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFE88C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE88C, c.V0);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x8005BE54;
            // Call function
            Dispatcher.Call(c, m, c.V0);
        }
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The table pointer at 0x8006E888 supplies the routine at +0x2C, called with A0 = table
        // start and A1 = count. This method writes no entries itself except the one that follows.
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFE888);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE888, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V0 = mem.ReadU32(c.V0 + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x2C, c.V0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x8005BE70;
        // Call function
        Dispatcher.Call(c, m, c.V0);
        // After the call, only the first entry (S0 is unchanged) is written, with 0x8006E94C &
        // 0x00FFFFFF = 0x0006E94C. V0 returns that same start address.
        c.A0 = 0xFF0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint temp_a0_54 = c.A0;
        c.A0 |= 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xFFFF, c.A0, temp_a0_54);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint temp_v1_5 = c.V1;
        c.V1 -= 0x16B4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)unchecked((short)0xE94C), c.V1, temp_v1_5);
        uint temp_v1_6 = c.V1;
        uint temp_a0_55 = c.A0;
        c.V1 = temp_v1_6 & temp_a0_55;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_6, temp_a0_55);
        mem.WriteU32(c.V0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
        c.RA = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        uint temp_sp_7 = c.SP;
        c.SP += 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, temp_sp_7);
    }
}
