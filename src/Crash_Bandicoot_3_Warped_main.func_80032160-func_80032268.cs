/*
 * Implements a seeded pseudo-random generator and two helpers as PlayStation routines that work on
 * a shared register context and emulated memory. The generator keeps its 32-bit seed in memory at
 * GP+352: func_80032240 resets it to 12345, and func_80032160 advances it with a linear
 * congruential step and then reduces it into a range the caller gives. func_80032250 returns the
 * absolute difference of two arguments. func_80032268 loads CD sectors by converting a sector
 * number to a disc position, setting that position, reading and waiting. Arguments arrive in A0–A2
 * and results leave in V0, and each register or memory operation is mirrored to PGXP tracking when
 * tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Returns in V0 a pseudo-random value whose size is below the magnitude of A0, or 0 when
        /// A0 is 0, in which case the seed is left untouched. A2 keeps the range because A0 is
        /// reused for the scaled seed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032160(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            if (c.A2 != 0u) {
            c.V1 = 1103495168u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else {
            c.V1 = 1103495168u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
            }
            c.V0 = ms.ReadU32(c.GP + 352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 352u, c.V0);
            uint _tmp_0 = c.V1;
            // V1 becomes 1103515245, the multiplier; with the +12345 below, the step is
            // seed*1103515245+12345 modulo 2^32. The multiply is signed, but only LO is kept, and
            // the low 32 bits are the same either way.
            c.V1 = c.V1 | 20077u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 20077, c.V1, _tmp_0);
            ulong _m_1 = (ulong)(int)c.V0 * (ulong)(int)c.V1;
            c.LO = (uint)_m_1; c.HI = (uint)(_m_1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            c.V0 = 2290614272u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp_2 = c.V0;
            c.V0 = c.V0 | 34953u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34953, c.V0, _tmp_2);
            c.A1 = c.V1 + 12345u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, 12345, c.A1, c.V1);
            // The high word of the unsigned product with 0x88888889, shifted right by 3, is the
            // new seed divided by 15 (unsigned). Example: seed 0 becomes 12345, and 12345/15 gives
            // 823 in A0.
            ulong _m_4 = (ulong)c.A1 * (ulong)c.V0;
            c.LO = (uint)_m_4; c.HI = (uint)(_m_4 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            c.A0 = c.V1 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 3, c.A0, c.V1);
            c.V1 = 33u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ulong _m_7 = (ulong)c.A0 * (ulong)c.V1;
            c.LO = (uint)_m_7; c.HI = (uint)(_m_7 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, c.A0, c.V1, false);
            // The new seed is written back before the range reduction, so the stored state is the
            // raw LCG value and not the returned one.
            ms.WriteU32(c.GP + 352u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.GP + 352u, c.A1);
            // The high word of A0*33, plus half of A0 minus that word, shifted right by 26, forms
            // a quotient q. For 823 the high word is 0, the sum is 411 and q is 0.
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            c.V0 = c.A0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
            uint _tmp_8 = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _tmp_8);
            uint _tmp_9 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp_9, c.V0);
            uint _tmp_10 = c.V1;
            c.V1 = c.V1 >> 26;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 26, c.V1, _tmp_10);
            // q<<27 minus q equals q*(2^27-1), so V1 becomes A0 with q multiples of 134217727
            // removed. For 823 it stays 823.
            c.V0 = c.V1 << 27;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 27, c.V0, c.V1);
            uint _tmp_11 = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _tmp_11, c.V1);
            c.V1 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, c.A0, c.V0);
            // A negative value is negated before the final remainder, so the result comes from its
            // magnitude. The else branch also computes the negation, but it divides the value that
            // was not negated.
            if ((int)c.V1 < 0) {
            c.V0 = 0u - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
            }
            else {
            c.V0 = 0u - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
            // The signed remainder by the range goes to HI, for example 823 with A0 = 10 gives 3.
            // MIN/-1 is handled apart to avoid a C# overflow exception and to match MIPS, and the
            // Break calls after it reproduce the divide trap checks.
            if (c.A2 != 0u) { if (c.V1 == 2147483648u && c.A2 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 6, c.HI, c.LO, c.V1, c.A2, true);
            if (c.A2 == 0u) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A2 != c.At) {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V1 == c.At) Bios.Break(c, m);
            }
            // The result is the remainder from HI, copied into V0.
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            return;
            }
            // The same remainder is taken here for the negated value, so a negative intermediate
            // yields (-V1) % range.
            if (c.A2 != 0u) { if (c.V0 == 2147483648u && c.A2 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A2); c.HI = (uint)((int)c.V0 % (int)c.A2); } }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, c.V0, c.A2, true);
            if (c.A2 == 0u) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A2 != c.At) {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V0 == c.At) Bios.Break(c, m);
            }
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        /// <summary>
        /// Reseeds the generator by storing the fixed 12345 at GP+352. After this, the values from
        /// func_80032160 repeat the same sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032240(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            c.V0 = 12345u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU32(c.GP + 352u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 352u, c.V0);
        }
        /// <summary>
        /// Sets V0 to |A0-A1| using wrapping 32-bit subtraction: 3 and 7 give 4 in either order.
        /// The sign test looks at the wrapped 32-bit difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032250(CpuContext c, IMemory m)
        {
            c.V0 = c.A0 - c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, c.A0, c.A1);
            if ((int)c.V0 >= 0) return;
            c.V0 = c.A1 - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, c.A1, c.A0);
        }
        /// <summary>
        /// Reads A0 sectors starting at integer sector A1 into the buffer at A2. V0 returns 1 when
        /// CdReadSync reports 0, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032268(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            uint _tmp_0 = c.SP;
            // The 40-byte frame holds the disc position at SP+16, which CdIntToPos fills and
            // CdControl reads, and the saved S0, S1 and RA at SP+24 to SP+32.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, _tmp_0);
            ms.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // The count and buffer are moved into S1 and S0 so they survive the calls, which
            // overwrite the argument registers.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            uint _tmp_1 = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, _tmp_1);
            ms.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            ms.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // RA is loaded with the address each call would return to on the console. The caller's
            // RA is restored from the stack at the end.
            c.RA = 2147689100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdIntToPos_main(c, m);
            // CdControl command 2 with the position at SP+16 and no result buffer sets the disc
            // location that the following read starts from.
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint _tmp_2 = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, _tmp_2);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2147689116u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdControl_main(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // CdRead gets the sector count, the destination buffer and mode 128.
            c.A2 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147689132u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdRead_main(c, m);
            // CdReadSync with mode 0 waits for the read to end, and A1 = 0 passes no result
            // buffer. Its status comes back in V0.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 2147689144u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdReadSync_main(c, m);
            c.RA = ms.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = ms.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = ms.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint _tmp_3 = c.V0;
            // Turns the sync status into a flag: 0 becomes 1, and any other value, including
            // negative codes seen as unsigned, becomes 0.
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, _tmp_3);
            uint _tmp_4 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _tmp_4);
        }
    }
}
