using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059308(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        // lui v0, 0x8008
        c.V0 = 0x8008_0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // lw v0, -0x1794(v0)
        c.V0 = ps.ReadU32(c.V0 - 0x1794);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1794, c.V0); }
        // lbu a0, 0x0018(v0)
        c.A0 = ps.ReadU8(c.V0 + 0x0018);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        // lui v1, 0x8008
        c.V1 = 0x8008_0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lbu v1, -0x1784(v1)
        c.V1 = ps.ReadU8(c.V1 - 0x1784);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // Shifting left by 14 and subtracting the byte once gives byte * 16383 without a multiply.
        // A byte of 2 gives 32766.
        uint temp_a0 = c.A0; // sll v0, a0, 14
        c.V0 = c.A0 << 14;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 14, c.V0, temp_a0); }
        uint temp_v0 = c.V0; // subu v0, v0, a0
        uint temp_a0_2 = c.A0;
        c.V0 = temp_v0 - temp_a0_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0, temp_a0_2); }
        uint temp_v1 = c.V1; // mult v1, v0
        uint temp_v0_2 = c.V0;
        // Both MIPS multiplies are modelled as 64-bit products split into HI and LO. mult
        // sign-extends its operands and multu zero-extends them. Swapping one for the other
        // changes HI for any operand with bit 31 set.
        c.LO = (uint)((long)(int)temp_v1 * (long)(int)temp_v0_2);
        c.HI = (uint)(((long)(int)temp_v1 * (long)(int)temp_v0_2) >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, temp_v1, temp_v0_2, true); }
        c.V1 = c.LO; // mflo v1
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        c.V0 = 0x8206_0000u; // lui v0, 0x8206
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint temp_v0_3 = c.V0; // ori v0, v0, 0x1029
        c.V0 |= 0x1029u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x1029, c.V0, temp_v0_3); }
        // The constant goes through a signed multiply, so it is taken as a negative number. Adding
        // the dividend back in the next steps is what corrects for that.
        uint temp_v1_2 = c.V1; // mult v1, v0
        uint temp_v0_4 = c.V0;
        c.LO = (uint)((long)(int)temp_v1_2 * (long)(int)temp_v0_4);
        c.HI = (uint)(((long)(int)temp_v1_2 * (long)(int)temp_v0_4) >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, temp_v1_2, temp_v0_4, true); }
        c.A0 = 0x8008_0000u; // lui a0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // lbu a0, -0x177E(a0)
        c.A0 = ps.ReadU8(c.A0 - 0x177E);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = c.HI; // mfhi v0
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        // HI plus the dividend, shifted right by 13, and then the sign bit subtracted, gives a
        // signed quotient rounded toward zero. Subtracting the all-ones word for a negative
        // product adds one. This makes a negative result round up, not down.
        uint temp_v0_5 = c.V0; // addu v0, v0, v1
        uint temp_v1_3 = c.V1;
        c.V0 = temp_v0_5 + temp_v1_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_5, temp_v1_3); }
        uint temp_v0_6 = c.V0; // sra v0, v0, 13
        c.V0 = (uint)((int)temp_v0_6 >> (13 & 31));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 13, c.V0, temp_v0_6); }
        // An arithmetic shift by 31 gives 0 for a non-negative product and 0xFFFFFFFF for a
        // negative one. This mask is the rounding correction used on the next step.
        uint temp_v1_4 = c.V1; // sra v1, v1, 31
        c.V1 = (uint)((int)temp_v1_4 >> (31 & 31));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, temp_v1_4); }
        uint temp_v0_7 = c.V0; // subu a3, v0, v1
        uint temp_v1_5 = c.V1;
        c.A3 = temp_v0_7 - temp_v1_5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 2, 3, c.A3, temp_v0_7, temp_v1_5); }
        // A3 is now the first volume term. It is scaled by two more bytes read from 0x8007E882 and
        // 0x8007E885. Only the low 32 bits of each product are kept, so a large product wraps
        // before the next scaling.
        uint temp_a3 = c.A3; // mult a3, a0
        uint temp_a0_3 = c.A0;
        c.LO = (uint)((long)(int)temp_a3 * (long)(int)temp_a0_3);
        c.HI = (uint)(((long)(int)temp_a3 * (long)(int)temp_a0_3) >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 4, c.HI, c.LO, temp_a3, temp_a0_3, true); }
        c.V1 = c.LO; // mflo v1
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        c.V0 = 0x8008_0000u; // lui v0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // lbu v0, -0x177B(v0)
        c.V0 = ps.ReadU8(c.V0 - 0x177B);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint temp_v1_6 = c.V1; // mult v1, v0
        uint temp_v0_8 = c.V0;
        c.LO = (uint)((long)(int)temp_v1_6 * (long)(int)temp_v0_8);
        c.HI = (uint)(((long)(int)temp_v1_6 * (long)(int)temp_v0_8) >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, temp_v1_6, temp_v0_8, true); }
        c.V0 = c.LO; // mflo v0
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        c.A0 = 0x040C_0000u; // lui a0, 0x40c
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint temp_a0_4 = c.A0; // ori a0, a0, 0x2051
        c.A0 |= 0x2051u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 0x2051, c.A0, temp_a0_4); }
        // From here on the unsigned quotient pattern is used: take HI, add half of (LO-side value
        // minus HI), then shift. The subtract, halve and add form keeps the sum inside 32 bits. A
        // plain 33-bit add would lose the carry.
        uint temp_v0_9 = c.V0; // multu v0, a0
        uint temp_a0_5 = c.A0;
        c.LO = (uint)((ulong)temp_v0_9 * (ulong)temp_a0_5);
        c.HI = (uint)(((ulong)temp_v0_9 * (ulong)temp_a0_5) >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, temp_v0_9, temp_a0_5, false); }
        uint temp_sp = c.SP; // addiu sp, sp, -0x10
        c.SP = c.SP - 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -16, c.SP, temp_sp); }
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x176E(v1)
        c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x176E);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x176E, c.V1); }
        // The incoming A1 is saved in T0 before A1 is reused. T0 is not written again, so the same
        // value reaches both pitch stores near the end.
        c.T0 = c.A1; // or t0, a1, zero
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 5, c.T0); }
        // T1 holds voice * 8. Later it is doubled into a 16-byte stride for the voice's register
        // block.
        uint temp_v1_7 = c.V1; // sll t1, v1, 3
        c.T1 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 3, 3, c.T1, temp_v1_7); }
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x1772(v1)
        c.V1 = ps.ReadU16(c.V1 - 0x1772);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x1772, c.V1); }
        c.A0 = c.HI; // mfhi a0
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
        uint temp_v0_10 = c.V0; // subu v0, v0, a0
        uint temp_a0_6 = c.A0;
        c.V0 = temp_v0_10 - temp_a0_6;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0_10, temp_a0_6); }
        uint temp_v0_11 = c.V0; // srl v0, v0, 1
        c.V0 = temp_v0_11 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_11); }
        uint temp_a0_7 = c.A0; // addu a0, a0, v0
        uint temp_v0_12 = c.V0;
        c.A0 = temp_a0_7 + temp_v0_12;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_7, temp_v0_12); }
        uint temp_a0_8 = c.A0; // srl a2, a0, 0xd
        c.A2 = c.A0 >> 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 4, 13, c.A2, temp_a0_8); }
        // The low byte times 4 is the byte offset into the pointer table. Selector 5 reads the
        // word at 0x8007D804.
        uint temp_v1_8 = c.V1; // andi a0, v1, 0xff
        c.A0 = c.V1 & 0xFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 3, 0x00FF, c.A0, temp_v1_8); }
        uint temp_a0_9 = c.A0; // sll a0, a0, 2
        c.A0 = temp_a0_9 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, temp_a0_9); }
        uint temp_v1_9 = c.V1; // sll v1, v1, 0x10
        c.V1 = temp_v1_9 << 0x10;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, temp_v1_9); }
        // Shifting left by 16 and then arithmetic-right by 16 sign-extends the halfword into A1.
        // This is the value tested against 0x21 below.
        uint temp_v1_10 = c.V1; // sra a1, v1, 0x10
        c.A1 = (uint)((int)temp_v1_10 >> (16 & 31));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 16, c.A1, temp_v1_10); }
        uint temp_v1_11 = c.V1; // srl v1, v1, 0x18
        c.V1 = temp_v1_11 >> 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 24, c.V1, temp_v1_11); }
        // Upper byte * 2 + upper byte, times 4, minus upper byte gives upper byte * 11. The shift
        // by 4 below then makes it * 176. An upper byte of 2 gives offset 352.
        uint temp_v1_12 = c.V1; // sll v0, v1, 1
        c.V0 = temp_v1_12 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_12); }
        uint temp_v0_13 = c.V0; // addu v0, v0, v1
        uint temp_v1_13 = c.V1;
        c.V0 = temp_v0_13 + temp_v1_13;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_13, temp_v1_13); }
        uint temp_v0_14 = c.V0; // sll v0, v0, 2
        c.V0 = temp_v0_14 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_14); }
        uint temp_v0_15 = c.V0; // subu v0, v0, v1
        uint temp_v1_14 = c.V1;
        c.V0 = temp_v0_15 - temp_v1_14;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_15, temp_v1_14); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint temp_at = c.At; // addu at, at, a0
        uint temp_a0_10 = c.A0;
        c.At = temp_at + temp_a0_10;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, temp_at, temp_a0_10); }
        // lw v1, -0x2810(at)
        c.V1 = ps.ReadU32(c.At - 0x2810);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.At - 0x2810, c.V1); }
        uint temp_v0_16 = c.V0; // sll v0, v0, 4
        c.V0 = temp_v0_16 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_16); }
        uint temp_v1_15 = c.V1; // addu v1, v1, v0
        uint temp_v0_17 = c.V0;
        c.V1 = temp_v1_15 + temp_v0_17;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_15, temp_v0_17); }
        c.V0 = 0x21; // addiu v0, zero, 0x21
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // When the selector equals 0x21, the record is not read. Both sides then keep the same
        // level: A3 and A2 both hold the value from the first stage.
        if (c.A1 == c.V0) // beq a1, v0
        {
            c.A3 = c.A2; // or a3, a2, zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
        }
        else
        {
            // A3 is copied before the branch's loads. This way both outcomes enter the pan stages
            // with A3 set, even though this path replaces it again.
            c.A3 = c.A2; // or a3, a2, zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            // lh v0, 0x0058(v1)
            c.V0 = ps.ReadU16(c.V1 + 0x0058);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 0x0058, c.V0); }
            uint temp_a2 = c.A2; // mult a2, v0
            uint temp_v0_18 = c.V0;
            c.LO = (uint)((long)(int)temp_a2 * (long)(int)temp_v0_18);
            c.HI = (uint)(((long)(int)temp_a2 * (long)(int)temp_v0_18) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, temp_a2, temp_v0_18, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            // lh v1, 0x005a(v1)
            c.V1 = ps.ReadU16(c.V1 + 0x005A);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 0x005A, c.V1); }
            uint temp_a2_2 = c.A2; // mult a2, v1
            uint temp_v1_16 = c.V1;
            c.LO = (uint)((long)(int)temp_a2_2 * (long)(int)temp_v1_16);
            c.HI = (uint)(((long)(int)temp_a2_2 * (long)(int)temp_v1_16) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 3, c.HI, c.LO, temp_a2_2, temp_v1_16, true); }
            c.V1 = c.LO; // mflo v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            c.A0 = 0x0204_0000u; // lui a0, 0x204
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint temp_a0_11 = c.A0; // ori a0, a0, 0x811
            c.A0 |= 0x811u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 0x0811, c.A0, temp_a0_11); }
            uint temp_v0_19 = c.V0; // multu v0, a0
            uint temp_a0_12 = c.A0;
            c.LO = (uint)((ulong)temp_v0_19 * (ulong)temp_a0_12);
            c.HI = (uint)(((ulong)temp_v0_19 * (ulong)temp_a0_12) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, temp_v0_19, temp_a0_12, false); }
            c.A1 = c.HI; // mfhi a1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(5, c.A1, c.HI); }
            uint temp_v1_17 = c.V1; // multu v1, a0
            uint temp_a0_13 = c.A0;
            c.LO = (uint)((ulong)temp_v1_17 * (ulong)temp_a0_13);
            c.HI = (uint)(((ulong)temp_v1_17 * (ulong)temp_a0_13) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, temp_v1_17, temp_a0_13, false); }
            uint temp_v0_20 = c.V0; // subu v0, v0, a1
            uint temp_a1 = c.A1;
            c.V0 = temp_v0_20 - temp_a1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, temp_v0_20, temp_a1); }
            uint temp_v0_21 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_21 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_21); }
            uint temp_a1_2 = c.A1; // addu a1, a1, v0
            uint temp_v0_22 = c.V0;
            c.A1 = temp_a1_2 + temp_v0_22;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, temp_a1_2, temp_v0_22); }
            uint temp_a1_3 = c.A1; // srl a3, a1, 6
            c.A3 = c.A1 >> 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 5, 6, c.A3, temp_a1_3); }
            c.A0 = c.HI; // mfhi a0
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
            uint temp_v1_18 = c.V1; // subu v1, v1, a0
            uint temp_a0_14 = c.A0;
            c.V1 = temp_v1_18 - temp_a0_14;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, temp_v1_18, temp_a0_14); }
            uint temp_v1_19 = c.V1; // srl v1, v1, 1
            c.V1 = temp_v1_19 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1_19); }
            uint temp_a0_15 = c.A0; // addu a0, a0, v1
            uint temp_v1_20 = c.V1;
            c.A0 = temp_a0_15 + temp_v1_20;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, temp_a0_15, temp_v1_20); }
            uint temp_a0_16 = c.A0; // srl a2, a0, 6
            c.A2 = c.A0 >> 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 4, 6, c.A2, temp_a0_16); }
        }

        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lbu v1, -0x177A(v1)
        c.V1 = ps.ReadU8(c.V1 - 0x177A);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // This is the first of three pan stages. Each reads a byte and splits on whether it is
        // below 0x40. The byte at 0x8007E886 is used here. Stages two and three use 0x8007E883 and
        // 0x8007E87D. The same multiply and shift-by-5 reduction is used for each.
        uint temp_v1_21 = c.V1; // sltiu v0, v1, 0x40
        c.V0 = (uint)(c.V1 < 0x40 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 0x0040, c.V0, temp_v1_21); }

        // For a byte of 0x40 or more, the A3 side is scaled by 127 minus the byte. The result goes
        // to A2, and A1 takes the old A2 unchanged. A byte of 0x7F scales that side to 0. The
        // first product on this path is replaced in LO before it is read, so only the second
        // multiply reaches the result.
        if (c.V0 == 0u) // beq v0, zero
        {
            uint temp_a2_3 = c.A2; // mult a2, v1
            uint temp_v1_23 = c.V1;
            c.LO = (uint)((long)(int)temp_a2_3 * (long)(int)temp_v1_23);
            c.HI = (uint)(((long)(int)temp_a2_3 * (long)(int)temp_v1_23) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 3, c.HI, c.LO, temp_a2_3, temp_v1_23, true); }
            // 127 minus the byte is taken as unsigned. The byte is at most 255, so for 128 to 255
            // this wraps to a huge value. The signed multiply then treats that value as a negative
            // factor.
            c.V0 = 0x7F; // addiu v0, zero, 0x7f
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint temp_v0_30 = c.V0; // subu v0, v0, v1
            uint temp_v1_30 = c.V1;
            c.V0 = temp_v0_30 - temp_v1_30;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_30, temp_v1_30); }
            uint temp_a3_2 = c.A3; // mult a3, v0
            uint temp_v0_31 = c.V0;
            c.LO = (uint)((long)(int)temp_a3_2 * (long)(int)temp_v0_31);
            c.HI = (uint)(((long)(int)temp_a3_2 * (long)(int)temp_v0_31) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 2, c.HI, c.LO, temp_a3_2, temp_v0_31, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            c.V1 = 0x0410_0000u; // lui v1, 0x410
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint temp_v1_31 = c.V1; // ori v1, v1, 0x4105
            c.V1 |= 0x4105u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x4105, c.V1, temp_v1_31); }
            uint temp_v0_32 = c.V0; // multu v0, v1
            uint temp_v1_32 = c.V1;
            c.LO = (uint)((ulong)temp_v0_32 * (ulong)temp_v1_32);
            c.HI = (uint)(((ulong)temp_v0_32 * (ulong)temp_v1_32) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_32, temp_v1_32, false); }
            // A1 must be taken from A2 before A2 is overwritten by the shift below. Moving this
            // copy after that shift would make both sides equal.
            c.A1 = c.A2; // or a1, a2, zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v0_33 = c.V0; // subu v0, v0, v1
            uint temp_v1_33 = c.V1;
            c.V0 = temp_v0_33 - temp_v1_33;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_33, temp_v1_33); }
            uint temp_v0_34 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_34 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_34); }
            uint temp_v1_34 = c.V1; // addu v1, v1, v0
            uint temp_v0_35 = c.V0;
            c.V1 = temp_v1_34 + temp_v0_35;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_34, temp_v0_35); }
            uint temp_v1_35 = c.V1; // srl a2, v1, 5
            c.A2 = c.V1 >> 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 3, 5, c.A2, temp_v1_35); }
        }
        else
        {
            // For a byte below 0x40, the A2 side is scaled by the byte itself. The result goes to
            // A1, and A2 takes A3 unchanged. A byte of 0 silences that side.
            uint temp_a2_4 = c.A2; // mult a2, v1
            uint temp_v1_24 = c.V1;
            c.LO = (uint)((long)(int)temp_a2_4 * (long)(int)temp_v1_24);
            c.HI = (uint)(((long)(int)temp_a2_4 * (long)(int)temp_v1_24) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 3, c.HI, c.LO, temp_a2_4, temp_v1_24, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            c.V1 = 0x0410_0000u; // lui v1, 0x410
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint temp_v1_25 = c.V1; // ori v1, v1, 0x4105
            c.V1 |= 0x4105u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x4105, c.V1, temp_v1_25); }
            uint temp_v0_25 = c.V0; // multu v0, v1
            uint temp_v1_26 = c.V1;
            c.LO = (uint)((ulong)temp_v0_25 * (ulong)temp_v1_26);
            c.HI = (uint)(((ulong)temp_v0_25 * (ulong)temp_v1_26) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_25, temp_v1_26, false); }
            // A2 takes A3 here. After this stage, A2 and A1 are the two sides that the next stage
            // reads.
            c.A2 = c.A3; // or a2, a3, zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 7, c.A2); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v0_27 = c.V0; // subu v0, v0, v1
            uint temp_v1_27 = c.V1;
            c.V0 = temp_v0_27 - temp_v1_27;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_27, temp_v1_27); }
            uint temp_v0_28 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_28 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_28); }
            uint temp_v1_28 = c.V1; // addu v1, v1, v0
            uint temp_v0_29 = c.V0;
            c.V1 = temp_v1_28 + temp_v0_29;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_28, temp_v0_29); }
            uint temp_v1_29 = c.V1; // srl a1, v1, 5
            c.A1 = c.V1 >> 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 3, 5, c.A1, temp_v1_29); }
        }

        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lbu v1, -0x177D(v1)
        c.V1 = ps.ReadU8(c.V1 - 0x177D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        uint temp_v1_36 = c.V1; // sltiu v0, v1, 0x40
        c.V0 = (uint)(c.V1 < 0x40 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 0x0040, c.V0, temp_v1_36); }

        // The second stage multiplies A1 by the byte, or A2 by 127 minus the byte. It then writes
        // its results back into A2 and A1. Because of this, the roles of the registers swap
        // between stages the same way as in the first stage.
        if (c.V0 == 0u) // beq v0, zero
        {
            uint temp_a1_4 = c.A1; // mult a1, v1
            uint temp_v1_38 = c.V1;
            c.LO = (uint)((long)(int)temp_a1_4 * (long)(int)temp_v1_38);
            c.HI = (uint)(((long)(int)temp_a1_4 * (long)(int)temp_v1_38) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, temp_a1_4, temp_v1_38, true); }
            c.V0 = 0x7F; // addiu v0, zero, 0x7f
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint temp_v0_42 = c.V0; // subu v0, v0, v1
            uint temp_v1_45 = c.V1;
            c.V0 = temp_v0_42 - temp_v1_45;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_42, temp_v1_45); }
            uint temp_a2_5 = c.A2; // mult a2, v0
            uint temp_v0_43 = c.V0;
            c.LO = (uint)((long)(int)temp_a2_5 * (long)(int)temp_v0_43);
            c.HI = (uint)(((long)(int)temp_a2_5 * (long)(int)temp_v0_43) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, temp_a2_5, temp_v0_43, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            c.V1 = 0x0410_0000u; // lui v1, 0x410
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint temp_v1_46 = c.V1; // ori v1, v1, 0x4105
            c.V1 |= 0x4105u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x4105, c.V1, temp_v1_46); }
            uint temp_v0_45 = c.V0; // multu v0, v1
            uint temp_v1_47 = c.V1;
            c.LO = (uint)((ulong)temp_v0_45 * (ulong)temp_v1_47);
            c.HI = (uint)(((ulong)temp_v0_45 * (ulong)temp_v1_47) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_45, temp_v1_47, false); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v0_46 = c.V0; // subu v0, v0, v1
            uint temp_v1_48 = c.V1;
            c.V0 = temp_v0_46 - temp_v1_48;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_46, temp_v1_48); }
            uint temp_v0_47 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_47 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_47); }
            uint temp_v1_49 = c.V1; // addu v1, v1, v0
            uint temp_v0_48 = c.V0;
            c.V1 = temp_v1_49 + temp_v0_48;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_49, temp_v0_48); }
            uint temp_v1_50 = c.V1; // srl a2, v1, 5
            c.A2 = c.V1 >> 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 3, 5, c.A2, temp_v1_50); }
        }
        else
        {
            // In this stage, A2 is left as it was on this path. Only A1 is rescaled.
            uint temp_a1_5 = c.A1; // mult a1, v1
            uint temp_v1_39 = c.V1;
            c.LO = (uint)((long)(int)temp_a1_5 * (long)(int)temp_v1_39);
            c.HI = (uint)(((long)(int)temp_a1_5 * (long)(int)temp_v1_39) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, temp_a1_5, temp_v1_39, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            c.V1 = 0x0410_0000u; // lui v1, 0x410
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint temp_v1_40 = c.V1; // ori v1, v1, 0x4105
            c.V1 |= 0x4105u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x4105, c.V1, temp_v1_40); }
            uint temp_v0_38 = c.V0; // multu v0, v1
            uint temp_v1_41 = c.V1;
            c.LO = (uint)((ulong)temp_v0_38 * (ulong)temp_v1_41);
            c.HI = (uint)(((ulong)temp_v0_38 * (ulong)temp_v1_41) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_38, temp_v1_41, false); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v0_39 = c.V0; // subu v0, v0, v1
            uint temp_v1_42 = c.V1;
            c.V0 = temp_v0_39 - temp_v1_42;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_39, temp_v1_42); }
            uint temp_v0_40 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_40 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_40); }
            uint temp_v1_43 = c.V1; // addu v1, v1, v0
            uint temp_v0_41 = c.V0;
            c.V1 = temp_v1_43 + temp_v0_41;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_43, temp_v0_41); }
            uint temp_v1_44 = c.V1; // srl a1, v1, 5
            c.A1 = c.V1 >> 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 3, 5, c.A1, temp_v1_44); }
        }

        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lbu v1, -0x1783(v1)
        c.V1 = ps.ReadU8(c.V1 - 0x1783);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        uint temp_v1_51 = c.V1; // sltiu v0, v1, 0x40
        c.V0 = (uint)(c.V1 < 0x40 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 0x0040, c.V0, temp_v1_51); }

        // The third stage follows the same rule with the byte at 0x8007E87D. Stacking three stages
        // multiplies the pan factors together. A 0 factor from any stage keeps that side at 0
        // after the later stages.
        if (c.V0 == 0u) // beq v0, zero
        {
            uint temp_a1_6 = c.A1; // mult a1, v1
            uint temp_v1_53 = c.V1;
            c.LO = (uint)((long)(int)temp_a1_6 * (long)(int)temp_v1_53);
            c.HI = (uint)(((long)(int)temp_a1_6 * (long)(int)temp_v1_53) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, temp_a1_6, temp_v1_53, true); }
            c.V0 = 0x7F; // addiu v0, zero, 0x7f
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint temp_v0_56 = c.V0; // subu v0, v0, v1
            uint temp_v1_60 = c.V1;
            c.V0 = temp_v0_56 - temp_v1_60;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_56, temp_v1_60); }
            uint temp_a2_6 = c.A2; // mult a2, v0
            uint temp_v0_57 = c.V0;
            c.LO = (uint)((long)(int)temp_a2_6 * (long)(int)temp_v0_57);
            c.HI = (uint)(((long)(int)temp_a2_6 * (long)(int)temp_v0_57) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, temp_a2_6, temp_v0_57, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            c.V1 = 0x0410_0000u; // lui v1, 0x410
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint temp_v1_61 = c.V1; // ori v1, v1, 0x4105
            c.V1 |= 0x4105u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x4105, c.V1, temp_v1_61); }
            uint temp_v0_59 = c.V0; // multu v0, v1
            uint temp_v1_62 = c.V1;
            c.LO = (uint)((ulong)temp_v0_59 * (ulong)temp_v1_62);
            c.HI = (uint)(((ulong)temp_v0_59 * (ulong)temp_v1_62) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_59, temp_v1_62, false); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v0_60 = c.V0; // subu v0, v0, v1
            uint temp_v1_63 = c.V1;
            c.V0 = temp_v0_60 - temp_v1_63;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_60, temp_v1_63); }
            uint temp_v0_61 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_61 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_61); }
            uint temp_v1_64 = c.V1; // addu v1, v1, v0
            uint temp_v0_62 = c.V0;
            c.V1 = temp_v1_64 + temp_v0_62;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_64, temp_v0_62); }
            uint temp_v1_65 = c.V1; // srl a2, v1, 5
            c.A2 = c.V1 >> 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 3, 5, c.A2, temp_v1_65); }
        }
        else
        {
            uint temp_a1_7 = c.A1; // mult a1, v1
            uint temp_v1_54 = c.V1;
            c.LO = (uint)((long)(int)temp_a1_7 * (long)(int)temp_v1_54);
            c.HI = (uint)(((long)(int)temp_a1_7 * (long)(int)temp_v1_54) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, temp_a1_7, temp_v1_54, true); }
            c.V0 = c.LO; // mflo v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            c.V1 = 0x0410_0000u; // lui v1, 0x410
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint temp_v1_55 = c.V1; // ori v1, v1, 0x4105
            c.V1 |= 0x4105u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x4105, c.V1, temp_v1_55); }
            uint temp_v0_52 = c.V0; // multu v0, v1
            uint temp_v1_56 = c.V1;
            c.LO = (uint)((ulong)temp_v0_52 * (ulong)temp_v1_56);
            c.HI = (uint)(((ulong)temp_v0_52 * (ulong)temp_v1_56) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_52, temp_v1_56, false); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v0_53 = c.V0; // subu v0, v0, v1
            uint temp_v1_57 = c.V1;
            c.V0 = temp_v0_53 - temp_v1_57;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_53, temp_v1_57); }
            uint temp_v0_54 = c.V0; // srl v0, v0, 1
            c.V0 = temp_v0_54 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_54); }
            uint temp_v1_58 = c.V1; // addu v1, v1, v0
            uint temp_v0_55 = c.V0;
            c.V1 = temp_v1_58 + temp_v0_55;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_58, temp_v0_55); }
            uint temp_v1_59 = c.V1; // srl a1, v1, 5
            c.A1 = c.V1 >> 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 3, 5, c.A1, temp_v1_59); }
        }

        // When the halfword at 0x8007E860 equals 1, both sides are set to the larger of the two,
        // compared as unsigned. Any other value keeps the sides as computed.
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x17A0(v1)
        c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x17A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x17A0, c.V1); }
        c.V0 = 1u; // addiu v0, zero, 1
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // The comparison on this path has no effect on A1 or A2. V0 is overwritten before it is
        // read again.
        if (c.V1 != c.V0) // bne v1, v0
        {
            uint temp_a2_8 = c.A2; // sltu v0, a2, a1
            uint temp_a1_8 = c.A1;
            c.V0 = (uint)(temp_a2_8 < temp_a1_8 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 5, c.V0, temp_a2_8, temp_a1_8); }
        }
        else
        {
            uint temp_a2_9 = c.A2; // sltu v0, a2, a1
            uint temp_a1_9 = c.A1;
            c.V0 = (uint)(temp_a2_9 < temp_a1_9 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 5, c.V0, temp_a2_9, temp_a1_9); }
            // If A2 is below A1, A2 takes A1. Otherwise A1 takes A2. For A2 = 300 and A1 = 500,
            // both end at 500.
            if (c.V0 != 0)
            {
                c.A2 = c.A1; // or a2, a1, zero
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            }
            else
            {
                c.A1 = c.A2; // or a1, a2, zero
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
            }
        }

        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x1772(v1)
        c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x1772);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x1772, c.V1); }
        c.V0 = 0x21; // addiu v0, zero, 0x21
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // When the selector is 0x21 again, the squaring curve is skipped and the levels are
        // written as they are. This test reads the same halfword as the record lookup, so both
        // places treat 0x21 the same way.
        if (c.V1 == c.V0) // beq v1, v0
        {
            c.V0 = 0x40000u; // lui v0, 0x4
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x40000u; // lui v0, 0x4
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Each side is squared and then reduced by the quotient pattern and a shift by 13.
            // This turns a linear level into a curved one. Squares are taken signed, so a side
            // above 46340 in magnitude wraps in LO.
            uint temp_a2_10 = c.A2; // mult a2, a2
            uint temp_a2_11 = c.A2;
            c.LO = (uint)((long)(int)temp_a2_10 * (long)(int)temp_a2_11);
            c.HI = (uint)(((long)(int)temp_a2_10 * (long)(int)temp_a2_11) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 6, c.HI, c.LO, temp_a2_10, temp_a2_11, true); }
            c.A0 = c.LO; // mflo a0
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
            uint temp_a1_10 = c.A1; // mult a1, a1
            uint temp_a1_11 = c.A1;
            c.LO = (uint)((long)(int)temp_a1_10 * (long)(int)temp_a1_11);
            c.HI = (uint)(((long)(int)temp_a1_10 * (long)(int)temp_a1_11) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 5, c.HI, c.LO, temp_a1_10, temp_a1_11, true); }
            c.A1 = c.LO; // mflo a1
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            uint temp_v0_64 = c.V0; // ori v0, v0, 0x11
            c.V0 |= 0x11u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x0011, c.V0, temp_v0_64); }
            // V0 holds the multiplier for both unsigned multiplies. A1's product is read from HI
            // only after A0's steps, so the two results stay separate.
            uint temp_a0_17 = c.A0; // multu a0, v0
            uint temp_v0_67 = c.V0;
            c.LO = (uint)((ulong)temp_a0_17 * (ulong)temp_v0_67);
            c.HI = (uint)(((ulong)temp_a0_17 * (ulong)temp_v0_67) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, temp_a0_17, temp_v0_67, false); }
            c.V1 = c.HI; // mfhi v1
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_a1_12 = c.A1; // multu a1, v0
            uint temp_v0_68 = c.V0;
            c.LO = (uint)((ulong)temp_a1_12 * (ulong)temp_v0_68);
            c.HI = (uint)(((ulong)temp_a1_12 * (ulong)temp_v0_68) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, temp_a1_12, temp_v0_68, false); }
            uint temp_a0_18 = c.A0; // subu a0, a0, v1
            uint temp_v1_68 = c.V1;
            c.A0 = temp_a0_18 - temp_v1_68;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, c.A0, temp_a0_18, temp_v1_68); }
            uint temp_a0_19 = c.A0; // srl a0, a0, 1
            c.A0 = temp_a0_19 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 1, c.A0, temp_a0_19); }
            uint temp_v1_69 = c.V1; // addu v1, v1, a0
            uint temp_a0_20 = c.A0;
            c.V1 = temp_v1_69 + temp_a0_20;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_69, temp_a0_20); }
            uint temp_v1_70 = c.V1; // srl a2, v1, 0xd
            c.A2 = c.V1 >> 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 3, 13, c.A2, temp_v1_70); }
            c.V0 = c.HI; // mfhi v0
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
            uint temp_a1_13 = c.A1; // subu a1, a1, v0
            uint temp_v0_69 = c.V0;
            c.A1 = temp_a1_13 - temp_v0_69;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, temp_a1_13, temp_v0_69); }
            uint temp_a1_14 = c.A1; // srl a1, a1, 1
            c.A1 = temp_a1_14 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 1, c.A1, temp_a1_14); }
            uint temp_v0_70 = c.V0; // addu v0, v0, a1
            uint temp_a1_15 = c.A1;
            c.V0 = temp_v0_70 + temp_a1_15;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_70, temp_a1_15); }
            uint temp_v0_71 = c.V0; // srl a1, v0, 0xd
            c.A1 = temp_v0_71 >> 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 2, 13, c.A1, temp_v0_71); }
        }

        // Masking to 16 bits and doubling gives the voice * 16 byte offset. Voice 3 gives 48. That
        // puts the pitch at 0x8007E5E4, and the levels at 0x8007E5E0 and 0x8007E5E2.
        uint temp_t1 = c.T1; // andi v1, t1, 0xffff
        c.V1 = c.T1 & 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 9, 0xFFFF, c.V1, temp_t1); }
        uint temp_v1_71 = c.V1; // sll v1, v1, 1
        c.V1 = temp_v1_71 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_71); }
        c.A0 = 0x8008_0000u; // lui a0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // A0 steps down from the pitch slot at 0x8007E5B4. It becomes the first level slot 4 bytes
        // lower, and then the second level slot 2 bytes lower. The volume pair sits just before
        // the pitch in each 16-byte block.
        uint temp_a0_21 = c.A0; // addiu a0, a0, -0x1a4c
        c.A0 -= 6732;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -6732, c.A0, temp_a0_21); }
        uint temp_a0_22 = c.A0; // addiu v0, a0, -0x4
        c.V0 = c.A0 - 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, -4, c.V0, temp_a0_22); }
        uint temp_v1_72 = c.V1; // addu v0, v1, v0
        uint temp_v0_72 = c.V0;
        c.V0 = temp_v1_72 + temp_v0_72;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_72, temp_v0_72); }
        uint temp_a0_23 = c.A0; // addiu a0, a0, -0x2
        c.A0 -= 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -2, c.A0, temp_a0_23); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint temp_at_2 = c.At; // addu at, at, v1
        uint temp_v1_73 = c.V1;
        c.At = temp_at_2 + temp_v1_73;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, temp_at_2, temp_v1_73); }
        // sh t0, -0x1a4c(at)
        ps.WriteU16(c.At - 6732, (ushort)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.At - 6732, c.T0); }
        uint temp_v1_74 = c.V1; // addu v1, v1, a0
        uint temp_a0_24 = c.A0;
        c.V1 = temp_v1_74 + temp_a0_24;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_74, temp_a0_24); }
        // sh a2, 0x0000(v0)
        ps.WriteU16(c.V0 + 0x0000, (ushort)c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.V0 + 0x0000, c.A2); }
        // sh a1, 0x0000(v1)
        ps.WriteU16(c.V1 + 0x0000, (ushort)c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.V1 + 0x0000, c.A1); }
        // The voice number is read again, not kept in a register. So a change to 0x8007E892
        // between stores would send the later writes to another voice.
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x176E(v1)
        c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x176E);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x176E, c.V1); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint temp_at_3 = c.At; // addu at, at, v1
        uint temp_v1_75 = c.V1;
        c.At = temp_at_3 + temp_v1_75;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, temp_at_3, temp_v1_75); }
        // lbu v0, -0x1a70(at)
        c.V0 = ps.ReadU8(c.At - 6768);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // Setting the low three bits in the byte at 0x8007E590 + voice marks this voice as
        // changed. It is an OR, so flags already set there stay set.
        uint temp_v0_73 = c.V0; // ori v0, v0, 0x7
        c.V0 = temp_v0_73 | 0x7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x7, c.V0, temp_v0_73); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint temp_at_4 = c.At; // addu at, at, v1
        uint temp_v1_76 = c.V1;
        c.At = temp_at_4 + temp_v1_76;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, temp_at_4, temp_v1_76); }
        // sb v0, -0x1a70(at)
        ps.WriteU8(c.At - 6768, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 6768, c.V0); }
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x176E(v1)
        c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x176E);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x176E, c.V1); }
        // Voice * 7, times 4, minus voice, doubled, gives voice * 54. Voice 3 puts the pitch at
        // 0x8007E084 + 162. This is a second, 54-byte-stride copy of the pitch.
        uint temp_v1_77 = c.V1; // sll v0, v1, 0x3
        c.V0 = temp_v1_77 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_77); }
        uint temp_v0_74 = c.V0; // subu v0, v0, v1
        uint temp_v1_78 = c.V1;
        c.V0 = temp_v0_74 - temp_v1_78;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_74, temp_v1_78); }
        uint temp_v0_75 = c.V0; // sll v0, v0, 2
        c.V0 = temp_v0_75 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_75); }
        uint temp_v0_76 = c.V0; // subu v0, v0, v1
        uint temp_v1_79 = c.V1;
        c.V0 = temp_v0_76 - temp_v1_79;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_76, temp_v1_79); }
        uint temp_v0_77 = c.V0; // sll v0, v0, 1
        c.V0 = temp_v0_77 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_77); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint temp_at_5 = c.At; // addu at, at, v0
        uint temp_v0_78 = c.V0;
        c.At = temp_at_5 + temp_v0_78;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, temp_at_5, temp_v0_78); }
        // sh t0, -0x1f7c(at)
        ps.WriteU16(c.At - 8060, (ushort)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.At - 8060, c.T0); }
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x176E(v1)
        c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x176E);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x176E, c.V1); }
        // The voice bit is split across two halfwords. Voices below 16 set 1 << voice in A2 and
        // clear A1. Voices 16 and up set 1 << (voice - 16) in A1 and clear A2. Voice 18 gives A1 =
        // 4 and A2 = 0.
        uint temp_v1_80 = c.V1; // slti v0, v1, 0x10
        c.V0 = (uint)((int)temp_v1_80 < 0x10 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 0x0010, c.V0, temp_v1_80); }

        if (c.V0 == 0u) // beq v0, zero
        {
            c.V0 = 0x1u; // addiu v0, zero, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A2 = 0u; // or a2, zero, zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            uint temp_v1_82 = c.V1; // addiu v1, v1, -0x10
            c.V1 -= 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -16, c.V1, temp_v1_82); }
            uint temp_v1_83 = c.V1; // sllv a1, v0, v1
            uint temp_v0_80 = c.V0;
            // The shift count is masked to 5 bits, so a voice number from 48 to 63 wraps back into
            // the high halfword. The halfword stores below keep only 16 bits, so any bit above 15
            // is dropped.
            c.A1 = temp_v0_80 << ((int)temp_v1_83 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, (int)temp_v1_83 & 31, c.A1, temp_v0_80); }
        }
        else
        {
            c.V0 = 0x1u; // addiu v0, zero, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint temp_v1_81 = c.V1; // sllv a2, v0, v1
            uint temp_v0_79 = c.V0;
            c.A2 = temp_v0_79 << ((int)temp_v1_81 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, (int)temp_v1_81 & 31, c.A2, temp_v0_79); }
            c.A1 = 0u; // or a1, zero, zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        }

        c.V0 = 0x8008_0000u; // lui v0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // lbu v0, -0x1774(v0)
        c.V0 = ps.ReadU8(c.V0 - 0x1774);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint temp_v0_81 = c.V0; // andi v0, v0, 0x4
        c.V0 = temp_v0_81 & 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x4, c.V0, temp_v0_81); }

        if (c.V0 == 0u) // beq v0, zero
        {
            // With the flag clear, the voice bit is inverted and ANDed in, so only that bit is
            // cleared. The halfword that gets a zero mask is ANDed with all ones and stays the
            // same.
            uint temp_zero = 0u; // nor v1, zero, a2
            uint temp_a2_12 = c.A2;
            c.V1 = ~(temp_zero | temp_a2_12);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 6, c.V1, temp_zero, temp_a2_12); }
            c.V0 = 0x8008_0000u; // lui v0, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lh v0, -0x1f84(v0)
            c.V0 = ps.ReadU16(c.V0 - 0x1F84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 0x1F84, c.V0); }
            uint temp_v0_83 = c.V0; // and v0, v0, v1
            uint temp_v1_85 = c.V1;
            c.V0 = temp_v0_83 & temp_v1_85;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_83, temp_v1_85); }
            c.At = 0x8008_0000u; // lui at, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sh v0, -0x1f84(at)
            ps.WriteU16(c.At - 8068, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 8068, c.V0); }
            c.V0 = 0x8008_0000u; // lui v0, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lh v0, -0x1f82(v0)
            c.V0 = ps.ReadU16(c.V0 - 0x1F82);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 0x1F82, c.V0); }
            uint temp_zero_2 = 0u; // nor v1, zero, a1
            uint temp_a1_16 = c.A1;
            c.V1 = ~(temp_zero_2 | temp_a1_16);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 5, c.V1, temp_zero_2, temp_a1_16); }
            uint temp_v0_84 = c.V0; // and v0, v0, v1
            uint temp_v1_86 = c.V1;
            c.V0 = temp_v0_84 & temp_v1_86;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_84, temp_v1_86); }
            c.At = 0x8008_0000u; // lui at, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sh v0, -0x1f82(at)
            ps.WriteU16(c.At - 8066, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 8066, c.V0); }
        }
        else
        {
            // With the flag set, the voice bit is ORed into both halves of the pair. The half with
            // a zero mask stays the same.
            uint temp_zero_5 = 0u; // nor v1, zero, a2
            uint temp_a2_13 = c.A2;
            c.V1 = ~(temp_zero_5 | temp_a2_13);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 6, c.V1, temp_zero_5, temp_a2_13); }
            c.V0 = 0x8008_0000u; // lui v0, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lh v0, -0x1f84(v0)
            c.V0 = ps.ReadU16(c.V0 - 0x1F84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 0x1F84, c.V0); }
            c.V1 = 0x8008_0000u; // lui v1, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // lh v1, -0x1f82(v1)
            c.V1 = ps.ReadU16(c.V1 - 0x1F82);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x1F82, c.V1); }
            uint temp_v0_82 = c.V0; // or v0, v0, a2
            uint temp_a2_14 = c.A2;
            c.V0 = temp_v0_82 | temp_a2_14;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, temp_v0_82, temp_a2_14); }
            uint temp_v1_84 = c.V1; // or v1, v1, a1
            uint temp_a1_17 = c.A1;
            c.V1 = temp_v1_84 | temp_a1_17;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 5, c.V1, temp_v1_84, temp_a1_17); }
            c.At = 0x8008_0000u; // lui at, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sh v0, -0x1f84(at)
            ps.WriteU16(c.At - 8068, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 8068, c.V0); }
            c.At = 0x8008_0000u; // lui at, 0x8008
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sh v1, -0x1f82(at)
            ps.WriteU16(c.At - 8066, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.At - 8066, c.V1); }
        }

        // The key-on pair at 0x8007E078 and 0x8007E07A gains this voice's bit. The key-off pair at
        // 0x8007E778 and 0x8007E77A is then cleared of every bit in the updated key-on mask. So a
        // voice is never left marked for both key-on and key-off.
        c.V1 = 0x8008_0000u; // lui v1, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // lh v1, -0x1f88(v1)
        c.V1 = ps.ReadU16(c.V1 - 0x1F88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 0x1F88, c.V1); }
        c.A0 = 0x8008_0000u; // lui a0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // lh a0, -0x1f86(a0)
        c.A0 = ps.ReadU16(c.A0 - 0x1F86);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 - 0x1F86, c.A0); }
        c.V0 = 0x8008_0000u; // lui v0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // lh v0, -0x1888(v0)
        c.V0 = ps.ReadU16(c.V0 - 0x1888);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 0x1888, c.V0); }
        uint temp_v1_87 = c.V1; // or v1, v1, a2
        uint temp_a2_15 = c.A2;
        c.V1 = temp_v1_87 | temp_a2_15;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 6, c.V1, temp_v1_87, temp_a2_15); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // sh v1, -0x1f88(at)
        ps.WriteU16(c.At - 8072, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.At - 8072, c.V1); }
        // The inverse is taken from the key-on value after the OR. Any voice already waiting for
        // key-on is also removed from key-off here, not just this voice.
        uint temp_v1_88 = c.V1; // nor v1, zero, v1
        uint temp_zero_3 = 0u;
        c.V1 = ~(temp_zero_3 | temp_v1_88);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 3, c.V1, temp_zero_3, temp_v1_88); }
        uint temp_v0_85 = c.V0; // and v0, v0, v1
        uint temp_v1_89 = c.V1;
        c.V0 = temp_v0_85 & temp_v1_89;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_85, temp_v1_89); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // sh v0, -0x1888(at)
        ps.WriteU16(c.At - 6280, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 6280, c.V0); }
        c.V0 = 0x8008_0000u; // lui v0, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // lh v0, -0x1886(v0)
        c.V0 = ps.ReadU16(c.V0 - 0x1886);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 0x1886, c.V0); }
        // The second halves are updated the same way as the first, and in the same order. The
        // key-on write comes before the key-off mask is formed, because that mask is built from
        // the new key-on value.
        uint temp_a0_25 = c.A0; // or a0, a0, a1
        uint temp_a1_18 = c.A1;
        c.A0 = temp_a0_25 | temp_a1_18;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 5, c.A0, temp_a0_25, temp_a1_18); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // sh a0, -0x1f86(at)
        ps.WriteU16(c.At - 8070, (ushort)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.At - 8070, c.A0); }
        uint temp_a0_26 = c.A0; // nor a0, zero, a0
        uint temp_zero_4 = 0u;
        c.A0 = ~(temp_zero_4 | temp_a0_26);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 0, 4, c.A0, temp_zero_4, temp_a0_26); }
        uint temp_v0_86 = c.V0; // and v0, v0, a0
        uint temp_a0_27 = c.A0;
        c.V0 = temp_v0_86 & temp_a0_27;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_v0_86, temp_a0_27); }
        c.At = 0x8008_0000u; // lui at, 0x8008
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // sh v0, -0x1886(at)
        ps.WriteU16(c.At - 6278, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 6278, c.V0); }
        uint temp_sp_2 = c.SP; // addiu sp, sp, 0x10
        c.SP = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 16, c.SP, temp_sp_2); }
        return;
    }
}
