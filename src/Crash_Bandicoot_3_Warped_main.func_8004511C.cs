/*
 * Interpolates a value inside one triangle of a grid cell from two fixed-point coordinates, and
 * can also write a three-word vector built from the two slopes. T8 and T9 are each split into a
 * 10-bit fraction and an integer index. The fractions pick one of the cell's two triangles, and
 * func_80044F74 is called with that triangle's three corner index pairs. The values it leaves in
 * S0, S1 and S2 are blended with the fractions into S5. If A0 is non-zero, the negated slopes feed
 * func_8003D9DC, and three words divided by its result are stored at A0. S5 is returned in V0, and
 * the frame is unwound through a stack pointer read at V1. When Pgxp.CpuTracking is on, each step
 * is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004511C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // A0 is kept in S3 because A0 is overwritten as a call argument. S3 later decides whether
        // the vector is written, and is also the address it is written to.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(19, 4, c.S3);
        // The word at A2+0xA0 goes straight into GTE register 8, in the load-to-coprocessor form,
        // rather than into a CPU register.
        var src = ram.ReadU32(c.A2 + 0xA0);
        Gte.Write(8, src);
        PgxpCpu.Lwc2(8, c.A2 + 0xA0, src);
        // The words at A2+0xA4, +0xA8 and +0xAC are read into T2, T3 and T7 here, before A2 is
        // reused as a call argument on either path.
        c.T2 = ram.ReadU32(c.A2 + 0xA4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(10, c.A2 + 0xA4, c.T2);
        c.T3 = ram.ReadU32(c.A2 + 0xA8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(11, c.A2 + 0xA8, c.T3);
        c.T7 = ram.ReadU32(c.A2 + 0xAC);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(15, c.A2 + 0xAC, c.T7);
        uint prev_24 = c.T8;
        // The arithmetic shift drops the low 8 bits and keeps the sign. What remains is 10
        // fraction bits above an integer index.
        c.T8 = (uint)((int)c.T8 >> 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(24, 24, 8, c.T8, prev_24);
        uint prev_25 = c.T9;
        c.T9 = (uint)((int)c.T9 >> 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(25, 25, 8, c.T9, prev_25);
        uint prev_24_2 = c.T8;
        // T5 and T6 are the fractions, 0 to 1023, where 1024 stands for a whole cell.
        c.T5 = (c.T8 & 0x3FFu);
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(13, 24, 1023, c.T5, prev_24_2);
        uint prev_25_2 = c.T9;
        c.T6 = (c.T9 & 0x3FFu);
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(14, 25, 1023, c.T6, prev_25_2);
        uint prev_24_3 = c.T8;
        // The index uses a logical shift, so a negative shifted T8 gives a large T0 rather than a
        // negative one.
        c.T0 = c.T8 >> 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(8, 24, 10, c.T0, prev_24_3);
        uint prev_25_3 = c.T9;
        c.T1 = c.T9 >> 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(9, 25, 10, c.T1, prev_25_3);
        uint prev_13 = c.T5;
        uint prev_14 = c.T6;
        c.T8 = prev_13 + prev_14;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(24, 13, 14, c.T8, prev_13, prev_14);
        uint prev_24_4 = c.T8;
        // T8 becomes fracX + fracY - 1024. It is non-negative when the point lies in the far
        // triangle of the cell.
        c.T8 = c.T8 - 0x400;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(24, 24, -1024, c.T8, prev_24_4);
        // Example: shifted T8 = 5420 gives T0 5 and T5 300. Shifted T9 = 3872 gives T1 3 and T6
        // 800. Since 300 + 800 - 1024 = 76 is non-negative, this branch runs.
        if ((int)c.T8 >= 0)
        {
            // Far triangle: T8/T9 get corner (T0+1, T1+1), A0/A1 get (T0, T1+1), and A2/A3 get
            // (T0+1, T1). The second index is scaled by 256. In the example these are 6/1024,
            // 5/1024 and 6/768.
            uint prev_9 = c.T1;
            c.T1 = (c.T1 << 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(9, 9, 8, c.T1, prev_9);
            uint prev_0_2 = c.T0;
            c.T8 = c.T0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(24, 8, 1, c.T8, prev_0_2);
            uint prev_1_2 = c.T1;
            c.T9 = prev_1_2 + 0x100;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(25, 9, 256, c.T9, prev_1_2);
            c.A0 = c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 8, c.A0);
            uint prev_1_3 = c.T1;
            c.A1 = prev_1_3 + 0x100;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 9, 256, c.A1, prev_1_3);
            uint prev_0_3 = c.T0;
            c.A2 = prev_0_3 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 8, 1, c.A2, prev_0_3);
            c.A3 = c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(7, 9, c.A3);
            c.RA = 0x800451BC;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80044F74(c, m);
            // S0, S1 and S2 are read as func_80044F74 leaves them. Here S0 is the value at the
            // shared corner, and the differences are taken relative to it.
            uint prev_17_2 = c.S1;
            uint prev_16_4 = c.S0;
            c.A2 = prev_17_2 - prev_16_4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(6, 17, 16, c.A2, prev_17_2, prev_16_4);
            uint prev_18_2 = c.S2;
            uint prev_16_5 = c.S0;
            c.A3 = prev_18_2 - prev_16_5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 18, 16, c.A3, prev_18_2, prev_16_5);
            // The fractions are measured from the opposite corner in this triangle, so each is
            // replaced by 1024 minus itself. In the example, T5 becomes 724 and T6 becomes 224.
            c.T8 = 0x400;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(24, c.T8);
            uint prev_24_8 = c.T8;
            uint prev_13_3 = c.T5;
            c.T5 = prev_24_8 - prev_13_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(13, 24, 13, c.T5, prev_24_8, prev_13_3);
            uint prev_24_9 = c.T8;
            uint prev_14_3 = c.T6;
            c.T6 = prev_24_9 - prev_14_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(14, 24, 14, c.T6, prev_24_9, prev_14_3);
            uint prev_6_2 = c.A2;
            uint prev_13_4 = c.T5;
            // The signed 64-bit product is split into LO and HI as the MIPS mult does. Only LO is
            // used, then shifted right by 10, which divides by 1024 and rounds toward negative
            // infinity.
            long result_signed_16240 = (long)(int)prev_6_2 * (long)(int)prev_13_4;
            c.LO = (uint)result_signed_16240;
            c.HI = (uint)(result_signed_16240 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(6, 13, c.HI, c.LO, prev_6_2, prev_13_4, true);
            c.T8 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(24, c.T8, c.LO);
            uint prev_24_10 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 10);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(24, 24, 10, c.T8, prev_24_10);
            uint prev_24_11 = c.T8;
            uint prev_16_6 = c.S0;
            c.T8 = prev_24_11 + prev_16_6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(24, 24, 16, c.T8, prev_24_11, prev_16_6);
            uint prev_7_2 = c.A3;
            uint prev_14_4 = c.T6;
            long result_signed_20248 = (long)(int)prev_7_2 * (long)(int)prev_14_4;
            c.LO = (uint)result_signed_20248;
            c.HI = (uint)(result_signed_20248 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(7, 14, c.HI, c.LO, prev_7_2, prev_14_4, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            uint prev_25_6 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 10);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(25, 25, 10, c.T9, prev_25_6);
            uint prev_24_12 = c.T8;
            uint prev_25_7 = c.T9;
            // S5 = S0 + (dA*wA >> 10) + (dB*wB >> 10). This is the interpolated result later
            // returned in V0.
            c.S5 = prev_24_12 + prev_25_7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(21, 24, 25, c.S5, prev_24_12, prev_25_7);
            // The differences are recomputed reversed because this triangle's corners are
            // mirrored. Both branches therefore leave A2 and A3 as the change in value for +1 in
            // the first and second index.
            uint prev_16_7 = c.S0;
            uint prev_17_3 = c.S1;
            c.A2 = prev_16_7 - prev_17_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(6, 16, 17, c.A2, prev_16_7, prev_17_3);
            uint prev_16_8 = c.S0;
            uint prev_18_3 = c.S2;
            c.A3 = prev_16_8 - prev_18_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 16, 18, c.A3, prev_16_8, prev_18_3);
        }
        else
        {
            // Near triangle: T8/T9 get (T0, T1), A0/A1 get (T0+1, T1), and A2/A3 get (T0, T1+1),
            // with the second index again scaled by 256.
            uint prev_9 = c.T1;
            c.T1 = (c.T1 << 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(9, 9, 8, c.T1, prev_9);
            c.T8 = c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(24, 8, c.T8);
            c.T9 = c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(25, 9, c.T9);
            uint prev_0 = c.T0;
            c.A0 = c.T0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 8, 1, c.A0, prev_0);
            c.A1 = c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 9, c.A1);
            c.A2 = c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 8, c.A2);
            uint prev_1 = c.T1;
            c.A3 = c.T1 + 0x100;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 9, 256, c.A3, prev_1);
            c.RA = 0x80045174;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80044F74(c, m);
            uint prev_17 = c.S1;
            uint prev_16 = c.S0;
            c.A2 = prev_17 - prev_16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(6, 17, 16, c.A2, prev_17, prev_16);
            uint prev_18 = c.S2;
            uint prev_16_2 = c.S0;
            c.A3 = prev_18 - prev_16_2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 18, 16, c.A3, prev_18, prev_16_2);
            uint prev_6 = c.A2;
            uint prev_13_2 = c.T5;
            long result_signed_14051 = (long)(int)prev_6 * (long)(int)prev_13_2;
            c.LO = (uint)result_signed_14051;
            c.HI = (uint)(result_signed_14051 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(6, 13, c.HI, c.LO, prev_6, prev_13_2, true);
            c.T8 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(24, c.T8, c.LO);
            uint prev_24_5 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 10);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(24, 24, 10, c.T8, prev_24_5);
            uint prev_24_6 = c.T8;
            uint prev_16_3 = c.S0;
            // Example: S0 100, S1 200, S2 50, T5 512, T6 256. A2 = 100 gives 50, so T8 = 150. A3 =
            // -50 gives -12800 >> 10 = -13. S5 is 137.
            c.T8 = prev_24_6 + prev_16_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(24, 24, 16, c.T8, prev_24_6, prev_16_3);
            uint prev_7 = c.A3;
            uint prev_14_2 = c.T6;
            long result_signed_9332 = (long)(int)prev_7 * (long)(int)prev_14_2;
            c.LO = (uint)result_signed_9332;
            c.HI = (uint)(result_signed_9332 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(7, 14, c.HI, c.LO, prev_7, prev_14_2, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            uint prev_25_4 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 10);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(25, 25, 10, c.T9, prev_25_4);
            uint prev_24_7 = c.T8;
            uint prev_25_5 = c.T9;
            c.S5 = prev_24_7 + prev_25_5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(21, 24, 25, c.S5, prev_24_7, prev_25_5);
        }
        // A zero A0 means no vector is written. Only A2 is negated on that path.
        if (c.S3 == 0)
        {
            uint prev_0 = 0;
            uint prev_6 = c.A2;
            c.A2 = prev_0 - prev_6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(6, 0, 6, c.A2, prev_0, prev_6);
        }
        else
        {
            uint prev_0 = 0;
            uint prev_6 = c.A2;
            c.A2 = prev_0 - prev_6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(6, 0, 6, c.A2, prev_0, prev_6);
            uint prev_6_2 = c.A2;
            // The negated slope is shifted right by 5, rounding toward negative infinity. For
            // example, -100 becomes -4.
            c.S0 = (uint)((int)c.A2 >> 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(16, 6, 5, c.S0, prev_6_2);
            uint prev_16_9 = c.S0;
            uint prev_16_10 = c.S0;
            long result_signed_5163 = (long)(int)prev_16_9 * (long)(int)prev_16_10;
            c.LO = (uint)result_signed_5163;
            c.HI = (uint)(result_signed_5163 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(16, 16, c.HI, c.LO, prev_16_9, prev_16_10, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(6, c.A2, c.LO);
            // 0x1000000 is 4096 squared, the square of the fixed middle component.
            c.T8 = 0x1000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(24, c.T8);
            uint prev_6_3 = c.A2;
            uint prev_24_13 = c.T8;
            c.A2 = prev_6_3 + prev_24_13;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(6, 6, 24, c.A2, prev_6_3, prev_24_13);
            uint prev_0_2 = 0;
            uint prev_7 = c.A3;
            c.A3 = prev_0_2 - prev_7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 0, 7, c.A3, prev_0_2, prev_7);
            uint prev_7_2 = c.A3;
            c.S1 = (uint)((int)c.A3 >> 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(17, 7, 5, c.S1, prev_7_2);
            uint prev_17_4 = c.S1;
            uint prev_17_5 = c.S1;
            long result_signed_1640 = (long)(int)prev_17_4 * (long)(int)prev_17_5;
            c.LO = (uint)result_signed_1640;
            c.HI = (uint)(result_signed_1640 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(17, 17, c.HI, c.LO, prev_17_4, prev_17_5, true);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(7, c.A3, c.LO);
            uint prev_6_4 = c.A2;
            uint prev_7_3 = c.A3;
            // A0 becomes S0² + 4096² + S1², the squared length of (S0, 4096, S1). This is passed
            // to func_8003D9DC, whose result comes back in V0.
            c.A0 = prev_6_4 + prev_7_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 6, 7, c.A0, prev_6_4, prev_7_3);
            c.RA = 0x8004522C;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003D9DC(c, m);
            uint prev_16_11 = c.S0;
            // Shifting left by 12 multiplies by 4096, so each stored quotient keeps the same 4096
            // scale. For example, with S0 = S1 = 0 and V0 = 4096, the three words are 0, 4096 and
            // 0.
            c.S0 = (c.S0 << 12);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(16, 16, 12, c.S0, prev_16_11);
            uint prev_16_12 = c.S0;
            uint prev_2 = c.V0;
            // As on the MIPS div, a zero divisor leaves LO and HI unchanged. LO still holds S1²,
            // so that value is what gets stored.
            if (prev_2 != 0)
            {
                // 0x80000000 divided by -1 overflows, and C# integer division would throw. This
                // case is set to quotient 0x80000000 with remainder 0 instead.
                if (prev_16_12 == 0x80000000 && prev_2 == 0xFFFFFFFF)
                {
                    c.LO = (uint)0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)prev_16_12 / (int)prev_2);
                    c.HI = (uint)((int)prev_16_12 % (int)prev_2);
                }
            }
            if (Pgxp.CpuTracking)
                PgxpCpu.Div(16, 2, c.HI, c.LO, prev_16_12, prev_2, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            ram.WriteU32(c.S3, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S3, c.T9);
            // The middle word is 4096*4096 divided by V0.
            c.T8 = 0x1000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(24, c.T8);
            uint prev_24_14 = c.T8;
            uint prev_2_2 = c.V0;
            if (prev_2_2 != 0)
            {
                if (prev_24_14 == 0x80000000 && prev_2_2 == 0xFFFFFFFF)
                {
                    c.LO = (uint)0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)prev_24_14 / (int)prev_2_2);
                    c.HI = (uint)((int)prev_24_14 % (int)prev_2_2);
                }
            }
            if (Pgxp.CpuTracking)
                PgxpCpu.Div(24, 2, c.HI, c.LO, prev_24_14, prev_2_2, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            ram.WriteU32(c.S3 + 0x4, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S3 + 0x4, c.T9);
            uint prev_17_6 = c.S1;
            c.S1 = (c.S1 << 12);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(17, 17, 12, c.S1, prev_17_6);
            uint prev_17_7 = c.S1;
            uint prev_2_3 = c.V0;
            if (prev_2_3 != 0)
            {
                if (prev_17_7 == 0x80000000 && prev_2_3 == 0xFFFFFFFF)
                {
                    c.LO = (uint)0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)prev_17_7 / (int)prev_2_3);
                    c.HI = (uint)((int)prev_17_7 % (int)prev_2_3);
                }
            }
            if (Pgxp.CpuTracking)
                PgxpCpu.Div(17, 2, c.HI, c.LO, prev_17_7, prev_2_3, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            ram.WriteU32(c.S3 + 0x8, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S3 + 0x8, c.T9);
        }
        // The interpolated value in S5 is returned in V0 before S5 is restored.
        c.V0 = c.S5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 21, c.V0);
        // SP is not simply popped. It is reloaded from the word at V1, and RA from V1+0x384, so V1
        // must hold that address on both paths.
        c.SP = ram.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(29, c.V1, c.SP);
        c.RA = ram.ReadU32(c.V1 + 0x384);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.V1 + 0x384, c.RA);
        // FP, GP, T9, T8 and S7 down to S0 are restored from offsets 0x3C to 0x10 of the frame
        // just reloaded.
        c.FP = ram.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 0x3C, c.FP);
        c.GP = ram.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(28, c.SP + 0x38, c.GP);
        c.T9 = ram.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(25, c.SP + 0x34, c.T9);
        c.T8 = ram.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.SP + 0x30, c.T8);
        c.S7 = ram.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 0x2C, c.S7);
        c.S6 = ram.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 0x28, c.S6);
        c.S5 = ram.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 0x24, c.S5);
        c.S4 = ram.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
        c.S3 = ram.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = ram.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = ram.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = ram.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        uint prev_29 = c.SP;
        // Adding 0x40 releases the 64-byte frame whose saved registers were read above.
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 64, c.SP, prev_29);
    }
}
