/*
 * Implements a signed interval-overlap test across three pairs of words, an empty routine, and a
 * pseudo-random generator whose 32-bit state lives in the word at GP+348. func_80032144 resets
 * that state to 12345 and func_80032154 stores the caller's A0 there. func_80032064 reads the
 * state, advances it, writes it back and returns a value below its A0 argument. The state is
 * shared only through memory, so any call order works. Every result comes back in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Runtime;
using static RecompOne.Runtime.Bios;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Returns V0=1 only if, for each i in 0..2, (A1[i]&lt;&lt;8) &lt; A0[3+i] and
    /// ((A1[i]+A1[3+i])&lt;&lt;8) &gt;= A0[i], with all words signed; otherwise it returns 0.
    /// Example: A1={1,1,1,2,2,2} and A0={0,0,0,1000,1000,1000} give 256&lt;1000 and 768&gt;=0 on
    /// each index, so the result is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031FB4(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        // The shift by 8 scales A1's words to A0's units. Values at or above 2^23 lose their top
        // bits and can turn negative before the signed compare.
        c.A2 = _m.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1, c.A2);
        c.V1 = _m.ReadU32((c.A0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12, c.V1);
        { uint _bv = c.A2; c.V0 = c.A2 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 8, c.V0, _bv); }
        { uint __a = c.V0, __b = c.V1; c.V0 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __a, __b); }
        // A first test that fails stops the check at once with V0=0, so later words are never
        // read.
        if (c.V0 == 0)
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.A3 = _m.ReadU32((c.A1 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 4, c.A3);
        c.V1 = _m.ReadU32((c.A0 + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16, c.V1);
        { uint _bv = c.A3; c.V0 = c.A3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 8, c.V0, _bv); }
        { uint __a = c.V0, __b = c.V1; c.V0 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __a, __b); }
        if (c.V0 == 0)
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.T0 = _m.ReadU32((c.A1 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 8, c.T0);
        c.V1 = _m.ReadU32((c.A0 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20, c.V1);
        { uint _bv = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, _bv); }
        { uint __a = c.V0, __b = c.V1; c.V0 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __a, __b); }
        if (c.V0 == 0)
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // These steps add A1's second three words to its first three before scaling. Each scaled
        // sum is then compared against A0's first three words.
        c.V0 = _m.ReadU32((c.A1 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 12, c.V0);
        c.V1 = _m.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        { uint __a = c.A2, __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, __a, __b); }
        { uint _bv = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _bv); }
        { uint __a = c.V0, __b = c.V1; c.V0 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __a, __b); }
        // Here the branch is inverted: a scaled sum strictly below A0's word means no overlap.
        if (c.V0 != 0)
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.V0 = _m.ReadU32((c.A1 + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16, c.V0);
        c.V1 = _m.ReadU32((c.A0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
        { uint __a = c.A3, __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, __a, __b); }
        { uint _bv = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _bv); }
        { uint __a = c.V0, __b = c.V1; c.V0 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __a, __b); }
        if (c.V0 != 0)
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.V1 = _m.ReadU32((c.A1 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 20, c.V1);
        // A0 is replaced by its own field here, so the base pointer is gone after this load.
        c.A0 = _m.ReadU32((c.A0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 8, c.A0);
        { uint __a = c.T0, __b = c.V1; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 3, c.V1, __a, __b); }
        { uint _bv = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _bv); }
        { uint __a = c.V1, __b = c.A0; c.V1 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, __a, __b); }
        // The last test returns 1 when the scaled sum is not below A0's word.
        if (c.V1 == 0)
        {
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        // The 1 is immediately replaced, so the result on this path is 0.
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    /// <summary>
    /// Has an empty body and leaves every register and memory word unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003205C(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Takes a bound n in A0 and returns a value in V0. The value is the remainder of ((state/15)
    /// mod 134217727) divided by n, computed signed. For a positive n it lies in 0..n-1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032064(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        // A zero bound returns 0 at once, without advancing the state.
        if (c.A2 != 0)
        {
            c.V1 = 1103495168; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V1 = 1103495168; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = _m.ReadU32((c.GP + 348));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 348, c.V0);
        { uint _bv = c.V1; c.V1 = c.V1 | 20077; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 20077, c.V1, _bv); }
        { uint __a = c.V0, __b = c.V1; long __r = (long)(int)__a * (int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __a, __b, true); }
        c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // Multiplying unsigned by 0x88888889 and taking HI>>3 gives A1/15 exactly for every 32-bit
        // A1.
        c.V0 = 2290614272; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint _bv = c.V0; c.V0 = c.V0 | 34953; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34953, c.V0, _bv); }
        { uint __a = c.V1; c.A1 = c.V1 + 12345; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, 12345, c.A1, __a); }
        { uint __a = c.A1, __b = c.V0; ulong __r = (ulong)__a * (ulong)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, __a, __b, false); }
        c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        { uint _bv = c.V1; c.A0 = c.V1 >> 3; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 3, c.A0, _bv); }
        // This sequence computes A0 mod 134217727 (2^27-1). HI of A0*33 plus half the difference,
        // shifted right 26, gives the quotient q. Subtracting q*(2^27-1), built as (q<<27)-q,
        // leaves the remainder.
        c.V1 = 33; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        { uint __a = c.A0, __b = c.V1; ulong __r = (ulong)__a * (ulong)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, __a, __b, false); }
        // The advanced state is stored before the final reduction, so the next call continues from
        // it. Example: starting at 12345, the state becomes 3554416254. Then A0=236961083, the
        // reduced value is 102743356, and n=10 returns 6.
        _m.WriteU32((c.GP + 348), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.GP + 348, c.A1);
        c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        { uint __a = c.A0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, __a, __b); }
        { uint _bv = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _bv); }
        { uint __a = c.V1, __b = c.V0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
        { uint _bv = c.V1; c.V1 = c.V1 >> 26; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 26, c.V1, _bv); }
        { uint _bv = c.V1; c.V0 = c.V1 << 27; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 27, c.V0, _bv); }
        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
        { uint __a = c.A0, __b = c.V0; c.V1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, __a, __b); }
        // A0 is at most 286331153, so the reduced value is below 2^27 and its sign bit is clear.
        if ((int)c.V1 < 0)
        {
            { uint __a = 0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, __a, __b); }
        }
        else
        {
            { uint __a = 0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, __a, __b); }
            { uint __a = c.V1, __b = c.A2; if (__b != 0) { if (__a == 0x80000000 && __b == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)__a / (int)__b); c.HI = (uint)((int)__a % (int)__b); } } if (Pgxp.CpuTracking) PgxpCpu.Div(3, 6, c.HI, c.LO, __a, __b, true); }
            // Traps on a zero divisor, and on a -1 divisor with 0x80000000 as the dividend. This
            // matches the division checks that follow each divide.
            if (c.A2 == 0) Break(c, m);
            c.At = 4294967295; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A2 != c.At) { c.At = 2147483648; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
            else
            {
                c.At = 2147483648; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At) Break(c, m);
            }
            // HI holds the signed remainder. It takes the dividend's sign, so a non-negative
            // dividend gives a result in 0..|n|-1.
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            return;
        }
        { uint __a = c.V0, __b = c.A2; if (__b != 0) { if (__a == 0x80000000 && __b == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)__a / (int)__b); c.HI = (uint)((int)__a % (int)__b); } } if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, __a, __b, true); }
        if (c.A2 == 0) Break(c, m);
        c.At = 4294967295; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.A2 != c.At) { c.At = 2147483648; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
        else
        {
            c.At = 2147483648; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V0 == c.At) Break(c, m);
        }
        c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
    }

    /// <summary>
    /// Resets the generator state to 12345. The next func_80032064 call then advances it from that
    /// fixed point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032144(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.V0 = 12345; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _m.WriteU32((c.GP + 348), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 348, c.V0);
        return;
    }

    /// <summary>
    /// Stores A0 unchanged as the generator state, so equal seeds replay equal sequences. A zero
    /// seed is accepted as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032154(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        _m.WriteU32((c.GP + 348), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 348, c.A0);
        return;
    }
}
