/*
 * Builds a translation vector in fixed point and loads it into GTE control registers 5, 6 and 7,
 * which on the PlayStation GTE hold the translation vector. Three components come in through T5,
 * T6 and T7. T7 is freshly loaded from GP+104, while T5 and T6 keep whatever the caller left in
 * them. Flag bits in the word at SP+28 decide whether a scaled offset is first added to the three
 * components. That offset is built from one packed source record or from the average of two. The
 * result is stored, scaled down by 8 bits, reduced by a base vector at V1+52..60, and multiplied
 * by the 3x3 matrix of signed halfwords at A0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Gte;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// The caller must set A0 (matrix of nine signed 16-bit entries), V1 (record holding the base
    /// vector and the store slot), SP (frame holding the flags and source pointers), GP, T5 and T6.
    /// The method has no return value. Its results are the word stored at V1+252 and the three GTE
    /// control writes. Registers T0–T9, S0–S2, A1–A3, LO and HI are clobbered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80042060(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory object is not a PSMemory.
        var mem = (PSMemory)m;
        c.T8 = mem.ReadU32(c.SP + 28);
        // Each emulated instruction is mirrored into the PGXP tracker when CpuTracking is on. The
        // first argument is the MIPS register number of the destination (24 is T8, 15 is T7, and
        // so on). It must match the field being written, or the tracked precision drifts from the
        // real values.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 28, c.T8);
        // This overwrites any T7 value from the caller. The third component always starts from the
        // word at GP+104, while T5 and T6 come in untouched.
        c.T7 = mem.ReadU32(c.GP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.GP + 104, c.T7);
        { uint __p = c.T8; c.T8 = c.T8 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, __p); }
        // After one left shift the sign bit is bit 30 of the flag word. For example, 0x40000000
        // becomes 0x80000000, which is negative, so the offset path is taken. With bit 30 clear,
        // the flag word's second shift is done, but T8 is reloaded before it is used again.
        if ((int)c.T8 >= 0)
        {
            { uint __p = c.T8; c.T8 = c.T8 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, __p); }
        }
        else
        {
            { uint __p = c.T8; c.T8 = c.T8 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, __p); }
            // SP+48 points to the first source record and SP+108 to a second record of three scale
            // words. The packed halfword pair at offset 8 and the word at offset 12 of the first
            // source become A1 and A2.
            c.T9 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 48, c.T9);
            c.S0 = mem.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 108, c.S0);
            c.A1 = mem.ReadU32(c.T9 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T9 + 8, c.A1);
            c.A2 = mem.ReadU32(c.T9 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T9 + 12, c.A2);
            // S2 and S1 must be read before S0 is overwritten with its own word at offset 0 below.
            // Swapping that order would read them from the wrong address.
            c.S2 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S0 + 8, c.S2);
            c.S1 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 4, c.S1);
            // T8 now holds the flag word shifted left by 2, so this tests bit 29. Clear means only
            // the first source is used. Set means it is averaged with the source at SP+52.
            if ((int)c.T8 >= 0)
            {
                c.S0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
            }
            else
            {
                c.S0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
                // A2 becomes (a+b)>>1 of the two words at offset 12. A1 becomes the halfword-wise
                // average of the two packed pairs at offset 8. The high halves are averaged
                // directly. The low halves are moved to the top 16 bits, added, then shifted right
                // by 17, which sign-extends and halves in one step. Example: 0x00100020 and
                // 0x00300040 give high (16+48)>>1 = 32 and low 0x00600000>>17 = 48, so A1 =
                // 0x00200030.
                c.A3 = mem.ReadU32(c.SP + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 52, c.A3);
                c.T9 = mem.ReadU32(c.A3 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A3 + 12, c.T9);
                c.T8 = mem.ReadU32(c.A3 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A3 + 8, c.T8);
                { uint __a = c.A2; uint __b = c.T9; c.A2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 25, c.A2, __a, __b); }
                { uint __p = c.A2; c.A2 = (uint)((int)c.A2 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 1, c.A2, __p); }
                { uint __p = c.T8; c.T9 = (uint)((int)c.T8 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 24, 16, c.T9, __p); }
                { uint __p = c.A1; c.A3 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 5, 16, c.A3, __p); }
                { uint __a = c.A3; uint __b = c.T9; c.A3 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 25, c.A3, __a, __b); }
                { uint __p = c.A3; c.A3 = (uint)((int)c.A3 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, c.A3, __p); }
                { uint __p = c.A3; c.A3 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, __p); }
                { uint __p = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, __p); }
                { uint __p = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __p); }
                { uint __a = c.A1; uint __b = c.T8; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, __a, __b); }
                { uint __p = c.A1; c.A1 = (uint)((int)c.A1 >> 17); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 17, c.A1, __p); }
                { uint __p = c.A1; c.A1 = c.A1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 65535, c.A1, __p); }
                { uint __a = c.A1; uint __b = c.A3; c.A1 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 7, c.A1, __a, __b); }
            }
            { uint __a = c.A1; uint __b = c.A2; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 5, 6, c.T8, __a, __b); }
            // When A1 and A2 are both zero, every product below would be zero, so the vector would
            // be unchanged anyway. Skipping only avoids the multiplies.
            if (c.T8 != 0)
            {
                // Each component adds ((globalScale * recordScale) >> 12) * sourceValue >> 4. The
                // globals are at GP+128, GP+124 and GP+120, paired with S2, S1 and S0. Only the
                // low 32 bits of each 64-bit product are kept. Example: globals 4096 and record
                // 8192 give S2 = 8192, and with A2 = 32 the third component gains 32*8192>>4 =
                // 16384.
                c.T8 = mem.ReadU32(c.GP + 128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.GP + 128, c.T8);
                c.T9 = mem.ReadU32(c.GP + 124);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.GP + 124, c.T9);
                { uint __a = c.T8; uint __b = c.S2; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 18, c.HI, c.LO, __a, __b, true); }
                c.A3 = mem.ReadU32(c.GP + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 120, c.A3);
                c.S2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
                { uint __p = c.S2; c.S2 = (uint)((int)c.S2 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 12, c.S2, __p); }
                { uint __p = c.A1; c.T8 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 5, 16, c.T8, __p); }
                { uint __a = c.A2; uint __b = c.S2; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 18, c.HI, c.LO, __a, __b, true); }
                // The third component (T7) is scaled by the word average A2. The second (T6) uses
                // the sign-extended high half of A1, and the first (T5) its sign-extended low
                // half, made by shifting left then arithmetically right by 16.
                c.S2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
                { uint __p = c.S2; c.S2 = (uint)((int)c.S2 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 4, c.S2, __p); }
                { uint __a = c.T7; uint __b = c.S2; c.T7 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 18, c.T7, __a, __b); }
                { uint __a = c.T9; uint __b = c.S1; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 17, c.HI, c.LO, __a, __b, true); }
                c.S1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                { uint __p = c.S1; c.S1 = (uint)((int)c.S1 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 12, c.S1, __p); }
                { uint __p = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __p); }
                { uint __a = c.T8; uint __b = c.S1; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 17, c.HI, c.LO, __a, __b, true); }
                c.S1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                { uint __p = c.S1; c.S1 = (uint)((int)c.S1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 4, c.S1, __p); }
                { uint __a = c.T6; uint __b = c.S1; c.T6 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 17, c.T6, __a, __b); }
                { uint __a = c.A3; uint __b = c.S0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 16, c.HI, c.LO, __a, __b, true); }
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                { uint __p = c.S0; c.S0 = (uint)((int)c.S0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 12, c.S0, __p); }
                { uint __p = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __p); }
                { uint __a = c.A1; uint __b = c.S0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 16, c.HI, c.LO, __a, __b, true); }
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                { uint __p = c.S0; c.S0 = (uint)((int)c.S0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 4, c.S0, __p); }
                { uint __a = c.T5; uint __b = c.S0; c.T5 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 16, c.T5, __a, __b); }
            }
        }
        // The second component is saved at full scale, before the 8-bit right shift that follows.
        mem.WriteU32(c.V1 + 252, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1 + 252, c.T6);
        { uint __p = c.T5; c.T5 = (uint)((int)c.T5 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 8, c.T5, __p); }
        { uint __p = c.T6; c.T6 = (uint)((int)c.T6 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 8, c.T6, __p); }
        { uint __p = c.T7; c.T7 = (uint)((int)c.T7 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(15, 15, 8, c.T7, __p); }
        // The three components are shifted down by 8 bits with sign kept, then reduced by the
        // words at V1+52, +56 and +60 in the same order. Example: 0x4000 >> 8 = 64, minus a base
        // of 10, gives 54.
        c.T8 = mem.ReadU32(c.V1 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 52, c.T8);
        c.T9 = mem.ReadU32(c.V1 + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 56, c.T9);
        { uint __a = c.T5; uint __b = c.T8; c.T5 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 13, 24, c.T5, __a, __b); }
        c.T8 = mem.ReadU32(c.V1 + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 60, c.T8);
        { uint __a = c.T6; uint __b = c.T9; c.T6 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 25, c.T6, __a, __b); }
        { uint __a = c.T7; uint __b = c.T8; c.T7 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(15, 15, 24, c.T7, __a, __b); }
        // The matrix at A0 is row-major, with entries at offsets 0..16 read as signed 16-bit
        // values. Each row is dotted with (T5, T6, T7).
        c.T0 = (uint)(short)mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0, c.T0);
        { uint __a = c.T5; uint __b = c.T0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 8, c.HI, c.LO, __a, __b, true); }
        c.T1 = (uint)(short)mem.ReadU16(c.A0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0 + 2, c.T1);
        // Each product is rebuilt as its 64-bit value shifted right by 12, keeping 32 bits: (LO
        // >>> 12) | (HI << 20). Example: -256 * 4096 gives LO 0xFFF00000 and HI 0xFFFFFFFF. That
        // yields 0x000FFF00 | 0xFFF00000 = 0xFFFFFF00, or -256, so a 4096 entry acts as 1.0.
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        // T0 and T1 alternate as matrix holders. Each is reloaded only after the multiply that
        // consumed its previous entry has been issued, so reordering these loads would feed the
        // wrong entry into a product.
        c.T0 = (uint)(short)mem.ReadU16(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0 + 4, c.T0);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T6; uint __b = c.T1; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 9, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T2 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 24, 25, c.T2, __a, __b); }
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        c.T1 = (uint)(short)mem.ReadU16(c.A0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0 + 6, c.T1);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T7; uint __b = c.T0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(15, 8, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); }
        { uint __a = c.T2; uint __b = c.T8; c.T2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 24, c.T2, __a, __b); }
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        c.T0 = (uint)(short)mem.ReadU16(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0 + 8, c.T0);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T5; uint __b = c.T1; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 9, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); }
        { uint __a = c.T2; uint __b = c.T8; c.T2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 24, c.T2, __a, __b); }
        // Row 0 (entries 0, 1, 2) goes to GTE control register 5. The three terms are summed with
        // 32-bit wraparound.
        WriteControl(5, c.T2);
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        c.T1 = (uint)(short)mem.ReadU16(c.A0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0 + 10, c.T1);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T6; uint __b = c.T0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 8, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T2 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 24, 25, c.T2, __a, __b); }
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        c.T0 = (uint)(short)mem.ReadU16(c.A0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0 + 12, c.T0);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T7; uint __b = c.T1; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(15, 9, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); }
        { uint __a = c.T2; uint __b = c.T8; c.T2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 24, c.T2, __a, __b); }
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        c.T1 = (uint)(short)mem.ReadU16(c.A0 + 14);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0 + 14, c.T1);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T5; uint __b = c.T0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 8, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); }
        { uint __a = c.T2; uint __b = c.T8; c.T2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 24, c.T2, __a, __b); }
        // Row 1 (entries 3, 4, 5) goes to GTE control register 6.
        WriteControl(6, c.T2);
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        c.T0 = (uint)(short)mem.ReadU16(c.A0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0 + 16, c.T0);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __a = c.T6; uint __b = c.T1; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 9, c.HI, c.LO, __a, __b, true); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T2 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 24, 25, c.T2, __a, __b); }
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T7; uint __b = c.T0; long __r = (long)(int)__a * (long)(int)__b; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(15, 8, c.HI, c.LO, __a, __b, true); }
        { uint __a = c.T8; uint __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); }
        { uint __a = c.T2; uint __b = c.T8; c.T2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 24, c.T2, __a, __b); }
        c.T8 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        c.T9 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(25, c.T9, c.HI);
        { uint __p = c.T8; c.T8 = c.T8 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 12, c.T8, __p); }
        { uint __p = c.T9; c.T9 = c.T9 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 20, c.T9, __p); }
        { uint __a = c.T8; uint __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); }
        { uint __a = c.T2; uint __b = c.T8; c.T7 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(15, 10, 24, c.T7, __a, __b); }
        // Row 2 (entries 6, 7, 8) goes to GTE control register 7. Its sum lands in T7 rather than
        // T2, so T7 holds the written value when the method returns.
        WriteControl(7, c.T7);
    }
}
