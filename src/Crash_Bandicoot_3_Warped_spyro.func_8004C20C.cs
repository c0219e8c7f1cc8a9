/*
 * Transforms a list of objects with the GTE and appends polygon records to a linked buffer. A
 * first pass projects each object pointer from a counted table through RTPS and keeps the objects
 * whose rotated depth exceeds a per-object signed value, writing a zero-terminated list. A second
 * pass reads each kept object's vertices and depth-cues its colors into a table. It then projects
 * the vertices into scratchpad words tagged with four bound flags and skips objects whose vertices
 * all share a flag. For each face that passes the same test it emits a 5-word or 7-word record.
 * The buffer cursor, the tail and head links and an overflow flag are written back to fixed words,
 * and S0–S7, GP, SP, FP and RA are saved to a fixed block on entry and restored on exit.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{


    /// <summary>
    /// The saved registers are used as scratch throughout, which is why they are parked in memory
    /// first. The A, V, T and At registers are not restored and come back changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004C20C(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory, so passing any other IMemory implementation
        // throws InvalidCastException.
        var rdram = (PSMemory)m;
        c.At = 0x80070000u;
        // Every Pgxp call runs only when Pgxp.CpuTracking is set and receives the register numbers
        // and values of the operation just performed. The t_ locals keep the pre-update values for
        // these calls.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_0 = c.At;
        c.At = c.At + 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)16448), c.At, t_0);
        // The twelve words at 0x80070000+16448 receive S0–S7, GP, SP, FP and RA in that order. The
        // restore at the end reads the same offsets, so the two sequences must stay in step.
        rdram.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
        rdram.WriteU32(c.At + 4u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4u, c.S1);
        rdram.WriteU32(c.At + 8u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8u, c.S2);
        rdram.WriteU32(c.At + 12u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12u, c.S3);
        rdram.WriteU32(c.At + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16u, c.S4);
        rdram.WriteU32(c.At + 20u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20u, c.S5);
        rdram.WriteU32(c.At + 24u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24u, c.S6);
        rdram.WriteU32(c.At + 28u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28u, c.S7);
        rdram.WriteU32(c.At + 32u, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 32u, c.GP);
        rdram.WriteU32(c.At + 36u, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 36u, c.SP);
        rdram.WriteU32(c.At + 40u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 40u, c.FP);
        rdram.WriteU32(c.At + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 44u, c.RA);
        // A1 points at a block whose words +20..+36 feed GTE control registers 0–4, the rotation
        // matrix, for the culling pass, and translation registers 5–7 are zeroed. Words +0..+16 of
        // the same block are a second matrix, loaded after the pass.
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var t_1 = c.A1;
        c.A1 = c.A1 + 12344u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)12344), c.A1, t_1);
        c.T3 = rdram.ReadU32(c.A1 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 20u, c.T3);
        c.T4 = rdram.ReadU32(c.A1 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 24u, c.T4);
        c.T5 = rdram.ReadU32(c.A1 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 28u, c.T5);
        c.T6 = rdram.ReadU32(c.A1 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 32u, c.T6);
        c.T7 = rdram.ReadU32(c.A1 + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A1 + 36u, c.T7);
        Gte.WriteControl(0, c.T3);
        Gte.WriteControl(1, c.T4);
        Gte.WriteControl(2, c.T5);
        Gte.WriteControl(3, c.T6);
        Gte.WriteControl(4, c.T7);
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(6, 0u);
        Gte.WriteControl(7, 0u);
        // Object table: the word at +0 is a count, and the word at +4 points at the first of that
        // many 4-byte object pointers. T4 becomes the end pointer; for example, a count of 3 with
        // pointers at P gives T4 = P+12.
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_2 = c.At;
        c.At = c.At + 19624u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)19624), c.At, t_2);
        // T5 is the write cursor for the kept-object list at 0x80070000-25636. The second pass
        // reads this same list back through RA.
        c.T5 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        var t_3 = c.T5;
        c.T5 = c.T5 - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)-25636), c.T5, t_3);
        var t_4 = c.T5;
        c.T5 = c.T5;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)0), c.T5, t_4);
        c.T3 = rdram.ReadU32(c.At + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.At + 4u, c.T3);
        c.At = rdram.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        var t_5 = c.At;
        c.At = c.At << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, t_5);
        var t_6 = c.T3;
        var t_7 = c.At;
        c.T4 = t_6 + t_7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, t_6, t_7);
        // Interrupts are polled at the head of every loop in this method. Here, once T3 reaches T4
        // the table is exhausted and control goes to the list terminator.
        L0:
        Interrupts.Poll(c, m);
        if (c.T3 == c.T4)
        {
            c.T6 = rdram.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3, c.T6);
            goto L4;
        }
        c.T6 = rdram.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3, c.T6);
        var t_8 = c.T3;
        c.T3 = c.T3 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)4), c.T3, t_8);
        // Object word +0 is loaded as GTE VXY0 and the high half of word +4 as VZ0. The low half
        // of word +4, sign-extended into At, is the threshold compared with the projected depth
        // below.
        c.At = rdram.ReadU32(c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6, c.At);
        c.V0 = rdram.ReadU32(c.T6 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T6 + 4u, c.V0);
        Gte.Write(0, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 1, c.At);
        var t_9 = c.V0;
        c.At = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 2, 16, c.At, t_9);
        Gte.Write(1, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
        var t_10 = c.V0;
        c.At = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 2, 16, c.At, t_10);
        var t_11 = c.At;
        c.At = (uint)((int)c.At >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 16, c.At, t_11);
        // RTPS runs with the matrix loaded above and zero translation. V0 ends as MAC3 (data
        // register 27), the rotated Z of the position, minus the threshold.
        Gte.Rtps(12, false);
        c.V1 = rdram.ReadU32(c.T6 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T6 + 20u, c.V1);
        c.V0 = Gte.Read(19);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 19, c.V0);
        c.V0 = Gte.Read(27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 27, c.V0);
        var t_12 = c.V0;
        var t_13 = c.At;
        c.V0 = t_12 - t_13;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 1, c.V0, t_12, t_13);
        // The object pointer is appended only when MAC3 exceeds the threshold. For example, MAC3 =
        // 500 with threshold 200 gives 300 > 0 and the object is kept; with threshold 600 the
        // difference is negative, nothing is written and T5 stays put. Equality also drops the
        // object.
        if ((int)c.V0 > 0) goto L1;
        var t_14 = c.V1;
        c.A0 = c.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)1), c.A0, t_14);
        goto L2;
        L1:
        var t_15 = c.V1;
        c.A0 = c.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)1), c.A0, t_15);
        rdram.WriteU32(c.T5, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T5, c.T6);
        if (c.A0 == 0) goto L3;
        var t_16 = c.T5;
        c.T5 = c.T5 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)4), c.T5, t_16);
        goto L2;
        L3:
        var t_17 = c.T5;
        c.T5 = c.T5 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)4), c.T5, t_17);
        L2:
        goto L0;
        L4:
        rdram.WriteU32(c.T5, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T5, 0u);
        c.At = rdram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
        c.V0 = rdram.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
        c.V1 = rdram.ReadU32(c.A1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8u, c.V1);
        c.A0 = rdram.ReadU32(c.A1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 12u, c.A0);
        c.A1 = rdram.ReadU32(c.A1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 16u, c.A1);
        // Words +0..+16 of the A1 block replace the GTE rotation registers. Translation stays zero
        // from the first load.
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.A1);
        // FP is the record write cursor loaded from 0x80070000-2108 and then advanced by 4. GP
        // marks where the first record starts, and SP starts one word before it, on the word that
        // receives the first link. T9 holds the tag of the record SP points at and starts at 0.
        c.FP = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
        var t_18 = c.FP;
        c.FP = c.FP - 2108u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)-2108), c.FP, t_18);
        c.FP = rdram.ReadU32(c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.FP, c.FP);
        // RA walks the kept-object list written by the first pass.
        c.RA = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        var t_19 = c.RA;
        c.RA = c.RA - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, unchecked((short)-25636), c.RA, t_19);
        var t_20 = c.RA;
        c.RA = c.RA;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, unchecked((short)0), c.RA, t_20);
        // T8 is the buffer limit: the word at 0x80070000-2156 minus 1024. Faces are emitted only
        // while T8 - FP is positive.
        c.T8 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        var t_21 = c.T8;
        c.T8 = c.T8 - 2156u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)-2156), c.T8, t_21);
        c.T8 = rdram.ReadU32(c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T8, c.T8);
        var t_22 = c.FP;
        c.FP = c.FP + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)4), c.FP, t_22);
        var t_23 = c.FP;
        c.GP = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 30, unchecked((short)0), c.GP, t_23);
        var t_24 = c.FP;
        c.SP = c.FP - 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, unchecked((short)-4), c.SP, t_24);
        c.T9 = 0x00000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
        var t_25 = c.T8;
        c.T8 = c.T8 - 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)-1024), c.T8, t_25);
        L5:
        Interrupts.Poll(c, m);
        // Each iteration handles one kept object. RA advances before the null test, and a null
        // pointer ends the pass and jumps to the finish code.
        c.S3 = rdram.ReadU32(c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.RA, c.S3);
        var t_26 = c.RA;
        c.RA = c.RA + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, unchecked((short)4), c.RA, t_26);
        if (c.S3 != 0u) goto L6;
        c.At = rdram.ReadU32(c.S3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8u, c.At);
        goto L29;
        L6:
        c.At = rdram.ReadU32(c.S3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8u, c.At);
        c.V0 = rdram.ReadU32(c.S3 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12u, c.V0);
        var t_27 = c.At;
        c.S6 = (uint)((int)c.At >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(22, 1, 16, c.S6, t_27);
        var t_28 = c.At;
        c.S5 = c.At << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 1, 16, c.S5, t_28);
        var t_29 = c.S5;
        c.S5 = (uint)((int)c.S5 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 16, c.S5, t_29);
        var t_30 = c.V0;
        c.S4 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, t_30);
        var t_31 = c.S3;
        c.S1 = c.S3 + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, unchecked((short)24), c.S1, t_31);
        var t_32 = c.V0;
        c.S2 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, unchecked((ushort)65535), c.S2, t_32);
        var t_33 = c.S2;
        c.S2 = c.S2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 2, c.S2, t_33);
        var t_34 = c.S2;
        var t_35 = c.S1;
        c.S2 = t_34 + t_35;
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 17, c.S2, t_34, t_35);
        var t_36 = c.S2;
        c.S2 = c.S2 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, t_36);
        // Word +16 is a descriptor. T4>>14 is the byte length of the color words that follow the
        // vertex words, and its low 13 bits count the 8-byte face records.
        c.T4 = rdram.ReadU32(c.S3 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S3 + 16u, c.T4);
        // S7 is the scratchpad write cursor for projected vertices, starting at 0x1F800000. T5, T6
        // and T7 are the bound constants for the flag tests. S0 starts with all bits set so it can
        // accumulate the AND of every vertex's flags.
        c.S7 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        c.T5 = 0x00090000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        c.T6 = 0x00E80000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
        c.T7 = 0x02000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
        c.S0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // The word at 0x80070000-2072 supplies three bytes, each scaled by 16, as the GTE far
        // color: byte 0 goes to control register 21, byte 1 to 22 and byte 2 to 23. For example,
        // 0x00102030 gives 0x300, 0x200 and 0x100.
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_37 = c.At;
        c.At = c.At - 2072u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-2072), c.At, t_37);
        c.At = rdram.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        // A0 is the output cursor for depth-cued colors, at 0x80070000-25636+10240. It is advanced
        // after each store, so the table is packed with no gaps.
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var t_38 = c.A0;
        c.A0 = c.A0 - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-25636), c.A0, t_38);
        var t_39 = c.A0;
        c.A0 = c.A0 + 10240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)10240), c.A0, t_39);
        var t_40 = c.At;
        c.V0 = c.At & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 1, unchecked((ushort)255), c.V0, t_40);
        var t_41 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t_41);
        var t_42 = c.At;
        c.At = c.At >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, t_42);
        var t_43 = c.At;
        c.V1 = c.At & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 1, unchecked((ushort)255), c.V1, t_43);
        var t_44 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t_44);
        var t_45 = c.At;
        c.At = c.At >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, t_45);
        var t_46 = c.At;
        c.At = c.At & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, unchecked((ushort)255), c.At, t_46);
        var t_47 = c.At;
        c.At = c.At << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 4, c.At, t_47);
        Gte.WriteControl(23, c.At);
        Gte.WriteControl(21, c.V0);
        Gte.WriteControl(22, c.V1);
        // The word at 0x80070000-2192 goes to IR0, the interpolation factor that DPCS uses for
        // every color of this object.
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t_48 = c.V0;
        c.V0 = c.V0 - 2192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-2192), c.V0, t_48);
        c.V0 = rdram.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // Colors start right after the vertex words, at S2-8. T2 is the stop value, (T4>>14) +
        // S2-8 + 4, and the loop ends only when T3 lands exactly on it. T4>>14 must therefore be a
        // non-zero multiple of 4, and (T4>>14)/4 colors are produced; for example, 12 gives 3.
        var t_49 = c.S2;
        c.T3 = c.S2 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 18, unchecked((short)-8), c.T3, t_49);
        var t_50 = c.T4;
        c.T2 = c.T4 >> 14;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 12, 14, c.T2, t_50);
        var t_51 = c.T2;
        var t_52 = c.T3;
        c.T2 = t_51 + t_52;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 11, c.T2, t_51, t_52);
        Gte.Write(8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 2, c.V0);
        c.At = rdram.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
        var t_53 = c.T3;
        c.T3 = c.T3 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)4), c.T3, t_53);
        Gte.Write(6, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 1, c.At);
        var t_54 = c.T2;
        c.T2 = c.T2 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)4), c.T2, t_54);
        L7:
        Interrupts.Poll(c, m);
        // DPCS runs on the color already in RGBC while the next word is read. The result from RGB2
        // (data register 22) is then stored, and the fresh word is loaded into RGBC for the next
        // pass.
        Gte.Dpcs(12, false);
        c.At = rdram.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
        c.A1 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, c.A1);
        var t_55 = c.T3;
        c.T3 = c.T3 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)4), c.T3, t_55);
        rdram.WriteU32(c.A0, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
        Gte.Write(6, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 1, c.At);
        if (c.T2 == c.T3) goto L8;
        var t_56 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t_56);
        goto L7;
        L8:
        var t_57 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t_57);
        // Vertex word layout: bits 21–31 plus S4 give Z, S5 minus bits 10–20 gives X, and S6 minus
        // bits 0–9 gives Y shifted into the high half for VXY0. For example, S5 = 100 with bits
        // 10–20 = 30 gives X = 70.
        c.At = rdram.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
        var t_58 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, t_58);
        var t_59 = c.At;
        c.V0 = c.At >> 21;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, t_59);
        var t_60 = c.At;
        c.V1 = c.At >> 10;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, t_60);
        var t_61 = c.V1;
        c.V1 = c.V1 & 2047u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)2047), c.V1, t_61);
        var t_62 = c.At;
        c.A0 = c.At & 1023u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, unchecked((ushort)1023), c.A0, t_62);
        var t_63 = c.V0;
        var t_64 = c.S4;
        c.V0 = t_63 + t_64;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t_63, t_64);
        var t_65 = c.S5;
        var t_66 = c.V1;
        c.V1 = t_65 - t_66;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, t_65, t_66);
        var t_67 = c.S6;
        var t_68 = c.A0;
        c.A0 = t_67 - t_68;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, t_67, t_68);
        var t_69 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t_69);
        var t_70 = c.V1;
        var t_71 = c.A0;
        c.V1 = t_70 + t_71;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t_70, t_71);
        Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
        Gte.Write(0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
        // The next vertex word is fetched before the loop. Each iteration therefore projects the
        // vertex already loaded into the GTE while it decodes the following one.
        c.At = rdram.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
        var t_72 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, t_72);
        // Each pass projects one vertex and reads its screen XY from SXY2 (data register 14). S1
        // starts at object+32 and advances by 4 per pass until it equals S2, so the loop runs
        // exactly n times.
        L9:
        Interrupts.Poll(c, m);
        Gte.Rtps(12, false);
        var t_73 = c.At;
        c.V0 = c.At >> 21;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, t_73);
        var t_74 = c.At;
        c.V1 = c.At >> 10;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, t_74);
        var t_75 = c.V1;
        c.V1 = c.V1 & 2047u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)2047), c.V1, t_75);
        var t_76 = c.At;
        c.A0 = c.At & 1023u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, unchecked((ushort)1023), c.A0, t_76);
        var t_77 = c.V0;
        var t_78 = c.S4;
        c.V0 = t_77 + t_78;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t_77, t_78);
        var t_79 = c.S5;
        var t_80 = c.V1;
        c.V1 = t_79 - t_80;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, t_79, t_80);
        var t_81 = c.S6;
        var t_82 = c.A0;
        c.A0 = t_81 - t_82;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, t_81, t_82);
        var t_83 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t_83);
        var t_84 = c.V1;
        var t_85 = c.A0;
        c.V1 = t_84 + t_85;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t_84, t_85);
        c.At = rdram.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
        Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
        c.V0 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
        Gte.Write(0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
        var t_86 = c.V0;
        // A0 = SXY2<<5 leaves bits 0–4 clear for the flags. The value gets +1 when SXY2 minus
        // 0x90000 is not positive, +2 when SXY2 minus 0xE80000 is non-negative, +4 when the low
        // half shifted up by 16 is not positive, and +8 when that shifted value minus 0x2000000 is
        // non-negative. For example, a low half of 600 gives 0x2580000, which sets 8. The flags
        // sum to at most 15, so none carries into the coordinate bits.
        c.A0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 5, c.A0, t_86);
        var t_87 = c.V0;
        var t_88 = c.T5;
        c.A1 = t_87 - t_88;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 13, c.A1, t_87, t_88);
        if ((int)c.A1 <= 0) goto L12;
        var t_89 = c.V0;
        var t_90 = c.T6;
        c.A1 = t_89 - t_90;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 14, c.A1, t_89, t_90);
        goto L13;
        L12:
        var t_91 = c.V0;
        var t_92 = c.T6;
        c.A1 = t_91 - t_92;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 14, c.A1, t_91, t_92);
        var t_93 = c.A0;
        c.A0 = c.A0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, t_93);
        L13:
        if ((int)c.A1 >= 0) goto L14;
        var t_94 = c.V0;
        c.A1 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, t_94);
        goto L15;
        L14:
        var t_95 = c.V0;
        c.A1 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, t_95);
        var t_96 = c.A0;
        c.A0 = c.A0 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)2), c.A0, t_96);
        L15:
        if ((int)c.A1 <= 0) goto L16;
        var t_97 = c.A1;
        var t_98 = c.T7;
        c.A1 = t_97 - t_98;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 15, c.A1, t_97, t_98);
        goto L17;
        L16:
        var t_99 = c.A1;
        var t_100 = c.T7;
        c.A1 = t_99 - t_100;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 15, c.A1, t_99, t_100);
        var t_101 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t_101);
        L17:
        if ((int)c.A1 >= 0) goto L18;
        var t_102 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, t_102);
        goto L19;
        L18:
        var t_103 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, t_103);
        var t_104 = c.A0;
        c.A0 = c.A0 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, t_104);
        L19:
        var t_105 = c.S0;
        var t_106 = c.A0;
        // S0 keeps only the flags set on every vertex so far. The flagged word for this vertex is
        // stored at the scratchpad cursor.
        c.S0 = t_105 & t_106;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 4, c.S0, t_105, t_106);
        rdram.WriteU32(c.S7, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7, c.A0);
        if (c.S1 == c.S2) goto L10;
        var t_107 = c.S7;
        c.S7 = c.S7 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)4), c.S7, t_107);
        goto L9;
        L10:
        var t_108 = c.S7;
        c.S7 = c.S7 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)4), c.S7, t_108);
        var t_109 = c.S0;
        // If any of the four flags is set on all vertices, the whole object is skipped and the
        // loop moves to the next pointer. For example, flags 4, 6 and 12 AND to 4, so the object
        // is dropped.
        c.S0 = c.S0 & 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, unchecked((ushort)15), c.S0, t_109);
        if (c.S0 != 0u) goto L5;
        // Face pass setup: S7 is reset to the scratchpad base and S5 points at the first face
        // record, right after the colors. S6 is the stop address, S5 + 8×(T4 & 0x1FFF), and S4 is
        // the color table filled above. S3 and S2 are the tags for 7-word and 5-word records.
        c.S7 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        var t_110 = c.S2;
        c.S4 = c.S2 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, unchecked((short)-8), c.S4, t_110);
        var t_111 = c.T4;
        c.S5 = c.T4 >> 14;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 12, 14, c.S5, t_111);
        var t_112 = c.S5;
        var t_113 = c.S4;
        c.S5 = t_112 + t_113;
        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 20, c.S5, t_112, t_113);
        c.S4 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        var t_114 = c.S4;
        c.S4 = c.S4 - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)-25636), c.S4, t_114);
        var t_115 = c.S4;
        c.S4 = c.S4 + 10240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)10240), c.S4, t_115);
        var t_116 = c.T4;
        c.S6 = c.T4 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 12, 3, c.S6, t_116);
        var t_117 = c.S6;
        c.S6 = c.S6 & 65528u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, unchecked((ushort)65528), c.S6, t_117);
        var t_118 = c.S6;
        var t_119 = c.S5;
        c.S6 = t_118 + t_119;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 21, c.S6, t_118, t_119);
        c.S3 = 0x86000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.S2 = 0x84000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S1 = 0x10000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        L20:
        Interrupts.Poll(c, m);
        // Each face is a pair of words. The first (T4) indexes three scratchpad vertices, and the
        // second (T5, read from S5-4 after the advance) indexes three colors. Reaching S6 returns
        // to the object loop.
        c.T4 = rdram.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
        if (c.S5 != c.S6) goto L21;
        var t_120 = c.S5;
        c.S5 = c.S5 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)8), c.S5, t_120);
        goto L5;
        L21:
        var t_121 = c.S5;
        c.S5 = c.S5 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)8), c.S5, t_121);
        // The overflow check happens before any face is read. Once FP has reached 1024 bytes below
        // the word at 0x80070000-2156, the flag word at 0x80070000-1848 is set to 1 and the pass
        // ends through the finish code.
        var t_122 = c.T8;
        var t_123 = c.FP;
        c.At = t_122 - t_123;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 24, 30, c.At, t_122, t_123);
        if ((int)c.At > 0) goto L22;
        var t_124 = c.T4;
        c.T6 = c.T4 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 12, 20, c.T6, t_124);
        goto L23;
        L22:
        var t_125 = c.T4;
        // Index fields: T4>>20 is used whole as a byte offset, while T4>>10 and T4 itself are
        // masked with 1020 to a multiple of 4. Each field is added to the scratchpad base to fetch
        // a flagged vertex word.
        c.T6 = c.T4 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 12, 20, c.T6, t_125);
        var t_126 = c.T4;
        c.T7 = c.T4 >> 10;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 12, 10, c.T7, t_126);
        var t_127 = c.T7;
        c.T7 = c.T7 & 1020u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, unchecked((ushort)1020), c.T7, t_127);
        var t_128 = c.T4;
        c.S0 = c.T4 & 1020u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 12, unchecked((ushort)1020), c.S0, t_128);
        var t_129 = c.T6;
        var t_130 = c.S7;
        c.T6 = t_129 + t_130;
        if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 23, c.T6, t_129, t_130);
        var t_131 = c.T7;
        var t_132 = c.S7;
        c.T7 = t_131 + t_132;
        if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 23, c.T7, t_131, t_132);
        var t_133 = c.S0;
        var t_134 = c.S7;
        c.S0 = t_133 + t_134;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, t_133, t_134);
        c.At = rdram.ReadU32(c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6, c.At);
        c.V0 = rdram.ReadU32(c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T7, c.V0);
        c.V1 = rdram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.T5 = rdram.ReadU32(c.S5 - 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S5 - 4u, c.T5);
        // The face is dropped when the three vertex words share any bound flag, meaning the AND of
        // their low five bits is non-zero.
        var t_135 = c.At;
        var t_136 = c.V0;
        c.A0 = t_135 & t_136;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 1, 2, c.A0, t_135, t_136);
        var t_137 = c.A0;
        var t_138 = c.V1;
        c.A0 = t_137 & t_138;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, t_137, t_138);
        var t_139 = c.A0;
        c.A0 = c.A0 & 31u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)31), c.A0, t_139);
        if ((int)c.A0 > 0) goto L24;
        // Linking: the previous record's head word (at SP) gets that record's tag XOR the new
        // record's address, and SP moves to the new record. With tag 0x86000000 and address
        // 0x800A0000 the head becomes 0x060A0000, which holds a count of 6 in the top byte and the
        // next address in the low 24 bits.
        var t_140 = c.T9;
        var t_141 = c.FP;
        c.A0 = t_140 ^ t_141;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 25, 30, c.A0, t_140, t_141);
        rdram.WriteU32(c.SP, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP, c.A0);
        var t_142 = c.FP;
        c.SP = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, unchecked((short)0), c.SP, t_142);
        var t_143 = c.At;
        // Shifting right arithmetically by 5 strips the flags and restores the packed screen XY.
        // These values go to the 7-word slots +8, +16 and +24 first.
        c.At = (uint)((int)c.At >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 5, c.At, t_143);
        var t_144 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, t_144);
        var t_145 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, t_145);
        rdram.WriteU32(c.FP + 8u, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8u, c.At);
        rdram.WriteU32(c.FP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 16u, c.V0);
        rdram.WriteU32(c.FP + 24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 24u, c.V1);
        // The color fields use the same layout as the vertex fields. When all three color offsets
        // are equal, a single color is read and the shorter record is built; otherwise all three
        // colors are read.
        var t_146 = c.T5;
        c.T6 = c.T5 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, t_146);
        var t_147 = c.T5;
        c.T7 = c.T5 >> 10;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 13, 10, c.T7, t_147);
        var t_148 = c.T7;
        c.T7 = c.T7 & 1020u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, unchecked((ushort)1020), c.T7, t_148);
        if (c.T6 == c.T7) goto L25;
        var t_149 = c.T5;
        c.S0 = c.T5 & 1020u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 13, unchecked((ushort)1020), c.S0, t_149);
        goto L28;
        L25:
        var t_150 = c.T5;
        c.S0 = c.T5 & 1020u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 13, unchecked((ushort)1020), c.S0, t_150);
        if (c.T6 == c.S0) goto L27;
        var t_151 = c.T6;
        var t_152 = c.S4;
        c.T6 = t_151 + t_152;
        if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, t_151, t_152);
        goto L26;
        L27:
        var t_153 = c.T6;
        var t_154 = c.S4;
        c.T6 = t_153 + t_154;
        if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, t_153, t_154);
        // 5-word record: the head, then the color word minus 0x10000000, then the three XY words
        // at +8, +12 and +16, which overwrites the earlier +16 store. Its tag 0x84000000 yields a
        // count of 4 when linked.
        c.T6 = rdram.ReadU32(c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
        var t_155 = c.S2;
        c.T9 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 18, unchecked((short)0), c.T9, t_155);
        var t_156 = c.T6;
        var t_157 = c.S1;
        c.T6 = t_156 - t_157;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 17, c.T6, t_156, t_157);
        rdram.WriteU32(c.FP + 4u, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.FP + 4u, c.T6);
        rdram.WriteU32(c.FP + 8u, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8u, c.At);
        rdram.WriteU32(c.FP + 12u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 12u, c.V0);
        rdram.WriteU32(c.FP + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 16u, c.V1);
        var t_158 = c.FP;
        c.FP = c.FP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)20), c.FP, t_158);
        goto L20;
        L28:
        var t_159 = c.T6;
        // 7-word record: the head, then color/XY pairs at +4/+8, +12/+16 and +20/+24, with tag
        // 0x86000000.
        var t_160 = c.S4;
        c.T6 = t_159 + t_160;
        if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, t_159, t_160);
        L26:
        var t_161 = c.T7;
        var t_162 = c.S4;
        c.T7 = t_161 + t_162;
        if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 20, c.T7, t_161, t_162);
        var t_163 = c.S0;
        var t_164 = c.S4;
        c.S0 = t_163 + t_164;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, t_163, t_164);
        c.T6 = rdram.ReadU32(c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
        c.T7 = rdram.ReadU32(c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
        c.S0 = rdram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
        var t_165 = c.S3;
        c.T9 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 19, unchecked((short)0), c.T9, t_165);
        rdram.WriteU32(c.FP + 4u, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.FP + 4u, c.T6);
        rdram.WriteU32(c.FP + 12u, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.FP + 12u, c.T7);
        rdram.WriteU32(c.FP + 20u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.FP + 20u, c.S0);
        var t_166 = c.FP;
        c.FP = c.FP + 28u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)28), c.FP, t_166);
        goto L20;
        L23:
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_167 = c.At;
        c.At = c.At - 1848u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-1848), c.At, t_167);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        rdram.WriteU32(c.At, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At, c.V0);
        goto L29;
        L24:
        var t_168 = c.T9;
        var t_169 = c.FP;
        c.A0 = t_168 ^ t_169;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 25, 30, c.A0, t_168, t_169);
        goto L20;
        L29:
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_189 = c.At;
        c.At = c.At - 2108u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-2108), c.At, t_189);
        if (c.FP == c.GP)
        {
            rdram.WriteU32(c.At, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At, c.FP);
            goto L34;
        }
        rdram.WriteU32(c.At, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At, c.FP);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_190 = c.At;
        c.At = c.At - 1992u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-1992), c.At, t_190);
        c.At = rdram.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        // The last record's head becomes its tag XOR 0x80000000, so it holds only the count; for
        // example, 0x86000000 becomes 0x06000000 with a zero link. The word at +16376 from the
        // address stored at 0x80070000-1992 is a tail pointer, and it is moved to this last
        // record.
        c.V0 = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t_191 = c.T9;
        var t_192 = c.V0;
        c.T9 = t_191 ^ t_192;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 2, c.T9, t_191, t_192);
        c.V0 = rdram.ReadU32(c.At + 16376u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 16376u, c.V0);
        rdram.WriteU32(c.SP, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP, c.T9);
        // With no previous tail, GP is stored at +16380 as the list head. Otherwise GP's low 24
        // bits are patched into the previous tail's head word with a halfword store and a byte
        // store, which keeps that word's count byte.
        if (c.V0 == 0u)
        {
            rdram.WriteU32(c.At + 16376u, c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 16376u, c.SP);
            goto L35;
        }
        rdram.WriteU32(c.At + 16376u, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 16376u, c.SP);
        var t_193 = c.GP;
        c.V1 = c.GP >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 28, 16, c.V1, t_193);
        rdram.WriteU16(c.V0, (ushort)c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(28, c.V0, c.GP);
        rdram.WriteU8(c.V0 + 2u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.V1);
        goto L36;
        L35:
        rdram.WriteU32(c.At + 16380u, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 16380u, c.GP);
        L36:
        L34:
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t_194 = c.At;
        c.At = c.At + 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)16448), c.At, t_194);
        c.RA = rdram.ReadU32(c.At + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 44u, c.RA);
        c.FP = rdram.ReadU32(c.At + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 40u, c.FP);
        c.SP = rdram.ReadU32(c.At + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 36u, c.SP);
        c.GP = rdram.ReadU32(c.At + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 32u, c.GP);
        c.S7 = rdram.ReadU32(c.At + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 28u, c.S7);
        c.S6 = rdram.ReadU32(c.At + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 24u, c.S6);
        c.S5 = rdram.ReadU32(c.At + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 20u, c.S5);
        c.S4 = rdram.ReadU32(c.At + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 16u, c.S4);
        c.S3 = rdram.ReadU32(c.At + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 12u, c.S3);
        c.S2 = rdram.ReadU32(c.At + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 8u, c.S2);
        c.S1 = rdram.ReadU32(c.At + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 4u, c.S1);
        c.S0 = rdram.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
    }


}
