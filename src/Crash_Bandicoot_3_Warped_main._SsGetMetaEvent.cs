/*
 * Reads a three-byte big-endian value from a per-record byte stream and derives several 16-bit and
 * 32-bit record fields from it. A0 selects a base address from a word table, and A1 picks a
 * 176-byte record at that base. The record's first word is a byte cursor, which is moved past the
 * three bytes. A constant of 60,000,000 is divided by the decoded value, the quotient is stored at
 * record+148, and it is scaled through the halfword at record+80 and a global word to fill
 * record+82 and record+84. _SsReadDeltaValue is then called with the same two selectors, and its
 * V0 result is stored at record+144.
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
    /// Arguments arrive in A0 and A1 by the MIPS register convention. S0 and RA are saved in a
    /// 24-byte stack frame and restored before returning, so the caller gets them back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsGetMetaEvent(CpuContext c, IMemory m)
    {
        // Each `if (Pgxp.CpuTracking)` line repeats the operation before it for the precision
        // tracker, using MIPS register numbers (29 is SP, 8 is T0, 16 is S0). The byte loads call
        // Invalidate on their target register instead.
        var mem = (PSMemory)m;

        // Reserves the frame, with the saved words at SP+16 and SP+20; the matching +24 at the end
        // must restore SP exactly.
        uint previousFunctionAddress = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, previousFunctionAddress);
        // This is only the upper half of the dividend; the OR with 34560 further down completes T0
        // as 0x03938700, which is 60,000,000.
        c.T0 = 59965440;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // Shifting left 16 and then arithmetic right 14 sign-extends the low halfword of A0 and
        // multiplies it by 4, giving a word offset; for A0 = 0xFFFF the offset is -4.
        uint previousT0Value = c.A0;
        c.A2 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 16, c.A2, previousT0Value);
        uint previousA2Value = c.A2;
        c.A2 = (uint)((int)c.A2 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 14, c.A2, previousA2Value);
        // Sign-extends the low halfword of A1, so 0xFFFF becomes -1.
        uint previousA1Value = c.A1;
        c.V1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, previousA1Value);
        uint previousV1Value = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, previousV1Value);
        // Builds 2*A1 + A1 = 3*A1, shifts to 12*A1, then subtracts to get 11*A1; the later shift
        // by 4 makes it 176*A1, so A1 = 2 gives a byte offset of 352.
        uint previousV1Value2 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, previousV1Value2);
        uint tempU32_1 = c.V0;
        uint tempU32_2 = c.V1;
        c.V0 = tempU32_1 + tempU32_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tempU32_1, tempU32_2);
        uint previousV0Value = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, previousV0Value);
        uint tempU32_3 = c.V0;
        uint tempU32_4 = c.V1;
        c.V0 = tempU32_3 - tempU32_4;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tempU32_3, tempU32_4);
        // RA must be saved because the call to _SsReadDeltaValue overwrites it, and S0 because it
        // becomes the record pointer.
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // 0x80070000 plus the A0 offset, minus 10256, addresses the table word for A0, which is
        // the base address of an array of 176-byte records.
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tempU32_5 = c.At;
        uint tempU32_6 = c.A2;
        c.At = tempU32_5 + tempU32_6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 6, c.At, tempU32_5, tempU32_6);
        c.V1 = mem.ReadU32(c.At - 10256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 10256u, c.V1);
        uint previousV0Value2 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, previousV0Value2);
        uint tempU32_7 = c.V1;
        uint tempU32_8 = c.V0;
        // S0 = base + 176*A1, and it stays the record pointer for the rest of the method; every
        // field below is an offset from it.
        c.S0 = tempU32_7 + tempU32_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, tempU32_7, tempU32_8);
        // The record's first word is a byte address. It is written back after each byte is read,
        // so it ends at its old value plus 3.
        c.A3 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0, c.A3);
        uint previousT0Value2 = c.T0;
        c.T0 = c.T0 | 34560;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 34560, c.T0, previousT0Value2);
        uint previousA3Value = c.A3;
        c.V0 = c.A3 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 1, c.V0, previousA3Value);
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        c.V0 = mem.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint previousA3Value2 = c.A3;
        c.V1 = c.A3 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, 2, c.V1, previousA3Value2);
        mem.WriteU32(c.S0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        c.A2 = mem.ReadU8(c.A3 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        uint previousA3Value3 = c.A3;
        c.V1 = c.A3 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, 3, c.V1, previousA3Value3);
        mem.WriteU32(c.S0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        c.V1 = mem.ReadU8(c.A3 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint previousV0Value3 = c.V0;
        // Joins the bytes big-endian: 0x07, 0xA1, 0x20 give 0x07A120 = 500,000. The result always
        // lies between 0 and 0xFFFFFF.
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, previousV0Value3);
        uint previousA2Value2 = c.A2;
        c.A2 = c.A2 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, previousA2Value2);
        uint tempU32_9 = c.V0;
        uint tempU32_10 = c.A2;
        c.V0 = tempU32_9 | tempU32_10;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, tempU32_9, tempU32_10);
        uint tempU32_11 = c.V0;
        uint tempU32_12 = c.V1;
        c.V0 = tempU32_11 | tempU32_12;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tempU32_11, tempU32_12);
        // Signed division of 60,000,000 by the decoded value; 500,000 gives a quotient of 120.
        // When the divisor is zero, LO and HI keep their previous contents.
        uint tempU32_13 = c.T0;
        uint tempU32_14 = c.V0;
        if (tempU32_14 != 0)
        {
            if (tempU32_13 == 2147483648u && tempU32_14 == 0xffffffffu)
            {
                // -0x8000_0000 / -1: C language UB, and HW can't calculate it either.
                // https://mips.fail/details/DIV/
                // > Division by -1 of the most negative integer (0xFFFFFFFF80000000) results in setting the remainder to zero, and setting LO to 0xFFFFFFFF80000000.
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)tempU32_13 / (int)tempU32_14);
                c.HI = (uint)((int)tempU32_13 % (int)tempU32_14);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(8, 2, c.HI, c.LO, tempU32_13, tempU32_14, true);
        // A zero divisor reaches Bios.Break after the divide, as in the usual MIPS divide check.
        if ((int)c.V0 == 0)
            Bios.Break(c, m);
        // This is the overflow check for 0x80000000 / -1. It breaks only when the divisor is -1
        // and T0 equals 0x80000000, and both paths leave At at 0x80000000.
        c.At = 0xffffffffu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.V0 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.T0 == c.At)
                Bios.Break(c, m);
        }
        // T0 holds the quotient (120 in the example) until it is stored and then reused as a
        // scratch register.
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        // The signed halfword at record+80 is multiplied by the quotient, and only the low 32 bits
        // in LO are used.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 80u, c.V0);
        uint tempU32_15 = c.V0;
        uint tempU32_16 = c.T0;
        long tempU64 = (long)((int)tempU32_15) * (long)((int)tempU32_16);
        c.LO = (uint)tempU64;
        c.HI = (uint)(tempU64 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 8, c.HI, c.LO, tempU32_15, tempU32_16, true);
        // Loads a global word from 0x80070000 - 10260 into A2. It sets both the threshold and the
        // divisors below.
        c.A2 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = mem.ReadU32(c.A2 - 10260u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 10260u, c.A2);
        uint previousA2Value3 = c.A2;
        c.V1 = c.A2 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 4, c.V1, previousA2Value3);
        // Stores the quotient at record+148; the next branch reads it back from memory.
        mem.WriteU32(c.S0 + 148u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 148u, c.T0);
        uint tempU32_17 = c.V1;
        uint tempU32_18 = c.A2;
        // 16*A2 - A2 gives 15*A2 in T0, and A3 = 60*A2. T0 = 15*A2 is reused later to form half of
        // that divisor.
        c.T0 = tempU32_17 - tempU32_18;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 3, 6, c.T0, tempU32_17, tempU32_18);
        uint previousT0Value3 = c.T0;
        c.A3 = c.T0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 2, c.A3, previousT0Value3);
        // T1 = field80 * quotient. The shift-add-shift sequence forms 10*T1, which is compared
        // unsigned with 60*A2 to choose the branch.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint previousT1Value = c.T1;
        c.V0 = c.T1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 2, c.V0, previousT1Value);
        uint tempU32_19 = c.V0;
        uint tempU32_20 = c.T1;
        c.V0 = tempU32_19 + tempU32_20;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, tempU32_19, tempU32_20);
        uint previousV0Value4 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, previousV0Value4);
        uint tempU32_21 = c.V0;
        uint tempU32_22 = c.A3;
        c.V0 = tempU32_21 < tempU32_22 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 7, c.V0, tempU32_21, tempU32_22);
        // Taken when 10*T1 >= 60*A2. Example: field80 = 480, quotient 120 and A2 = 60 give T1 =
        // 57,600, and 576,000 is not below 3,600.
        if (c.V0 == 0u)
        {
            uint previousA2Value4 = c.A2;
            c.V1 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 2, c.V1, previousA2Value4);
            // Reloads field80 and the stored quotient, forms 10*(field80*quotient) and divides it
            // unsigned by 60*A2; in the example, 576,000 / 3,600 gives 160 with remainder 0.
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 80u, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
            uint tempU32_29 = c.V1;
            uint tempU32_30 = c.V0;
            long tempU64_2 = (long)((int)tempU32_29) * (long)((int)tempU32_30);
            c.LO = (uint)tempU64_2;
            c.HI = (uint)(tempU64_2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tempU32_29, tempU32_30, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            uint previousV1Value4 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, previousV1Value4);
            uint tempU32_31 = c.V0;
            uint tempU32_32 = c.V1;
            c.V0 = tempU32_31 + tempU32_32;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tempU32_31, tempU32_32);
            uint previousV0Value6 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, previousV0Value6);
            uint tempU32_33 = c.V0;
            uint tempU32_34 = c.A3;
            if (tempU32_34 != 0)
            {
                c.LO = tempU32_33 / tempU32_34;
                c.HI = tempU32_33 % tempU32_34;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 7, c.HI, c.LO, tempU32_33, tempU32_34, false);
            // The divisor is zero when 60*A2 is zero; LO and HI are then left unchanged and
            // Bios.Break runs.
            if ((int)c.A3 == 0)
                Bios.Break(c, m);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            // The same product and division are repeated so that HI supplies the remainder, while
            // A2 already holds the quotient from the first pass.
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 80u, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
            uint tempU32_35 = c.V1;
            uint tempU32_36 = c.V0;
            long tempU64_3 = (long)((int)tempU32_35) * (long)((int)tempU32_36);
            c.LO = (uint)tempU64_3;
            c.HI = (uint)(tempU64_3 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tempU32_35, tempU32_36, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            uint previousV1Value5 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, previousV1Value5);
            uint tempU32_37 = c.V0;
            uint tempU32_38 = c.V1;
            c.V0 = tempU32_37 + tempU32_38;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tempU32_37, tempU32_38);
            uint previousV0Value7 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, previousV0Value7);
            uint tempU32_39 = c.V0;
            uint tempU32_40 = c.A3;
            if (tempU32_40 != 0)
            {
                c.LO = tempU32_39 / tempU32_40;
                c.HI = tempU32_39 % tempU32_40;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 7, c.HI, c.LO, tempU32_39, tempU32_40, false);
            if ((int)c.A3 == 0)
                Bios.Break(c, m);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // On this path, record+82 gets 0xFFFF.
            c.V0 = 0xffffffffu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 82u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82u, c.V0);
            // 2*15*A2 = 30*A2 is half the divisor. Only a remainder above it rounds the quotient
            // up, so remainder 1,801 against 3,600 stores 161, while 1,800 keeps 160.
            uint previousT0Value4 = c.T0;
            c.V0 = c.T0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, previousT0Value4);
            uint tempU32_41 = c.V0;
            uint tempU32_42 = c.V1;
            c.V0 = tempU32_41 < tempU32_42 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, tempU32_41, tempU32_42);
            if (c.V0 == 0u)
            {
                mem.WriteU16(c.S0 + 84u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S0 + 84u, c.A2);
            }
            else
            {
                // Writes the plain quotient and then overwrites the same halfword with quotient +
                // 1; only the second write remains.
                mem.WriteU16(c.S0 + 84u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S0 + 84u, c.A2);
                uint previousA2Value6 = c.A2;
                c.V0 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 1, c.V0, previousA2Value6);
                mem.WriteU16(c.S0 + 84u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
            }
        }
        else
        {
            // Taken when 10*T1 < 60*A2. It forms 5*A2, then 80*A2 - 5*A2 = 75*A2, then 600*A2, and
            // divides that unsigned by T1. Example: A2 = 60, field80 = 1 and quotient 120 give
            // 36,000 / 120 = 300.
            uint previousA2Value5 = c.A2;
            c.V1 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 2, c.V1, previousA2Value5);
            uint tempU32_23 = c.V1;
            uint tempU32_24 = c.A2;
            c.V1 = tempU32_23 + tempU32_24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, tempU32_23, tempU32_24);
            uint previousV1Value3 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, previousV1Value3);
            uint tempU32_25 = c.V0;
            uint tempU32_26 = c.V1;
            c.V0 = tempU32_25 - tempU32_26;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tempU32_25, tempU32_26);
            uint previousV0Value5 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, previousV0Value5);
            uint tempU32_27 = c.V0;
            uint tempU32_28 = c.T1;
            if (tempU32_28 != 0)
            {
                c.LO = tempU32_27 / tempU32_28;
                c.HI = tempU32_27 % tempU32_28;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 9, c.HI, c.LO, tempU32_27, tempU32_28, false);
            // T1 is zero when, for example, field80 or the quotient is zero; the divide is then
            // skipped and Bios.Break runs.
            if ((int)c.T1 == 0)
                Bios.Break(c, m);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // Both record+82 and record+84 get the same truncated quotient, whereas the other path
            // writes 0xFFFF to +82.
            mem.WriteU16(c.S0 + 82u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82u, c.V0);
            mem.WriteU16(c.S0 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
        }
        // A0 and A1 are sign-extended to 16 bits again, so _SsReadDeltaValue receives the same
        // selectors this method used.
        uint previousA0Value = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, previousA0Value);
        uint previousA1Value2 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, previousA1Value2);
        uint previousA0Value2 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, previousA0Value2);
        uint previousA1Value3 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, previousA1Value3);
        // RA is set to the return address that a MIPS jump-and-link would leave; control still
        // comes back through the C# call.
        c.RA = 2147829892;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SsReadDeltaValue(c, m);
        // This store uses S0 after the call, so it relies on _SsReadDeltaValue keeping S0 as a
        // callee-saved register.
        mem.WriteU32(c.S0 + 144u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
        // Restores RA and S0 from the frame and then releases it, so SP matches its value on
        // entry.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint previousFunctionAddress2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, previousFunctionAddress2);
    }
}
