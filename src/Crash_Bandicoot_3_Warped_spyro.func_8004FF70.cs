/*
 * Transforms one packed vertex from the record at A0 and writes the result as three words at A2.
 * The record's words at 0x20–0x30 become the GTE rotation matrix, with zero translation. Its
 * halfword at 0x36 selects an entry of the table at 0x80072620. The four bytes of its word at 0x3C
 * choose where the vertex list is found, and A1 indexes into that list. When the byte at 0x40 is
 * nonzero, the vertex is blended with a second one before RTPS runs. CPU and GTE registers carry
 * all state between steps, and PGXP mirrors each step while tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004FF70(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        uint prev;
        // Each PgxpCpu call repeats the operation just done, with its register numbers and values,
        // so the PGXP precision state stays in step. The prev variable keeps the old operand for
        // calls whose destination overwrites a source.
        c.T8 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 4, 0, c.T8, c.A0);
        c.T7 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 5, 0, c.T7, c.A1);
        c.T9 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 6, 0, c.T9, c.A2);
        c.At = memory.ReadU32(c.T8 + 0x20); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T8 + 0x20, c.At);
        c.V0 = memory.ReadU32(c.T8 + 0x24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T8 + 0x24, c.V0);
        c.V1 = memory.ReadU32(c.T8 + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T8 + 0x28, c.V1);
        c.A0 = memory.ReadU32(c.T8 + 0x2C); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T8 + 0x2C, c.A0);
        c.A1 = memory.ReadU32(c.T8 + 0x30); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T8 + 0x30, c.A1);
        // Control registers 0–4 hold the packed 3×3 rotation matrix, five words for nine 16-bit
        // entries.
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.A1);
        // Control registers 5–7 are the translation vector, so RTPS only rotates.
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(6, 0u);
        Gte.WriteControl(7, 0u);
        // The halfword is zero-extended, then scaled by 4 below to index 32-bit table entries.
        c.At = memory.ReadU16(c.T8 + 0x36); if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.T8 + 0x36, c.At);
        c.A1 = memory.ReadU32(c.T8 + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T8 + 0x3C, c.A1);
        c.V0 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)((int)c.V0 + ((short)0x2620)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2620, c.V0, 0x80070000);
        prev = c.At; c.At = (uint)((int)prev << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 2, c.At, prev);
        prev = c.At; c.At = (uint)((int)prev + (int)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, prev, c.V0);
        c.At = memory.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        // The blend weight, from 0 to 255. It is compared against 64 further down.
        c.A2 = memory.ReadU8(c.T8 + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        // The word at 0x3C is split into four byte fields. For 0x04030201, byte 0 gives offset 4
        // and byte 1 gives offset 8 (each times 4), while byte 2 gives 0x18 and byte 3 gives 0x20
        // (each times 8).
        c.V0 = (uint)((int)c.A1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, c.A1);
        prev = c.V0; c.V0 = (uint)(prev & ((ushort)0x3FC)); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3FC, c.V0, prev);
        prev = c.V0; c.V0 = (uint)((int)c.At + (int)prev); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 1, 2, c.V0, c.At, prev);
        c.V1 = c.A1 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 6, c.V1, c.A1);
        prev = c.V1; c.V1 = (uint)(prev & ((ushort)0x3FC)); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0x3FC, c.V1, prev);
        prev = c.V1; c.V1 = (uint)((int)c.At + (int)prev); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 1, 3, c.V1, c.At, prev);
        // Byte 0 picks the pointer to the first frame block. Byte 1, kept in V1, picks the second
        // block, which is read only when blending.
        c.V0 = memory.ReadU32(c.V0 + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x38, c.V0);
        c.A0 = c.A1 >> 13; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 13, c.A0, c.A1);
        prev = c.A0; c.A0 = (uint)(prev & ((ushort)0x7F8)); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x7F8, c.A0, prev);
        prev = c.A1; c.A1 = prev >> 21; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 21, c.A1, prev);
        prev = c.A1; c.A1 = (uint)(prev & ((ushort)0x7F8)); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x7F8, c.A1, prev);
        prev = c.A0; c.A0 = (uint)((int)c.V0 + (int)prev); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, c.V0, prev);
        c.A0 = memory.ReadU32(c.A0 + 0x24); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x24, c.A0);
        // This sign-extended byte of the first block is the left shift applied to every unpacked
        // coordinate. It is used masked to 0–31.
        c.At = (uint)(sbyte)memory.ReadU8(c.V0 + 0x5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);
        // Shifting left by 11 and then right by 11 keeps the low 21 bits. For example, 0x80123456
        // becomes 0x00123456. T7×4 then adds the vertex's word offset.
        prev = c.A0; c.A0 = (uint)((int)prev << 11); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 11, c.A0, prev);
        prev = c.A0; c.A0 = prev >> 11; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 11, c.A0, prev);
        prev = c.T7; c.T7 = (uint)((int)prev << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 2, c.T7, prev);
        prev = c.A0; c.A0 = (uint)((int)prev + (int)c.T7); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 15, c.A0, prev, c.T7);
        // The weight byte is unsigned, so this branch runs for any nonzero weight.
        if ((int)c.A2 > 0)
        {
            c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.V1 = memory.ReadU32(c.V1 + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x38, c.V1);
            // The packed word is unpacked into three coordinates. T1 is the low 12 bits,
            // sign-extended and doubled, so 0xFFF gives −2. T0 is bits 11–21, sign-extended. A3 is
            // bits 21–31.
            c.T1 = (uint)((int)c.V0 << 20); if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 2, 20, c.T1, c.V0);
            prev = c.T1; c.T1 = (uint)((int)prev >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 19, c.T1, prev);
            c.T0 = (uint)((int)c.V0 << 10); if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 10, c.T0, c.V0);
            prev = c.T0; c.T0 = (uint)((int)prev >> 21); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 21, c.T0, prev);
            c.A3 = (uint)((int)c.V0 >> 21); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 21, c.A3, c.V0);
            prev = c.A1; c.A1 = (uint)((int)c.V1 + (int)prev); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, c.V1, prev);
            c.A1 = memory.ReadU32(c.A1 + 0x24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x24, c.A1);
            prev = c.A3; c.A3 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, (int)c.At & 31, c.A3, prev);
            prev = c.T0; c.T0 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)c.At & 31, c.T0, prev);
            prev = c.T1; c.T1 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, (int)c.At & 31, c.T1, prev);
            // IR0 = 64 − weight scales the first vertex. GPF with no shift sets MAC = IR0 × IR.
            c.V1 = 0x40; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            prev = c.V1; c.V1 = (uint)((int)prev - (int)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, prev, c.A2);
            prev = c.A1; c.A1 = (uint)((int)prev << 11); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 11, c.A1, prev);
            prev = c.A1; c.A1 = prev >> 11; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 11, c.A1, prev);
            Gte.Write(8, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 3, c.V1);
            Gte.Write(9, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 7, c.A3);
            Gte.Write(10, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 8, c.T0);
            Gte.Write(11, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 9, c.T1);
            prev = c.A1; c.A1 = (uint)((int)prev + (int)c.T7); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 15, c.A1, prev, c.T7);
            c.V1 = memory.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            Gte.Gpf(0, false);
            c.A1 = (uint)((int)c.V1 << 20); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 20, c.A1, c.V1);
            prev = c.A1; c.A1 = (uint)((int)prev >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 19, c.A1, prev);
            c.A0 = (uint)((int)c.V1 << 10); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 10, c.A0, c.V1);
            prev = c.A0; c.A0 = (uint)((int)prev >> 21); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 21, c.A0, prev);
            prev = c.V1; c.V1 = (uint)((int)prev >> 21); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 21, c.V1, prev);
            prev = c.V1; c.V1 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)c.At & 31, c.V1, prev);
            prev = c.A0; c.A0 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)c.At & 31, c.A0, prev);
            prev = c.A1; c.A1 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)c.At & 31, c.A1, prev);
            // IR0 = weight scales the second vertex. GPL adds it, so MAC = first×(64−w) +
            // second×w.
            Gte.Write(8, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
            Gte.Write(9, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 3, c.V1);
            Gte.Write(10, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 4, c.A0);
            Gte.Write(11, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 5, c.A1);
            Gte.Gpl(0, false);
            c.V1 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 25, c.V1);
            c.A0 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 26, c.A0);
            c.A1 = Gte.Read(27); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 27, c.A1);
            // Dividing by 64 finishes the linear blend. With w = 16, X values of 100 and 200 give
            // (4800 + 3200) >> 6 = 125.
            prev = c.V1; c.V1 = (uint)((int)prev >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 6, c.V1, prev);
            prev = c.A0; c.A0 = (uint)((int)prev >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, prev);
            prev = c.A1; c.A1 = (uint)((int)prev >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 6, c.A1, prev);
        }
        else
        {
            // With zero weight, only the first vertex is unpacked, using the same field layout and
            // shift.
            c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.A1 = (uint)((int)c.V0 << 20); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 20, c.A1, c.V0);
            prev = c.A1; c.A1 = (uint)((int)prev >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 19, c.A1, prev);
            c.A0 = (uint)((int)c.V0 << 10); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 10, c.A0, c.V0);
            prev = c.A0; c.A0 = (uint)((int)prev >> 21); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 21, c.A0, prev);
            c.V1 = (uint)((int)c.V0 >> 21); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 21, c.V1, c.V0);
            prev = c.V1; c.V1 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)c.At & 31, c.V1, prev);
            prev = c.A0; c.A0 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)c.At & 31, c.A0, prev);
            prev = c.A1; c.A1 = prev << ((int)c.At & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)c.At & 31, c.A1, prev);
        }
        // This packs VXY0, putting A0 in the low half (VX) and A1 in the high half (VY). V1 goes
        // to VZ0. Both must be written before RTPS reads vector 0.
        prev = c.A1; c.A1 = (uint)((int)prev << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
        prev = c.A0; c.A0 = (uint)((int)prev + (int)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, prev, c.A1);
        Gte.Write(1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 3, c.V1);
        Gte.Write(0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
        // After RTPS, IR1–IR3 hold the rotated vector.
        Gte.Rtps(12, false);
        c.At = memory.ReadU32(c.T8 + 0xC); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T8 + 0xC, c.At);
        c.V0 = memory.ReadU32(c.T8 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T8 + 0x10, c.V0);
        c.V1 = memory.ReadU32(c.T8 + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T8 + 0x14, c.V1);
        // The outputs come out reordered: the word at 0xC plus IR3, the word at 0x10 minus IR1,
        // and the word at 0x14 minus IR2.
        c.A0 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 11, c.A0);
        c.A1 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 9, c.A1);
        c.A2 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 10, c.A2);
        prev = c.A0; c.A0 = (uint)((int)prev + (int)c.At); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, prev, c.At);
        prev = c.A1; c.A1 = (uint)((int)c.V0 - (int)prev); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, c.V0, prev);
        prev = c.A2; c.A2 = (uint)((int)c.V1 - (int)prev); if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 6, c.A2, c.V1, prev);
        // Three consecutive words are written at A2. A2 must point to at least 12 writable bytes.
        memory.WriteU32(c.T9, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T9, c.A0);
        memory.WriteU32(c.T9 + 0x4, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T9 + 0x4, c.A1);
        memory.WriteU32(c.T9 + 0x8, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T9 + 0x8, c.A2);
    }
}
