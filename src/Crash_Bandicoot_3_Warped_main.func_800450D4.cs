/*
 * Computes a value from two packed fixed-point coordinates by linear interpolation over part of a
 * unit cell, and can also write a three-word vector built from the same differences. The words at
 * A1 and A1+8 are split into integer parts (T0, T1) and 10-bit fractions (T5, T6). The sum of the
 * two fractions picks which coordinate pairs are passed to func_80044F74, and the values it leaves
 * in S0, S1 and S2 are blended into the V0 return value. When A0 is non-zero, the differences from
 * S0 are scaled and squared and passed to func_8003D9DC, and three quotients by its V0 are stored
 * at A0, A0+4 and A0+8. Each register step is mirrored to PgxpCpu while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800450D4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        var stackTop = c.SP;
        // Opens a 64-byte frame. Offsets 16 to 60 hold twelve saved registers, and the epilogue
        // reloads them from an SP that it reads back through V1.
        c.SP -= 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)-64, c.SP, stackTop);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ram.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        ram.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        ram.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.SP + 36, c.S5);
        ram.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(22, c.SP + 40, c.S6);
        ram.WriteU32(c.SP + 44, c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(23, c.SP + 44, c.S7);
        ram.WriteU32(c.SP + 48, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(24, c.SP + 48, c.T8);
        ram.WriteU32(c.SP + 52, c.T9);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(25, c.SP + 52, c.T9);
        ram.WriteU32(c.SP + 56, c.GP);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(28, c.SP + 56, c.GP);
        ram.WriteU32(c.SP + 60, c.FP);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(30, c.SP + 60, c.FP);
        // V1 keeps this fixed address for the rest of the function. SP is stored at its first word
        // and RA at +900, not in the frame, and the epilogue reads both back through V1.
        c.V1 = 0x1F800000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        ram.WriteU32(c.V1 + 900, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.V1 + 900, c.RA);
        ram.WriteU32(c.V1, c.SP);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(29, c.V1, c.SP);
        // Each input word is shifted right 8 (arithmetic), then split: & 0x3FF keeps a fraction
        // out of 1024, and a further logical >> 10 keeps the integer part. For example, 0x00123400
        // >> 8 = 0x1234 = 4660 = 4*1024 + 564, which gives integer part 4 and fraction 564.
        c.T8 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.A1, c.T8);
        c.T9 = ram.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(25, c.A1 + 8, c.T9);
        // S3 keeps the A0 argument. When it is zero, no vector is written; otherwise it is the
        // address of the three output words.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(19, 4, c.S3);
        {
            // The word at A2+160 goes straight into GTE data register 8 rather than into a CPU
            // register.
            var _v = ram.ReadU32(c.A2 + 160);
            Gte.Write(8, _v);
            PgxpCpu.Lwc2(8, c.A2 + 160, _v);
        }
        // T2, T3 and T7 are not read again in this function. They still hold these words when
        // func_80044F74 is called.
        c.T2 = ram.ReadU32(c.A2 + 164);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(10, c.A2 + 164, c.T2);
        c.T3 = ram.ReadU32(c.A2 + 168);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(11, c.A2 + 168, c.T3);
        c.T7 = ram.ReadU32(c.A2 + 172);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(15, c.A2 + 172, c.T7);
#pragma warning disable CS0675 // un-canonized sign-extending shift
        { var _old = c.T8; c.T8 = (uint)((int)c.T8 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 8, c.T8, _old); }
#pragma warning restore CS0675
#pragma warning disable CS0675 // un-canonized sign-extending shift
        { var _old = c.T9; c.T9 = (uint)((int)c.T9 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 8, c.T9, _old); }
#pragma warning restore CS0675
        { var _old = c.T8; c.T5 = c.T8 & 0x3FFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 24, 0x3FF, c.T5, _old); }
        { var _old = c.T9; c.T6 = c.T9 & 0x3FFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 25, 0x3FF, c.T6, _old); }
        { var _old = c.T8; c.T0 = c.T8 >> 10; if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 24, 10, c.T0, _old); }
        { var _old = c.T9; c.T1 = c.T9 >> 10; if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 25, 10, c.T1, _old); }
        { var _old = c.T5; var _rs = c.T5; var _rt = c.T6; c.T8 = c.T5 + c.T6; if (Pgxp.CpuTracking) PgxpCpu.Add(24, 13, 14, c.T8, _rs, _rt); }
        { var _old = c.T8; c.T8 = unchecked(c.T8 - 1024); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)-1024, c.T8, _old); }
        // Branches on T5+T6 >= 1024. For example, fractions 700 and 600 give 1300-1024 = 276 and
        // take this branch, while 300 and 200 give -524 and take the else branch.
        if ((int)(c.T8) >= 0)
        {
            { var _old = c.T1; c.T1 = c.T1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, _old); }
            {
                // T1 was just shifted left 8, so adding 256 steps its integer part by one, while
                // T0 steps by +1. This branch passes (T0, T1+256) in A0/A1, (T0+1, T1) in A2/A3
                // and (T0+1, T1+256) in T8/T9.
                var _rd = c.T0;
                var _rs = c.T0;
                c.T8 = c.T0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(24, 8, (short)1, c.T8, _rs);
            }
            {
                var _rd = c.T1;
                var _rs = c.T1;
                c.T9 = c.T1 + 256;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(25, 9, (short)256, c.T9, _rs);
            }
            c.A0 = c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 8, c.A0);
            {
                var _rd = c.T1;
                var _rs = c.T1;
                c.A1 = c.T1 + 256;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 9, (short)256, c.A1, _rs);
            }
            {
                var _rd = c.T0;
                var _rs = c.T0;
                c.A2 = c.T0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 8, (short)1, c.A2, _rs);
            }
            c.A3 = c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(7, 9, c.A3);
            c.RA = 0x800451BC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Everything after this call works on the values it leaves in S0, S1 and S2; the
            // argument registers are overwritten.
            func_80044F74(c, m);
            {
                var _rd = c.S1;
                var _rs = c.S1;
                var _rt = c.S0;
                // The differences of S1 and S2 from S0 are each scaled by one fraction and added
                // to S0.
                c.A2 = c.S1 - c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 17, 16, c.A2, _rs, _rt);
            }
            {
                var _rd = c.S2;
                var _rs = c.S2;
                var _rt = c.S0;
                c.A3 = c.S2 - c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 18, 16, c.A3, _rs, _rt);
            }
            // This branch complements both fractions to 1024-T5 and 1024-T6, so 700 and 600 become
            // 324 and 424.
            c.T8 = 1024;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(24, c.T8);
            {
                var _rd = c.T5;
                var _rs = c.T8;
                c.T5 = c.T8 - c.T5;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(13, 24, 13, c.T5, _rs, _rd);
            }
            {
                var _rd = c.T6;
                var _rs = c.T8;
                c.T6 = c.T8 - c.T6;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(14, 24, 14, c.T6, _rs, _rd);
            }
            { var _rs = c.A2; var _rt = c.T5; long _mult = (long)(int)_rs * (int)_rt; c.LO = (uint)_mult; c.HI = (uint)(_mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 13, c.HI, c.LO, _rs, _rt, true); }
            // Only the low 32 bits of the product are kept. The arithmetic shift right by 10 then
            // removes the 1024 scale of the fraction, rounding toward negative infinity.
            c.T8 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(24, c.T8, c.LO);
#pragma warning disable CS0675 // un-canonized sign-extending shift
            { var _old = c.T8; c.T8 = (uint)((int)c.T8 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 10, c.T8, _old); }
#pragma warning restore CS0675
            {
                var _rd = c.T8;
                var _rs = c.T8;
                var _rt = c.S0;
                c.T8 = c.T8 + c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(24, 24, 16, c.T8, _rs, _rt);
            }
            { var _rs = c.A3; var _rt = c.T6; long _mult = (long)(int)_rs * (int)_rt; c.LO = (uint)_mult; c.HI = (uint)(_mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 14, c.HI, c.LO, _rs, _rt, true); }
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
#pragma warning disable CS0675 // un-canonized sign-extending shift
            { var _old = c.T9; c.T9 = (uint)((int)c.T9 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 10, c.T9, _old); }
#pragma warning restore CS0675
            {
                // S5 = S0 + ((S1-S0)*(1024-T5) >> 10) + ((S2-S0)*(1024-T6) >> 10), which becomes
                // the return value.
                var _rd = c.S5;
                var _rs = c.T8;
                var _rt = c.T9;
                c.S5 = c.T8 + c.T9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(21, 24, 25, c.S5, _rs, _rt);
            }
            {
                // Here A2 and A3 are reversed to S0-S1 and S0-S2. After the later negation, this
                // branch therefore yields S1-S0 and S2-S0, while the else branch yields S0-S1 and
                // S0-S2.
                var _rd = c.A2;
                var _rs = c.S0;
                var _rt = c.S1;
                c.A2 = c.S0 - c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 16, 17, c.A2, _rs, _rt);
            }
            {
                var _rd = c.A3;
                var _rs = c.S0;
                var _rt = c.S2;
                c.A3 = c.S0 - c.S2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 16, 18, c.A3, _rs, _rt);
            }
        }
        else
        {
            { var _old = c.T1; c.T1 = c.T1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, _old); }
            // The else branch passes (T0, T1) in T8/T9, (T0+1, T1) in A0/A1 and (T0, T1+256) in
            // A2/A3, with T1 already shifted left 8.
            c.T8 = c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(24, 8, c.T8);
            c.T9 = c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(25, 9, c.T9);
            { var _old = c.T0; c.A0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, (short)1, c.A0, _old); }
            c.A1 = c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 9, c.A1);
            c.A2 = c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 8, c.A2);
            { var _old = c.T1; c.A3 = c.T1 + 256; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 9, (short)256, c.A3, _old); }
            c.RA = 0x80045174; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80044F74(c, m);
            {
                var _rd = c.S1;
                var _rs = c.S1;
                var _rt = c.S0;
                c.A2 = c.S1 - c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 17, 16, c.A2, _rs, _rt);
            }
            {
                var _rd = c.S2;
                var _rs = c.S2;
                var _rt = c.S0;
                c.A3 = c.S2 - c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 18, 16, c.A3, _rs, _rt);
            }
            { var _rs = c.A2; var _rt = c.T5; long _mult = (long)(int)_rs * (int)_rt; c.LO = (uint)_mult; c.HI = (uint)(_mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 13, c.HI, c.LO, _rs, _rt, true); }
            // The fractions are used uncomplemented here. For example, S0=1000, S1=2024, S2=0,
            // T5=300 and T6=200 give 1000 + (1024*300 >> 10) + (-1000*200 >> 10) = 1000 + 300 -
            // 196 = 1104 in S5.
            c.T8 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(24, c.T8, c.LO);
#pragma warning disable CS0675 // un-canonized sign-extending shift
            { var _old = c.T8; c.T8 = (uint)((int)c.T8 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 10, c.T8, _old); }
#pragma warning restore CS0675
            {
                var _rd = c.T8;
                var _rs = c.T8;
                var _rt = c.S0;
                c.T8 = c.T8 + c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(24, 24, 16, c.T8, _rs, _rt);
            }
            { var _rs = c.A3; var _rt = c.T6; long _mult = (long)(int)_rs * (int)_rt; c.LO = (uint)_mult; c.HI = (uint)(_mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 14, c.HI, c.LO, _rs, _rt, true); }
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
#pragma warning disable CS0675 // un-canonized sign-extending shift
            { var _old = c.T9; c.T9 = (uint)((int)c.T9 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 10, c.T9, _old); }
#pragma warning restore CS0675
            {
                var _rd = c.S5;
                var _rs = c.T8;
                var _rt = c.T9;
                c.S5 = c.T8 + c.T9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(21, 24, 25, c.S5, _rs, _rt);
            }
        }
        // With a zero output address, only A2 is negated and nothing is stored, so S5 is the only
        // result.
        if (c.S3 == 0)
        {
            {
                var _rd = c.A2;
                var _rt = c.A2;
                c.A2 = (uint)0 - c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 0, 6, c.A2, 0, _rt);
            }
        }
        else
        {
            {
                var _rd = c.A2;
                var _rt = c.A2;
                c.A2 = (uint)0 - c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 0, 6, c.A2, 0, _rt);
            }
            // Each negated difference is shifted right 5 (arithmetic) before squaring, and only
            // the low 32 bits of each square are kept in LO.
            c.S0 = (uint)((int)c.A2 >> 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(16, 6, 5, c.S0, c.A2);
            { var _rs = c.S0; var _rt = c.S0; long _mult = (long)(int)_rs * (int)_rt; c.LO = (uint)_mult; c.HI = (uint)(_mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, _rs, _rt, true); }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(6, c.A2, c.LO);
            // 0x1000000 is 4096*4096. A0 therefore becomes S0*S0 + 4096*4096 + S1*S1, the squared
            // length of (S0, 4096, S1), and the three stores below are that vector times 4096
            // divided by V0.
            c.T8 = 0x1000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(24, c.T8);
            {
                var _rd = c.A2;
                var _rs = c.A2;
                var _rt = c.T8;
                c.A2 = c.A2 + c.T8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 24, c.A2, _rs, _rt);
            }
            {
                var _rd = c.A3;
                var _rt = c.A3;
                c.A3 = (uint)0 - c.A3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 0, 7, c.A3, 0, _rt);
            }
            c.S1 = (uint)((int)c.A3 >> 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(17, 7, 5, c.S1, c.A3);
            { var _rs = c.S1; var _rt = c.S1; long _mult = (long)(int)_rs * (int)_rt; c.LO = (uint)_mult; c.HI = (uint)(_mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 17, c.HI, c.LO, _rs, _rt, true); }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(7, c.A3, c.LO);
            {
                var _rd = c.A0;
                var _rs = c.A2;
                var _rt = c.A3;
                c.A0 = c.A2 + c.A3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 6, 7, c.A0, _rs, _rt);
            }
            c.RA = 0x8004522C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8003D9DC receives the sum in A0, and its V0 result is the divisor for all three
            // quotients below.
            func_8003D9DC(c, m);
            { var _old = c.S0; c.S0 = c.S0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 12, c.S0, _old); }
            {
                var _rs = c.S0;
                var _rt = c.V0;
                // A zero divisor skips the division and leaves LO and HI unchanged, so the word
                // stored next is whatever LO already held.
                if (_rt != 0)
                {
                    // int.MinValue / -1 would throw OverflowException in C#, so that pair is given
                    // quotient 0x80000000 and remainder 0 directly.
                    if (_rs == 0x80000000u && _rt == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)_rs / (int)_rt));
                        c.HI = unchecked((uint)((int)_rs % (int)_rt));
                    }
                }
                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(16, 2, c.HI, c.LO, _rs, _rt, true);
            }
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            // The first output word is S0*4096/V0, truncated toward zero by C# integer division.
            // S0 was shifted left 12 just before.
            ram.WriteU32(c.S3, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S3, c.T9);
            c.T8 = 0x1000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(24, c.T8);
            {
                var _rs = c.T8;
                var _rt = c.V0;
                if (_rt != 0)
                {
                    if (_rs == 0x80000000u && _rt == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)_rs / (int)_rt));
                        c.HI = unchecked((uint)((int)_rs % (int)_rt));
                    }
                }
                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(24, 2, c.HI, c.LO, _rs, _rt, true);
            }
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            // The second output word is 0x1000000/V0, that is, 4096*4096/V0.
            ram.WriteU32(c.S3 + 4, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S3 + 4, c.T9);
            { var _old = c.S1; c.S1 = c.S1 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 12, c.S1, _old); }
            {
                var _rs = c.S1;
                var _rt = c.V0;
                if (_rt != 0)
                {
                    if (_rs == 0x80000000u && _rt == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)_rs / (int)_rt));
                        c.HI = unchecked((uint)((int)_rs % (int)_rt));
                    }
                }
                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(17, 2, c.HI, c.LO, _rs, _rt, true);
            }
            c.T9 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(25, c.T9, c.LO);
            // The third output word is S1*4096/V0, with S1 shifted left 12 the same way as S0.
            ram.WriteU32(c.S3 + 8, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S3 + 8, c.T9);
        }
        // Returns the blended value from whichever branch ran. It is taken before S5 is reloaded
        // below.
        c.V0 = c.S5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 21, c.V0);
        // SP and RA are read back from the fixed address through V1, not from the frame. The
        // return is therefore correct only if V1 and those two words are unchanged after both
        // calls.
        c.SP = ram.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(29, c.V1, c.SP);
        c.RA = ram.ReadU32(c.V1 + 900);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.V1 + 900, c.RA);
        // The other twelve registers reload from the restored SP's frame, in reverse of the order
        // they were saved.
        c.FP = ram.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 60, c.FP);
        c.GP = ram.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(28, c.SP + 56, c.GP);
        c.T9 = ram.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(25, c.SP + 52, c.T9);
        c.T8 = ram.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.SP + 48, c.T8);
        c.S7 = ram.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 44, c.S7);
        c.S6 = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // Closes the 64-byte frame opened at entry.
        var rdAdd296 = c.SP;
        c.SP += 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)64, c.SP, rdAdd296);
    }
}
