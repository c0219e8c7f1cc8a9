/*
 * Fills a four-halfword record (x, y, width, height) at the address in A3 from an entry in a table
 * at A1, chosen by the tag byte at A1 and by the index in A2. Tag 2 gives 16-byte entries that
 * start 8 bytes in, and tag 5 gives 24-byte entries that start 12 bytes in. func_80019090 is then
 * called on the entry. After that call, mode 1 in A0 turns the bounds of three byte pairs plus an
 * attribute halfword into the record, scaled by a 2-bit field. Mode 2 instead unpacks x and y from
 * a halfword and sets a fixed size. S0–S3 and RA are saved in a 40-byte stack frame and reloaded
 * at the end, and each register or memory step is mirrored to the PGXP tracker when tracking is
 * on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001832C(CpuContext c, IMemory m)
    {
        // The cast fixes the memory to PSMemory for the typed reads and writes; any other IMemory
        // implementation makes this line throw InvalidCastException.
        var ps = (PSMemory)m;
        uint oldSp = c.SP;
        // The frame layout is S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32. The
        // epilogue reads back from the same offsets, so both ends must change together.
        c.SP -= 40;
        // Each Pgxp call repeats the step just done using MIPS register numbers (29 SP, 31 RA,
        // 16–19 S0–S3, 4–7 A0–A3, 2–3 V0–V1, 8–10 T0–T2), so it must keep the same order as the
        // real updates.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        ps.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 keeps the mode across the call, because A0 is overwritten below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        ps.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        ps.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Byte loads give the tracker no value to follow, so the destination register is
        // invalidated instead.
        c.A0 = ps.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // isTwo records the tag test because V0 is reused before the stride is chosen.
        bool isTwo = c.A0 == c.V0;
        // Cleared only for tags other than 2 and 5; then no entry offset is computed.
        bool computeOffset = true;

        if (isTwo)
        {
            // On every path the output pointer moves into S2 so that it is still there after the
            // call.
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        }
        else
        {
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // For tag 5 the S0 set here is overwritten by the offset step, which still runs.
            if (c.A0 == c.V0)
            {
                uint oldS1 = c.S1;
                c.S0 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 4, c.S0, oldS1);
            }
            else
            {
                // For any other tag, S0 and A0 become S1's incoming value plus 4, and A2 is not
                // used to find an entry.
                uint oldS1 = c.S1;
                c.S0 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 4, c.S0, oldS1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                computeOffset = false;
            }
        }

        if (computeOffset)
        {
            if (isTwo)
            {
                uint oldA2 = c.A2;
                // Tag 2 offset: index = A2 shifted right by 8 with sign, then index*16 + 8; for
                // example, A2 = 0x300 gives 56.
                c.V0 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 8, c.V0, oldA2);
                uint oldV0_temp = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, oldV0_temp);
                uint temp_v0 = c.V0;
                c.V0 = c.V0 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, temp_v0);
            }
            else
            {
                uint oldA2 = c.A2;
                // Tag 5 offset: ((index*2 + index) << 3) + 12, which is index*24 + 12; for
                // example, A2 = 0x300 gives 84.
                c.V1 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 8, c.V1, oldA2);
                uint oldV1_temp = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, oldV1_temp);
                uint temp_v0 = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                uint temp_v0_2 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_2);
                uint temp_v0_3 = c.V0;
                c.V0 = c.V0 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, temp_v0_3);
            }

            uint oldA1 = c.A1;
            // S1 is the entry and S0 = S1 + 4 its body, also passed to the call in A0. Later reads
            // use S0, and S1 + 4 names the same address.
            c.S1 = c.A1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 5, 2, c.S1, oldA1, c.V0);
            uint oldS1 = c.S1;
            c.S0 = c.S1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 4, c.S0, oldS1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        }

        uint oldA1_2 = c.A1;
        // A1 steps past the 4-byte table header for the call; A2 and A3 reach the call unchanged.
        c.A1 += 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, oldA1_2);
        // RA holds the return address handed to the callee; the caller's RA sits at SP+32 until
        // the epilogue.
        c.RA = 0x800183A4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80019090(c, m);
        // The attribute halfword at S0+6 stays in T2 for the bit fields read later.
        c.T2 = ps.ReadU16(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.S0 + 6, c.T2);
        uint oldT2 = c.T2;
        // T1 = bits 7–8 of the attribute, a value 0–3; for example, 0x0093 >> 7 = 1, and 1 & 3 =
        // 1.
        c.V0 = c.T2 >> 7;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 10, 7, c.V0, oldT2);
        uint oldV0_srl = c.V0;
        c.T1 = c.V0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 2, 3, c.T1, oldV0_srl);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Mode 1 takes the bounding box of the byte pairs at S0+0/1, S0+4/5 and S0+8/9 and writes
        // it to the record.
        if (c.S3 == c.V0)
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // S1+4 equals S0, so A1 and V1 get the first bytes of pairs one and two, and T0 gets
            // the second byte of pair one.
            c.A1 = ps.ReadU8(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.V1 = ps.ReadU8(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.T0 = ps.ReadU8(c.S0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            uint oldA1_3 = c.A1;
            uint oldV1_3 = c.V1;
            // The bytes are 0–255, so the signed slt compares act like unsigned ones. After this
            // chain, A2/A1 hold the minimum and maximum of bytes 0, 4 and 8, and A3/A0 hold those
            // of bytes 1, 5 and 9.
            c.V0 = (uint)((int)oldA1_3 < (int)oldV1_3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, oldA1_3, oldV1_3);
            if (c.V0 != 0)
            {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            }
            c.A0 = ps.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint oldT0_4 = c.T0;
            uint oldA0_4 = c.A0;
            c.V0 = (uint)((int)oldT0_4 < (int)oldA0_4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 4, c.V0, oldT0_4, oldA0_4);
            // Both arms set A2 = min(b0, b4); A0 ends as min(b1, b5).
            if (c.V0 == 0)
            {
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            }
            else
            {
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                c.A0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
            }
            c.V1 = ps.ReadU8(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint oldV1_8 = c.V1;
            uint oldA1_8 = c.A1;
            // V1 becomes max(b0, b4); A3 takes min(b1, b5).
            c.V0 = (uint)((int)oldV1_8 < (int)oldA1_8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, oldV1_8, oldA1_8);
            if (c.V0 == 0)
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            }
            else
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            }
            c.A0 = ps.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint oldA0_9 = c.A0;
            uint oldT0_9 = c.T0;
            // A0 becomes max(b1, b5); A1 takes max(b0, b4).
            c.V0 = (uint)((int)oldA0_9 < (int)oldT0_9 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 8, c.V0, oldA0_9, oldT0_9);
            if (c.V0 == 0)
            {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            }
            else
            {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                c.A0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
            }
            c.V1 = ps.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint oldA2_12 = c.A2;
            uint oldV1_12 = c.V1;
            // Byte 8 is folded into the minimum, so V1 = min(b0, b4, b8); T0 keeps max(b1, b5).
            c.V0 = (uint)((int)oldA2_12 < (int)oldV1_12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, oldA2_12, oldV1_12);
            if (c.V0 == 0)
            {
                c.T0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            }
            else
            {
                c.T0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            }
            c.A0 = ps.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint oldA3_16 = c.A3;
            uint oldA0_16 = c.A0;
            // Byte 9 is folded into the minimum, so A0 = min(b1, b5, b9); A2 takes the first-byte
            // minimum.
            c.V0 = (uint)((int)oldA3_16 < (int)oldA0_16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, oldA3_16, oldA0_16);
            if (c.V0 == 0)
            {
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            }
            else
            {
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                c.A0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
            }
            c.V1 = ps.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint oldV1_19 = c.V1;
            uint oldA1_19 = c.A1;
            // Byte 8 is folded into the maximum, so V1 = max(b0, b4, b8); A3 takes the second-byte
            // minimum.
            c.V0 = (uint)((int)oldV1_19 < (int)oldA1_19 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, oldV1_19, oldA1_19);
            if (c.V0 == 0)
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            }
            else
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            }
            c.A0 = ps.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint oldA0_23 = c.A0;
            uint oldT0_23 = c.T0;
            // Byte 9 is folded into the maximum, so A0 = max(b1, b5, b9); A1 takes the first-byte
            // maximum.
            c.V0 = (uint)((int)oldA0_23 < (int)oldT0_23 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 8, c.V0, oldA0_23, oldT0_23);
            if (c.V0 == 0)
            {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            }
            else
            {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                c.A0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
            }
            uint oldA1_25 = c.A1;
            uint oldA2_25 = c.A2;
            // Width = max - min + 1; for example, 10..40 gives 31. T0 gets the second-byte span,
            // and its +1 comes a few steps later.
            c.A1 = oldA1_25 - oldA2_25;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 6, c.A1, oldA1_25, oldA2_25);
            uint oldA1_26 = c.A1;
            c.A1 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldA1_26);
            uint oldA0_26 = c.A0;
            uint oldA3_26 = c.A3;
            c.T0 = oldA0_26 - oldA3_26;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 4, 7, c.T0, oldA0_26, oldA3_26);
            uint oldT2_27 = c.T2;
            // The x base is the attribute's low 4 bits times 64 (3 gives 192). It is stored first
            // so that a scaled minimum can be added to it.
            c.V0 = c.T2 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 10, 15, c.V0, oldT2_27);
            uint oldV0_28 = c.V0;
            c.V0 = c.V0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, oldV0_28);
            ps.WriteU16(c.S2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
            c.V0 = ps.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            uint oldT0_29 = c.T0;
            c.T0 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, oldT0_29);
            uint oldV0_30 = c.V0;
            // Bit 4 of the attribute, shifted left by 4, lands on bit 8 as 0 or 256, and the
            // second-byte minimum is added to give y. For example, 0x0013 with minimum 5 gives
            // 261.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, oldV0_30);
            uint oldV0_31 = c.V0;
            c.V0 = c.V0 & 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x100, c.V0, oldV0_31);
            uint oldV0_32 = c.V0;
            uint oldA3_32 = c.A3;
            c.V0 = oldV0_32 + oldA3_32;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, oldV0_32, oldA3_32);

            // S3 is 1 inside this block, so this tests T1 == 1, the case that halves x and width.
            if (c.T1 == c.S3)
            {
                ps.WriteU16(c.S2 + 2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2, c.V0);

                uint old_a1_s = c.A1;
                // Adding the sign bit before the arithmetic shift rounds the halving toward zero:
                // 31 gives 15, and -31 would give -15.
                c.V0 = c.A1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 31, c.V0, old_a1_s);
                uint old_a1_t2 = c.A1;
                uint old_v0_t2 = c.V0;
                c.V0 = old_a1_t2 + old_v0_t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, old_a1_t2, old_v0_t2);
                uint old_v0_t3 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, old_v0_t3);
                ps.WriteU16(c.S2 + 4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 4, c.V0);
                uint old_a2_s = c.A2;
                c.V0 = c.A2 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, 31, c.V0, old_a2_s);
                uint old_a2_t2 = c.A2;
                uint old_v0_t4 = c.V0;
                c.V0 = old_a2_t2 + old_v0_t4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, old_a2_t2, old_v0_t4);
                // x = stored base + minimum/2, read back from the halfword just written at S2.
                c.V1 = ps.ReadU16(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
                uint old_v0_t5 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, old_v0_t5);
                uint old_v1_t2 = c.V1;
                uint old_v0_t6 = c.V0;
                c.V1 = old_v1_t2 + old_v0_t6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old_v1_t2, old_v0_t6);
                ps.WriteU16(c.S2, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2, c.V1);

                // Height is the last field stored on every mode-1 path.
                ps.WriteU16(c.S2 + 6, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S2 + 6, c.T0);
            }
            else
            {
                // y is stored before T1 is split further, so all remaining cases have it.
                ps.WriteU16(c.S2 + 2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2, c.V0);
                uint oldT1_34 = c.T1;
                // Here T1 is 0, 2 or 3; the value below 2 is the case that quarters x and width.
                c.V0 = (uint)((int)oldT1_34 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 2, c.V0, oldT1_34);

                if (c.V0 != 0)
                {
                    if (c.T1 != 0)
                    {
                        ps.WriteU16(c.S2 + 6, (ushort)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S2 + 6, c.T0);
                    }
                    else
                    {
                        // Quartering rounds toward zero: negative values get +3 before shifting
                        // right by 2, so -5 gives -1 and 10 gives 2.
                        if ((int)c.A2 >= 0)
                        {
                            c.V1 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                        }
                        else
                        {
                            c.V1 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                            uint olda2_t = c.A2;
                            c.V1 = c.A2 + 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 3, c.V1, olda2_t);
                        }
                        // A0 copies the width so that the same rounding bias can be applied to it.
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.V0 = ps.ReadU16(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
                        uint old_v1 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, old_v1);
                        uint old_v0_t = c.V0;
                        uint old_v1_t = c.V1;
                        c.V0 = old_v0_t + old_v1_t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_v0_t, old_v1_t);

                        // Both arms store x = base + minimum/4; only a negative width adds 3 to
                        // A0.
                        if ((int)c.A1 >= 0)
                        {
                            ps.WriteU16(c.S2, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                        }
                        else
                        {
                            ps.WriteU16(c.S2, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                            uint olda1_t = c.A1;
                            c.A0 = c.A1 + 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 3, c.A0, olda1_t);
                        }
                        uint old_a0 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, old_a0);
                        // Width/4; for example, 31 gives 7.
                        ps.WriteU16(c.S2 + 4, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 4, c.V0);
                        ps.WriteU16(c.S2 + 6, (ushort)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S2 + 6, c.T0);
                    }
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // T1 == 2 applies no scaling: the width is stored as is and x = base +
                    // minimum. T1 == 3 stores only the height.
                    if (c.T1 == c.V0)
                    {
                        c.V0 = ps.ReadU16(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
                        ps.WriteU16(c.S2 + 4, (ushort)c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S2 + 4, c.A1);
                        uint old_v0_t = c.V0;
                        uint old_a2_t = c.A2;
                        c.V0 = old_v0_t + old_a2_t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, old_v0_t, old_a2_t);
                        ps.WriteU16(c.S2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                        ps.WriteU16(c.S2 + 6, (ushort)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S2 + 6, c.T0);
                    }
                    else
                    {
                        ps.WriteU16(c.S2 + 6, (ushort)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S2 + 6, c.T0);
                    }
                }
            }
        }
        else
        {
            // Outside mode 1, only mode 2 writes the record; other mode values leave it untouched.
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S3 == c.V0)
            {
                // Mode 2 uses the halfword at S0+2: its low 6 bits times 16 give x, so 0x1234
                // gives 52*16 = 832.
                c.V0 = ps.ReadU16(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2, c.V0);
                uint oldV0_a = c.V0;
                c.V0 = c.V0 & 63;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, oldV0_a);
                uint oldV0_b = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, oldV0_b);
                ps.WriteU16(c.S2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                // Bits 6–14 (shift by 6, mask 0x1FF) give y, so 0x1234 gives 72.
                c.V0 = ps.ReadU16(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2, c.V0);
                uint oldV0_c = c.V0;
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, oldV0_c);
                uint oldV0_d = c.V0;
                c.V0 = c.V0 & 0x1FF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1FF, c.V0, oldV0_d);
                // Width is 256 when the attribute's bits 7–8 are nonzero and 16 when they are
                // zero; height is always 1.
                if (c.T1 != 0)
                {
                    ps.WriteU16(c.S2 + 2, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2, c.V0);
                    c.V0 = 256;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    ps.WriteU16(c.S2 + 2, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2, c.V0);
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                ps.WriteU16(c.S2 + 4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 4, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.S2 + 6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 6, c.V0);
            }
        }

        // Registers are reloaded from the entry offsets before SP is raised again, so the caller's
        // S0–S3 and RA are back on return.
        c.RA = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint olds = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, olds);
    }
}
