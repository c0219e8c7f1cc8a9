/*
 * Selects a 176-byte record through a pointer table indexed by A0 and A1. Unless flag bit 4 or 256
 * is set in the record's word at +152, it stores the sign-extended low half of A2 at +72 and +74,
 * stores A3 at +156 and +160, and stores a signed ratio between them at +76. Each step updates
 * CpuContext registers and goes through PSMemory, and when Pgxp.CpuTracking is on, the same
 * operation is reported to PgxpCpu so its tracking stays in step. Every path leaves A1 equal to
 * A2.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsSndSetVolData(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            PSMemory wm = (PSMemory)m;
            uint old1 = c.A0;
            // Shifting left 16 and then arithmetic right 14 sign-extends A0's low half and
            // multiplies it by 4, giving a word offset: 0x0002 becomes 8 and 0xFFFF becomes -4.
            c.A0 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old1);
            uint old2 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, old2);
            uint old3 = c.A1;
            // A1 keeps only its sign-extended low 16 bits, which serve as the record index.
            c.A1 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old3);
            uint old4 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old4);
            uint old5 = c.A1;
            // The steps through the subtraction compute 11*A1 (2a+a=3a, times 4 is 12a, minus a is
            // 11a); the later shift by 4 makes it 176*A1, the record stride, so A1=3 gives 528.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, old5);
            uint old_a6 = c.V0; uint old_b6 = c.A1;
            c.V0 = old_a6 + old_b6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, old_a6, old_b6);
            uint old7 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old7);
            uint old_a8 = c.V0; uint old_b8 = c.A1;
            c.V0 = old_a8 - old_b8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, old_a8, old_b8);
            // The load below subtracts 10256, so the pointer table starts at 0x8006D7F0.
            c.At = 0x_80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint old_a10 = c.At; uint old_b10 = c.A0;
            c.At = old_a10 + old_b10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, old_a10, old_b10);
            c.V1 = wm.ReadU32(c.At - 10256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 10256u, c.V1);
            uint old12 = c.V0;
            c.V0 <<= 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old12);
            uint old_a13 = c.V1; uint old_b13 = c.V0;
            // From here on, A0 is the base address of the selected record for every store.
            c.A0 = old_a13 + old_b13;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, old_a13, old_b13);
            c.V1 = wm.ReadU32(c.A0 + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 152u, c.V1);
            uint old15 = c.V1;
            c.V0 = c.V1 & 4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, old15);
            // With bit 4 set, nothing is written and the function returns with only A1 changed.
            if (c.V0 != 0) {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                return;
            }
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            uint old16 = c.V1;
            c.V0 = c.V1 & 256;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 256, c.V0, old16);
            // With bit 256 set, nothing is written either, and V0 is left as A2 shifted up 16
            // bits.
            if (c.V0 != 0) {
                uint old17 = c.A2;
                c.V0 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, old17);
                return;
            }
            uint old18 = c.A2;
            c.V0 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, old18);
            uint old19 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old19);
            // A zero low half in A2 stores nothing, which also keeps this value out of the
            // divisions below.
            if (c.V0 == 0) {
                return;
            }
            // V1 becomes the absolute value of the sign-extended half; -32768 gives 32768, which
            // fits in 32 bits.
            if ((int)c.V0 >= 0) {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            } else {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                uint old_a20 = 0; uint old_b20 = c.V1;
                c.V1 = old_a20 - old_b20;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, old_a20, old_b20);
            }
            uint old_a21 = c.A3; uint old_b21 = c.V1;
            // V0 is 1 when A3 < |value| as signed ints, and it selects which operand divides
            // which.
            c.V0 = (uint)((int)old_a21 < (int)old_b21 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, old_a21, old_b21);
            // These four stores come before any division, so they are in place even if a division
            // then calls Bios.Break.
            wm.WriteU16(c.A0 + 72u, (ushort)(c.A1 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 72u, c.A1);
            wm.WriteU32(c.A0 + 156u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 156u, c.A3);
            wm.WriteU16(c.A0 + 74u, (ushort)(c.A1 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 74u, c.A1);
            wm.WriteU32(c.A0 + 160u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 160u, c.A3);
            // When A3 >= |value|, +76 receives the truncated quotient A3/|value|: A2=64 and A3=256
            // store 4.
            if (c.V0 == 0) {
                uint old_a22 = c.A3; uint old_b22 = c.V1;
                if (old_b22 != 0) {
                    // In C#, int.MinValue / -1 throws, so LO and HI are set directly for that
                    // case; a zero divisor leaves LO and HI unchanged.
                    if (old_a22 == 0x80000000 && old_b22 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)old_a22 / (int)old_b22);
                        c.HI = (uint)((int)old_a22 % (int)old_b22);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(7, 3, c.HI, c.LO, old_a22, old_b22, true);
                // These checks follow the divide and call Bios.Break for a zero divisor, or for
                // 0x80000000 divided by -1.
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0x_FFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V1 != c.At) {
                    c.At = 0x_80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                } else {
                    c.At = 0x_80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.A3 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                wm.WriteU16(c.A0 + 76u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 76u, c.V0);
                return;
            }
            // When A3 < |value|, the order is reversed to |value|/A3 and the quotient is negated.
            // A2=-100 and A3=20 give 5 and store -5 (0xFFFB). A3 of zero also lands here and
            // reaches Bios.Break below.
            uint old_a23 = c.V1; uint old_b23 = c.A3;
            if (old_b23 != 0) {
                if (old_a23 == 0x80000000 && old_b23 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)old_a23 / (int)old_b23);
                    c.HI = (uint)((int)old_a23 % (int)old_b23);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 7, c.HI, c.LO, old_a23, old_b23, true);
            if (c.A3 == 0) {
                Bios.Break(c, m);
            }
            c.At = 0x_FFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A3 != c.At) {
                c.At = 0x_80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 0x_80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // The negation ignores A2's sign, so any positive A3 puts a non-positive value at +76.
            uint old_a24 = 0; uint old_b24 = c.V0;
            c.V0 = old_a24 - old_b24;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, old_a24, old_b24);
            // Only the low 16 bits of the result are stored.
            wm.WriteU16(c.A0 + 76u, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 76u, c.V0);
        }
    }
}
