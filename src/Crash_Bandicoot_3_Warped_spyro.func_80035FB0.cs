/*
 * Turns a 12-bit circular value, held in the word that A2 points to, toward a target value and
 * records a turn direction in the word that A1 points to. Two global words minus the words at
 * offsets 12 and 16 of the record in A0 go to func_800160B0, whose V0 result is compared with the
 * current value both directly and offset by 2048, with each difference folded into -2047..2048.
 * Depending on those differences and the two stack arguments, the direction word may be set or
 * flipped, and bytes 60 to 65 of the record may be rotated before func_80034E80 is called. The
 * value then moves by a clamped step times the direction, and its signed difference from the
 * target is returned in V0.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Every register operation is also mirrored to PgxpCpu when Pgxp.CpuTracking is on, using
    /// register numbers, and byte loads and stores only invalidate the tracking. The comments below
    /// cover only the arithmetic.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035FB0(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        var track = Pgxp.CpuTracking;
        uint tmpA, tmpB;

        // A 48-byte frame holds S0 to S6 and RA, which are all restored before returning. The
        // arguments are moved into S0 (record), S3 (direction pointer), S4 (value pointer) and S2
        // (step) so they survive the calls.
        c.SP -= 48;
        if (track) PgxpCpu.Addi(29, 29, -48, c.SP, c.SP + 48);
        ram.WriteU32(c.SP + 16, c.S0); if (track) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0; if (track) PgxpCpu.Move(16, 4, c.S0);
        ram.WriteU32(c.SP + 28, c.S3); if (track) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        c.S3 = c.A1; if (track) PgxpCpu.Move(19, 5, c.S3);
        ram.WriteU32(c.SP + 32, c.S4); if (track) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        c.S4 = c.A2; if (track) PgxpCpu.Move(20, 6, c.S4);
        ram.WriteU32(c.SP + 24, c.S2); if (track) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = c.A3; if (track) PgxpCpu.Move(18, 7, c.S2);

        // These global words, read at offsets 19648 and 19652 from this base, are the reference
        // point that the record's coordinates at +12 and +16 are subtracted from.
        c.V1 = 2147942400u; if (track) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU32(c.V1 + 19648); if (track) PgxpCpu.Lw(3, c.V1 + 19648, c.V1);

        c.A2 = 1; if (track) PgxpCpu.Const(6, c.A2);
        ram.WriteU32(c.SP + 44, c.RA); if (track) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        ram.WriteU32(c.SP + 40, c.S6); if (track) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        ram.WriteU32(c.SP + 36, c.S5); if (track) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        ram.WriteU32(c.SP + 20, c.S1); if (track) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.A0 = ram.ReadU32(c.S0 + 12); if (track) PgxpCpu.Lw(4, c.S0 + 12, c.A0);

        c.V0 = 2147942400u; if (track) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 19652); if (track) PgxpCpu.Lw(2, c.V0 + 19652, c.V0);

        c.A1 = ram.ReadU32(c.S0 + 16); if (track) PgxpCpu.Lw(5, c.S0 + 16, c.A1);
        // The fifth and sixth arguments are taken from the caller's stack area above this frame.
        // S6 is a threshold for the opposite-side difference, and S5 is the base byte value
        // written to offset 61.
        c.S6 = ram.ReadU32(c.SP + 64); if (track) PgxpCpu.Lw(22, c.SP + 64, c.S6);
        c.S5 = ram.ReadU32(c.SP + 68); if (track) PgxpCpu.Lw(21, c.SP + 68, c.S5);

        tmpA = c.V1; tmpB = c.A0;
        c.A0 = tmpA - tmpB; if (track) PgxpCpu.Sub(4, 3, 4, c.A0, tmpA, tmpB);

        tmpA = c.V0; tmpB = c.A1;
        c.A1 = tmpA - tmpB; if (track) PgxpCpu.Sub(5, 2, 5, c.A1, tmpA, tmpB);

        // RA is set to the return address before the direct call. A2 was set to 1 earlier as the
        // callee's third argument, and its result arrives in V0.
        c.RA = 2147704852u; if (track) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_spyro.func_800160B0(c, m);
        c.A0 = ram.ReadU32(c.S4); if (track) PgxpCpu.Lw(4, c.S4, c.A0);
        tmpA = c.V0; tmpB = c.A0;
        c.V1 = tmpA - tmpB; if (track) PgxpCpu.Sub(3, 2, 4, c.V1, tmpA, tmpB);
        var res_12 = c.V1;
        // S1 is (target - current) mod 4096 and A0 is (target - 2048 - current) mod 4096. For
        // example, with target 100 and current 4000, S1 = -3900 & 0xfff = 196, and A0 = -5948 &
        // 0xfff = 2244.
        c.S1 = c.V1 & 0xfff; if (track) PgxpCpu.Andi(17, 3, 4095, c.S1, res_12);
        var res_16 = c.V0;
        c.V0 = c.V0 - 2048; if (track) PgxpCpu.Addi(2, 2, -2048, c.V0, res_16);
        tmpA = c.V0; tmpB = c.A0;
        c.V0 = tmpA - tmpB; if (track) PgxpCpu.Sub(2, 2, 4, c.V0, tmpA, tmpB);
        var res_24 = c.V0;
        c.A0 = c.V0 & 0xfff; if (track) PgxpCpu.Andi(4, 2, 4095, c.A0, res_24);
        // Any folded value of 2049 or more has 4096 subtracted, which gives a signed shortest
        // difference in -2047..2048. In the example, S1 stays 196 and A0 becomes 2244 - 4096 =
        // -1852. Both branches compute the A0 test before S1 changes.
        tmpA = c.S1; c.V0 = (c.S1 < 2049) ? 1u : 0u; if (track) PgxpCpu.Slti(2, 17, 2049, c.V0, tmpA);
        if (c.V0 != 0)
        {
            tmpA = c.A0; c.V0 = (c.A0 < 2049) ? 1u : 0u; if (track) PgxpCpu.Slti(2, 4, 2049, c.V0, tmpA);
        }
        else
        {
            tmpA = c.A0; c.V0 = (c.A0 < 2049) ? 1u : 0u; if (track) PgxpCpu.Slti(2, 4, 2049, c.V0, tmpA);
            tmpB = c.S1;
            c.S1 = c.S1 - 4096; if (track) PgxpCpu.Addi(17, 17, -4096, c.S1, tmpB);
        }
        if (c.V0 == 0)
        {
            tmpA = c.A0;
            c.A0 = c.A0 - 4096; if (track) PgxpCpu.Addi(4, 4, -4096, c.A0, tmpA);
        }

        // A global mode word scales the step. Mode 3 makes it S2 + (S2 >> 1), so 10 becomes 15,
        // and mode 4 doubles it, so 10 becomes 20. Any other mode leaves it unchanged.
        c.V1 = 2147942400u; if (track) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU32(c.V1 - 2348); if (track) PgxpCpu.Lw(3, c.V1 - 2348, c.V1);

        c.V0 = 3; if (track) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 4; if (track) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                tmpA = c.S2;
                c.S2 = c.S2 << 1; if (track) PgxpCpu.Sll(18, 18, 1, c.S2, tmpA);
            }
        }
        else
        {
            c.V0 = 4; if (track) PgxpCpu.Const(2, c.V0);
            tmpA = c.S2;
            c.V0 = (uint)((int)c.S2 >> 1); if (track) PgxpCpu.Sra(2, 18, 1, c.V0, tmpA);
            tmpA = c.S2; tmpB = c.V0;
            c.S2 = tmpA + tmpB; if (track) PgxpCpu.Add(18, 18, 2, c.S2, tmpA, tmpB);
        }

        if ((int)c.S1 >= 0)
        {
            c.V1 = c.S1; if (track) PgxpCpu.Move(3, 17, c.V1);
        }
        else
        {
            c.V1 = c.S1; if (track) PgxpCpu.Move(3, 17, c.V1);
            tmpA = 0u; tmpB = c.V1;
            c.V1 = tmpA - tmpB; if (track) PgxpCpu.Sub(3, 0, 3, c.V1, tmpA, tmpB);
        }
        // The step is clamped to |S1| so the value cannot overshoot the target. For example, with
        // S1 = -30 and step 50, the step becomes 30.
        tmpA = c.V1; tmpB = c.S2;
        c.V0 = (uint)((int)tmpA < (int)tmpB ? 1 : 0); if (track) PgxpCpu.Slt(2, 3, 18, c.V0, tmpA, tmpB);
        if (c.V0 != 0)
        {
            c.S2 = c.V1; if (track) PgxpCpu.Move(18, 3, c.S2);
        }
        // A zero direction is initialised from the sign of S1, giving 1 when S1 is zero or
        // positive and -1 otherwise, and is stored at the shared write below.
        c.V0 = ram.ReadU32(c.S3); if (track) PgxpCpu.Lw(2, c.S3, c.V0);
        if (c.V0 == 0)
        {
            if ((int)c.S1 >= 0)
            {
                c.V0 = 1; if (track) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1; if (track) PgxpCpu.Const(2, c.V0);
                c.V0 = 0xffffffff; if (track) PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            // A positive direction with a negative S1 flips to -1 only when |A0| exceeds S6.
            // Otherwise V0 holds -1 but nothing is written, so the direction stays positive.
            if ((int)c.S1 < 0)
            {
                if ((int)c.V0 <= 0) goto L1;
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.A0; if (track) PgxpCpu.Move(2, 4, c.V0);
                }
                else
                {
                    c.V0 = c.A0; if (track) PgxpCpu.Move(2, 4, c.V0);
                    tmpA = 0u; tmpB = c.V0;
                    c.V0 = tmpA - tmpB; if (track) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
                }
                tmpA = c.S6; tmpB = c.V0;
                c.V0 = (uint)((int)tmpA < (int)tmpB ? 1 : 0); if (track) PgxpCpu.Slt(2, 22, 2, c.V0, tmpA, tmpB);
                if (c.V0 == 0)
                {
                    c.V0 = 0xffffffff; if (track) PgxpCpu.Const(2, c.V0);
                    goto L1;
                }
                c.V0 = 0xffffffff; if (track) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.S3, c.V0); if (track) PgxpCpu.Sw(2, c.S3, c.V0);
                goto L1;
            }
            // This is the mirror case. A negative direction with a positive S1 becomes 1 only when
            // |A0| exceeds S6, and a zero S1 never flips it.
            if ((int)c.V0 >= 0 || (int)c.S1 <= 0) goto L1;
            if ((int)c.A0 >= 0)
            {
                c.V0 = c.A0; if (track) PgxpCpu.Move(2, 4, c.V0);
            }
            else
            {
                c.V0 = c.A0; if (track) PgxpCpu.Move(2, 4, c.V0);
                tmpA = 0u; tmpB = c.V0;
                c.V0 = tmpA - tmpB; if (track) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
            }
            tmpA = c.S6; tmpB = c.V0;
            c.V0 = (uint)((int)tmpA < (int)tmpB ? 1 : 0); if (track) PgxpCpu.Slt(2, 22, 2, c.V0, tmpA, tmpB);
            if (c.V0 == 0)
            {
                c.V0 = 1; if (track) PgxpCpu.Const(2, c.V0);
                goto L1;
            }
            c.V0 = 1; if (track) PgxpCpu.Const(2, c.V0);
        }
        ram.WriteU32(c.S3, c.V0); if (track) PgxpCpu.Sw(2, c.S3, c.V0);

    // Differences of 256 or less in magnitude skip the byte update and go straight to the move.
    L1:
        if ((int)c.S1 >= 0)
        {
            c.V0 = c.S1; if (track) PgxpCpu.Move(2, 17, c.V0);
        }
        else
        {
            c.V0 = c.S1; if (track) PgxpCpu.Move(2, 17, c.V0);
            tmpA = 0u; tmpB = c.V0;
            c.V0 = tmpA - tmpB; if (track) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
        }
        tmpA = c.V0;
        c.V0 = (uint)((int)c.V0 < 257 ? 1 : 0); if (track) PgxpCpu.Slti(2, 2, 257, c.V0, tmpA);
        if (c.V0 != 0)
        {
            c.V0 = 1; if (track) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1; if (track) PgxpCpu.Const(2, c.V0);
            // The byte wanted at offset 61 is S5 when the direction is exactly 1 and S5 + 1
            // otherwise. If byte 61 already holds it, the record is left untouched, and A2 holds
            // S5 + 1 on both paths.
            c.V1 = ram.ReadU32(c.S3); if (track) PgxpCpu.Lw(3, c.S3, c.V1);
            if (c.V1 != c.V0)
            {
                tmpA = c.S5;
                c.A2 = c.S5 + 1; if (track) PgxpCpu.Addi(6, 21, 1, c.A2, tmpA);
            }
            else
            {
                tmpA = c.S5;
                c.A2 = c.S5 + 1; if (track) PgxpCpu.Addi(6, 21, 1, c.A2, tmpA);
                c.V0 = ram.ReadU8(c.S0 + 61); if (track) PgxpCpu.Invalidate(2);
                if (c.V0 == c.S5)
                {
                    c.A0 = c.S0; if (track) PgxpCpu.Move(4, 16, c.A0);
                    goto L3;
                }
                c.A0 = c.S0; if (track) PgxpCpu.Move(4, 16, c.A0);

                // When byte 61 changes, the global word at base - 2136 is cleared. Bytes 64 and 65
                // are set to 16, and the old bytes 61 and 63 are kept in V0 and A1 for the shift
                // below.
                c.At = 2147942400u; if (track) PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At - 2136, 0u); if (track) PgxpCpu.Sw(0, c.At - 2136, 0u);

                c.V0 = ram.ReadU8(c.S0 + 61); if (track) PgxpCpu.Invalidate(2);
                c.A1 = ram.ReadU8(c.S0 + 63); if (track) PgxpCpu.Invalidate(5);

                c.V1 = 16; if (track) PgxpCpu.Const(3, c.V1);
                ram.WriteU8(c.S0 + 64, (byte)c.V1); if (track) PgxpCpu.InvalidateMem(c.S0 + 64, c.V1);
                ram.WriteU8(c.S0 + 65, (byte)c.V1); if (track) PgxpCpu.InvalidateMem(c.S0 + 65, c.V1);
                ram.WriteU8(c.S0 + 61, (byte)c.S5); if (track) PgxpCpu.InvalidateMem(c.S0 + 61, c.S5);
                goto L2;
            }
            c.V0 = ram.ReadU8(c.S0 + 61); if (track) PgxpCpu.Invalidate(2);
            if (c.V0 == c.A2)
            {
                c.A0 = c.S0; if (track) PgxpCpu.Move(4, 16, c.A0);
                goto L3;
            }
            c.A0 = c.S0; if (track) PgxpCpu.Move(4, 16, c.A0);

            c.At = 2147942400u; if (track) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 2136, 0u); if (track) PgxpCpu.Sw(0, c.At - 2136, 0u);

            c.V0 = ram.ReadU8(c.S0 + 61); if (track) PgxpCpu.Invalidate(2);
            c.A1 = ram.ReadU8(c.S0 + 63); if (track) PgxpCpu.Invalidate(5);

            c.V1 = 16; if (track) PgxpCpu.Const(3, c.V1);
            ram.WriteU8(c.S0 + 64, (byte)c.V1); if (track) PgxpCpu.InvalidateMem(c.S0 + 64, c.V1);
            ram.WriteU8(c.S0 + 65, (byte)c.V1); if (track) PgxpCpu.InvalidateMem(c.S0 + 65, c.V1);
            ram.WriteU8(c.S0 + 61, (byte)c.A2); if (track) PgxpCpu.InvalidateMem(c.S0 + 61, c.A2);
        // The previous byte 61 moves to offset 60 and the previous byte 63 moves to 62, and 63 is
        // cleared. func_80034E80 then receives the record in A0 and the old byte 63 in A1.
        L2:
            ram.WriteU8(c.S0 + 63, 0); if (track) PgxpCpu.InvalidateMem(c.S0 + 63, 0);
            ram.WriteU8(c.S0 + 60, (byte)c.V0); if (track) PgxpCpu.InvalidateMem(c.S0 + 60, c.V0);
            ram.WriteU8(c.S0 + 62, (byte)c.A1); if (track) PgxpCpu.InvalidateMem(c.S0 + 62, c.A1);

            c.RA = 2147705260u; if (track) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_spyro.func_80034E80(c, m);
        }

    L3:
        c.V0 = ram.ReadU32(c.S3); if (track) PgxpCpu.Lw(2, c.S3, c.V0);
        // The step times the direction, taken from the low 32 bits of the signed 64-bit product,
        // is added to the value. A zero direction leaves the value unchanged.
        tmpA = c.S2; tmpB = c.V0;
        {
            long p = (long)(int)tmpA * (long)(int)tmpB;
            c.LO = (uint)p; c.HI = (uint)(p >> 32);
        }
        if (track) PgxpCpu.Mult(18, 2, c.HI, c.LO, tmpA, tmpB, true);
        c.V0 = ram.ReadU32(c.S4); if (track) PgxpCpu.Lw(2, c.S4, c.V0);
        c.T0 = c.LO; if (track) PgxpCpu.Mflo(8, c.T0, c.LO);
        tmpA = c.V0; tmpB = c.T0;
        c.V0 = tmpA + tmpB; if (track) PgxpCpu.Add(2, 2, 8, c.V0, tmpA, tmpB);
        // Only a negative sum is wrapped, by adding 4096 once. For example, 10 - 20 gives -10,
        // which becomes 4086.
        if ((int)c.V0 >= 0)
        {
            ram.WriteU32(c.S4, c.V0); if (track) PgxpCpu.Sw(2, c.S4, c.V0);
        }
        else
        {
            ram.WriteU32(c.S4, c.V0); if (track) PgxpCpu.Sw(2, c.S4, c.V0);
            tmpA = c.V0;
            c.V0 = c.V0 + 4096; if (track) PgxpCpu.Addi(2, 2, 4096, c.V0, tmpA);
            ram.WriteU32(c.S4, c.V0); if (track) PgxpCpu.Sw(2, c.S4, c.V0);
        }
        c.V1 = ram.ReadU32(c.S4); if (track) PgxpCpu.Lw(3, c.S4, c.V1);
        // The signed difference S1, computed before the move, is the value returned in V0.
        c.V0 = c.S1; if (track) PgxpCpu.Move(2, 17, c.V0);
        tmpA = c.V1;
        // Byte 70 of the record receives the stored value shifted right by 4, truncated to a byte,
        // so 4086 gives 255.
        c.V1 = (uint)((int)c.V1 >> 4); if (track) PgxpCpu.Sra(3, 3, 4, c.V1, tmpA);
        ram.WriteU8(c.S0 + 70, (byte)c.V1); if (track) PgxpCpu.InvalidateMem(c.S0 + 70, c.V1);

        // The saved registers and the stack pointer are restored in the reverse order of the
        // prologue spills, so the caller gets back its S0 to S6 and RA.
        c.RA = ram.ReadU32(c.SP + 44); if (track) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S6 = ram.ReadU32(c.SP + 40); if (track) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = ram.ReadU32(c.SP + 36); if (track) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = ram.ReadU32(c.SP + 32); if (track) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28); if (track) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24); if (track) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20); if (track) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16); if (track) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        c.SP += 48; if (track) PgxpCpu.Addi(29, 29, 48, c.SP, c.SP - 48);
        return;
    }
}
