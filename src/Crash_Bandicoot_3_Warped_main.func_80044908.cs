/*
 * Appends at most one fixed-layout record to a buffer whose write cursor is S7, choosing between a
 * 52-byte record, one of four 40-byte layouts, or nothing. When T7 is nonzero, a byte is read from
 * T7 plus an index built from S0+T1 and S1+T0, and its top three bits pick the case; when T7 is
 * zero the 52-byte record is always attempted. Each record is filled from S2-S4, words and
 * halfwords at V1+880 to V1+916, and Gte registers 12-14. Its first word is then linked into a
 * word table at FP, at a slot chosen from A1 minus Gte register 24 shifted right by 15. Every
 * register step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Gte;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled 
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs are CpuContext registers: S0, S1, T0, T1 and T7 for the lookup, V1 as the base of
        /// the source words, FP as the table base, A1 as the reference value, S2-S4 as data and S7
        /// as the cursor. On a written record, S7 moves past it and S2 is replaced by an ORed
        /// value. T8, T9, V0 and A0-A3 are clobbered on every path. Interrupts.Poll runs only on
        /// the early exits that write nothing; the paths that append a record return without
        /// polling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80044908(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory, and throws
            // InvalidCastException otherwise. All reads and writes below go through this typed
            // view.
            var ps = (PSMemory)m;

            // With T7 zero there is no byte lookup, and control goes straight to the 52-byte
            // record after this if/else.
            if (c.T7 == 0x0)
            {
                c.T8 = c.S0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 9, c.T8, c.S0, c.T1);
            }
            else
            {
                // Two sums feed the index: T8 = S0+T1 becomes the high byte of the index and A0 =
                // S1+T0 supplies the low byte.
                c.T8 = c.S0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 9, c.T8, c.S0, c.T1);
                c.A0 = c.S1 + c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 8, c.A0, c.S1, c.T0);
                var _mainU1 = c.T8;
                // T9 becomes ((S0+T1) << 8) - 256, which is masked to 0xFF00 below. This leaves
                // (S0+T1-1) mod 256 in bits 8-15. For example, S0+T1 = 5 gives 0x500 - 0x100 =
                // 0x400.
                c.T9 = unchecked(c.T8 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 8, c.T9, _mainU1);
                var _mainU2 = c.A0;
                // T8 becomes ((S1+T0) >> 8) + 1, masked to 255 below. For example, S1+T0 = 0x1234
                // gives 0x12 + 1 = 0x13, so with the example above the index is 0x413.
                c.T8 = c.A0 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 4, 8, c.T8, _mainU2);
                var _mainU3 = c.T8;
                c.T8 = unchecked(c.T8 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, _mainU3);
                var _mainU4 = c.T9;
                c.T9 = unchecked(c.T9 - 256);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, -256, c.T9, _mainU4);
                var _mainU5 = c.T8;
                c.T8 = c.T8 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 255, c.T8, _mainU5);
                var _mainU6 = c.T9;
                c.T9 = c.T9 & 65280;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 65280, c.T9, _mainU6);
                // 65280 is 0xFF00, the value T9 takes when the low byte of S0+T1 is zero: (0 -
                // 256) & 0xFF00 = 0xFF00.
                c.A2 = 65280;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65280, c.A2, 0);
                // In the usual case the index is simply the high byte from T9 ORed with the low
                // byte from T8.
                if (c.A2 != c.T9)
                {
                    var _mainU7 = c.T8;
                    var _mainU8 = c.T9;
                    c.T8 = _mainU7 | _mainU8;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _mainU7, _mainU8);
                }
                else
                {
                    var _mainU9 = c.T8;
                    var _mainU10 = c.T9;
                    // When the high byte wrapped to 0xFF, the OR is masked back to 255, so the
                    // index uses the low byte alone, as if the high byte were zero.
                    c.T8 = _mainU9 | _mainU10;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _mainU9, _mainU10);
                    var _mainU11 = c.T8;
                    c.T8 = c.T8 & 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 255, c.T8, _mainU11);
                }
                var _mainU12 = c.T8;
                var _mainU13 = c.T7;
                // The index is added to the base in T7, and the single byte at that address
                // decides the case below.
                c.T8 = _mainU12 + _mainU13;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 15, c.T8, _mainU12, _mainU13);
                c.T8 = ps.ReadU8(c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                // 128 is the minuend for the subtraction on both paths that follow.
                c.A0 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                var _mainU14 = c.T8;
                // Masking with 224 keeps only bits 5-7 of the byte, so T8 is one of 0, 32, 64 and
                // so on up to 224.
                c.T8 = c.T8 & 224;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 224, c.T8, _mainU14);
                var _mainU15 = c.T8;
                // Shifting left by 24 moves bit 7 of the byte into the sign bit. A set bit 7
                // selects one of the four 40-byte layouts.
                c.T9 = unchecked(c.T8 << 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 24, c.T9, _mainU15);
                if (unchecked((int)c.T9) < 0)
                {
                    var _mainU16 = c.A0;
                    var _mainU17 = c.T8;
                    // T9 = 128 - T8. For bytes 0x80, 0xA0, 0xC0 and 0xE0 this gives 0, -32, -64
                    // and -96, whose bits 6 and 5 are 00, 11, 10 and 01.
                    c.T9 = _mainU16 - _mainU17;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 4, 24, c.T9, _mainU16, _mainU17);
                    var _mainU18 = c.T9;
                    // Shifting left by 25 puts bit 6 of the difference in the sign bit, and the
                    // shift by 1 below then exposes bit 5. So 0xA0 reaches the first inner case,
                    // 0xC0 the second, 0xE0 the third and 0x80 the fourth.
                    c.T9 = unchecked(c.T9 << 25);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 25, c.T9, _mainU18);
                    if (unchecked((int)c.T9) < 0)
                    {
                        var _mainU19 = c.T9;
                        c.T9 = unchecked(c.T9 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _mainU19);
                        if (unchecked((int)c.T9) < 0)
                        {
                            // Case for byte 0xA0. The record is skipped when S2, S3 and the word
                            // at V1+916 are all zero.
                            var _mainU20 = c.S2;
                            var _mainU21 = c.S3;
                            c.T8 = _mainU20 | _mainU21;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _mainU20, _mainU21);
                            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                            var _mainU22 = c.T8;
                            var _mainU23 = c.A2;
                            c.T9 = _mainU22 | _mainU23;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 6, c.T9, _mainU22, _mainU23);
                            c.T8 = ps.ReadU32((uint)(c.V1 + 880));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
                            // All three values are zero, so nothing is written and S7 is
                            // unchanged. The halfword load still leaves T9 holding the
                            // sign-extended value at V1+886 on return.
                            if (c.T9 == 0)
                            {
                                c.T9 = (uint)(short)ps.ReadU16((uint)(c.V1 + 886));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)(c.V1 + 886), c.T9);
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                return;
                            }
                            // T9 packs the sign-extended halfword at V1+886 into the upper 16 bits
                            // and the halfword at V1+888 into the lower 16. A0 then takes the
                            // halfword at V1+890.
                            c.T9 = (uint)(short)ps.ReadU16((uint)(c.V1 + 886));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)(c.V1 + 886), c.T9);
                            c.A0 = ps.ReadU16((uint)(c.V1 + 888));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V1 + 888), c.A0);
                            var _mainU24 = c.T9;
                            c.T9 = unchecked(c.T9 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _mainU24);
                            var _mainU25 = c.T9;
                            var _mainU26 = c.A0;
                            c.T9 = _mainU25 | _mainU26;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _mainU25, _mainU26);
                            c.A0 = ps.ReadU16((uint)(c.V1 + 890));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V1 + 890), c.A0);
                            // Gte register 24 shifted right by 15 is subtracted from A1. The
                            // difference, times 4, becomes a byte offset into the word table at
                            // FP.
                            c.V0 = RecompOne.Runtime.Gte.Read(24);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                            c.A3 = ps.ReadU32((uint)(c.V1 + 912));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + 912), c.A3);
                            var _mainU27 = c.V0;
                            c.V0 = c.V0 >> 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _mainU27);
                            var _mainU28 = c.A1;
                            var _mainU29 = c.V0;
                            c.V0 = _mainU28 - _mainU29;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _mainU28, _mainU29);
                            // A negative difference clamps the offset to zero. The shift in the
                            // else branch is overwritten by the constant, so only the zero
                            // survives.
                            if (unchecked((int)c.V0) >= 0)
                            {
                                var _mainU30 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU30);
                            }
                            else
                            {
                                var _mainU31 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU31);
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            var _mainU32 = c.V0;
                            // The offset is compared with 8188. For example, A1 - (reg24 >> 15) =
                            // 2000 gives 8000, which stays; 2100 gives 8400, which exceeds 8188.
                            c.A2 = unchecked((uint)(int)(_mainU32 - 8188));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _mainU32);
                            if (unchecked((int)c.A2) <= 0)
                            {
                                var _mainU33 = c.V0;
                                var _mainU34 = c.FP;
                                c.V0 = _mainU33 + _mainU34;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU33, _mainU34);
                            }
                            else
                            {
                                var _mainU35 = c.V0;
                                var _mainU36 = c.FP;
                                c.V0 = _mainU35 + _mainU36;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU35, _mainU36);
                                var _mainU37 = c.FP;
                                // The sum with FP just above is replaced, so V0 is FP + 8188. V0
                                // therefore always lies within FP + 0 to FP + 8188 in steps of 4.
                                c.V0 = unchecked(c.FP + 8188);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _mainU37);
                            }
                            // The constant is ORed into S2, and S2 keeps the result for the caller
                            // as well as for the store at +4.
                            c.A2 = 905969664;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            var _mainU38 = c.A2;
                            var _mainU39 = c.S2;
                            c.S2 = _mainU38 | _mainU39;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _mainU38, _mainU39);
                            // Layout of this 40-byte record: +4 S2|constant, +8 the word at
                            // V1+912, +12 the word at V1+880, +16 S4, +20 Gte register 13. It
                            // continues +24 the packed halfwords, +28 the word at V1+916, +32 Gte
                            // register 14, +36 the halfword at V1+890.
                            ps.WriteU32((uint)(c.S7 + 4), c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S7 + 4), c.S2);
                            ps.WriteU32((uint)(c.S7 + 8), c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.S7 + 8), c.A3);
                            ps.WriteU32((uint)(c.S7 + 12), c.T8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 12), c.T8);
                            ps.WriteU32((uint)(c.S7 + 16), c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S7 + 16), c.S4);
                            var _mainReadU00 = RecompOne.Runtime.Gte.Read(13);
                            ps.WriteU32((uint)(c.S7 + 20), _mainReadU00);
                            // The Gte store is always reported to PgxpCpu.Swc2, without the
                            // CpuTracking check that guards the other calls.
                            PgxpCpu.Swc2(13, (uint)(c.S7 + 20), _mainReadU00);
                            // The word at V1+916 is loaded again right before it is stored at +28.
                            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                            ps.WriteU32((uint)(c.S7 + 24), c.T9);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 24), c.T9);
                            ps.WriteU32((uint)(c.S7 + 28), c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.S7 + 28), c.A2);
                            var _mainReadU01 = RecompOne.Runtime.Gte.Read(14);
                            ps.WriteU32((uint)(c.S7 + 32), _mainReadU01);
                            PgxpCpu.Swc2(14, (uint)(c.S7 + 32), _mainReadU01);
                            ps.WriteU32((uint)(c.S7 + 36), c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 36), c.A0);
                        }
                        else
                        {
                            // Case for byte 0xC0. The record is skipped when S2, S3 and S4 are all
                            // zero.
                            var _mainU40 = c.S2;
                            var _mainU41 = c.S3;
                            c.T8 = _mainU40 | _mainU41;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _mainU40, _mainU41);
                            var _mainU42 = c.T8;
                            var _mainU43 = c.S4;
                            c.T8 = _mainU42 | _mainU43;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, _mainU42, _mainU43);
                            if (c.T8 == 0)
                            {
                                // Early exit with no record. T8 is left holding the word at
                                // V1+880.
                                c.T8 = ps.ReadU32((uint)(c.V1 + 880));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                return;
                            }
                            // This case copies the three words at V1+880, V1+884 and V1+888 whole,
                            // with no halfword repacking.
                            c.T8 = ps.ReadU32((uint)(c.V1 + 880));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
                            c.T9 = ps.ReadU32((uint)(c.V1 + 884));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)(c.V1 + 884), c.T9);
                            c.A0 = ps.ReadU32((uint)(c.V1 + 888));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 888), c.A0);
                            c.V0 = RecompOne.Runtime.Gte.Read(24);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                            c.A3 = ps.ReadU32((uint)(c.V1 + 912));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + 912), c.A3);
                            var _mainU44 = c.V0;
                            c.V0 = c.V0 >> 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _mainU44);
                            var _mainU45 = c.A1;
                            var _mainU46 = c.V0;
                            c.V0 = _mainU45 - _mainU46;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _mainU45, _mainU46);
                            if (unchecked((int)c.V0) >= 0)
                            {
                                var _mainU47 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU47);
                            }
                            else
                            {
                                var _mainU48 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU48);
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            var _mainU49 = c.V0;
                            c.A2 = unchecked((uint)(int)(_mainU49 - 8188));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _mainU49);
                            if (unchecked((int)c.A2) <= 0)
                            {
                                var _mainU50 = c.V0;
                                var _mainU51 = c.FP;
                                c.V0 = _mainU50 + _mainU51;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU50, _mainU51);
                            }
                            else
                            {
                                var _mainU52 = c.V0;
                                var _mainU53 = c.FP;
                                c.V0 = _mainU52 + _mainU53;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU52, _mainU53);
                                var _mainU54 = c.FP;
                                c.V0 = unchecked(c.FP + 8188);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _mainU54);
                            }
                            c.A2 = 905969664;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            var _mainU55 = c.A2;
                            var _mainU56 = c.S2;
                            c.S2 = _mainU55 | _mainU56;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _mainU55, _mainU56);
                            // Layout: +4 S2|constant, +8 the word at V1+912, +12 the word at
                            // V1+880, +16 S3, +20 Gte register 12, +24 the word at V1+884, +28 S4,
                            // +32 Gte register 13, +36 the word at V1+888.
                            ps.WriteU32((uint)(c.S7 + 4), c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S7 + 4), c.S2);
                            ps.WriteU32((uint)(c.S7 + 8), c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.S7 + 8), c.A3);
                            ps.WriteU32((uint)(c.S7 + 12), c.T8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 12), c.T8);
                            ps.WriteU32((uint)(c.S7 + 16), c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.S7 + 16), c.S3);
                            var _mainReadU02 = RecompOne.Runtime.Gte.Read(12);
                            ps.WriteU32((uint)(c.S7 + 20), _mainReadU02);
                            PgxpCpu.Swc2(12, (uint)(c.S7 + 20), _mainReadU02);
                            ps.WriteU32((uint)(c.S7 + 24), c.T9);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 24), c.T9);
                            ps.WriteU32((uint)(c.S7 + 28), c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S7 + 28), c.S4);
                            var _mainReadU03 = RecompOne.Runtime.Gte.Read(13);
                            ps.WriteU32((uint)(c.S7 + 32), _mainReadU03);
                            PgxpCpu.Swc2(13, (uint)(c.S7 + 32), _mainReadU03);
                            ps.WriteU32((uint)(c.S7 + 36), c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 36), c.A0);
                        }
                    }
                    else
                    {
                        var _mainU57 = c.T9;
                        c.T9 = unchecked(c.T9 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _mainU57);
                        if (unchecked((int)c.T9) < 0)
                        {
                            // Case for byte 0xE0. The record is skipped when S2, S3 and the word
                            // at V1+916 are all zero.
                            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                            var _mainU58 = c.S2;
                            var _mainU59 = c.S3;
                            c.T8 = _mainU58 | _mainU59;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _mainU58, _mainU59);
                            var _mainU60 = c.T8;
                            var _mainU61 = c.A2;
                            c.T8 = _mainU60 | _mainU61;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _mainU60, _mainU61);
                            if (c.T8 == 0)
                            {
                                // Early exit with no record; T8 is left holding the word at
                                // V1+880.
                                c.T8 = ps.ReadU32((uint)(c.V1 + 880));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                return;
                            }
                            c.T8 = ps.ReadU32((uint)(c.V1 + 880));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
                            c.T9 = ps.ReadU32((uint)(c.V1 + 884));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)(c.V1 + 884), c.T9);
                            c.A0 = ps.ReadU32((uint)(c.V1 + 888));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 888), c.A0);
                            c.V0 = RecompOne.Runtime.Gte.Read(24);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                            c.A3 = ps.ReadU32((uint)(c.V1 + 912));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + 912), c.A3);
                            var _mainU62 = c.V0;
                            c.V0 = c.V0 >> 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _mainU62);
                            var _mainU63 = c.A1;
                            var _mainU64 = c.V0;
                            c.V0 = _mainU63 - _mainU64;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _mainU63, _mainU64);
                            if (unchecked((int)c.V0) >= 0)
                            {
                                var _mainU65 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU65);
                            }
                            else
                            {
                                var _mainU66 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU66);
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            var _mainU67 = c.V0;
                            c.A2 = unchecked((uint)(int)(_mainU67 - 8188));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _mainU67);
                            if (unchecked((int)c.A2) <= 0)
                            {
                                var _mainU68 = c.V0;
                                var _mainU69 = c.FP;
                                c.V0 = _mainU68 + _mainU69;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU68, _mainU69);
                            }
                            else
                            {
                                var _mainU70 = c.V0;
                                var _mainU71 = c.FP;
                                c.V0 = _mainU70 + _mainU71;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU70, _mainU71);
                                var _mainU72 = c.FP;
                                c.V0 = unchecked(c.FP + 8188);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _mainU72);
                            }
                            c.A2 = 905969664;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            var _mainU73 = c.A2;
                            var _mainU74 = c.S2;
                            c.S2 = _mainU73 | _mainU74;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _mainU73, _mainU74);
                            // Layout: +4 S2|constant, +8 the word at V1+912, +12 the word at
                            // V1+880, +16 S3, +20 Gte register 12, +24 the word at V1+884, +28 the
                            // word at V1+916, +32 Gte register 14, +36 below.
                            ps.WriteU32((uint)(c.S7 + 4), c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S7 + 4), c.S2);
                            ps.WriteU32((uint)(c.S7 + 8), c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.S7 + 8), c.A3);
                            ps.WriteU32((uint)(c.S7 + 12), c.T8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 12), c.T8);
                            ps.WriteU32((uint)(c.S7 + 16), c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.S7 + 16), c.S3);
                            var _mainReadU04 = RecompOne.Runtime.Gte.Read(12);
                            ps.WriteU32((uint)(c.S7 + 20), _mainReadU04);
                            PgxpCpu.Swc2(12, (uint)(c.S7 + 20), _mainReadU04);
                            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                            ps.WriteU32((uint)(c.S7 + 24), c.T9);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 24), c.T9);
                            ps.WriteU32((uint)(c.S7 + 28), c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.S7 + 28), c.A2);
                            var _mainReadU05 = RecompOne.Runtime.Gte.Read(14);
                            ps.WriteU32((uint)(c.S7 + 32), _mainReadU05);
                            PgxpCpu.Swc2(14, (uint)(c.S7 + 32), _mainReadU05);
                            var _mainU75 = c.A0;
                            // Only the upper 16 bits of the word at V1+888 are stored at +36. For
                            // example, 0x00AB1234 stores 0x00AB.
                            c.A0 = c.A0 >> 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _mainU75);
                            ps.WriteU32((uint)(c.S7 + 36), c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 36), c.A0);
                        }
                        else
                        {
                            // Case for byte 0x80. The record is skipped when S3, S4 and the word
                            // at V1+916 are all zero; S2 does not take part here.
                            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                            var _mainU76 = c.S3;
                            var _mainU77 = c.S4;
                            c.T8 = _mainU76 | _mainU77;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 19, 20, c.T8, _mainU76, _mainU77);
                            var _mainU78 = c.T8;
                            var _mainU79 = c.A2;
                            c.T8 = _mainU78 | _mainU79;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _mainU78, _mainU79);
                            if (c.T8 == 0)
                            {
                                // Early exit with no record; T8 is left holding the sign-extended
                                // halfword at V1+882.
                                c.T8 = (uint)(short)ps.ReadU16((uint)(c.V1 + 882));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)(c.V1 + 882), c.T8);
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                return;
                            }
                            // T8 packs the sign-extended halfword at V1+882 above the halfword at
                            // V1+884. T9 below packs the halfwords at V1+886 and V1+888 the same
                            // way.
                            c.T8 = (uint)(short)ps.ReadU16((uint)(c.V1 + 882));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)(c.V1 + 882), c.T8);
                            c.T9 = ps.ReadU16((uint)(c.V1 + 884));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)(c.V1 + 884), c.T9);
                            var _mainU80 = c.T8;
                            c.T8 = unchecked(c.T8 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _mainU80);
                            var _mainU81 = c.T8;
                            var _mainU82 = c.T9;
                            c.T8 = _mainU81 | _mainU82;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _mainU81, _mainU82);
                            c.T9 = (uint)(short)ps.ReadU16((uint)(c.V1 + 886));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)(c.V1 + 886), c.T9);
                            c.A0 = ps.ReadU16((uint)(c.V1 + 888));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V1 + 888), c.A0);
                            var _mainU83 = c.T9;
                            c.T9 = unchecked(c.T9 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _mainU83);
                            var _mainU84 = c.T9;
                            var _mainU85 = c.A0;
                            c.T9 = _mainU84 | _mainU85;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _mainU84, _mainU85);
                            c.V0 = RecompOne.Runtime.Gte.Read(24);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                            // A0 is loaded after the Gte read here, but the value stored at +36 is
                            // the same halfword at V1+890 as in the 0xA0 case.
                            c.A0 = ps.ReadU16((uint)(c.V1 + 890));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V1 + 890), c.A0);
                            var _mainU86 = c.V0;
                            c.V0 = c.V0 >> 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _mainU86);
                            var _mainU87 = c.A1;
                            var _mainU88 = c.V0;
                            c.V0 = _mainU87 - _mainU88;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _mainU87, _mainU88);
                            if (unchecked((int)c.V0) >= 0)
                            {
                                var _mainU89 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU89);
                            }
                            else
                            {
                                var _mainU90 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU90);
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            var _mainU91 = c.V0;
                            c.A2 = unchecked((uint)(int)(_mainU91 - 8188));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _mainU91);
                            if (unchecked((int)c.A2) <= 0)
                            {
                                var _mainU92 = c.V0;
                                var _mainU93 = c.FP;
                                c.V0 = _mainU92 + _mainU93;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU92, _mainU93);
                            }
                            else
                            {
                                var _mainU94 = c.V0;
                                var _mainU95 = c.FP;
                                c.V0 = _mainU94 + _mainU95;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU94, _mainU95);
                                var _mainU96 = c.FP;
                                c.V0 = unchecked(c.FP + 8188);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _mainU96);
                            }
                            c.A2 = 905969664;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            var _mainU97 = c.A2;
                            var _mainU98 = c.S3;
                            // Unlike the other cases, S2 is overwritten with the constant ORed
                            // with S3, so the caller's S2 value is lost on this path.
                            c.S2 = _mainU97 | _mainU98;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 19, c.S2, _mainU97, _mainU98);
                            ps.WriteU32((uint)(c.S7 + 4), c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S7 + 4), c.S2);
                            // Here +8 holds Gte register 12 instead of the word at V1+912, which
                            // this case never loads.
                            var _mainReadU06 = RecompOne.Runtime.Gte.Read(12);
                            ps.WriteU32((uint)(c.S7 + 8), _mainReadU06);
                            PgxpCpu.Swc2(12, (uint)(c.S7 + 8), _mainReadU06);
                            ps.WriteU32((uint)(c.S7 + 12), c.T8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 12), c.T8);
                            // Remaining layout: +12 packed V1+882/884, +16 S4, +20 Gte register
                            // 13, +24 packed V1+886/888, +28 the word at V1+916, +32 Gte register
                            // 14, +36 the halfword at V1+890.
                            ps.WriteU32((uint)(c.S7 + 16), c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S7 + 16), c.S4);
                            var _mainReadU07 = RecompOne.Runtime.Gte.Read(13);
                            ps.WriteU32((uint)(c.S7 + 20), _mainReadU07);
                            PgxpCpu.Swc2(13, (uint)(c.S7 + 20), _mainReadU07);
                            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                            ps.WriteU32((uint)(c.S7 + 24), c.T9);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 24), c.T9);
                            ps.WriteU32((uint)(c.S7 + 28), c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.S7 + 28), c.A2);
                            var _mainReadU08 = RecompOne.Runtime.Gte.Read(14);
                            ps.WriteU32((uint)(c.S7 + 32), _mainReadU08);
                            PgxpCpu.Swc2(14, (uint)(c.S7 + 32), _mainReadU08);
                            ps.WriteU32((uint)(c.S7 + 36), c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 36), c.A0);
                        }
                    }
                    // All four 40-byte layouts meet here. T8 takes the word currently in the table
                    // slot at V0+32.
                    c.T8 = ps.ReadU32((uint)(c.V0 + 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V0 + 32), c.T8);
                    var _mainU99 = c.S7;
                    // Shifting S7 left and then right by 8 keeps its low 24 bits. For example, S7
                    // = 0x80123450 gives A1 = 0x00123450.
                    c.A1 = unchecked(c.S7 << 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, _mainU99);
                    c.T9 = 150994944;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                    var _mainU100 = c.T8;
                    var _mainU101 = c.T9;
                    // The record's first word is the old slot word ORed with this constant.
                    c.T8 = _mainU100 | _mainU101;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _mainU100, _mainU101);
                    // The header must be written before the slot is overwritten. Otherwise the
                    // previous slot contents, which the new record now carries, would be lost.
                    ps.WriteU32(c.S7, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
                    var _mainU102 = c.A1;
                    c.A1 = c.A1 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _mainU102);
                    // The slot now holds the low 24 bits of this record's address, so the next
                    // record placed in the same slot picks it up at 522.
                    ps.WriteU32((uint)(c.V0 + 32), c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.V0 + 32), c.A1);
                    var _mainU103 = c.S7;
                    // The cursor advances by 40 bytes: the header word plus the nine words at +4
                    // to +36.
                    c.S7 = unchecked(c.S7 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 40, c.S7, _mainU103);
                    return;
                }
                var _mainU104 = c.A0;
                var _mainU105 = c.T8;
                // Bit 7 is clear. T9 is left holding 128 minus the masked byte, and only T8
                // decides what follows.
                c.T9 = _mainU104 - _mainU105;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 4, 24, c.T9, _mainU104, _mainU105);
                var _mainU106 = c.T8;
                // T8 >> 5 maps the masked byte to 0-3. Zero writes nothing; 1-3 (bytes 0x20, 0x40,
                // 0x60) fall through to the 52-byte record.
                c.T8 = c.T8 >> 5;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 5, c.T8, _mainU106);
                if (c.T8 == 0)
                {
                    // Early exit with no record; A2 is left holding the word at V1+916.
                    c.A2 = ps.ReadU32((uint)(c.V1 + 916));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    return;
                }
            }
            // The 52-byte record is reached when T7 is zero or the byte has bit 7 clear and is
            // nonzero. It is skipped when S2, S3, S4 and the word at V1+916 are all zero.
            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
            var _mainU107 = c.S2;
            var _mainU108 = c.S3;
            c.T8 = _mainU107 | _mainU108;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _mainU107, _mainU108);
            var _mainU109 = c.T8;
            var _mainU110 = c.S4;
            c.T8 = _mainU109 | _mainU110;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, _mainU109, _mainU110);
            var _mainU111 = c.T8;
            var _mainU112 = c.A2;
            c.T8 = _mainU111 | _mainU112;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _mainU111, _mainU112);
            if (c.T8 == 0)
            {
                // Early exit with no record; T8 is left holding the word at V1+880.
                c.T8 = ps.ReadU32((uint)(c.V1 + 880));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
                RecompOne.Runtime.Interrupts.Poll(c, m);
                return;
            }
            c.T8 = ps.ReadU32((uint)(c.V1 + 880));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 880), c.T8);
            c.T9 = ps.ReadU32((uint)(c.V1 + 884));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)(c.V1 + 884), c.T9);
            c.A0 = ps.ReadU32((uint)(c.V1 + 888));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 888), c.A0);
            // The slot offset is computed the same way as in the 40-byte cases: A1 - (Gte register
            // 24 >> 15), times 4, clamped to 0 through 8188 and added to FP.
            c.V0 = RecompOne.Runtime.Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = ps.ReadU32((uint)(c.V1 + 912));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + 912), c.A3);
            var _mainU113 = c.V0;
            c.V0 = c.V0 >> 15;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _mainU113);
            var _mainU114 = c.A1;
            var _mainU115 = c.V0;
            c.V0 = _mainU114 - _mainU115;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _mainU114, _mainU115);
            if (unchecked((int)c.V0) >= 0)
            {
                var _mainU116 = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU116);
            }
            else
            {
                var _mainU117 = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _mainU117);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            var _mainU118 = c.V0;
            c.A2 = unchecked((uint)(int)(_mainU118 - 8188));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _mainU118);
            if (unchecked((int)c.A2) <= 0)
            {
                var _mainU119 = c.V0;
                var _mainU120 = c.FP;
                c.V0 = _mainU119 + _mainU120;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU119, _mainU120);
            }
            else
            {
                var _mainU121 = c.V0;
                var _mainU122 = c.FP;
                c.V0 = _mainU121 + _mainU122;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _mainU121, _mainU122);
                var _mainU123 = c.FP;
                c.V0 = unchecked(c.FP + 8188);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _mainU123);
            }
            // This path uses a different constant than the 40-byte cases. S2 keeps the ORed result
            // afterwards.
            c.A2 = 1040187392;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var _mainU124 = c.A2;
            var _mainU125 = c.S2;
            c.S2 = _mainU124 | _mainU125;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _mainU124, _mainU125);
            // Layout: +4 S2|constant, +8 the word at V1+912, +12 the word at V1+880, +16 S3, +20
            // Gte register 12, +24 the word at V1+884, +28 S4, +32 Gte register 13, +36 the word
            // at V1+888.
            ps.WriteU32((uint)(c.S7 + 4), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S7 + 4), c.S2);
            ps.WriteU32((uint)(c.S7 + 8), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.S7 + 8), c.A3);
            ps.WriteU32((uint)(c.S7 + 12), c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 12), c.T8);
            ps.WriteU32((uint)(c.S7 + 16), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.S7 + 16), c.S3);
            var _mainReadU09 = RecompOne.Runtime.Gte.Read(12);
            ps.WriteU32((uint)(c.S7 + 20), _mainReadU09);
            PgxpCpu.Swc2(12, (uint)(c.S7 + 20), _mainReadU09);
            ps.WriteU32((uint)(c.S7 + 24), c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 24), c.T9);
            ps.WriteU32((uint)(c.S7 + 28), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S7 + 28), c.S4);
            var _mainReadU10 = RecompOne.Runtime.Gte.Read(13);
            ps.WriteU32((uint)(c.S7 + 32), _mainReadU10);
            PgxpCpu.Swc2(13, (uint)(c.S7 + 32), _mainReadU10);
            // The word at V1+916 is reloaded and goes to +40, followed by Gte register 14 at +44
            // and the upper half of the V1+888 word at +48.
            c.A2 = ps.ReadU32((uint)(c.V1 + 916));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V1 + 916), c.A2);
            ps.WriteU32((uint)(c.S7 + 36), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 36), c.A0);
            ps.WriteU32((uint)(c.S7 + 40), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.S7 + 40), c.A2);
            var _mainReadU11 = RecompOne.Runtime.Gte.Read(14);
            ps.WriteU32((uint)(c.S7 + 44), _mainReadU11);
            PgxpCpu.Swc2(14, (uint)(c.S7 + 44), _mainReadU11);
            var _mainU126 = c.A0;
            // Only the upper 16 bits of the word already stored whole at +36 go to +48.
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _mainU126);
            ps.WriteU32((uint)(c.S7 + 48), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 48), c.A0);
            // The record is linked into the table slot at V0+32 in the same way as the 40-byte
            // records, with its own header constant.
            c.T8 = ps.ReadU32((uint)(c.V0 + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V0 + 32), c.T8);
            var _mainU127 = c.S7;
            c.A1 = unchecked(c.S7 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, _mainU127);
            c.T9 = 201326592;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            var _mainU128 = c.T8;
            var _mainU129 = c.T9;
            c.T8 = _mainU128 | _mainU129;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _mainU128, _mainU129);
            // The header is written before the slot update, so the old slot word is preserved
            // inside this record.
            ps.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
            var _mainU130 = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _mainU130);
            ps.WriteU32((uint)(c.V0 + 32), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.V0 + 32), c.A1);
            var _mainU131 = c.S7;
            // The cursor advances by 52 bytes: the header word plus the twelve words at +4 to +48.
            c.S7 = unchecked(c.S7 + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 52, c.S7, _mainU131);
        }
    }
}
