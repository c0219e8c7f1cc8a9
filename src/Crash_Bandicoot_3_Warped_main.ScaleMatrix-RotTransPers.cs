using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Scales column j of the 3×3 matrix at a0 by the j-th word of the vector at a1, in place, in
    /// 4.12 fixed point. The matrix is nine signed 16-bit entries packed two per word over five
    /// words. The vector words pair up as: word0 lo·v0 hi·v1, word1 lo·v2 hi·v0, word2 lo·v1 hi·v2,
    /// word3 lo·v0 hi·v1, word4 lo·v2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ScaleMatrix(CpuContext c, IMemory m)
    {
        // Throws InvalidCastException if the caller passes any other IMemory implementation.
        var s = (PSMemory)m;

        // lw  $t0, 0($a0) ; t0 = m[a0].
        c.T0 = s.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            // The first argument of each Pgxp call is the MIPS register index: 8 is t0, 9 is t1
            // and so on up to 13 for t5, with 2 for v0, 4 for a0 and 5 for a1.
            PgxpCpu.Lw(8, c.A0, c.T0);
        }
        // lw  $t3, 0($a1) ; t3 = m[a1].
        c.T3 = s.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.A1, c.T3);
        }
        // Each pre-operation value is captured before the register is overwritten, so the tracker
        // receives the source operand rather than the result.
        uint packed1 = c.T0;
        // andi $t1, $t0, 0xFFFF ; t1 = t0 & 0xFFFF.
        c.T1 = c.T0 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 8, 0xFFFF, c.T1, packed1);
        }
        // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword. For
        // example, 0x0000F000 becomes 0xFFFFF000 (-4096).
        uint lowPart1 = c.T1;
        // sll $t1, $t1, 0x10 ; t1 = t1 << 16.
        c.T1 = c.T1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(9, 9, 16, c.T1, lowPart1);
        }
        uint lowShifted1 = c.T1;
        // sra $t1, $t1, 0x10 ; t1 = t1 >> 16 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 16, c.T1, lowShifted1);
        }
        uint lowValue1 = c.T1;
        uint lowScale1 = c.T3;
        // mult $t1, $t3 ; mult.
        var prod = (ulong)lowValue1 * (ulong)lowScale1;
        c.LO = (uint)prod;
        c.HI = (uint)(prod >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(9, 11, c.HI, c.LO, lowValue1, lowScale1, false);
        }
        // lw  $t4, 4($a1) ; t4 = m[a1 + 0x4].
        c.T4 = s.ReadU32(c.A1 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(12, c.A1 + 0x4, c.T4);
        }
        // The high halfword of each matrix word needs only an arithmetic shift right 16 to become
        // a sign-extended value.
        uint highSource1 = c.T0;
        // sra $t2, $t0, 0x10 ; t2 = t0 >> 16 (arithmetic).
        c.T2 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 8, 16, c.T2, highSource1);
        }
        // lw  $t5, 8($a1) ; t5 = m[a1 + 0x8].
        c.T5 = s.ReadU32(c.A1 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(13, c.A1 + 0x8, c.T5);
        }
        // lw  $t0, 4($a0) ; t0 = m[a0 + 0x4].
        c.T0 = s.ReadU32(c.A0 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0 + 0x4, c.T0);
        }
        // move $v0, $a0 ; v0 = a0 (PGXP move).
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 4, c.V0);
        }
        // mflo $t1 ; t1 = lo.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(9, c.T1, c.LO);
        }
        uint lowProduct1 = c.T1;
        // sra $t1, $t1, 0xC ; t1 = t1 >> 12 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 12, c.T1, lowProduct1);
        }
        uint lowScaled1 = c.T1;
        // andi $t1, $t1, 0xFFFF ; t1 = t1 & 0xFFFF.
        c.T1 = c.T1 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, lowScaled1);
        }
        uint highValue1 = c.T2;
        uint highScale1 = c.T4;
        // mult $t2, $t4 ; mult.
        var prod2 = (ulong)highValue1 * (ulong)highScale1;
        c.LO = (uint)prod2;
        c.HI = (uint)(prod2 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(10, 12, c.HI, c.LO, highValue1, highScale1, false);
        }
        // mflo $t2 ; t2 = lo.
        c.T2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        uint highProduct1 = c.T2;
        // sra $t2, $t2, 0xC ; t2 >>= 12 (arithmetic).
        c.T2 = (uint)((int)c.T2 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 10, 12, c.T2, highProduct1);
        }
        uint highScaled1 = c.T2;
        // sll $t2, $t2, 0x10 ; t2 <<= 16.
        c.T2 = c.T2 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(10, 10, 16, c.T2, highScaled1);
        }
        uint lowHalf1 = c.T1;
        uint highHalf1 = c.T2;
        // or $t1, $t1, $t2 ; t1 = t1 | t2.
        c.T1 = lowHalf1 | highHalf1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(9, 9, 10, c.T1, lowHalf1, highHalf1);
        }
        // sw  $t1, 0($v0) ; store.
        s.WriteU32(c.A0, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0, c.T1);
        }
        // t0 preserved (PGXP).
        uint packed2 = c.T0;
        // andi $t1, $t0, 0xFFFF ; t1 = t0 & 0xFFFF.
        c.T1 = c.T0 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 8, 0xFFFF, c.T1, packed2);
        }
        uint lowPart2 = c.T1;
        // sll $t1, $t1, 0x10 ; t1 <<= 16.
        c.T1 = c.T1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(9, 9, 16, c.T1, lowPart2);
        }
        uint lowShifted2 = c.T1;
        // sra $t1, $t1, 0x10 ; t1 >>= 16 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 16, c.T1, lowShifted2);
        }
        uint lowValue2 = c.T1;
        uint lowScale2 = c.T5;
        // mult $t1, $t5 ; mult.
        var prod3 = (ulong)lowValue2 * (ulong)lowScale2;
        c.LO = (uint)prod3;
        c.HI = (uint)(prod3 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(9, 13, c.HI, c.LO, lowValue2, lowScale2, false);
        }
        // sra $t2, $t0, 0x10 ; t2 = t0 >> 16 (arithmetic).
        uint highSource2 = c.T0;
        c.T2 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 8, 16, c.T2, highSource2);
        }
        // lw  $t0, 8($a0) ; t0 = m[a0 + 0x8].
        c.T0 = s.ReadU32(c.A0 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0 + 0x8, c.T0);
        }
        // mflo $t1 ; t1 = lo.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(9, c.T1, c.LO);
        }
        uint lowProduct2 = c.T1;
        // sra $t1, $t1, 0xC ; t1 >>= 12 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 12, c.T1, lowProduct2);
        }
        uint lowScaled2 = c.T1;
        // andi $t1, $t1, 0xFFFF ; t1 = t1 & 0xFFFF.
        c.T1 = c.T1 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, lowScaled2);
        }
        uint highValue2 = c.T2;
        uint highScale2 = c.T3;
        // mult $t2, $t3 ; mult.
        var prod4 = (ulong)highValue2 * (ulong)highScale2;
        c.LO = (uint)prod4;
        c.HI = (uint)(prod4 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(10, 11, c.HI, c.LO, highValue2, highScale2, false);
        }
        // mflo $t2 ; t2 = lo.
        c.T2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        uint highProduct2 = c.T2;
        // sra $t2, $t2, 0xC ; t2 >>= 12 (arithmetic).
        c.T2 = (uint)((int)c.T2 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 10, 12, c.T2, highProduct2);
        }
        uint highScaled2 = c.T2;
        // sll $t2, $t2, 0x10 ; t2 <<= 16.
        c.T2 = c.T2 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(10, 10, 16, c.T2, highScaled2);
        }
        uint lowHalf2 = c.T1;
        uint highHalf2 = c.T2;
        // or $t1, $t1, $t2 ; t1 = t1 | t2.
        c.T1 = lowHalf2 | highHalf2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(9, 9, 10, c.T1, lowHalf2, highHalf2);
        }
        // sw  $t1, 4($v0) ; store.
        s.WriteU32(c.A0 + 0x4, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0 + 0x4, c.T1);
        }
        // t0 preserved (PGXP).
        uint packed3 = c.T0;
        // andi $t1, $t0, 0xFFFF ; t1 = t0 & 0xFFFF.
        c.T1 = c.T0 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 8, 0xFFFF, c.T1, packed3);
        }
        uint lowPart3 = c.T1;
        // sll $t1, $t1, 0x10 ; t1 <<= 16.
        c.T1 = c.T1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(9, 9, 16, c.T1, lowPart3);
        }
        uint lowShifted3 = c.T1;
        // sra $t1, $t1, 0x10 ; t1 >>= 16 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 16, c.T1, lowShifted3);
        }
        uint lowValue3 = c.T1;
        uint lowScale3 = c.T4;
        // mult $t1, $t4 ; mult.
        var prod5 = (ulong)lowValue3 * (ulong)lowScale3;
        c.LO = (uint)prod5;
        c.HI = (uint)(prod5 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(9, 12, c.HI, c.LO, lowValue3, lowScale3, false);
        }
        // sra $t2, $t0, 0x10 ; t2 = t0 >> 16 (arithmetic).
        uint highSource3 = c.T0;
        c.T2 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 8, 16, c.T2, highSource3);
        }
        // lw  $t0, 0xC($a0) ; t0 = m[a0 + 0xC].
        c.T0 = s.ReadU32(c.A0 + 0xC);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0 + 0xC, c.T0);
        }
        // mflo $t1 ; t1 = lo.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(9, c.T1, c.LO);
        }
        uint lowProduct3 = c.T1;
        // sra $t1, $t1, 0xC ; t1 >>= 12 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 12, c.T1, lowProduct3);
        }
        uint lowScaled3 = c.T1;
        // andi $t1, $t1, 0xFFFF ; t1 = t1 & 0xFFFF.
        c.T1 = c.T1 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, lowScaled3);
        }
        uint highValue3 = c.T2;
        uint highScale3 = c.T5;
        // mult $t2, $t5 ; mult.
        var prod6 = (ulong)highValue3 * (ulong)highScale3;
        c.LO = (uint)prod6;
        c.HI = (uint)(prod6 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(10, 13, c.HI, c.LO, highValue3, highScale3, false);
        }
        // mflo $t2 ; t2 = lo.
        c.T2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        uint highProduct3 = c.T2;
        // sra $t2, $t2, 0xC ; t2 >>= 12 (arithmetic).
        c.T2 = (uint)((int)c.T2 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 10, 12, c.T2, highProduct3);
        }
        uint highScaled3 = c.T2;
        // sll $t2, $t2, 0x10 ; t2 <<= 16.
        c.T2 = c.T2 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(10, 10, 16, c.T2, highScaled3);
        }
        uint lowHalf3 = c.T1;
        uint highHalf3 = c.T2;
        // or $t1, $t1, $t2 ; t1 = t1 | t2.
        c.T1 = lowHalf3 | highHalf3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(9, 9, 10, c.T1, lowHalf3, highHalf3);
        }
        // sw  $t1, 8($v0) ; store.
        s.WriteU32(c.A0 + 0x8, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0 + 0x8, c.T1);
        }
        // t0 preserved (PGXP).
        uint packed4 = c.T0;
        // andi $t1, $t0, 0xFFFF ; t1 = t0 & 0xFFFF.
        c.T1 = c.T0 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 8, 0xFFFF, c.T1, packed4);
        }
        uint lowPart4 = c.T1;
        // sll $t1, $t1, 0x10 ; t1 <<= 16.
        c.T1 = c.T1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(9, 9, 16, c.T1, lowPart4);
        }
        uint lowShifted4 = c.T1;
        // sra $t1, $t1, 0x10 ; t1 >>= 16 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 16, c.T1, lowShifted4);
        }
        uint lowValue4 = c.T1;
        uint lowScale4 = c.T3;
        // mult $t1, $t3 ; mult.
        var prod7 = (ulong)lowValue4 * (ulong)lowScale4;
        c.LO = (uint)prod7;
        c.HI = (uint)(prod7 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(9, 11, c.HI, c.LO, lowValue4, lowScale4, false);
        }
        // sra $t2, $t0, 0x10 ; t2 = t0 >> 16 (arithmetic).
        uint highSource4 = c.T0;
        c.T2 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 8, 16, c.T2, highSource4);
        }
        // lw  $t0, 0x10($a0) ; t0 = m[a0 + 0x10].
        c.T0 = s.ReadU32(c.A0 + 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0 + 0x10, c.T0);
        }
        // mflo $t1 ; t1 = lo.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(9, c.T1, c.LO);
        }
        uint lowProduct4 = c.T1;
        // sra $t1, $t1, 0xC ; t1 >>= 12 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 12, c.T1, lowProduct4);
        }
        uint lowScaled4 = c.T1;
        // andi $t1, $t1, 0xFFFF ; t1 = t1 & 0xFFFF.
        c.T1 = c.T1 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, lowScaled4);
        }
        uint highValue4 = c.T2;
        uint highScale4 = c.T4;
        // mult $t2, $t4 ; mult.
        var prod8 = (ulong)highValue4 * (ulong)highScale4;
        c.LO = (uint)prod8;
        c.HI = (uint)(prod8 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(10, 12, c.HI, c.LO, highValue4, highScale4, false);
        }
        // mflo $t2 ; t2 = lo.
        c.T2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        uint highProduct4 = c.T2;
        // sra $t2, $t2, 0xC ; t2 >>= 12 (arithmetic).
        c.T2 = (uint)((int)c.T2 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(10, 10, 12, c.T2, highProduct4);
        }
        uint highScaled4 = c.T2;
        // sll $t2, $t2, 0x10 ; t2 <<= 16.
        c.T2 = c.T2 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(10, 10, 16, c.T2, highScaled4);
        }
        uint lowHalf4 = c.T1;
        uint highHalf4 = c.T2;
        // or $t1, $t1, $t2 ; t1 = t1 | t2.
        c.T1 = lowHalf4 | highHalf4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(9, 9, 10, c.T1, lowHalf4, highHalf4);
        }
        // sw  $t1, 0xC($v0) ; store.
        s.WriteU32(c.A0 + 0xC, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0 + 0xC, c.T1);
        }
        // t0 preserved (PGXP).
        uint packed5 = c.T0;
        // andi $t1, $t0, 0xFFFF ; t1 = t0 & 0xFFFF.
        c.T1 = c.T0 & 0xFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(9, 8, 0xFFFF, c.T1, packed5);
        }
        uint lowPart5 = c.T1;
        // sll $t1, $t1, 0x10 ; t1 <<= 16.
        c.T1 = c.T1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(9, 9, 16, c.T1, lowPart5);
        }
        uint lowShifted5 = c.T1;
        // sra $t1, $t1, 0x10 ; t1 >>= 16 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 16, c.T1, lowShifted5);
        }
        uint lowValue5 = c.T1;
        uint lowScale5 = c.T5;
        // mult $t1, $t5 ; mult.
        var prod9 = (ulong)lowValue5 * (ulong)lowScale5;
        c.LO = (uint)prod9;
        c.HI = (uint)(prod9 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(9, 13, c.HI, c.LO, lowValue5, lowScale5, false);
        }
        // mflo $t1 ; t1 = lo.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(9, c.T1, c.LO);
        }
        uint lowProduct5 = c.T1;
        // sra $t1, $t1, 0xC ; t1 >>= 12 (arithmetic).
        c.T1 = (uint)((int)c.T1 >> 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 12, c.T1, lowProduct5);
        }
        // sw  $t1, 0x10($v0) ; store.
        s.WriteU32(c.A0 + 0x10, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A0 + 0x10, c.T1);
        }
    }

    /// <summary>
    /// Copies the five packed rotation words at a0 into coprocessor control registers 0–4. It uses
    /// the same nine-halfword layout that ScaleMatrix reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetRotMatrix(CpuContext c, IMemory m)
    {
        var s = (PSMemory)m;

        // lw $t0, 0($a0)
        c.T0 = s.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0, c.T0);
        }
        // lw $t1, 4($a0)
        c.T1 = s.ReadU32(c.A0 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.A0 + 0x4, c.T1);
        }
        // lw $t2, 8($a0)
        c.T2 = s.ReadU32(c.A0 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.A0 + 0x8, c.T2);
        }
        // lw $t3, 0xC($a0)
        c.T3 = s.ReadU32(c.A0 + 0xC);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.A0 + 0xC, c.T3);
        }
        // lw $t4, 0x10($a0)
        c.T4 = s.ReadU32(c.A0 + 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(12, c.A0 + 0x10, c.T4);
        }
        // mtc2 $t0, $0
        Gte.WriteControl(0, c.T0);
        // mtc2 $t1, $1
        Gte.WriteControl(1, c.T1);
        // mtc2 $t2, $2
        Gte.WriteControl(2, c.T2);
        // mtc2 $t3, $3
        Gte.WriteControl(3, c.T3);
        // mtc2 $t4, $4
        Gte.WriteControl(4, c.T4);
    }

    /// <summary>
    /// Translation follows the five rotation words in the same structure, at byte offsets 0x14,
    /// 0x18 and 0x1C, and goes to control registers 5–7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTransMatrix_main(CpuContext c, IMemory m)
    {
        var s = (PSMemory)m;

        // lw $t0, 0x14($a0)
        c.T0 = s.ReadU32(c.A0 + 0x14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0 + 0x14, c.T0);
        }
        // lw $t1, 0x18($a0)
        c.T1 = s.ReadU32(c.A0 + 0x18);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.A0 + 0x18, c.T1);
        }
        // lw $t2, 0x1C($a0)
        c.T2 = s.ReadU32(c.A0 + 0x1C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.A0 + 0x1C, c.T2);
        }
        // mtc2 $t0, $5
        Gte.WriteControl(5, c.T0);
        // mtc2 $t1, $6
        Gte.WriteControl(6, c.T1);
        // mtc2 $t2, $7
        Gte.WriteControl(7, c.T2);
    }

    /// <summary>
    /// Stores coprocessor data registers 17, 18 and 19 to three independent addresses in a0, a1 and
    /// a2. Any of these addresses may coincide, in which case the later store wins.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadSZfifo3(CpuContext c, IMemory m)
    {
        var s = (PSMemory)m;

        // swc2 $17, 0($a0)
        uint t = Gte.Read(17);
        s.WriteU32(c.A0, t);
        PgxpCpu.Swc2(17, c.A0, t);
        // swc2 $18, 0($a1)
        uint u = Gte.Read(18);
        s.WriteU32(c.A1, u);
        PgxpCpu.Swc2(18, c.A1, u);
        // swc2 $19, 0($a2)
        uint v = Gte.Read(19);
        s.WriteU32(c.A2, v);
        PgxpCpu.Swc2(19, c.A2, v);
    }

    /// <summary>
    /// Reads the two screen offsets from control registers 24 and 25 and writes their integer parts
    /// to the words at a0 and a1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadGeomOffset(CpuContext c, IMemory m)
    {
        var s = (PSMemory)m;

        // cfc2 $t0, $24
        c.T0 = Gte.ReadControl(24);
        // A value read from a control register has no tracked origin in the CPU tracker, so the
        // destination register's tracking is dropped.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        // cfc2 $t1, $25
        c.T1 = Gte.ReadControl(25);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        // sra $t0, $t0, 16
        uint rawOffsetX = c.T0;
        c.T0 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(8, 8, 16, c.T0, rawOffsetX);
        }
        // sra $t1, $t1, 16
        uint rawOffsetY = c.T1;
        c.T1 = (uint)((int)c.T1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(9, 9, 16, c.T1, rawOffsetY);
        }
        // sw $t0, 0($a0)
        s.WriteU32(c.A0, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, c.A0, c.T0);
        }
        // sw $t1, 0($a1)
        s.WriteU32(c.A1, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.A1, c.T1);
        }
    }

    /// <summary>
    /// Converts integer offsets in a0 and a1 to 16.16 fixed point before writing control registers
    /// 24 and 25. For example, 160 becomes 0x00A00000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetGeomOffset_main(CpuContext c, IMemory m)
    {
        // sll $a0, $a0, 0x10
        uint offsetX = c.A0;
        // Any input bits above the low 16 are shifted out, so only offsets in the signed 16-bit
        // range survive the round trip through ReadGeomOffset.
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, offsetX);
        }
        // sll $a1, $a1, 0x10
        uint offsetY = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 16, c.A1, offsetY);
        }
        // mtc2 $a0, $24
        Gte.WriteControl(24, c.A0);
        // mtc2 $a1, $25
        Gte.WriteControl(25, c.A1);
    }

    /// <summary>
    /// Writes a0 unchanged into control register 26. Because no shift is applied, the caller
    /// supplies the value in the register's own format.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetGeomScreen_main(CpuContext c, IMemory m)
    {
        // mtc2 $a0, $26
        Gte.WriteControl(26, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RotTransPers(CpuContext c, IMemory m)
    {
        RecompOne.Runtime.Sdk.LibGte.RotTransPers(c, m);
    }
}
