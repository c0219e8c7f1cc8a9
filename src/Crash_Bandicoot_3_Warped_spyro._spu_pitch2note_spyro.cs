/*
 * Maps a value in A2 to a packed note number and fine offset, returned in V0. The highest set bit
 * in the value's low 16 bits gives the octave. A 48-step scan then scales a 12-bit fixed-point
 * ratio by 4155/4096 at each step and splits each step into 32 slices to find the slice that holds
 * the value. The slice index is divided by 128, giving a semitone from 0 to 12 and a remainder
 * from 0 to 127. The note is the low half of A0 plus the semitone plus 12 per octave above bit 12,
 * shifted left 8 and ORed with the low half of A1 plus the remainder. Every register write is
 * mirrored into PGXP tracking when it is enabled, and each loop iteration polls interrupts.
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
    /// Arguments arrive in A0 (note base), A1 (fine base) and A2 (the value to convert), and the
    /// packed result is left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_pitch2note_spyro(CpuContext c, IMemory m)
    {
        // A0 is reused below as a counter, so the note base is kept in T8 until the final sum.
        c.T8 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 4, c.T8);
        c.A0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            {
        uint __t0 = 0;
        uint __t1 = c.A2;
        // NOR with zero is a bitwise NOT, so after masking a 0 bit in A2 marks a set bit of the
        // value.
        c.A2 = ~(__t0 | __t1);
         if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 0, 6, c.A2, __t0, __t1); }
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        // T2 counts down from bit 15, so the first zero found is the highest set bit of the value.
        c.T2 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        {
        uint __t0 = c.A2;
        c.A2 = c.A2 & 65535;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, __t0); }
            {
        int __t0 = (int)c.T2;
        int __t1 = (int)c.A2;
        c.V0 = (uint)(__t1 >> (__t0 & 31));
         if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, __t0 & 31, c.V0, (uint)__t1); }
        bool bitFound = false;
        while (true)
        {
            Interrupts.Poll(c, m);
            {
        uint __t0 = c.V0;
        c.V0 = c.V0 & 1;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, __t0); }
            // For a value of 4096 (0x1000) the inverted word is 0xEFFF. Bits 15 to 13 are 1 and
            // bit 12 is 0, so V1 becomes 12.
            if (c.V0 == 0)
            {
                c.V1 = c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 10, c.V1);
                bitFound = true;
                break;
            }
            {
        uint __t0 = c.T2;
        c.T2 = c.T2 - 1;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -1, c.T2, __t0); }
            // A value of 0 has no set bit, so T2 runs to -1 and V1 stays 0.
            if ((int)c.T2 < 0)
            {
                break;
            }
            {
        int __t0 = (int)c.T2;
        int __t1 = (int)c.A2;
        c.V0 = (uint)(__t1 >> (__t0 & 31));
         if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, __t0 & 31, c.V0, (uint)__t1); }
        }
        if (!bitFound)
            {
        int __t0 = (int)c.T2;
        int __t1 = (int)c.A2;
        c.V0 = (uint)(__t1 >> (__t0 & 31));
         if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, __t0 & 31, c.V0, (uint)__t1); }
        {
        uint __t0 = c.V1;
        // T7 is the octave relative to bit 12 and is later multiplied by 12. A value of 4096 gives
        // 0, and a value of 0 gives -12 as an unsigned wrap.
        c.T7 = c.V1 - 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 3, -12, c.T7, __t0); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
        int __t0 = (int)c.V1;
        int __t1 = (int)c.V0;
        // T6 is 2^V1, the octave base. T0 = 4096 is a ratio of 1.0 in 12-bit fixed point, so T6*T0
        // scaled down by 4096 gives the value at the start of the octave.
        c.T6 = (uint)(__t1 << (__t0 & 31));
         if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 2, __t0 & 31, c.T6, (uint)__t1); }
        c.T0 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.T2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
        {
        uint __t0 = c.A0;
        c.A2 = c.A0 & 65535;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, 65535, c.A2, __t0); }
        {
        int __t0 = (int)c.T6;
        int __t1 = (int)c.T0;
        long __lm = (long)__t0 * __t1;
        c.LO = (uint)__lm;
        c.HI = (uint)(__lm >> 32);
         if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, (uint)__t0, (uint)__t1, true); }
        bool noteFound = false;
        while (true)
        {
            Interrupts.Poll(c, m);
            {
        uint __t0 = c.T0;
        // The shifts and adds form 4156*T0, and the subtraction below leaves 4155*T0. Shifting
        // right by 12 then multiplies the ratio by 4155/4096, so 4096 becomes 4155.
        c.V0 = c.T0 << 6;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 6, c.V0, __t0); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.T0;
        c.V0 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, __t0, __t1); }
            {
        uint __t0 = c.V0;
        c.V0 = c.V0 << 4;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t0); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.T0;
        c.V0 = __t0 - __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, __t0, __t1); }
            {
        uint __t0 = c.V0;
        c.V0 = c.V0 << 2;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t0); }
            {
        // The previous product must be read from LO before the new multiply below overwrites it,
        // because it is this step's lower bound.
        c.T4 = c.LO;
         if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.T0;
        c.T0 = __t0 - __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 8, c.T0, __t0, __t1); }
            {
        uint __t0 = c.T0;
        c.T0 = c.T0 >> 12;
         if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 8, 12, c.T0, __t0); }
        {
        int __t0 = (int)c.T6;
        int __t1 = (int)c.T0;
        long __lm = (long)__t0 * __t1;
        c.LO = (uint)__lm;
        c.HI = (uint)(__lm >> 32);
         if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, (uint)__t0, (uint)__t1, true); }
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        {
        uint __t0 = c.T2;
        c.T5 = c.T2 << 5;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 10, 5, c.T5, __t0); }
        c.T3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
        {
        c.V1 = c.LO;
         if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO); }
            {
        uint __t0 = c.V1;
        uint __t1 = c.T4;
        c.V0 = __t0 - __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 12, c.V0, __t0, __t1); }
            {
        uint __t0 = c.V0;
        // T1 is the width of one of the step's 32 slices. It is truncated, so the last slice can
        // stop slightly short of the next bound.
        c.T1 = c.V0 >> 5;
         if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 2, 5, c.T1, __t0); }
        c.A3 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
        while (true)
        {
            Interrupts.Poll(c, m);
            {
        uint __t0 = c.T4;
        uint __t1 = c.T3;
        c.V0 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 11, c.V0, __t0, __t1); }
            {
        uint __t0 = c.T4;
        uint __t1 = c.A3;
        c.V1 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 7, c.V1, __t0, __t1); }
            {
        uint __t0 = c.V0;
        c.V0 = c.V0 >> 12;
         if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 12, c.V0, __t0); }
            {
        uint __t0 = c.A2;
        uint __t1 = c.V0;
        // Slice j runs from (T4+T3)>>12 to (T4+A3)>>12, where T3 = j*T1 and A3 = (j+1)*T1. A value
        // below the lower bound falls through to the next slice.
        c.V0 = __t0 < __t1 ? 1u : 0u;
         if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 2, c.V0, __t0, __t1); }
            if (c.V0 != 0)
            {
                {
        uint __t0 = c.V1;
        c.V1 = c.V1 >> 12;
         if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 12, c.V1, __t0); }
            }
            else
            {
            {
        uint __t0 = c.V1;
        c.V1 = c.V1 >> 12;
         if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 12, c.V1, __t0); }
            {
        uint __t0 = c.A2;
        uint __t1 = c.V1;
        c.V0 = __t0 < __t1 ? 1u : 0u;
         if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 3, c.V0, __t0, __t1); }
            // A match means lower <= A2 < upper, and the fine index is step*32 + j. For the value
            // 4096, T4 = 16,777,216 and T1 = 7552. The bounds are 4096 and 16,784,768>>12 = 4097,
            // so the match is at step 0, slice 0, giving index 0.
            if (c.V0 != 0)
            {
                {
        uint __t0 = c.T5;
        uint __t1 = c.A0;
        c.V0 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 4, c.V0, __t0, __t1); }
                noteFound = true;
                break;
            }
            {
        uint __t0 = c.T5;
        uint __t1 = c.A0;
        c.V0 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 4, c.V0, __t0, __t1); }
            }
            {
        uint __t0 = c.A3;
        uint __t1 = c.T1;
        c.A3 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 9, c.A3, __t0, __t1); }
            {
        uint __t0 = c.A0;
        c.A0 = c.A0 + 1;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, __t0); }
            {
        uint __t0 = c.A0;
        c.V0 = ((int)c.A0 < 32) ? 1u : 0u;
         if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 32, c.V0, __t0); }
            // After 32 slices this step is used up and the outer loop moves to the next step.
            if (c.V0 == 0)
            {
                break;
            }
            {
        uint __t0 = c.T3;
        uint __t1 = c.T1;
        c.T3 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 9, c.T3, __t0, __t1); }
        }
            if (noteFound)
            {
                break;
            }
            {
        uint __t0 = c.T3;
        uint __t1 = c.T1;
        c.T3 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 9, c.T3, __t0, __t1); }
            {
        uint __t0 = c.T2;
        c.T2 = c.T2 + 1;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, __t0); }
            {
        uint __t0 = c.T2;
        c.V0 = ((int)c.T2 < 48) ? 1u : 0u;
         if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 48, c.V0, __t0); }
            // 48 steps bring the ratio from 4096 to just under twice its start, so the top of some
            // octaves is not covered.
            if (c.V0 == 0)
            {
                break;
            }
        {
        // The product is reloaded so that the next iteration reads this step's upper bound from LO
        // as its lower bound.
        int __t0 = (int)c.T6;
        int __t1 = (int)c.T0;
        long __lm = (long)__t0 * __t1;
        c.LO = (uint)__lm;
        c.HI = (uint)(__lm >> 32);
         if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, (uint)__t0, (uint)__t1, true); }
        }
        if (!noteFound)
        {
        {
        int __t0 = (int)c.T6;
        int __t1 = (int)c.T0;
        long __lm = (long)__t0 * __t1;
        c.LO = (uint)__lm;
        c.HI = (uint)(__lm >> 32);
         if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, (uint)__t0, (uint)__t1, true); }
        // If no slice matched, the index is 1536 = 48*32. This happens for a value of 0, whose
        // first lower bound is already 1, and for values above the last step. The index splits
        // below into semitone 12 with remainder 0.
        c.V0 = 1536;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        {
        // V0 is between 0 and 1535 after a match, or 1536, so only the plain copy runs. The +127
        // bias gives round-toward-zero division only for negative values.
        if ((int)c.V0 >= 0)
        {
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        } else
        {
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint __t0 = c.V0;
        c.V1 = c.V0 + 127;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 127, c.V1, __t0); }
        }
        {
        int __t0 = (int)c.V1;
        // Dividing by 128 groups four 32-slice steps into one semitone. A0 gets the remainder,
        // which is 0 to 127.
        c.V1 = (uint)(__t0 >> 7);
         if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 7, c.V1, (uint)__t0); }
            {
        int __t0 = (int)c.V1;
        c.A0 = c.V1 << 7;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 7, c.A0, (uint)__t0); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.A0;
        c.A0 = __t0 - __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __t0, __t1); }
        {
        uint __t0 = c.T8;
        // The note is the low half of the base plus the semitone plus 12*T7. The next three
        // operations form 12*T7 as ((T7<<1)+T7)<<2.
        c.V0 = c.T8 & 65535;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 24, 65535, c.V0, __t0); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.V1;
        c.V0 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1); }
            {
        uint __t0 = c.T7;
        c.V1 = c.T7 << 1;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 15, 1, c.V1, __t0); }
            {
        uint __t0 = c.V1;
        uint __t1 = c.T7;
        c.V1 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 15, c.V1, __t0, __t1); }
            {
        uint __t0 = c.V1;
        c.V1 = c.V1 << 2;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __t0); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.V1;
        c.V0 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1); }
            {
        uint __t0 = c.A1;
        // The fine part is the low half of A1 plus the slice remainder.
        c.V1 = c.A1 & 65535;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 65535, c.V1, __t0); }
            {
        uint __t0 = c.V1;
        uint __t1 = c.A0;
        c.V1 = __t0 + __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __t0, __t1); }
            {
        uint __t0 = c.V0;
        // The note is placed above bit 8 and ORed with the fine part. For the value 4096 the
        // result is (base<<8) | (A1 & 0xFFFF).
        c.V0 = c.V0 << 8;
         if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __t0); }
            {
        uint __t0 = c.V0;
        uint __t1 = c.V1;
        c.V0 = __t0 | __t1;
         if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __t0, __t1); }
    }
}
