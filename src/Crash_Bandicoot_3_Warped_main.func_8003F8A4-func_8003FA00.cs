/*
 * Builds 3x3 fixed-point matrices from a three-word record that S1 points to, and applies them
 * through the GTE helpers. It also derives one scaled 16-bit value from a lookup table.
 * func_8003F8A4 and func_8003F944 each read the words at S1 offsets 0, 4 and 8 and pass each one
 * in A0 to func_800422A0. They pack its V0 and A1 results, with 4096 and zeros, into five words
 * T0–T4 and hand those to func_80041F18 or func_80041FBC. func_8003F8A4 takes offsets 4, 0, 8 with
 * the raw words; func_8003F944 takes offsets 8, 0, 4 with negated words and loads the identity
 * into the GTE when S1 is zero. func_8003FA00 stands apart: it reads records through V1, A1 and GP
 * and writes its results into the caller's stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Applies up to three matrices from the S1 record, for offset 4, then 0, then 8, skipping any
    /// whose word is zero. Each matrix comes from func_800422A0's V0 and A1 for that word and
    /// reaches func_80041F18 in T0–T4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F8A4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Keeps the incoming return address in At, because each call below overwrites RA with a
        // return address inside this method; 2147743948 is 0x8003F8CC, just past the first call.
        c.At = c.RA;
        // Each PgxpCpu call repeats the step just done using MIPS register numbers (1 is At, 31 is
        // RA), so the precision tracker stays in step with the integer registers whenever
        // Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(1, 31, c.At); }
        // With S1 zero this returns with no GTE or memory change, unlike func_8003F944, which
        // loads the identity in that case.
        if (c.S1 == 0u) return;
        // All three words are loaded before any call, and T5 and T7 are read again after calls, so
        // those calls must leave T5 and T7 unchanged.
        c.T6 = memory.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.S1 + 4u, c.T6); }
        c.T5 = memory.ReadU32(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S1, c.T5); }
        c.T7 = memory.ReadU32(c.S1 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.S1 + 8u, c.T7); }
        c.A0 = c.T6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 14, c.A0); }
        if (c.T6 != 0u)
        {
            // T2 = 4096 is set before the call and used after it, so func_800422A0 must leave T2
            // intact.
            c.T2 = unchecked(4096u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
            c.RA = unchecked(2147743948u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            // The five words use the GTE rotation-matrix layout, two 16-bit entries per word with
            // the low half first: T0 holds (1,1),(1,2); T1 holds (1,3),(2,1); T2 holds
            // (2,2),(2,3); T3 holds (3,1),(3,2); T4 holds (3,3). Here V0 goes to (1,1) and (3,3),
            // A1 to (1,3), its negation to (3,1), and 4096 to (2,2).
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
            {
                // The __tmp copies keep the operands as they were before the write, so the PGXP
                // call gets the original inputs even when the destination is also a source.
                var __tmp_0 = 0u; var __tmp_1 = c.A1; c.T8 = __tmp_0 - __tmp_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, __tmp_0, __tmp_1); }
            }
            {
                // Masking keeps the negated A1 in the low half only, so (3,2) stays 0; for A1 =
                // 100 the word is 0xFF9C.
                var __tmp_2 = c.T8; c.T3 = c.T8 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 24, (ushort)0xFFFF, c.T3, __tmp_2); }
            }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
            c.RA = unchecked(2147743972u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041F18(c, m);
        }
        c.A0 = c.T5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
        if (c.T5 != 0u)
        {
            // For the offset 0 word, T0 and T1 put 4096 at (1,1) and zeros in the rest of row and
            // column 1. V0 goes to (2,2) and (3,3), the negated A1 to (2,3) and A1 to (3,2).
            c.T0 = unchecked(4096u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.RA = unchecked(2147743988u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            c.T1 = unchecked(0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
            {
                var __tmp_3 = 0u; var __tmp_4 = c.A1; c.T8 = __tmp_3 - __tmp_4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, __tmp_3, __tmp_4); }
            }
            {
                // Shifting left by 16 moves the negated A1 into the high half, and ORing with V0
                // fills the low half; with V0 = 4000 and A1 = 100, T2 becomes 0xFF9C0FA0.
                var __tmp_5 = c.T8; c.T8 = c.T8 << (int)(16 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, __tmp_5); }
            }
            {
                var __tmp_6 = c.T8; var __tmp_7 = c.V0; c.T2 = __tmp_6 | __tmp_7;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 24, 2, c.T2, __tmp_6, __tmp_7); }
            }
            {
                var __tmp_8 = c.A1; c.T3 = c.A1 << (int)(16 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 5, 16, c.T3, __tmp_8); }
            }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
            c.RA = unchecked(2147744016u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041F18(c, m);
        }
        c.A0 = c.T7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 15, c.A0); }
        if (c.T7 != 0u)
        {
            // For the offset 8 word, T3 = 0 set before the call and T4 = 4096 set after it make
            // row 3 (0, 0, 4096). V0 goes to (1,1) and (2,2), A1 to (1,2) and its negation to
            // (2,1).
            c.T3 = unchecked(0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            c.RA = unchecked(2147744032u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            c.T4 = unchecked(4096u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            {
                var __tmp_9 = c.A1; c.T8 = c.A1 << (int)(16 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 5, 16, c.T8, __tmp_9); }
            }
            {
                var __tmp_10 = c.T8; var __tmp_11 = c.V0; c.T0 = __tmp_10 | __tmp_11;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 24, 2, c.T0, __tmp_10, __tmp_11); }
            }
            {
                var __tmp_12 = 0u; var __tmp_13 = c.A1; c.T8 = __tmp_12 - __tmp_13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, __tmp_12, __tmp_13); }
            }
            {
                var __tmp_14 = c.T8; c.T1 = c.T8 << (int)(16 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 24, 16, c.T1, __tmp_14); }
            }
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
            c.RA = unchecked(2147744060u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041F18(c, m);
        }
    }

    /// <summary>
    /// Uses the same record as func_8003F8A4 but in reverse order (offset 8, then 0, then 4), with
    /// each word negated before func_800422A0. The first matrix goes to func_80041FBC and is built
    /// even when its word is zero; the other two are skipped when zero. T5 and T6 are loaded up
    /// front, so they must survive the intervening calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F944(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.At = c.RA;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(1, 31, c.At); }
        if (c.S1 != 0u)
        {
            c.T7 = memory.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.S1 + 8u, c.T7); }
            c.T5 = memory.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S1, c.T5); }
            c.T6 = memory.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.S1 + 4u, c.T6); }
            {
                // The negation wraps in the unsigned register, so a word of 5 gives 0xFFFFFFFB,
                // the 32-bit form of -5.
                var __tmp_15 = 0u; var __tmp_16 = c.T7; c.A0 = __tmp_15 - __tmp_16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 15, c.A0, __tmp_15, __tmp_16); }
            }
            c.T3 = unchecked(0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            c.RA = unchecked(2147744104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            c.T4 = unchecked(4096u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            {
                var __tmp_17 = c.A1; c.T8 = c.A1 << (int)(16 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 5, 16, c.T8, __tmp_17); }
            }
            {
                var __tmp_18 = c.T8; var __tmp_19 = c.V0; c.T0 = __tmp_18 | __tmp_19;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 24, 2, c.T0, __tmp_18, __tmp_19); }
            }
            {
                var __tmp_20 = 0u; var __tmp_21 = c.A1; c.T8 = __tmp_20 - __tmp_21;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, __tmp_20, __tmp_21); }
            }
            {
                var __tmp_22 = c.T8; c.T1 = c.T8 << (int)(16 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 24, 16, c.T1, __tmp_22); }
            }
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
            c.RA = unchecked(2147744132u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041FBC(c, m);
            {
                // A0 is negated before the test, but the test is on T5, which is zero exactly when
                // its negation is, so the skip works as in func_8003F8A4.
                var __tmp_23 = 0u; var __tmp_24 = c.T5; c.A0 = __tmp_23 - __tmp_24;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 13, c.A0, __tmp_23, __tmp_24); }
            }
            if (c.T5 != 0u)
            {
                c.T0 = unchecked(4096u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                c.RA = unchecked(2147744148u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800422A0(c, m);
                c.T1 = unchecked(0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                {
                    var __tmp_25 = 0u; var __tmp_26 = c.A1; c.T8 = __tmp_25 - __tmp_26;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, __tmp_25, __tmp_26); }
                }
                {
                    var __tmp_27 = c.T8; c.T8 = c.T8 << (int)(16 & 0x1Fu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, __tmp_27); }
                }
                {
                    var __tmp_28 = c.T8; var __tmp_29 = c.V0; c.T2 = __tmp_28 | __tmp_29;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 24, 2, c.T2, __tmp_28, __tmp_29); }
                }
                {
                    var __tmp_30 = c.A1; c.T3 = c.A1 << (int)(16 & 0x1Fu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 5, 16, c.T3, __tmp_30); }
                }
                c.T4 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
                c.RA = unchecked(2147744176u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80041F18(c, m);
            }
            {
                var __tmp_31 = 0u; var __tmp_32 = c.T6; c.A0 = __tmp_31 - __tmp_32;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 14, c.A0, __tmp_31, __tmp_32); }
            }
            if (c.T6 != 0u)
            {
                c.T2 = unchecked(4096u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
                c.RA = unchecked(2147744192u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800422A0(c, m);
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
                c.T1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
                {
                    var __tmp_33 = 0u; var __tmp_34 = c.A1; c.T8 = __tmp_33 - __tmp_34;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, __tmp_33, __tmp_34); }
                }
                {
                    var __tmp_35 = c.T8; c.T3 = c.T8 & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 24, (ushort)0xFFFF, c.T3, __tmp_35); }
                }
                c.T4 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
                c.RA = unchecked(2147744216u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80041F18(c, m);
            }
            // Returning here keeps the identity load below for the case where S1 is zero.
            return;
        }
        // With no record, GTE control registers 0–4 receive 4096, 0, 4096, 0, 4096. In the packed
        // layout that puts 4096 on each diagonal entry and 0 elsewhere, the identity with 4096 as
        // one, and no matrix helper is called.
        c.T8 = unchecked(4096u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
        RecompOne.Runtime.Gte.WriteControl(0, c.T8);
        RecompOne.Runtime.Gte.WriteControl(1, 0u);
        RecompOne.Runtime.Gte.WriteControl(2, c.T8);
        RecompOne.Runtime.Gte.WriteControl(3, 0u);
        RecompOne.Runtime.Gte.WriteControl(4, c.T8);
    }

    /// <summary>
    /// Copies the word at A1+864 to SP+32 and stores a 16-bit value taken from a lookup table at
    /// SP+28. It depends on the caller's V1, A1, GP and SP, and writes into the caller's frame
    /// since SP is not moved. It leaves A2 holding the word at A1+68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FA00(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.T9 = memory.ReadU32(c.V1 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 28u, c.T9); }
        c.A0 = memory.ReadU32(c.A1 + 864u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 864u, c.A0); }
        c.A2 = memory.ReadU32(c.A1 + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1 + 68u, c.A2); }
        c.A3 = memory.ReadU32(c.A1 + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A1 + 64u, c.A3); }
        memory.WriteU32(c.SP + 32u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 32u, c.A0); }
        c.A0 = memory.ReadU32(c.GP + 96u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 96u, c.A0); }
        // A1 is overwritten here after the three reads through it, so those loads must stay ahead
        // of this one.
        c.A1 = memory.ReadU32(c.GP + 104u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 104u, c.A1); }
        {
            // An arithmetic shift of the word from V1+28 by the low five bits of the word from
            // A1+64; for -100 shifted by 2 the result is -25.
            var __tmp_36 = c.A3; var __tmp_37 = c.T9; c.A3 = (uint)((int)__tmp_37 >> (int)(__tmp_36 & 0x1Fu));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 25, (int)__tmp_36 & 0x1F, c.A3, __tmp_37); }
        }
        {
            var __tmp_38 = c.A0; var __tmp_39 = c.A1; c.T8 = __tmp_38 + __tmp_39;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 4, 5, c.T8, __tmp_38, __tmp_39); }
        }
        {
            // The sum of the two GP words, shifted right by 12 with its sign kept, loses 12
            // fraction bits. Bit 5 of this value, taken before A3 is added, later decides whether
            // the index value is negated.
            var __tmp_40 = c.T8; c.T8 = (uint)((int)c.T8 >> (int)(12 & 0x1Fu));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(24, 24, 12, c.T8, __tmp_40); }
        }
        {
            var __tmp_41 = c.T8; c.T9 = c.T8 & 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 24, (ushort)32, c.T9, __tmp_41); }
        }
        {
            var __tmp_42 = c.T8; var __tmp_43 = c.A3; c.T8 = __tmp_42 + __tmp_43;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 24, 7, c.T8, __tmp_42, __tmp_43); }
        }
        // Negating changes the low bits used for the index: a value of 3 becomes -3, whose low
        // five bits are 29.
        if (c.T9 != 0u)
        {
            var __tmp_46 = 0u; var __tmp_47 = c.T8; c.T8 = __tmp_46 - __tmp_47;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 24, c.T8, __tmp_46, __tmp_47); }
        }
        // A0 becomes the table base, built from an upper-half load plus a negative offset.
        c.A0 = unchecked(2147876864u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        {
            var __tmp_48 = c.A0; c.A0 = c.A0 - 14052u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -14052, c.A0, __tmp_48); }
        }
        {
            // Shifting left by 27 keeps only the low five bits of T8, in bits 27–31, so bit 4
            // lands in the sign bit and picks the branch.
            var __tmp_49 = c.T8; c.T9 = c.T8 << (int)(27 & 0x1Fu);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 24, 27, c.T9, __tmp_49); }
        }
        // With bit 4 clear, the logical shift right by 20 leaves the low four bits k times 128, so
        // the halfword is read at base + 128k; for k = 3 that is base + 384.
        if ((int)(c.T9) >= 0)
        {
            {
                var __tmp_51 = c.T9; c.T9 = c.T9 >> (int)(20 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 25, 20, c.T9, __tmp_51); }
            }
            {
                var __tmp_52 = c.A0; var __tmp_53 = c.T9; c.A0 = __tmp_52 + __tmp_53;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 25, c.A0, __tmp_52, __tmp_53); }
            }
            // The halfword is sign-extended to 32 bits.
            c.T9 = (uint)unchecked((short)memory.ReadU16(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(25, c.A0, c.T9); }
        }
        else
        {
            {
                // With bit 4 set, the shift also keeps that bit as 2048, and the read at A0 + 4096
                // lands at base + 2048 − 128k for low bits 16 + k. The table is walked backwards:
                // 19 reads base + 1664 and 16 reads base + 2048.
                var __tmp_50 = c.T9; c.T9 = c.T9 >> (int)(20 & 0x1Fu);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 25, 20, c.T9, __tmp_50); }
            }
            {
                var __tmp_54 = c.A0; var __tmp_55 = c.T9; c.A0 = __tmp_54 - __tmp_55;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 25, c.A0, __tmp_54, __tmp_55); }
            }
            c.T9 = (uint)unchecked((short)memory.ReadU16(c.A0 + 4096u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(25, c.A0 + 4096u, c.T9); }
        }
        {
            // T9 becomes entry/4 and T8 entry/8, both rounding toward minus infinity, and the
            // branch below adds them and takes the magnitude. An entry of 800 gives 200 + 100 =
            // 300; −801 gives −201 + −101 = −302, stored as 302.
            var __tmp_56 = c.T9; c.T9 = (uint)((int)c.T9 >> (int)(2 & 0x1Fu));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(25, 25, 2, c.T9, __tmp_56); }
        }
        {
            var __tmp_57 = c.T9; c.T8 = (uint)((int)c.T9 >> (int)(1 & 0x1Fu));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(24, 25, 1, c.T8, __tmp_57); }
        }
        if ((int)(c.T9) >= 0)
        {
            var __tmp_62 = c.T9; var __tmp_63 = c.T8; c.T9 = __tmp_62 + __tmp_63;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(25, 25, 24, c.T9, __tmp_62, __tmp_63); }
        }
        else
        {
            {
                var __tmp_58 = c.T9; var __tmp_59 = c.T8; c.T9 = __tmp_58 + __tmp_59;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(25, 25, 24, c.T9, __tmp_58, __tmp_59); }
            }
            {
                var __tmp_60 = 0u; var __tmp_61 = c.T9; c.T9 = __tmp_60 - __tmp_61;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(25, 0, 25, c.T9, __tmp_60, __tmp_61); }
            }
        }
        // Only the low 16 bits of the result are kept at SP+28.
        memory.WriteU16(c.SP + 28u, (ushort)c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(25, c.SP + 28u, c.T9); }
    }
}
