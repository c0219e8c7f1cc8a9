/*
 * Fixed-point vector math on the emulated MIPS context and GTE. Vectors are read as 32-bit words
 * at A0 or A1, and their size is measured either with the GTE SQR command or by OR-ing magnitudes.
 * That measure is then passed through the GTE leading-zero counter (registers 30 and 31). The
 * count picks shift amounts that normalize values before a rescale, a table lookup or a division.
 * One routine writes a rescaled vector back through A0; the other two return a scalar in V0 and
 * overwrite several argument and scratch registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Scales the three signed words at A1 by one common arithmetic right shift so the largest
    /// magnitude falls below 2^15, and stores them at A0. All three loads finish before any store,
    /// so A0 may equal A1. Example: a largest magnitude of 0x12345 has 15 leading zeros, so the
    /// shift is 17 − 15 = 2 and that component becomes 0x48D1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016784(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32((c.A1 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1, c.At);
        c.V0 = mem.ReadU32((c.A1 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A1 + 4), c.V0);
        c.V1 = mem.ReadU32((c.A1 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A1 + 8), c.V1);
        // Absolute value: copy, then negate from zero when the sign bit is set. The absolute
        // values only choose the shift; the original signed words in At, V0 and V1 are what get
        // shifted and stored.
        if ((int)(c.At) >= 0) { var old = c.At; c.A1 = c.At; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 1, (short)0, c.A1, old); }
        else { var old = c.At; c.A1 = c.At; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 1, (short)0, c.A1, old); uint lhs0=0; var old0=c.A1; c.A1 = (uint)(lhs0 - old0); if(Pgxp.CpuTracking) PgxpCpu.Sub(5,0,5,c.A1,lhs0,old0);
 }
        if ((int)(c.V0) >= 0) { var old = c.V0; c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)0, c.A2, old); }
        else { var old = c.V0; c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)0, c.A2, old); uint lhs0=0; var old0=c.A2; c.A2 = (uint)(lhs0 - old0); if(Pgxp.CpuTracking) PgxpCpu.Sub(6,0,6,c.A2,lhs0,old0);
 }
        if ((int)(c.V1) >= 0) { var old = c.V1; c.A3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, (short)0, c.A3, old); }
        else { var old = c.V1; c.A3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, (short)0, c.A3, old); uint lhs0=0; var old0=c.A3; c.A3 = (uint)(lhs0 - old0); if(Pgxp.CpuTracking) PgxpCpu.Sub(7,0,7,c.A3,lhs0,old0);
 }
        // OR-ing the magnitudes keeps the highest set bit of the largest one, so a single
        // leading-zero count covers all three components.
        var lOr0=c.A1; var rOr0=c.A2; c.A1 = (uint)(lOr0 | rOr0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5,5,6,c.A1,lOr0,rOr0);
        var lOr1=c.A1; var rOr1=c.A3; c.A1 = (uint)(lOr1 | rOr1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5,5,7,c.A1,lOr1,rOr1); Gte.Write(30, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(30, 5, c.A1);
        // Register 31 gives the leading-zero count of the value written to register 30; an
        // all-zero vector gives 32.
        c.A1 = Gte.Read(31); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 31, c.A1);
        c.A2 = 17u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // 17 − count is how far the top bit sits above bit 14. Zero or negative (magnitudes
        // already below 2^15, or a zero vector) skips the shift. The shift is arithmetic, so
        // negative components round toward negative infinity.
        var lSub0=c.A2; var rSub0=c.A1; c.A1 = (uint)(lSub0 - rSub0); if (Pgxp.CpuTracking) PgxpCpu.Sub(5,6,5,c.A1,lSub0,rSub0);
        if ((int)(c.A1) > 0) { var lShra0=c.A1; var rShra0=c.At; c.At = (uint)((int)(rShra0) >> (int)((int)lShra0 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, (int)(lShra0 & 31), c.At, rShra0); var lShra1=c.A1; var rShra1=c.V0; c.V0 = (uint)((int)(rShra1) >> (int)((int)lShra1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)(lShra1 & 31), c.V0, rShra1); var lShra2=c.A1; var rShra2=c.V1; c.V1 = (uint)((int)(rShra2) >> (int)((int)lShra2 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)(lShra2 & 31), c.V1, rShra2);
 }
        mem.WriteU32((c.A0 + 0), c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A0, c.At);
        mem.WriteU32((c.A0 + 4), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 4), c.V0);
        mem.WriteU32((c.A0 + 8), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.A0 + 8), c.V1);}

    /// <summary>
    /// Squares the vector at A0 and maps the sum through a halfword table, returning the result in
    /// V0. A1 == 0 loads two components with the third forced to zero; otherwise it loads three. A
    /// zero sum returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800167F8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        {uint tmp=mem.ReadU32((c.A0+0)); Gte.Write(9,tmp); PgxpCpu.Lwc2(9,c.A0,tmp);}
        // Register 11 is cleared first so that, when only two words are loaded, the third
        // component adds nothing to the sum.
        Gte.Write(11,(0u)); if(Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 0, 0u);
        if(c.A1==0u){{uint tmp=mem.ReadU32((c.A0+4)); Gte.Write(10,tmp); PgxpCpu.Lwc2(10,c.A0+4,tmp);}}
        else { {uint tmp=mem.ReadU32((c.A0+4)); Gte.Write(10,tmp); PgxpCpu.Lwc2(10,c.A0+4,tmp);} {uint tmp=mem.ReadU32((c.A0+8)); Gte.Write(11,tmp); PgxpCpu.Lwc2(11,c.A0+8,tmp);} }
        // SQR squares registers 9–11 into 25–27, which are then added into At as the squared
        // length.
        Gte.Sqr(0, true);
        c.At = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = Gte.Read(27); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
        var lAdd0=c.At; var rAdd0=c.V0; c.At = (uint)(lAdd0 + rAdd0); if (Pgxp.CpuTracking) PgxpCpu.Add(1,1,2,c.At,lAdd0,rAdd0);
        var lAdd1=c.At; var rAdd1=c.V1; c.At = (uint)(lAdd1 + rAdd1); if (Pgxp.CpuTracking) PgxpCpu.Add(1,1,3,c.At,lAdd1,rAdd1);
        Gte.Write(30, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(30, 1, c.At);
        if ((uint)(c.At) == 0u) {
            c.T0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        } else {
            c.T0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.V0 = Gte.Read(31); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 31, c.V0);
            // Clearing bit 0 rounds the leading-zero count down to even, so (31 − even count)
            // halves exactly into A0. The final value therefore scales by half the input's
            // exponent.
            c.A1 = 4294967294u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            var lAnd0=c.V0; var rAnd0=c.A1; c.A1 = (uint)(lAnd0 & rAnd0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5,2,5,c.A1,lAnd0,rAnd0);
            c.A0 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            var lSub0=c.A0; var rSub0=c.A1; c.A0 = (uint)(lSub0 - rSub0); if (Pgxp.CpuTracking) PgxpCpu.Sub(4,4,5,c.A0,lSub0,rSub0);
            var lShra0=c.A0; c.A0 = (uint)((int)(c.A0) >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, lShra0);
            // Moves the sum so its top bit lands on bit 6 or 7, giving 64..255. The shift is left
            // by (even − 24) when the count is at least 24, otherwise right by (24 − even).
            var lAdd2=c.A1; c.A2 = (uint)(c.A1 + 4294967272u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)-24, c.A2, lAdd2);
            if ((int)(c.A2) >= 0) {
                var lShl0=c.A2; var rShl0=c.At; c.A3 = (uint)(rShl0 << (int)((int)lShl0 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 1, (int)(lShl0 & 31), c.A3, rShl0);
                c.A2 = 24u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            } else {
                c.A2 = 24u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                var lSub1=c.A2; var rSub1=c.A1; c.A2 = (uint)(lSub1 - rSub1); if (Pgxp.CpuTracking) PgxpCpu.Sub(6,6,5,c.A2,lSub1,rSub1);
                var lShra1=c.A2; var rShra1=c.At; c.A3 = (uint)((int)(rShra1) >> (int)((int)lShra1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 1, (int)(lShra1 & 31), c.A3, rShra1);
 }
            // Subtracting 64 and doubling gives a byte offset into signed halfwords starting at
            // 0x80070000 − 5712; indices 0..191 are reachable. Example: sum 0x10000 has 15 leading
            // zeros, even 14, so A0 = (31 − 14) >> 1 = 8. The mantissa is 0x10000 >> 10 = 64,
            // giving offset 0.
            var lAdd3=c.A3; c.A3 = (uint)(c.A3 + 4294967232u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-64, c.A3, lAdd3);
            var lShl1=c.A3; c.A3 = (uint)(c.A3 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 1, c.A3, lShl1);
            c.T0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            var lAdd4=c.T0; c.T0 = (uint)(c.T0 + 4294961584u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-5712, c.T0, lAdd4);
            var lAdd5=c.T0; var rAdd5=c.A3; c.T0 = (uint)(lAdd5 + rAdd5); if (Pgxp.CpuTracking) PgxpCpu.Add(8,8,7,c.T0,lAdd5,rAdd5);
            c.T0 = (uint)(short)mem.ReadU16((c.T0+0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.T0, c.T0);
            var lShl2=c.A0; var rShl2=c.T0; c.T0 = (uint)(rShl2 << (int)((int)lShl2 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)(lShl2 & 31), c.T0, rShl2);
 }
        // The logical shift by 12 drops the fixed-point fraction. On the zero path T0 is 0, so V0
        // is 0.
        var lShr0=c.T0; c.V0 = c.T0 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 12, c.V0, lShr0);}

    /// <summary>
    /// Refines an estimate A1 against the squared length S of the vector at A0; A2 selects two or
    /// three components, as A1 does above. Algebraically the result is A1 + A1·(S/A1² − 1)/2 = (A1
    /// + S/A1)/2, one Newton step toward √S. Shifts keep the division precise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016898(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        {uint tmp=mem.ReadU32((c.A0+0)); Gte.Write(9,tmp); PgxpCpu.Lwc2(9,c.A0,tmp);}
        Gte.Write(11,(0u)); if(Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 0, 0u);
        if(c.A2==0u){{uint tmp=mem.ReadU32((c.A0+4)); Gte.Write(10,tmp); PgxpCpu.Lwc2(10,c.A0+4,tmp);}}
        else { {uint tmp=mem.ReadU32((c.A0+4)); Gte.Write(10,tmp); PgxpCpu.Lwc2(10,c.A0+4,tmp);} {uint tmp=mem.ReadU32((c.A0+8)); Gte.Write(11,tmp); PgxpCpu.Lwc2(11,c.A0+8,tmp);} }
        // A1² goes to the multiplier before SQR; HI/LO are separate from the GTE, so the product
        // is still intact at the MFLO below.
        var lMul0=c.A1; var rMul0=c.A1; { long prod=(long)(int)lMul0 * (long)(int)rMul0; c.LO=(uint)prod; c.HI=(uint)(prod>>32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(5,5,c.HI,c.LO,lMul0,rMul0,true);
        Gte.Sqr(0, true);
        c.At = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = Gte.Read(27); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
        var lAdd0=c.At; var rAdd0=c.V0; c.At = (uint)(lAdd0 + rAdd0); if (Pgxp.CpuTracking) PgxpCpu.Add(1,1,2,c.At,lAdd0,rAdd0);
        var lAdd1=c.At; var rAdd1=c.V1; c.At = (uint)(lAdd1 + rAdd1); if (Pgxp.CpuTracking) PgxpCpu.Add(1,1,3,c.At,lAdd1,rAdd1);
        c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        Gte.Write(30, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(30, 2, c.V0);
        // k = (32 − leading zeros of A1²) / 2 is about the bit length of A1. Example: A1 = 256
        // gives A1² = 2^16, 15 leading zeros, so k = 8.
        c.V1 = Gte.Read(31); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 31, c.V1);
        c.A0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        var lSub0=c.A0; var rSub0=c.V1; c.V1 = (uint)(lSub0 - rSub0); if (Pgxp.CpuTracking) PgxpCpu.Sub(3,4,3,c.V1,lSub0,rSub0);
        var lShr0=c.V1; c.V1 = c.V1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, lShr0);
        var lAdd2=c.V1; c.A0 = (uint)(c.V1 + 4294967290u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)-6, c.A0, lAdd2);
        // k ≤ 6 means A1² < 2^13, i.e. |A1| ≤ 90 for small estimates; that path ends by returning
        // A1 unchanged.
        if ((int)(c.A0) <= 0) {
            var lShr1=c.V1; var rShr1=c.V0; c.V0 = (uint)((rShr1) >> (int)((int)lShr1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)(lShr1 & 31), c.V0, rShr1);
        } else {
            var lShr1=c.V1; var rShr1=c.V0; c.V0 = (uint)((rShr1) >> (int)((int)lShr1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)(lShr1 & 31), c.V0, rShr1);
            // Divides S by A1² >> k, so LO ≈ S·2^k / A1². A1² has at least 2k bits, so the divisor
            // is at least 2^(k−1) and not zero.
            var lDiv0=c.At; var rDiv0=c.V0; { if(rDiv0!=0){ if(lDiv0==0x80000000u && rDiv0==0xFFFFFFFFu){c.LO=0x80000000u; c.HI=0;} else {c.LO=(uint)((int)lDiv0/(int)rDiv0); c.HI=(uint)((int)lDiv0%(int)rDiv0);} } } if (Pgxp.CpuTracking) PgxpCpu.Div(1,2,c.HI,c.LO,lDiv0,rDiv0,true);
            c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Subtracting 1 << k removes the unit part, and the shift halves what is left. Example
            // with S = 131072 and A1 = 256: 131072 / 256 = 512, 512 − 256 = 256, halved to 128.
            var lShl0=c.V1; var rShl0=c.A0; c.A0 = (uint)(rShl0 << (int)((int)lShl0 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)(lShl0 & 31), c.A0, rShl0);
            c.At = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(1, c.At, c.LO);
            var lSub1=c.At; var rSub1=c.A0; c.At = (uint)(lSub1 - rSub1); if (Pgxp.CpuTracking) PgxpCpu.Sub(1,1,4,c.At,lSub1,rSub1);
            var lShra0=c.At; c.At = (uint)((int)(c.At) >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 1, c.At, lShra0);
            // Multiplying by A1 and shifting back by k puts the correction in A1's units: 128·256
            // >> 8 = 128, so V0 = 384 = (256 + 512) / 2.
            var lMul1=c.At; var rMul1=c.A1; { long prod=(long)(int)lMul1 * (long)(int)rMul1; c.LO=(uint)prod; c.HI=(uint)(prod>>32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(1,5,c.HI,c.LO,lMul1,rMul1,true);
            c.At = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(1, c.At, c.LO);
            var lShra1=c.V1; var rShra1=c.At; c.At = (uint)((int)(rShra1) >> (int)((int)lShra1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, (int)(lShra1 & 31), c.At, rShra1);
            var lAdd6=c.A1; var rAdd6=c.At; c.V0 = (uint)(lAdd6 + rAdd6); if (Pgxp.CpuTracking) PgxpCpu.Add(2,5,1,c.V0,lAdd6,rAdd6);
            return;
        }
        // Reached only when k ≤ 6: the estimate is returned as it was passed in.
        var lAddNZ=c.A1; c.V0 = c.A1; if(Pgxp.CpuTracking) PgxpCpu.Addi(2,5,(short)0,c.V0,lAddNZ);}
}
