/*
 * Reads three signed words from a fixed block at 0x800735D0 and, if the word at offset 28 of the
 * record pointed to by A0 has its top bit set, rebuilds that word from them. It squares the first
 * and third words on the GTE and takes a table-based square root of their sum. It then turns two
 * pairs of values into coarse angles on a 256-step scale: the root with the second word, and the
 * third word with the first. Each angle is a quotient scaled by 32 plus a base of 0, 64, 128 or
 * 192. The two angles are negated, cut to 6 bits and packed over a set bit 31, with a shifted word
 * from 0x80072E30 ORed in; with the top bit clear, the word is stored back as it was read.
 */
#pragma warning disable CS0219

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800505DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation. Every
            // memory access below goes through ps.
            var ps = (RecompOne.Runtime.Memory.PSMemory)m;
            // V1 becomes 0x80070000, then 0x800735D0 after the signed add of 13776. The words at
            // offsets 0, 4 and 8 of that address are the inputs, held in At, V0 and V1.
            c.V1 = 2147942400u;
            // Each PgxpCpu call repeats the operation just done for the precision tracker, and
            // only when CpuTracking is on. Its first arguments are MIPS register numbers (1 At, 2
            // V0, 3 V1, 5 A1, 6 A2, 7 A3, 8 T0), so any change to a register here needs the
            // matching change in its call.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            { uint _og = c.V1; c.V1 = c.V1 + (uint)(short)13776; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)13776, c.V1, _og); }
            c.At = ps.ReadU32((c.V1 + 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, c.V1 + 0, c.At);
            c.V0 = ps.ReadU32((c.V1 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            // This load has to come last because it overwrites V1, which until now held the base
            // address for the other two loads.
            c.V1 = ps.ReadU32((c.V1 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 8, c.V1);
            // Only GTE registers 9 and 11 are loaded, with the first and third words. Sqr squares
            // the register vector, and the code reads back only results 25 and 27, which are the
            // squares of those two words.
            RecompOne.Runtime.Gte.Write(9, c.At);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(9, 1, c.At);
            RecompOne.Runtime.Gte.Write(11, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(11, 3, c.V1);
            // Shift argument 0 leaves the squares unscaled, so the later sum is the plain sum of
            // squares.
            RecompOne.Runtime.Gte.Sqr(0, true);
            // The flag word at offset 28 of the record in A0. Its sign bit alone decides whether
            // the word is recomputed.
            c.A3 = ps.ReadU32((c.A0 + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A0 + 28, c.A3);
            c.A1 = RecompOne.Runtime.Gte.Read(25);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(5, 25, c.A1);
            c.A2 = RecompOne.Runtime.Gte.Read(27);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(6, 27, c.A2);
            // With the sign bit clear, A3 keeps the word just loaded, so the store at the end
            // writes back exactly the value read.
            if ((int)c.A3 >= 0) {
                { uint _op = c.A1; uint _ot = c.A2; c.A1 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 6, c.A1, _op, _ot); }
            } else {
                { uint _op = c.A1; uint _ot = c.A2; c.A1 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 6, c.A1, _op, _ot); }
                // Square root by normalise-and-look-up. The sum goes into GTE register 30, and
                // register 31 returns its leading-zero count, which sets both the normalising
                // shift and the final half-exponent shift.
                RecompOne.Runtime.Gte.Write(30, c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(30, 5, c.A1);
                // A zero sum skips the root, so the length in A1 stays 0. The divisions below then
                // see a divisor of 0 and give the hardware's LO, all ones (1 for a negative
                // dividend).
                if (c.A1 != 0) {
                    c.A2 = RecompOne.Runtime.Gte.Read(31);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(6, 31, c.A2);
                    // Masking with 0xFFFFFFFE makes the count even, so the root scales by a whole
                    // power of two. A2 = (31 - even count) >> 1 is the half-exponent, and A3 - 24
                    // is the normalising shift. Worked: a sum of 1 has count 31, becomes 30,
                    // giving A2 0 and shift +6, so T0 = 64. A sum of 65536 has count 15, becomes
                    // 14, giving A2 8 and shift -10, so T0 = 65536 >> 10 = 64.
                    c.A3 = 4294967294u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    { uint _op = c.A2; uint _ot = c.A3; c.A3 = _op & _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(7, 6, 7, c.A3, _op, _ot); }
                    c.A2 = 31u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    { uint _op = c.A2; uint _ot = c.A3; c.A2 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 7, c.A2, _op, _ot); }
                    { uint _opVal = c.A2; uint _otVal = c.A2; c.A2 = (uint)((int)_opVal >> ((int)(1u) & 31)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 1, c.A2, _otVal); }
                    { uint _op = c.A3; c.A3 = c.A3 - (uint)(short)24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)-24, c.A3, _op); }
                    // There are two separate tests on the same A3. A non-negative shift moves the
                    // sum left, and a negative one moves it right by its negation. Afterwards the
                    // top set bit sits at bit 6 or 7, so T0 lies in 64..255.
                    if ((int)c.A3 >= 0) {
                        { uint _opVal = c.A1; uint _otVal = c.A3; c.T0 = _opVal << ((int)(_otVal) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 5, (int)(_otVal) & 31, c.T0, _opVal); }
                    }
                    if ((int)c.A3 < 0) {
                        { uint _opVal = c.A1; uint _otVal = c.A3; c.T0 = _opVal << ((int)(_otVal) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 5, (int)(_otVal) & 31, c.T0, _opVal); }
                        { uint _op = 0u; uint _ot = c.A3; c.A3 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 7, c.A3, _op, _ot); }
                        { uint _opVal = c.A1; uint _otVal = c.A3; c.T0 = (uint)((int)_opVal >> ((int)(_otVal) & 31)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(8, 5, (int)(_otVal) & 31, c.T0, _opVal); }
                    }
                    { uint _op = c.T0; c.T0 = c.T0 - (uint)(short)64; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)-64, c.T0, _op); }
                    { uint _opVal = c.T0; uint _otVal = c.T0; c.T0 = _opVal << ((int)(1u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 8, 1, c.T0, _opVal); }
                    // Subtracting 64 from T0 and doubling it turns 64..255 into a byte offset of
                    // 0..382. The offset indexes a table of signed halfwords at 0x8006E9B0, which
                    // is 0x80070000 minus 5712.
                    c.A3 = 2147942400u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
                    { uint _op = c.A3; c.A3 = c.A3 - (uint)(short)5712; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)-5712, c.A3, _op); }
                    { uint _op = c.A3; uint _ot = c.T0; c.A3 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 8, c.A3, _op, _ot); }
                    // The entry is sign-extended, shifted left by the half-exponent in A2, then
                    // shifted right by 12 to give the root in A1. For a sum of 65536 this reads
                    // entry 0, shifts it left 8 and then right 12.
                    c.A3 = (uint)(short)ps.ReadU16((c.A3 + 0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.A3, c.A3);
                    { uint _opVal = c.A3; uint _otVal = c.A2; c.A3 = _opVal << ((int)(_otVal) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, (int)(_otVal) & 31, c.A3, _opVal); }
                    { uint _opVal = c.A3; c.A1 = c.A3 >> 12; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 7, 12, c.A1, _opVal); }
                }
                { uint _op = c.A1; uint _ot = c.V0; c.A2 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 5, 2, c.A2, _op, _ot); }
                // The case is chosen from the signs of root − V0 and root + V0. Each case divides
                // the side of smaller magnitude, times 32, by the other, so the quotient stays
                // within about ±32 while the shift by 5 does not overflow. Each case also sets the
                // base in A3.
                if ((int)c.A2 < 0) {
                    { uint _op = c.A1; uint _ot = c.V0; c.A2 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 5, 2, c.A2, _op, _ot); }
                    // Both results negative means the root is below −|V0|. V0*32 is divided by the
                    // root, with base 128.
                    if ((int)c.A2 < 0) {
                        { uint _opVal = c.A1; uint _otVal = c.A1; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 5, 5, c.A2, _opVal); }
                        { uint _opVal = c.V0; uint _otVal = c.V0; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 2, 5, c.A2, _opVal); }
                        // When the divisor is zero, LO gets all ones (1 for a negative dividend)
                        // and HI the dividend, as on the hardware. The 0x80000000 divided by -1
                        // case is set explicitly because it would overflow a C# int division.
                        uint _divN_3 = c.A2; uint _divD_3 = c.A1;
                        if (_divD_3 != 0) {
                            if (_divN_3 == 0x80000000u && _divD_3 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_3 / (int)_divD_3); c.HI = (uint)((int)_divN_3 % (int)_divD_3); }
                        } else { c.LO = (int)_divN_3 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_3; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 5, c.HI, c.LO, _divN_3, _divD_3, true);
                        // Base 128 is added to the quotient once the cases rejoin; the other cases
                        // set 64, 192 or 0.
                        c.A3 = 128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    } else {
                        { uint _opVal = c.A1; uint _otVal = c.A1; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 5, 5, c.A2, _opVal); }
                        { uint _op = 0u; uint _ot = c.V0; c.A3 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 2, c.A3, _op, _ot); }
                        // V0 above |root|: root*32 is divided by −V0, with base 64. Worked: root
                        // 100 and V0 200 give 100 − 200 < 0 and 100 + 200 ≥ 0, so 3200 / −200 =
                        // −16, plus 64 = 48.
                        uint _divN_2 = c.A2; uint _divD_2 = c.A3;
                        if (_divD_2 != 0) {
                            if (_divN_2 == 0x80000000u && _divD_2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_2 / (int)_divD_2); c.HI = (uint)((int)_divN_2 % (int)_divD_2); }
                        } else { c.LO = (int)_divN_2 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_2; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 7, c.HI, c.LO, _divN_2, _divD_2, true);
                        c.A3 = 64u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }
                } else {
                    { uint _op = c.A1; uint _ot = c.V0; c.A2 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 5, 2, c.A2, _op, _ot); }
                    // V0 below −|root|: root*32 is divided by −V0, with base 192.
                    if ((int)c.A2 < 0) {
                        { uint _opVal = c.V0; uint _otVal = c.V0; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 2, 5, c.A2, _opVal); }
                        { uint _opVal = c.A1; uint _otVal = c.A1; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 5, 5, c.A2, _opVal); }
                        { uint _op = 0u; uint _ot = c.V0; c.A3 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 2, c.A3, _op, _ot); }
                        uint _divN_1 = c.A2; uint _divD_1 = c.A3;
                        if (_divD_1 != 0) {
                            if (_divN_1 == 0x80000000u && _divD_1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_1 / (int)_divD_1); c.HI = (uint)((int)_divN_1 % (int)_divD_1); }
                        } else { c.LO = (int)_divN_1 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_1; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 7, c.HI, c.LO, _divN_1, _divD_1, true);
                        c.A3 = 192u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    } else {
                        { uint _opVal = c.V0; uint _otVal = c.V0; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 2, 5, c.A2, _opVal); }
                        // |V0| at most the root: V0*32 is divided by the root, with base 0.
                        // Worked: root 100 and V0 50 give 1600 / 100 = 16, so the first angle is
                        // 16.
                        uint _divN = c.A2; uint _divD = c.A1;
                        if (_divD != 0) {
                            if (_divN == 0x80000000u && _divD == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN / (int)_divD); c.HI = (uint)((int)_divN % (int)_divD); }
                        } else { c.LO = (int)_divN < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 5, c.HI, c.LO, _divN, _divD, true);
                        c.A3 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }
                }

                // V0 becomes the first angle, quotient plus base. LO has to be read here, before
                // the second set of divisions overwrites it.
                c.V0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
                { uint _op = c.V0; uint _ot = c.A3; c.V0 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, _op, _ot); }
                { uint _op = c.V1; uint _ot = c.At; c.A2 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 3, 1, c.A2, _op, _ot); }
                // The same four-way choice is made for the third word (V1) against the first (At).
                // V1 stands where the root stood and At where V0 stood, giving the second quotient
                // and base.
                if ((int)c.A2 < 0) {
                    { uint _op = c.V1; uint _ot = c.At; c.A2 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 3, 1, c.A2, _op, _ot); }
                    // Both results negative: At*32 is divided by V1, with base 128.
                    if ((int)c.A2 < 0) {
                        { uint _opVal = c.V1; uint _otVal = c.V1; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 3, 5, c.A2, _opVal); }
                        { uint _opVal = c.At; uint _otVal = c.At; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 1, 5, c.A2, _opVal); }
                        uint _divN_7 = c.A2; uint _divD_7 = c.V1;
                        if (_divD_7 != 0) {
                            if (_divN_7 == 0x80000000u && _divD_7 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_7 / (int)_divD_7); c.HI = (uint)((int)_divN_7 % (int)_divD_7); }
                        } else { c.LO = (int)_divN_7 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_7; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 3, c.HI, c.LO, _divN_7, _divD_7, true);
                        c.A3 = 128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    } else {
                        { uint _opVal = c.V1; uint _otVal = c.V1; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 3, 5, c.A2, _opVal); }
                        { uint _op = 0u; uint _ot = c.At; c.A3 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 1, c.A3, _op, _ot); }
                        // At below −|V1| fails and V1 − At < 0 holds, so V1*32 is divided by −At,
                        // with base 64.
                        uint _divN_6 = c.A2; uint _divD_6 = c.A3;
                        if (_divD_6 != 0) {
                            if (_divN_6 == 0x80000000u && _divD_6 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_6 / (int)_divD_6); c.HI = (uint)((int)_divN_6 % (int)_divD_6); }
                        } else { c.LO = (int)_divN_6 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_6; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 7, c.HI, c.LO, _divN_6, _divD_6, true);
                        c.A3 = 64u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }
                } else {
                    { uint _op = c.V1; uint _ot = c.At; c.A2 = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 3, 1, c.A2, _op, _ot); }
                    // V1 + At negative with V1 ≥ At: V1*32 is divided by −At, with base 192.
                    if ((int)c.A2 < 0) {
                        { uint _opVal = c.At; uint _otVal = c.At; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 1, 5, c.A2, _opVal); }
                        { uint _opVal = c.V1; uint _otVal = c.V1; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 3, 5, c.A2, _opVal); }
                        { uint _op = 0u; uint _ot = c.At; c.A3 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 1, c.A3, _op, _ot); }
                        uint _divN_5 = c.A2; uint _divD_5 = c.A3;
                        if (_divD_5 != 0) {
                            if (_divN_5 == 0x80000000u && _divD_5 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_5 / (int)_divD_5); c.HI = (uint)((int)_divN_5 % (int)_divD_5); }
                        } else { c.LO = (int)_divN_5 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_5; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 7, c.HI, c.LO, _divN_5, _divD_5, true);
                        c.A3 = 192u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    } else {
                        { uint _opVal = c.At; uint _otVal = c.At; c.A2 = _opVal << ((int)(5u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 1, 5, c.A2, _opVal); }
                        // |At| at most V1: At*32 is divided by V1, with base 0. Worked: V1 100 and
                        // At −30 give 130 ≥ 0 and 70 ≥ 0, so −960 / 100 = −9, since C# truncates
                        // toward zero as the hardware does.
                        uint _divN_4 = c.A2; uint _divD_4 = c.V1;
                        if (_divD_4 != 0) {
                            if (_divN_4 == 0x80000000u && _divD_4 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)_divN_4 / (int)_divD_4); c.HI = (uint)((int)_divN_4 % (int)_divD_4); }
                        } else { c.LO = (int)_divN_4 < 0 ? 1u : 0xFFFFFFFFu; c.HI = _divN_4; }
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(6, 3, c.HI, c.LO, _divN_4, _divD_4, true);
                        c.A3 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }
                }

                // A1 loads the word at 0x80072E30, which is 0x80070000 plus 11816, then offset 8.
                // The word is shifted right by 2 and ORed into the result.
                c.A1 = 2147942400u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                { uint _op = c.A1; c.A1 = c.A1 + (uint)(short)11816; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)11816, c.A1, _op); }
                c.A1 = ps.ReadU32((c.A1 + 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 8, c.A1);
                // At becomes the second angle, LO plus base. Both angles are then negated, shifted
                // right 2 logically and masked with 63. This equals the low 8 bits of the negated
                // angle divided by 4: angle 16 becomes 0xFFFFFFF0, then 0x3FFFFFFC, then 60. The
                // second angle moves to bits 16-21 and the first to bits 22-27.
                c.At = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(1, c.At, c.LO);
                { uint _op = c.At; uint _ot = c.A3; c.At = _op + _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 7, c.At, _op, _ot); }
                { uint _op = 0u; uint _ot = c.At; c.At = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 0, 1, c.At, _op, _ot); }
                { uint _op = 0u; uint _ot = c.V0; c.V0 = _op - _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _op, _ot); }
                { uint _opVal = c.At; uint _otVal = c.At; c.At = _opVal >> ((int)(2u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(1, 1, 2, c.At, _opVal); }
                { uint _opVal = c.V0; uint _otVal = c.V0; c.V0 = _opVal >> ((int)(2u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 2, c.V0, _opVal); }
                { uint _op = c.At; c.At = c.At & (uint)(ushort)63; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 1, (ushort)63, c.At, _op); }
                { uint _op = c.V0; c.V0 = c.V0 & (uint)(ushort)63; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)63, c.V0, _op); }
                { uint _opVal = c.At; uint _otVal = c.At; c.At = _opVal << ((int)(16u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 1, 16, c.At, _opVal); }
                { uint _opVal = c.V0; uint _otVal = c.V0; c.V0 = _opVal << ((int)(22u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 22, c.V0, _opVal); }
                // Bit 31 is set in every recomputed word, so later calls with this record pass the
                // sign test and recompute again. The shifted word from 0x80072E30 is ORed in as it
                // is, so its bits combine with the packed fields wherever they overlap.
                c.V1 = 2147483648u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                { uint _op = c.V1; uint _ot = c.At; c.V1 = _op | _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 1, c.V1, _op, _ot); }
                { uint _op = c.V1; uint _ot = c.V0; c.V1 = _op | _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, _op, _ot); }
                { uint _op = c.A1; c.A1 = c.A1 >> ((int)(2u) & 31); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 5, 2, c.A1, _op); }
                { uint _op = c.V1; uint _ot = c.A1; c.A3 = _op | _ot; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(7, 3, 5, c.A3, _op, _ot); }
            }

            // Both paths store A3 at offset 28. In the recompute path it is the packed word;
            // otherwise it is the unchanged word loaded at the start.
            ps.WriteU32((c.A0 + 28), c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A0 + 28, c.A3);
        }
    }
}
