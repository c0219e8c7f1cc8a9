/*
 * Rescales three signed 32-bit words in place at A0. They are squared on the GTE and summed, and
 * the sum goes through the GTE leading-zero counter. That count picks a shift and a 16-bit entry
 * from a table at 0x8006E9B0. A1 shifted up by 12 bits is divided by the shifted entry, and each
 * word is multiplied by the quotient and shifted right by 12 before being stored back. A zero sum
 * stores zeros instead. Each step is repeated to PgxpCpu only while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Numerics;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001692C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // A0 must address three consecutive 32-bit words. They stay in At, V0 and V1 until the
            // end, where the same registers serve as the multiplicands.
            c.At = memory.ReadU32(c.A0);
            // Each PgxpCpu call passes the register numbers, operands and result of the operation
            // just done.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0, c.At);
            c.V0 = memory.ReadU32(c.A0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            c.V1 = memory.ReadU32(c.A0 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
            // GTE data registers 9 to 11 are IR1 to IR3, the inputs that the SQR command squares.
            Gte.Write(9, c.At);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 1, c.At);
            Gte.Write(10, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 2, c.V0);
            Gte.Write(11, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 3, c.V1);
            // SQR squares IR1 to IR3 into MAC1 to MAC3, which are read back as registers 25 to 27.
            Gte.Sqr(unchecked(0), true);
            c.A2 = Gte.Read(25);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 25, c.A2);
            c.A3 = Gte.Read(26);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 26, c.A3);
            c.T0 = Gte.Read(27);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 27, c.T0);
            {
                // This adds the three squares. For example, components 3, 4 and 0 give 9 + 16 + 0
                // = 25.
                var lhs = c.A2;
                var rhs = c.A3;
                c.A2 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 7, c.A2, lhs, rhs);
            }
            {
                var lhs = c.A2;
                var rhs = c.T0;
                c.A2 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, lhs, rhs);
            }
            // Register 30 is LZCS. Reading register 31 (LZCR) afterwards gives the count of
            // leading bits that equal the sign bit.
            Gte.Write(30, c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mtc2(30, 6, c.A2);
            // A zero sum has no set bit to position the table lookup, so it branches to writing a
            // zero vector.
            if (c.A2 != (uint)((int)0))
            {
                c.A3 = Gte.Read(31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 31, c.A3);
                // Clearing bit 0 makes the count in T2 even, so T1 = (31 - T2) >> 1 is about half
                // the position of the top set bit. For example, sum 0x10000 has 15 leading zeros,
                // so T2 = 14 and T1 = 17 >> 1 = 8.
                c.T2 = unchecked((uint)((int)-2));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                {
                    var lhs = c.A3;
                    var rhs = c.T2;
                    c.T2 = lhs & rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 7, 10, c.T2, lhs, rhs);
                }
                c.T1 = unchecked((uint)((int)31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                {
                    var lhs = c.T1;
                    var rhs = c.T2;
                    c.T1 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 10, c.T1, lhs, rhs);
                }
                {
                    var lhs = c.T1;
                    c.T1 = (uint)((int)c.T1 >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 1, c.T1, lhs);
                }
                // For a positive sum, shifting by T2 - 24 moves the top set bit to bit 7, or to
                // bit 6 when the count was odd, so T4 lands in 64..255. The shift is left when T2
                // >= 24 and an arithmetic right shift by 24 - T2 otherwise. For example, sum
                // 0x10000 with T2 = 14 is shifted right by 10, giving 64.
                var tmp169 = c.T2;
                c.T3 = unchecked(c.T2 - 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(11, 10, -24, c.T3, tmp169);
                if ((int)c.T3 >= 0)
                {
                    uint tmp178;
                    uint tmp179;
                    tmp178 = c.T3;
                    tmp179 = c.A2;
                    c.T4 = tmp179 << ((int)(uint)tmp178 & 31);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(12, 6, ((int)(uint)tmp178 & 31), c.T4, tmp179);
                    c.T3 = unchecked((uint)((int)24));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                }
                else
                {
                    c.T3 = unchecked((uint)((int)24));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                    {
                        var lhs = c.T3;
                        var rhs = c.T2;
                        c.T3 = lhs - rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 10, c.T3, lhs, rhs);
                    }
                    uint tmp190;
                    uint tmp191;
                    tmp190 = c.T3;
                    tmp191 = c.A2;
                    c.T4 = (uint)((int)tmp191 >> ((int)(uint)tmp190 & 31));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(12, 6, ((int)(uint)tmp190 & 31), c.T4, tmp191);
                }
                // Subtracting 64 and doubling turns 64..255 into a halfword byte offset of 0..382.
                // Sum 0x10000 maps to offset 0. Sum 0x200000 (T2 = 10, value 128) maps to offset
                // 128.
                var tmp197 = c.T4;
                c.T4 = unchecked(c.T4 - 64);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -64, c.T4, tmp197);
                var tmp200 = c.T4;
                c.T4 = c.T4 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 1, c.T4, tmp200);
                // LUI 0x8007 followed by adding -5712 gives the table base 0x80070000 - 0x1650 =
                // 0x8006E9B0.
                c.T5 = 2147942400;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
                var tmp205 = c.T5;
                c.T5 = unchecked(c.T5 - 5712);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, -5712, c.T5, tmp205);
                {
                    var lhs = c.T5;
                    var rhs = c.T4;
                    c.T5 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 12, c.T5, lhs, rhs);
                }
                var tmp213 = c.T5;
                // The table entry is loaded as a signed 16-bit value and sign-extended.
                c.T5 = (uint)(short)memory.ReadU16(tmp213);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(13, tmp213, c.T5);
                uint tmp215;
                uint tmp216;
                tmp215 = c.T1;
                tmp216 = c.T5;
                // The entry is shifted left by T1 and then logically right by 12 to form the
                // divisor. With sum 0x10000 (T1 = 8), an entry e becomes (e << 8) >> 12.
                c.T5 = tmp216 << ((int)(uint)tmp215 & 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, ((int)(uint)tmp215 & 31), c.T5, tmp216);
                var tmp219 = c.T5;
                c.A2 = c.T5 >> 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(6, 13, 12, c.A2, tmp219);
                var tmp221 = c.A1;
                // A1 is raised by 12 bits so the quotient keeps 12 fractional bits, which the
                // three >> 12 steps below drop again. For example, A1 = 1 with divisor 256 gives
                // 4096 / 256 = 16.
                c.A1 = c.A1 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 12, c.A1, tmp221);
                var a9 = c.A1;
                var b9 = c.A2;
                // This copies the hardware divide. A zero divisor gives LO all ones (1 for a
                // negative dividend) and HI the dividend. The one signed overflow case, 0x80000000
                // divided by -1, gets fixed results instead of raising a .NET exception.
                if (b9 != 0) { if (a9 == 0x80000000U && b9 == 0xFFFFFFFFU) { c.LO = 0x80000000U; c.HI = 0U; } else { c.LO = (uint)((int)a9 / (int)b9); c.HI = (uint)((int)a9 % (int)b9); } }
                else { c.LO = (int)a9 < 0 ? 1U : 0xFFFFFFFFU; c.HI = a9; }
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Div(5, 6, c.HI, c.LO, a9, b9, true);
                c.A2 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                // Only LO of each 64-bit product is kept, so products beyond 32 bits wrap before
                // the shift. The arithmetic shift right by 12 keeps the component's sign.
                var ma9 = c.At;
                var mb9 = c.A2;
                ulong mw9 = (ulong)((long)(int)ma9 * (long)(int)mb9);
                c.LO = (uint)mw9;
                c.HI = (uint)(mw9 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(1, 6, c.HI, c.LO, ma9, mb9, true);
                c.At = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(1, c.At, c.LO);
                var tmp225 = c.At;
                c.At = (uint)((int)c.At >> 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 12, c.At, tmp225);
                // All three words were read into registers at the start, so overwriting the first
                // word here does not change the inputs for the later two.
                memory.WriteU32(c.A0, c.At);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A0, c.At);

                // The second word at A0 + 4 is scaled by the same quotient, which is still held in
                // A2.
                var ma10 = c.V0;
                var mb10 = c.A2;
                ulong mw10 = (ulong)((long)(int)ma10 * (long)(int)mb10);
                c.LO = (uint)mw10;
                c.HI = (uint)(mw10 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, ma10, mb10, true);
                c.V0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                var tmp229 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, tmp229);
                memory.WriteU32(c.A0 + 4, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);

                // The third word at A0 + 8 is scaled the same way. Afterwards HI and LO still hold
                // this last product, and A2 still holds the quotient.
                var ma11 = c.V1;
                var mb11 = c.A2;
                ulong mw11 = (ulong)((long)(int)ma11 * (long)(int)mb11);
                c.LO = (uint)mw11;
                c.HI = (uint)(mw11 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(3, 6, c.HI, c.LO, ma11, mb11, true);
                c.V1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                var tmp233 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, tmp233);
                memory.WriteU32(c.A0 + 8, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 8, c.V1);

                return;
            }
            else
            {
                // When the sum is zero, all three words are set to 0 and A1 is never read, so this
                // path performs no division.
                memory.WriteU32(c.A0, unchecked((uint)0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
                memory.WriteU32(c.A0 + 4, unchecked((uint)0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 4, 0);
                memory.WriteU32(c.A0 + 8, unchecked((uint)0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8, 0);
                return;
            }
        }
    }
}
