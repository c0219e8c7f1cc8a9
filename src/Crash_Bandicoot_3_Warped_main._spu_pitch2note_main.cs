/*
 * Converts a 16-bit pitch passed in A2 into a packed note value returned in V0, with A0 and A1 as
 * base values added to the high and low parts. It takes the pitch's highest set bit as the octave,
 * then walks 48 steps that each scale a fixed-point bound by 4155/4096, splitting each step into
 * 32 linear sub-steps to find a fine index from 0 to 1535, or 1536 if nothing matches. That index
 * is split into a unit (index/128) and a remainder (index%128). All state lives in CpuContext
 * registers, and each register write is mirrored to PgxpCpu, keyed by MIPS register number, when
 * tracking is on.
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
    /// Reads A0, A1 and A2 and leaves the result in V0. It also overwrites V1, A0, A2, A3 and
    /// T0–T8, plus LO and HI.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_pitch2note_main(CpuContext c, IMemory m)
    {
        // The A0 base is parked in T8 because A0 is reused as the pitch and then as a counter. It
        // is only read again near the end.
        c.T8 = c.A0; // addu $t8, $a0, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 4, c.T8);
        // Keeps an uncomplemented copy of the pitch before A2 is inverted on the next step. It
        // later becomes the comparand in A2.
        c.A0 = c.A2; // addu $a0, $a2, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        {
            uint _tmp = 0, _rv = c.A2;
            // A NOR with zero is a bitwise NOT. After the 0xffff mask, a 0 bit in A2 marks a set
            // bit of the pitch, so the scan below stops on the first zero.
            c.A2 = (~(_tmp | _rv)); // nor $a2, $zero, $a2
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 0, 6, c.A2, _tmp, _rv);
        }
        c.V1 = 0; // addu $v1, $zero, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        // T2 is the bit index being tested. It counts down from 15 so the first pitch bit found is
        // the highest one.
        c.T2 = 0xf; // addiu $t2, $zero, 0xf
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        {
            uint _tmp = c.A2;
            c.A2 = (uint)((ushort)0xffff & c.A2); // andi $a2, $a2, 0xffff
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xffff, c.A2, _tmp);
        }
        {
            uint _tmp = c.T2, _rt = c.A2;
            // A2 is at most 0xffff, so this arithmetic shift brings in no sign bits.
            c.V0 = (uint)((int)_rt >> (int)(_tmp & 31)); // sra $v0, $a2, ($t2 & 31)
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, (int)(_tmp & 31), c.V0, _rt);
        }
        // The scan leaves V1 as the index of the pitch's highest set bit. For example, pitch
        // 0x1000 gives V1 = 12. For pitch 0 or 1, V1 stays or becomes 0.
        while (true)
        {
            Interrupts.Poll(c, m);
            {
                uint _tmp = c.V0;
                c.V0 = (uint)((ushort)1 & c.V0); // andi $v0, $v0, 1
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _tmp);
            }
            // Bit T2 of the complement is 0, so bit T2 of the pitch is 1, and that index is kept
            // as the octave.
            if (c.V0 == 0)
            {
                c.V1 = c.T2; // addu $v1, $t2, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 10, c.V1);
                break;
            }
            {
                uint _tmp = c.T2;
                c.T2 = (uint)((short)-1 + (int)c.T2); // addiu $t2, $t2, -1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -1, c.T2, _tmp);
            }
            // Every bit has been tested without a match, which happens only for pitch 0. V1 is
            // left at 0.
            if ((int)c.T2 < 0)
            {
                {
                    uint _tmp = c.T2, _rt = c.A2;
                    // With T2 = -1 the shift count is 31, and V0 becomes 0 because A2 is 16 bits
                    // wide.
                    c.V0 = (uint)((int)_rt >> (int)(_tmp & 31)); // sra $v0, $a2, ($t2 & 31)
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, (int)(_tmp & 31), c.V0, _rt);
                }
                break;
            }
            {
                uint _tmp = c.T2, _rt = c.A2;
                c.V0 = (uint)((int)_rt >> (int)(_tmp & 31)); // sra $v0, $a2, ($t2 & 31)
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, (int)(_tmp & 31), c.V0, _rt);
            }
        }
        // T7 is the octave offset relative to bit 12. It is scaled by 12 at the end, so pitch
        // 0x1000 adds nothing.
        c.T7 = (c.V1 - 12); // addiu $t7, $v1, -12
        if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 3, -12, c.T7, c.V1);
        c.V0 = 1; // addiu $v0, $zero, 1
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint _tmp = c.V0, _rt = c.V1;
            // T6 = 2^octave. Multiplied by a 4.12 fixed-point factor in T0, then shifted right by
            // 12, it gives a pitch bound in the same units as the input.
            c.T6 = (uint)(_tmp << (int)(_rt & 31)); // sllv $t6, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 2, (int)(_rt & 31), c.T6, _tmp);
        }
        // The factor starts at 1.0 in 4.12 fixed point, so the first lower bound is T6 itself.
        c.T0 = 0x1000; // addiu $t0, $zero, 0x1000
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.T2 = 0; // addu $t2, $zero, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
        {
            uint _tmp = c.A0;
            // A2 now holds the original pitch for the range comparisons.
            c.A2 = (uint)((ushort)0xffff & c.A0); // andi $a2, $a0, 0xffff
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, 0xffff, c.A2, _tmp);
        }
        {
            uint _tmp = c.T6, _rs = c.T0;
            // Primes LO with the first lower bound (2^octave << 12). The outer loop copies it into
            // T4 before overwriting LO.
            long _mul = (long)(int)_tmp * (long)(int)_rs; c.LO = (uint)_mul; c.HI = (uint)(_mul >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, _tmp, _rs, true);
        }
        // Set when the inner loop finds the sub-step holding the pitch. It lets both loops exit
        // and skips the fallback index.
        bool noteFound = false;
        do {
            Interrupts.Poll(c, m);
            {
                uint _tmp = c.T0;
                // These shifts, adds and subtracts compute T0*4156 in V0, and the subtraction
                // below turns that into T0*4155. The shift by 12 then gives T0*4155/4096,
                // truncated. For example, 4096 becomes 4155.
                c.V0 = c.T0 << 6; // sll $v0, $t0, 6
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 6, c.V0, _tmp);
            }
            {
                uint _tmp1 = c.V0, _tmp2 = c.T0;
                c.V0 = (_tmp1 + _tmp2); // addu $v0, $v0, $t0
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, _tmp1, _tmp2);
            }
            {
                uint _tmp = c.V0;
                c.V0 = c.V0 << 4; // sll $v0, $v0, 4
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _tmp);
            }
            {
                uint _tmp1 = c.V0, _tmp2 = c.T0;
                c.V0 = (_tmp1 - _tmp2); // subu $v0, $v0, $t0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, _tmp1, _tmp2);
            }
            {
                uint _tmp = c.V0;
                c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp);
            }
            // T4 keeps the previous step's product as this step's lower bound before LO is
            // overwritten.
            c.T4 = c.LO; // mflo $t4
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
            {
                uint _tmp1 = c.V0, _tmp2 = c.T0;
                c.T0 = (_tmp1 - _tmp2); // subu $t0, $v0, $t0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 8, c.T0, _tmp1, _tmp2);
            }
            {
                uint _tmp = c.T0;
                c.T0 = c.T0 >> 12; // srl $t0, $t0, 12
                if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 8, 12, c.T0, _tmp);
            }
            {
                uint _tmp = c.T6, _rs = c.T0;
                // The new product is this step's upper bound. Its difference from T4, divided by
                // 32 (T1), is the width of one sub-step.
                long _mul = (long)(int)_tmp * (long)(int)_rs; c.LO = (uint)_mul; c.HI = (uint)(_mul >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, _tmp, _rs, true);
            }
            c.A0 = 0; // addu $a0, $zero, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            {
                uint _tmp = c.T2;
                // T5 = step index * 32, the fine index at which this step's sub-steps begin.
                c.T5 = c.T2 << 5; // sll $t5, $t2, 5
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 10, 5, c.T5, _tmp);
            }
            c.T3 = 0; // addu $t3, $zero, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
            c.V1 = c.LO; // mflo $v1
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            {
                uint _tmp1 = c.V1, _tmp2 = c.T4;
                c.V0 = (_tmp1 - _tmp2); // subu $v0, $v1, $t4
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 12, c.V0, _tmp1, _tmp2);
            }
            {
                uint _tmp = c.V0;
                c.T1 = c.V0 >> 5; // srl $t1, $v0, 5
                if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 2, 5, c.T1, _tmp);
            }
            c.A3 = c.T1; // addu $a3, $t1, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
            // Sub-step j covers T4 + j*T1 up to T4 + (j+1)*T1, both shifted right by 12. T3 and A3
            // track those two offsets, with A3 always one T1 ahead of T3, and A0 is j.
            do {
                Interrupts.Poll(c, m);
                {
                    uint _tmp1 = c.T4, _tmp2 = c.T3;
                    c.V0 = (_tmp1 + _tmp2); // addu $v0, $t4, $t3
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 11, c.V0, _tmp1, _tmp2);
                }
                {
                    uint _tmp1 = c.T4, _tmp2 = c.A3;
                    c.V1 = (_tmp1 + _tmp2); // addu $v1, $t4, $a3
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 7, c.V1, _tmp1, _tmp2);
                }
                {
                    uint _tmp = c.V0;
                    c.V0 = c.V0 >> 12; // srl $v0, $v0, 12
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 12, c.V0, _tmp);
                }
                {
                    uint _tmp1 = c.A2, _tmp2 = c.V0;
                    // If the pitch is below the sub-step's lower bound, this sub-step is skipped.
                    // The upper bound is still shifted, but it is not compared.
                    c.V0 = (_tmp1 < _tmp2 ? 1u : 0u); // sltu $v0, $a2, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 2, c.V0, _tmp1, _tmp2);
                }
                if (c.V0 != 0)
                {
                    {
                        uint _tmp = c.V1;
                        c.V1 = c.V1 >> 12; // srl $v1, $v1, 12
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 12, c.V1, _tmp);
                    }
                }
                else
                {
                    {
                        uint _tmp = c.V1;
                        c.V1 = c.V1 >> 12; // srl $v1, $v1, 12
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 12, c.V1, _tmp);
                    }
                    {
                        uint _tmp1 = c.A2, _tmp2 = c.V1;
                        // The pitch is at or above the lower bound and below the upper bound, so
                        // it lies in sub-step A0 of step T2. Example: for pitch 0x1000 in the
                        // first pass, T4>>12 = 4096 and (T4+7552)>>12 = 4097, giving index 0.
                        c.V0 = (_tmp1 < _tmp2 ? 1u : 0u); // sltu $v0, $a2, $v1
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 3, c.V0, _tmp1, _tmp2);
                    }
                    if (c.V0 != 0)
                    {
                        {
                            uint _tmp1 = c.T5, _tmp2 = c.A0;
                            c.V0 = (_tmp1 + _tmp2); // addu $v0, $t5, $a0
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 4, c.V0, _tmp1, _tmp2);
                        }
                        noteFound = true;
                        break;
                    }
                    else
                    {
                        {
                            uint _tmp1 = c.T5, _tmp2 = c.A0;
                            c.V0 = (_tmp1 + _tmp2); // addu $v0, $t5, $a0
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 4, c.V0, _tmp1, _tmp2);
                        }
                    }
                }
                {
                    // Both offsets advance by one width for the next sub-step. The loop ends after
                    // 32 sub-steps.
                    uint _tmp1 = c.A3, _tmp2 = c.T1;
                    c.A3 = (_tmp1 + _tmp2); // addu $a3, $a3, $t1
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 9, c.A3, _tmp1, _tmp2);
                }
                {
                    uint _tmp = c.A0;
                    c.A0 = (uint)(1 + (int)c.A0); // addiu $a0, $a0, 1
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _tmp);
                }
                {
                    uint _tmp = c.A0;
                    c.V0 = ((int)c.A0 < 32 ? 1u : 0u); // slti $v0, $a0, 0x20
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 32, c.V0, _tmp);
                }
                if (c.V0 == 0) break;
                {
                    uint _tmp1 = c.T3, _tmp2 = c.T1;
                    c.T3 = (_tmp1 + _tmp2); // addu $t3, $t3, $t1
                    if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 9, c.T3, _tmp1, _tmp2);
                }
            } while (true);
            // Without a match, the next outer pass starts with T3 reset to 0 and T4 taken from the
            // current product.
            if (noteFound) break;
            {
                uint _tmp1 = c.T3, _tmp2 = c.T1;
                c.T3 = (_tmp1 + _tmp2); // addu $t3, $t3, $t1
                if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 9, c.T3, _tmp1, _tmp2);
            }
            {
                uint _tmp = c.T2;
                c.T2 = (uint)(1 + (int)c.T2); // addiu $t2, $t2, 1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, _tmp);
            }
            {
                uint _tmp = c.T2;
                // 48 steps of 32 sub-steps make 1536 fine indices in total.
                c.V0 = ((int)c.T2 < 48 ? 1u : 0u); // slti $v0, $t2, 0x30
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 48, c.V0, _tmp);
            }
            if (c.V0 == 0)
            {
                break;
            }
            {
                // Reloads LO with T6*T0 for the current factor. The next pass reads it into T4 as
                // its lower bound.
                uint _tmp = c.T6, _rs = c.T0;
                long _mul = (long)(int)_tmp * (long)(int)_rs; c.LO = (uint)_mul; c.HI = (uint)(_mul >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, _tmp, _rs, true);
            }
        } while (true);
        // No sub-step held the pitch, which is always the case for pitch 0 because every lower
        // bound is at least 1. The index becomes 0x600 (1536), so the unit below is 12.
        if (!noteFound)
        {
            {
                uint _tmp = c.T6, _rs = c.T0;
                long _mul = (long)(int)_tmp * (long)(int)_rs; c.LO = (uint)_mul; c.HI = (uint)(_mul >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, _tmp, _rs, true);
            }
            c.V0 = 0x600; // addiu $v0, $zero, 0x600
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Adding 127 to a negative value makes the arithmetic shift by 7 round toward zero, as
        // signed division by 128 does. Non-negative values are shifted directly.
        if ((int)c.V0 >= 0)
        {
            c.V1 = c.V0; // addu $v1, $v0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0; // addu $v1, $v0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            {
                uint _tmp = c.V0;
                c.V1 = (uint)((short)0x7f + (int)c.V0); // addiu $v1, $v0, 0x7f
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 0x7f, c.V1, _tmp);
            }
        }
        {
            uint _tmp = c.V1;
            c.V1 = (uint)((int)c.V1 >> 7); // sra $v1, $v1, 7
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 7, c.V1, _tmp);
        }
        {
            uint _tmp = c.V1;
            // A0 = index - unit*128, the remainder from 0 to 127. Example: index 300 gives unit 2
            // and remainder 44.
            c.A0 = c.V1 << 7; // sll $a0, $v1, 7
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 7, c.A0, _tmp);
        }
        {
            uint _tmp1 = c.V0, _tmp2 = c.A0;
            c.A0 = (_tmp1 - _tmp2); // subu $a0, $v0, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, _tmp1, _tmp2);
        }
        {
            uint _tmp = c.T8;
            // The high part is (A0 & 0xffff) + unit + 12*T7, where the shifts and adds below form
            // T7*3*4. For pitch 0, T7 = -12, so with unit 12 the high part is base - 132.
            c.V0 = (uint)((ushort)0xffff & c.T8); // andi $v0, $t8, 0xffff
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 24, 0xffff, c.V0, _tmp);
        }
        {
            uint _tmp1 = c.V0, _tmp2 = c.V1;
            c.V0 = (_tmp1 + _tmp2); // addu $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp1, _tmp2);
        }
        {
            uint _tmp = c.T7;
            c.V1 = c.T7 << 1; // sll $v1, $t7, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 15, 1, c.V1, _tmp);
        }
        {
            uint _tmp1 = c.V1, _tmp2 = c.T7;
            c.V1 = (_tmp1 + _tmp2); // addu $v1, $v1, $t7
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 15, c.V1, _tmp1, _tmp2);
        }
        {
            uint _tmp = c.V1;
            c.V1 = c.V1 << 2; // sll $v1, $v1, 2
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _tmp);
        }
        {
            uint _tmp1 = c.V0, _tmp2 = c.V1;
            c.V0 = (_tmp1 + _tmp2); // addu $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp1, _tmp2);
        }
        {
            uint _tmp = c.A1;
            // The low part is (A1 & 0xffff) + remainder.
            c.V1 = (uint)((ushort)0xffff & c.A1); // andi $v1, $a1, 0xffff
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0xffff, c.V1, _tmp);
        }
        {
            uint _tmp1 = c.V1, _tmp2 = c.A0;
            c.V1 = (_tmp1 + _tmp2); // addu $v1, $v1, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _tmp1, _tmp2);
        }
        {
            uint _tmp = c.V0;
            // The high part moves up 8 bits and the low part is ORed in, not added. Low parts
            // wider than 8 bits therefore merge their upper bits with the high part.
            c.V0 = c.V0 << 8; // sll $v0, $v0, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _tmp);
        }
        {
            uint _tmp1 = c.V0, _tmp2 = c.V1;
            c.V0 = (_tmp1 | _tmp2); // or $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _tmp1, _tmp2);
        }
    }
}
