/*
 * Decodes a packed stream of three-component points reached through a chain of tables from the
 * object at A0. Every other decoded point is multiplied by the GTE matrix loaded from that object,
 * and the results are written as 8-byte records starting at 0x1F800000. A second loop walks those
 * records. For each record it calls rand and func_8005077C, offsets the record's coordinates by
 * the object's pre-scaled position, and fills one of two layouts at the address left in V0, with
 * the random number's low two bits choosing the layout. The stages share state only through CPU
 * registers and GTE registers: control registers 0–4 hold the matrix, 5–7 the offset and 13 the
 * caller's A1. The caller's RA waits in T7 until Dispatcher.Call resumes there.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Gte;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    /// <summary>
    /// Takes an object pointer in A0 and a value in A1. The object's fields at offsets 12–60 are
    /// read. A1 is parked in GTE control register 13 and later added into byte 10 of the records in
    /// the random-detail layout. T7 holds the object pointer during the first stage and the
    /// caller's RA during the second.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800502CC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint tmp;
        // vertices only feeds the tracking call below. Every object read goes through T7.
        uint vertices = c.A0;
        c.T7 = c.A0;
        // Each `if (Pgxp.CpuTracking)` line reports the preceding operation to the PGXP tracker,
        // with the register numbers in MIPS order (1 = At, 2 = V0, 3 = V1, 4 = A0, ...) and the
        // old and new values. Byte loads and byte stores are reported as invalidations instead.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 4, 0, c.T7, vertices);
        // Control register 13 serves only as storage here. The second loop reads it back through
        // ReadControl(13), after rand and func_8005077C have reused A1.
        WriteControl(13, c.A1);
        // The five words at object offsets 32–48 go unchanged into control registers 0–4. This is
        // the matrix that MvmvaOp multiplies each emitted point by.
        c.At = memory.ReadU32((uint)(c.T7 + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, unchecked((uint)(c.T7 + 32)), c.At);
        c.V0 = memory.ReadU32((uint)(c.T7 + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.T7 + 36)), c.V0);
        c.V1 = memory.ReadU32((uint)(c.T7 + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.T7 + 40)), c.V1);
        c.A0 = memory.ReadU32((uint)(c.T7 + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(c.T7 + 44)), c.A0);
        c.A1 = memory.ReadU32((uint)(c.T7 + 48));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked((uint)(c.T7 + 48)), c.A1);
        WriteControl(0, c.At);
        WriteControl(1, c.V0);
        WriteControl(2, c.V1);
        WriteControl(3, c.A0);
        WriteControl(4, c.A1);
        // The words at offsets 12, 16 and 20 are shifted right by two and kept in control
        // registers 5–7 for the second loop. The shift is logical, but only the low 16 bits of any
        // sum built from them are ever stored, and those bits match an arithmetic shift. Example:
        // -400 (0xFFFFFE70) becomes 0x3FFFFF9C, whose low half is -100.
        c.At = memory.ReadU32((uint)(c.T7 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, unchecked((uint)(c.T7 + 12)), c.At);
        c.V0 = memory.ReadU32((uint)(c.T7 + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.T7 + 16)), c.V0);
        c.V1 = memory.ReadU32((uint)(c.T7 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.T7 + 20)), c.V1);
        tmp = c.At;
        c.At = c.At >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 2, c.At, tmp);
        tmp = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, tmp);
        tmp = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, tmp);
        WriteControl(5, c.At);
        WriteControl(6, c.V0);
        WriteControl(7, c.V1);
        // First step of the table chain. The halfword at offset 54 selects a word from the table
        // based at 0x80072620, four bytes per entry. For example, index 3 reads the word at base +
        // 12, and that word is the entry pointer kept in At.
        c.At = memory.ReadU16((uint)(c.T7 + 54));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(1, unchecked((uint)(c.T7 + 54)), c.At);
        c.V1 = memory.ReadU32((uint)(c.T7 + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.T7 + 60)), c.V1);
        c.V0 = unchecked((uint)((int) 2147942400));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        tmp = c.V0;
        c.V0 = unchecked((uint)((int) c.V0 + (int) 9760));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short) 9760), c.V0, tmp);
        tmp = c.At;
        c.At = unchecked((uint)((int) c.At << (int) ((int) 2)));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, tmp);
        tmp = c.At;
        uint tmp2 = c.V0;
        c.At = unchecked((uint)((int) tmp + (int) tmp2));
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tmp, tmp2);
        c.At = memory.ReadU32((uint)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, unchecked((uint)(c.At)), c.At);
        // The low byte of the offset-60 word, times four, selects a word at entry + 56 + index*4.
        // Example: low byte 2 reads entry + 64. The word found there is the descriptor that the
        // rest of the setup reads from.
        tmp = c.V1;
        c.V0 = unchecked((uint)((int) c.V1 << (int) ((int) 2)));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp);
        tmp = c.V0;
        c.V0 = unchecked((uint)((int) c.V0 & (int) 1020));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort) 1020), c.V0, tmp);
        tmp = c.V0;
        uint tmp24 = c.At;
        c.V0 = unchecked((uint)((int) tmp + (int) tmp24));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 1, c.V0, tmp, tmp24);
        c.V0 = memory.ReadU32((uint)(c.V0 + 56));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 56)), c.V0);
        // (V1 >> 13) & 2040 equals bits 16–23 of the offset-60 word times eight. This selects an
        // 8-byte pair at descriptor + 36 + index*8. Example: bits 16–23 = 5 read the pair at
        // descriptor + 76.
        tmp = c.V1;
        c.V1 = c.V1 >> 13;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 13, c.V1, tmp);
        tmp = c.V1;
        c.V1 = unchecked((uint)((int) c.V1 & (int) 2040));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort) 2040), c.V1, tmp);
        tmp = c.V1;
        c.V1 = unchecked((uint)((int) c.V1 + (int) 36));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short) 36), c.V1, tmp);
        tmp = c.V1;
        uint tmp25 = c.V0;
        c.V1 = unchecked((uint)((int) tmp + (int) tmp25));
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp, tmp25);
        c.At = memory.ReadU32((uint)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, unchecked((uint)(c.V1)), c.At);
        c.V1 = memory.ReadU32((uint)(c.V1 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.V1 + 4)), c.V1);
        // These descriptor bytes set up the decoder. Byte 8 sets how many points are decoded. Byte
        // 5 is the shift applied to full-word fields. Byte 6 feeds the shift applied to deltas.
        c.A0 = memory.ReadU8((uint)(c.V0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = memory.ReadU8((uint)(c.V0 + 5));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A2 = memory.ReadU8((uint)(c.V0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.T8 = memory.ReadU32((uint)(c.V0 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked((uint)(c.V0 + 20)), c.T8);
        c.T9 = memory.ReadU32((uint)(c.V0 + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked((uint)(c.V0 + 24)), c.T9);
        // The first word of the pair keeps only its low 21 bits and becomes the full-word stream
        // pointer in At. The top byte of the second word, times four, is added to it to form the
        // delta stream pointer in V0. So the deltas start that many words past the full words.
        tmp = c.At;
        c.At = unchecked((uint)((int) c.At << (int) ((int) 11)));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 11, c.At, tmp);
        tmp = c.At;
        c.At = c.At >> 11;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 11, c.At, tmp);
        tmp = c.V1;
        c.V1 = c.V1 >> 24;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 24, c.V1, tmp);
        tmp = c.V1;
        c.V1 = unchecked((uint)((int) c.V1 << (int) ((int) 2)));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp);
        tmp = c.At;
        uint tmp43 = c.V1;
        c.V0 = unchecked((uint)((int) tmp + (int) tmp43));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 1, 3, c.V0, tmp, tmp43);
        // Records begin at 0x1F800000, and A0 becomes the end address: (byte 8 >> 1) records of 8
        // bytes each. Example: byte 8 = 7 gives 3 records and an end of 0x1F800018, built from the
        // first five decoded points, since only every other point is emitted.
        c.V1 = unchecked((uint)((int) 528482304));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.T3 = unchecked((uint)((int) 1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        tmp = c.A0;
        c.A0 = c.A0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 1, c.A0, tmp);
        tmp = c.A0;
        c.A0 = unchecked((uint)((int) c.A0 << (int) ((int) 3)));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, tmp);
        tmp = c.A0;
        uint tmp48 = c.V1;
        c.A0 = unchecked((uint)((int) tmp + (int) tmp48));
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, tmp, tmp48);
        // With T2 = 0, the first pass reads a full word. With T3 = 1 set just above, that first
        // pass also emits a record.
        c.T2 = unchecked((uint)((int) 0));
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // The delta shift in A2 is byte 6 + 1 + byte 5, so deltas are always scaled by more than
        // full-word fields. Example: byte 5 = 2 and byte 6 = 1 give a full-word shift of 2 and a
        // delta shift of 4.
        tmp = c.A2;
        c.A2 = unchecked((uint)((int) c.A2 + (int) 1));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short) 1), c.A2, tmp);
        tmp = c.A2;
        uint tmp51 = c.A1;
        c.A2 = unchecked((uint)((int) tmp + (int) tmp51));
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, tmp, tmp51);

        // Each pass decodes one point into A3, T0 and T1. T2, the low bit of the previous entry,
        // picks the source of the next entry: 0 reads a new 32-bit word from At, and 1 reads a
        // 16-bit delta from V0. The interrupt poll runs once per pass.
        while (true) {
            Interrupts.Poll(c, m);
            if (c.T2 == 0) {
                // A full word replaces the point outright. Bit 0 becomes the next-source flag. A3
                // takes bits 21–31 and T0 takes bits 11–21. T1 takes the low twelve bits doubled.
                // Each field is sign-extended by the shift pairs that follow.
                c.T1 = memory.ReadU32((uint)(c.At));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked((uint)(c.At)), c.T1);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At + (int) 4));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short) 4), c.At, tmp);
                tmp = c.T1;
                c.T2 = unchecked((uint)((int) c.T1 & 1));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 9, unchecked((ushort) 1), c.T2, tmp);
                tmp = c.T1;
                c.A3 = unchecked((uint)((int) c.T1 >> 21));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 9, 21, c.A3, tmp);
                tmp = c.T1;
                c.T0 = unchecked((uint)((int) c.T1 << (int) ((int) 10)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 10, c.T0, tmp);
                tmp = c.T0;
                c.T0 = unchecked((uint)((int) c.T0 >> 21));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 21, c.T0, tmp);
                tmp = c.T1;
                c.T1 = unchecked((uint)((int) c.T1 << (int) ((int) 20)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 20, c.T1, tmp);
                tmp = c.T1;
                c.T1 = unchecked((uint)((int) c.T1 >> 19));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 19, c.T1, tmp);
                // The full-word fields are scaled by the byte-5 shift, using only its low five
                // bits. Example: a field of -3 with A1 = 2 becomes -12.
                tmp = c.A1;
                uint tmp107 = c.A3;
                c.A3 = unchecked((uint)((int) tmp107 << (int) ((int) tmp & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, (int) tmp & 31, c.A3, tmp107);
                tmp = c.A1;
                uint tmp109 = c.T0;
                c.T0 = unchecked((uint)((int) tmp109 << (int) ((int) tmp & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int) tmp & 31, c.T0, tmp109);
                tmp = c.A1;
                uint tmp111 = c.T1;
                c.T1 = unchecked((uint)((int) tmp111 << (int) ((int) tmp & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, (int) tmp & 31, c.T1, tmp111);
            } else {
                // The delta halfword is read sign-extended. Bits 11–15, shifted by A2, are added
                // to A3. Bits 6–10 and bits 1–5, each sign-extended and shifted, are subtracted
                // from T0 and T1. Bit 0 becomes the next-source flag. Example: with A2 = 4, a
                // bits-6–10 field of -2 raises T0 by 32.
                c.T4 = unchecked((uint)((short) memory.ReadU16((uint)(c.V0))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(12, unchecked((uint)(c.V0)), c.T4);
                tmp = c.V0;
                c.V0 = unchecked((uint)((int) c.V0 + (int) 2));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short) 2), c.V0, tmp);
                tmp = c.T4;
                c.T5 = unchecked((uint)((int) c.T4 >> 11));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 12, 11, c.T5, tmp);
                tmp = c.A2;
                uint tmp115 = c.T5;
                c.T5 = unchecked((uint)((int) tmp115 << (int) ((int) tmp & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, (int) tmp & 31, c.T5, tmp115);
                tmp = c.A3;
                uint tmp117 = c.T5;
                c.A3 = unchecked((uint)((int) tmp + (int) tmp117));
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 13, c.A3, tmp, tmp117);
                tmp = c.T4;
                c.T5 = unchecked((uint)((int) c.T4 << (int) ((int) 21)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 12, 21, c.T5, tmp);
                tmp = c.T5;
                c.T5 = unchecked((uint)((int) c.T5 >> 27));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 27, c.T5, tmp);
                tmp = c.A2;
                uint tmp120 = c.T5;
                c.T5 = unchecked((uint)((int) tmp120 << (int) ((int) tmp & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, (int) tmp & 31, c.T5, tmp120);
                tmp = c.T0;
                uint tmp121 = c.T5;
                c.T0 = unchecked((uint)((int) tmp - (int) tmp121));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 13, c.T0, tmp, tmp121);
                tmp = c.T4;
                c.T5 = unchecked((uint)((int) c.T4 << (int) ((int) 26)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 12, 26, c.T5, tmp);
                tmp = c.T5;
                c.T5 = unchecked((uint)((int) c.T5 >> 27));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 27, c.T5, tmp);
                tmp = c.A2;
                uint tmp124 = c.T5;
                c.T5 = unchecked((uint)((int) tmp124 << (int) ((int) tmp & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, (int) tmp & 31, c.T5, tmp124);
                tmp = c.T1;
                uint tmp125 = c.T5;
                c.T1 = unchecked((uint)((int) tmp - (int) tmp125));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 13, c.T1, tmp, tmp125);
                tmp = c.T4;
                c.T2 = unchecked((uint)((int) c.T4 & (int) 1));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 12, unchecked((ushort) 1), c.T2, tmp);
            }
            // T3 flips between 1 and -1 on every pass. Only passes entered with T3 = 1 (the first,
            // third, fifth, ...) emit a record. The others still update A3, T0 and T1, so later
            // deltas build on them.
            if ((int) c.T3 < 0) {
                tmp = unchecked((uint)((int) 0));
                uint tmp126 = c.T3;
                c.T3 = unchecked((uint)((int) tmp - (int) tmp126));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 0, 11, c.T3, tmp, tmp126);
            } else {
                tmp = unchecked((uint)((int) 0));
                uint tmp127 = c.T3;
                c.T3 = unchecked((uint)((int) tmp - (int) tmp127));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 0, 11, c.T3, tmp, tmp127);
                // The point is written as (T0, T1, A3) into data registers 9, 10 and 11. MvmvaOp
                // then multiplies it by the control-register matrix, and the three products are
                // read back from data registers 25–27.
                Write(11, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 7, c.A3);
                Write(9, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 8, c.T0);
                Write(10, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 9, c.T1);
                tmp = c.V1;
                c.V1 = unchecked((uint)((int) c.V1 + (int) 8));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short) 8), c.V1, tmp);
                MvmvaOp(12, false, 0, 3, 3);
                // The record keeps the product from register 27 unchanged at offset 0. The
                // products from registers 25 and 26 are negated and stored at offsets 2 and 4.
                // Offset 6 of each record is never written.
                c.T4 = Read(27);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 27, c.T4);
                c.T5 = Read(25);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 25, c.T5);
                c.T6 = Read(26);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 26, c.T6);
                tmp = unchecked((uint)((int) 0));
                uint tmp136 = c.T5;
                c.T5 = unchecked((uint)((int) tmp - (int) tmp136));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 0, 13, c.T5, tmp, tmp136);
                tmp = unchecked((uint)((int) 0));
                uint tmp137 = c.T6;
                c.T6 = unchecked((uint)((int) tmp - (int) tmp137));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 0, 14, c.T6, tmp, tmp137);
                memory.WriteU16((uint)(c.V1 - 8), unchecked((ushort) c.T4));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(12, unchecked((uint)(c.V1 - 8)), c.T4);
                memory.WriteU16((uint)(c.V1 - 6), unchecked((ushort) c.T5));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(13, unchecked((uint)(c.V1 - 6)), c.T5);
                // The end test runs between the second and third stores. For the last record, the
                // third store happens just after the loop, so every record gets all three
                // halfwords. V1 only moves in 8-byte steps, so A0 must lie a whole, non-zero
                // number of records past the start.
                if (c.V1 == c.A0) break;
                memory.WriteU16((uint)(c.V1 - 4), unchecked((ushort) c.T6));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(14, unchecked((uint)(c.V1 - 4)), c.T6);
            }
        }
        memory.WriteU16((uint)(c.V1 - 4), unchecked((ushort) c.T6));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(14, unchecked((uint)(c.V1 - 4)), c.T6);
        // In the second stage, T8 starts at the first record and T9 marks the last one. Both exits
        // handle the record at T9 and then return.
        c.T8 = unchecked((uint)((int) 528482304));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        tmp = c.A0;
        c.T9 = unchecked((uint)((int) c.A0 - (int) 8));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 4, unchecked((short) -8), c.T9, tmp);
        // RA is loaded with a fixed address before each call below. The caller's return address is
        // therefore copied to T7 first, for the final Dispatcher.Call.
        tmp = c.RA;
        c.T7 = c.RA;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 31, unchecked((short) 0), c.T7, tmp);
        while (true) {
            Interrupts.Poll(c, m);
            c.RA = unchecked((uint)((int) 2147812468));
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // rand's result is kept in T6 because V0 is reused next. Every random field written
            // below comes from this one value.
            rand(c, m);
            tmp = c.V0;
            c.T6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 2, unchecked((short) 0), c.T6, tmp);
            // func_8005077C is called with A0 = 2. Whatever address it leaves in V0 is the base
            // where this pass writes its output.
            c.A0 = unchecked((uint)((int) 2));
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = unchecked((uint)((int) 2147812480));
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005077C(c, m);
            // The record's three halfwords are read sign-extended, shifted right by two
            // arithmetically, and offset by control registers 5–7. Example: a record value of -400
            // with an object word of 800 gives -100 + 200 = 100. The sums go to +4, +6 and +8.
            c.V1 = unchecked((uint)((short) memory.ReadU16((uint)(c.T8))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked((uint)(c.T8)), c.V1);
            c.A0 = unchecked((uint)((short) memory.ReadU16((uint)(c.T8 + 2))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked((uint)(c.T8 + 2)), c.A0);
            c.A1 = unchecked((uint)((short) memory.ReadU16((uint)(c.T8 + 4))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, unchecked((uint)(c.T8 + 4)), c.A1);
            tmp = c.V1;
            c.V1 = unchecked((uint)((int) c.V1 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, tmp);
            tmp = c.A0;
            c.A0 = unchecked((uint)((int) c.A0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, tmp);
            tmp = c.A1;
            c.A1 = unchecked((uint)((int) c.A1 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, tmp);
            c.A2 = ReadControl(5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = ReadControl(6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = ReadControl(7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            tmp = c.V1;
            uint tmp175 = c.A2;
            c.V1 = unchecked((uint)((int) tmp + (int) tmp175));
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, tmp, tmp175);
            tmp = c.A0;
            uint tmp176 = c.A3;
            c.A0 = unchecked((uint)((int) tmp + (int) tmp176));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, tmp, tmp176);
            tmp = c.A1;
            uint tmp177 = c.T0;
            c.A1 = unchecked((uint)((int) tmp + (int) tmp177));
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, tmp, tmp177);
            memory.WriteU16((uint)(c.V0 + 4), unchecked((ushort) c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, unchecked((uint)(c.V0 + 4)), c.V1);
            memory.WriteU16((uint)(c.V0 + 6), unchecked((ushort) c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, unchecked((uint)(c.V0 + 6)), c.A0);
            tmp = c.T6;
            // rand & 3 selects the layout. A value of 0 skips the else block and falls to the code
            // after it, which writes type byte 72. Values 1–3 take the else block, which writes
            // type byte 11. Both layouts store the three coordinates at +4, +6 and +8 first.
            c.At = unchecked((uint)((int) c.T6 & (int) 3));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 14, unchecked((ushort) 3), c.At, tmp);
            if (c.At == 0) {
                memory.WriteU16((uint)(c.V0 + 8), unchecked((ushort) c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, unchecked((uint)(c.V0 + 8)), c.A1);
            } else {
                memory.WriteU16((uint)(c.V0 + 8), unchecked((ushort) c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, unchecked((uint)(c.V0 + 8)), c.A1);
                // Byte 10 is (rand & 3) plus the A1 argument saved in control register 13. On this
                // path rand & 3 is 1–3, so the byte is A1 + 1 to A1 + 3, truncated to eight bits.
                c.V1 = ReadControl(13);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                tmp = c.T6;
                c.At = unchecked((uint)((int) c.T6 & (int) 3));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 14, unchecked((ushort) 3), c.At, tmp);
                tmp = c.At;
                uint tmp206 = c.V1;
                c.At = unchecked((uint)((int) tmp + (int) tmp206));
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, tmp, tmp206);
                memory.WriteU8((uint)(c.V0 + 10), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 10)), c.At);
                // Byte 11 is rand & 255. Bytes 12–14 all receive (rand & 7) * 8 + 48, one of 48,
                // 56, ..., 104. Example: rand & 7 = 5 gives 88 in each.
                tmp = c.T6;
                c.At = unchecked((uint)((int) c.T6 & (int) 255));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 14, unchecked((ushort) 255), c.At, tmp);
                memory.WriteU8((uint)(c.V0 + 11), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 11)), c.At);
                tmp = c.T6;
                c.At = unchecked((uint)((int) c.T6 & (int) 7));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 14, unchecked((ushort) 7), c.At, tmp);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At << (int) ((int) 3)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 3, c.At, tmp);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At + (int) 48));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short) 48), c.At, tmp);
                memory.WriteU8((uint)(c.V0 + 12), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 12)), c.At);
                memory.WriteU8((uint)(c.V0 + 13), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 13)), c.At);
                memory.WriteU8((uint)(c.V0 + 14), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 14)), c.At);
                // Bytes 15, 16 and 17 always get 46, 0 and 4, whatever rand returned.
                c.At = unchecked((uint)((int) 46));
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                memory.WriteU8((uint)(c.V0 + 15), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 15)), c.At);
                c.At = unchecked((uint)((int) 0));
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                memory.WriteU8((uint)(c.V0 + 16), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 16)), c.At);
                c.At = unchecked((uint)((int) 4));
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                memory.WriteU8((uint)(c.V0 + 17), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 17)), c.At);
                // Halfwords 18, 20 and 22 are signed three-bit fields taken from rand bits 12–14,
                // 15–17 and 18–20, each in the range -4 to 3. The last field is raised by 2,
                // giving -2 to 5.
                tmp = c.T6;
                c.At = unchecked((uint)((int) c.T6 << (int) ((int) 17)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 14, 17, c.At, tmp);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At >> 29));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 29, c.At, tmp);
                memory.WriteU16((uint)(c.V0 + 18), unchecked((ushort) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(1, unchecked((uint)(c.V0 + 18)), c.At);
                tmp = c.T6;
                c.At = unchecked((uint)((int) c.T6 << (int) ((int) 14)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 14, 14, c.At, tmp);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At >> 29));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 29, c.At, tmp);
                memory.WriteU16((uint)(c.V0 + 20), unchecked((ushort) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(1, unchecked((uint)(c.V0 + 20)), c.At);
                tmp = c.T6;
                c.At = unchecked((uint)((int) c.T6 << (int) ((int) 11)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 14, 11, c.At, tmp);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At >> 29));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 29, c.At, tmp);
                tmp = c.At;
                c.At = unchecked((uint)((int) c.At + (int) 2));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short) 2), c.At, tmp);
                memory.WriteU16((uint)(c.V0 + 22), unchecked((ushort) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(1, unchecked((uint)(c.V0 + 22)), c.At);
                // Bytes 0, 2 and 3 get 11, 0 and 1. Byte 1 is not written on this path.
                c.At = unchecked((uint)((int) 11));
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                memory.WriteU8((uint)(c.V0), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0)), c.At);
                c.At = unchecked((uint)((int) 0));
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                memory.WriteU8((uint)(c.V0 + 2), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 2)), c.At);
                c.At = unchecked((uint)((int) 1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                memory.WriteU8((uint)(c.V0 + 3), unchecked((byte) c.At));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 3)), c.At);
                // If this was not the last record, T8 moves to the next record and the loop
                // repeats. The last record also advances T8 before returning, which matches the
                // other exit.
                if (c.T8 != c.T9) {
                    tmp = c.T8;
                    c.T8 = unchecked((uint)((int) c.T8 + (int) 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short) 8), c.T8, tmp);
                    continue;
                }
                tmp = c.T8;
                c.T8 = unchecked((uint)((int) c.T8 + (int) 8));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short) 8), c.T8, tmp);
                // Execution resumes at the caller's return address saved in T7. The return right
                // after it ends this method.
                Dispatcher.Call(c, m, (uint) c.T7);
                return;
            }
            // The rand & 3 == 0 layout stores the coordinates again at +10, +12 and +14, each with
            // a random offset. X gets signed rand bits 10–14 added (-16 to 15), and Y gets signed
            // bits 7–11 added. Z has bits 6–8 plus 6 subtracted, that is 6 to 13. Example: Z = 50
            // with bits 6–8 = 3 stores 41.
            tmp = c.T6;
            c.At = unchecked((uint)((int) c.T6 << (int) ((int) 17)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 14, 17, c.At, tmp);
            tmp = c.At;
            c.At = unchecked((uint)((int) c.At >> 27));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 27, c.At, tmp);
            tmp = c.V1;
            uint tmp280 = c.At;
            c.V1 = unchecked((uint)((int) tmp + (int) tmp280));
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 1, c.V1, tmp, tmp280);
            memory.WriteU16((uint)(c.V0 + 10), unchecked((ushort) c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, unchecked((uint)(c.V0 + 10)), c.V1);
            tmp = c.T6;
            c.At = unchecked((uint)((int) c.T6 << (int) ((int) 20)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 14, 20, c.At, tmp);
            tmp = c.At;
            c.At = unchecked((uint)((int) c.At >> 27));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 27, c.At, tmp);
            tmp = c.A0;
            uint tmp284 = c.At;
            c.A0 = unchecked((uint)((int) tmp + (int) tmp284));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp, tmp284);
            memory.WriteU16((uint)(c.V0 + 12), unchecked((ushort) c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, unchecked((uint)(c.V0 + 12)), c.A0);
            tmp = c.T6;
            c.At = unchecked((uint)((int) c.T6 << (int) ((int) 23)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 14, 23, c.At, tmp);
            tmp = c.At;
            c.At = c.At >> 29;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 29, c.At, tmp);
            tmp = c.At;
            c.At = unchecked((uint)((int) c.At + (int) 6));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short) 6), c.At, tmp);
            tmp = c.A1;
            uint tmp297 = c.At;
            c.A1 = unchecked((uint)((int) tmp - (int) tmp297));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 1, c.A1, tmp, tmp297);
            memory.WriteU16((uint)(c.V0 + 14), unchecked((ushort) c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, unchecked((uint)(c.V0 + 14)), c.A1);
            // Header bytes 0–3 become 72, 1, (rand >> 10) & 31 and 1. The words at +16 and +20 are
            // fixed values, each built from a loaded upper half ORed with a lower half.
            c.At = unchecked((uint)((int) 72));
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            memory.WriteU8((uint)(c.V0), unchecked((byte) c.At));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0)), c.At);
            c.At = unchecked((uint)((int) 1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            memory.WriteU8((uint)(c.V0 + 1), unchecked((byte) c.At));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 1)), c.At);
            tmp = c.T6;
            c.At = c.T6 >> 10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 14, 10, c.At, tmp);
            tmp = c.At;
            c.At = unchecked((uint)((int) c.At & (int) 31));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, unchecked((ushort) 31), c.At, tmp);
            memory.WriteU8((uint)(c.V0 + 2), unchecked((byte) c.At));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 2)), c.At);
            c.At = unchecked((uint)((int) 1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            memory.WriteU8((uint)(c.V0 + 3), unchecked((byte) c.At));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V0 + 3)), c.At);
            c.At = unchecked((uint)((int) 1350565888));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            tmp = c.At;
            c.At = unchecked((uint)((int) c.At | (int) 61680));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort) 61680), c.At, tmp);
            memory.WriteU32((uint)(c.V0 + 16), c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, unchecked((uint)(c.V0 + 16)), c.At);
            c.At = unchecked((uint)((int) 37748736));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            tmp = c.At;
            c.At = unchecked((uint)((int) c.At | (int) 32960));
            if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort) 32960), c.At, tmp);
            memory.WriteU32((uint)(c.V0 + 20), c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, unchecked((uint)(c.V0 + 20)), c.At);
            // This layout checks for the last record before advancing T8. The advance after the
            // loop keeps T8's final value the same as on the other exit.
            if (c.T8 == c.T9) break;
            tmp = c.T8;
            c.T8 = unchecked((uint)((int) c.T8 + (int) 8));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short) 8), c.T8, tmp);
        }
        tmp = c.T8;
        c.T8 = unchecked((uint)((int) c.T8 + (int) 8));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short) 8), c.T8, tmp);
        // Control returns to the caller through the return address kept in T7.
        Dispatcher.Call(c, m, (uint) c.T7);
    }
}
