/*
 * Implements wrap-around arithmetic helpers over MIPS register state. func_800351A4 returns A1
 * minus A0, folded once by 256 into about -128..128. func_80035080, func_80035108 and
 * func_80035160 build on that difference and pass either a bound or an 8-bit scaled share of it to
 * the routine at 0x8003505C through the dispatcher; func_80035160 chains func_80035080 into
 * func_80035108. func_800351D0 reads two words from a fixed global block and three fields of the
 * structure A0 points at, routes them through func_800160B0 and func_80016F04, and returns 1 or 0
 * from a signed comparison with A1. Arguments arrive in A0–A3 and results return in V0, and the
 * routines that call others save S registers and RA in a 32-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035080(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory for the direct word reads and writes of the stack
            // frame.
            var ram = (PSMemory)m;
            uint old;
            old = c.SP;
            // Opens a 32-byte frame: S0, S1, S2 and RA are saved at SP+16..28 and read back from
            // the same offsets before SP is restored, so the caller sees them unchanged.
            c.SP = c.SP - 32;
            // Each Pgxp line mirrors the operation above it into the precision tracker when
            // CpuTracking is on, naming registers by MIPS number (29 = SP, 31 = RA, 16–18 = S0–S2,
            // 2–7 = V0–A3).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, old);
            ram.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // The first argument is kept in S2 because it becomes the result when the difference
            // stays within the bound.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            ram.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            // S1 holds the bound from A2 for the comparison after the call.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // RA is set to the address after the call, as a jal would, before entering the callee.
            c.RA = 0x800350A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800351A4(c, m);
            // V0 is the second argument minus the first, wrapped; V1 keeps that signed value so
            // its sign can pick the branch later, while V0 is turned into its magnitude.
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            uint lhs;
            uint rhs;
            if ((int)c.V1 >= (int)0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                // Negative difference: V0 becomes its absolute value, e.g. -40 gives 40.
                lhs = 0;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }
            lhs = c.S1;
            rhs = c.V0;
            // Signed test of bound < |difference|; a bound equal to the magnitude takes the else
            // path and returns the first argument.
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                if ((int)c.V1 >= (int)0)
                {
                    // Positive difference: calls 0x8003505C with the second argument and the
                    // negated bound. With A0 = 10, A1 = 50, A2 = 16 the difference is 40 > 16, so
                    // the call gets (50, -16).
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    lhs = 0;
                    rhs = c.S1;
                    c.A1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 17, c.A1, lhs, rhs);
                    c.RA = 0x800350E0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8003505C);
                }
                else
                {
                    // Negative difference: the same call with the bound unnegated, e.g. A0 = 50,
                    // A1 = 10, A2 = 16 gives difference -40 and the call gets (10, 16).
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x800350D0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8003505C);
                }
            }
            else
            {
                // Within the bound, e.g. A0 = 10, A1 = 20, A2 = 16 (difference 10), the first
                // argument is returned unchanged.
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            // Nothing below writes V0, so the caller receives either the first argument or
            // whatever V0 the dispatched call left.
            c.RA = ram.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, old);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035108(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint old;
            old = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, old);
            // A0 and A1 are swapped through V0 so func_800351A4 computes first argument minus
            // second, wrapped; the second argument is also kept in S1 for the final call.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            ram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // S0 keeps the third argument, the scale, across the call.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            c.RA = 0x80035130;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800351A4(c, m);
            uint lhs = c.S0;
            // Only the low 8 bits of the scale count, so it acts as a factor of 0..255 over 256.
            c.S0 = c.S0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 0xFF, c.S0, lhs);
            lhs = c.V0;
            uint rhs = c.S0;
            // Signed 64-bit multiply into HI:LO; only LO is used afterwards.
            long p = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)p; c.HI = (uint)(p >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            uint tmp = c.V1;
            // Arithmetic shift by 8 divides by 256 rounding toward negative infinity. With A0 =
            // 100, A1 = 60, A2 = 128: difference 40, 40*128 = 5120, 5120>>8 = 20, so the call gets
            // (60, 20); a difference of -3 gives -384>>8 = -2.
            c.A1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, tmp);
            c.RA = 0x80035148;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8003505C);
            // The epilogue restores only RA, S1, S0 and SP, so V0 from the dispatched call is the
            // return value.
            c.RA = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, old);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035160(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint old;
            old = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, old);
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the second argument and S0 the fourth so they survive the call to
            // func_80035080, which rewrites A1 through func_800351A4.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            ram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            c.RA = 0x8003517C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First stage: func_80035080 gets A0, A1 and A2 as passed, with A2 as its bound.
            func_80035080(c, m);
            // Second stage: func_80035108(first result, original second argument, fourth argument
            // & 0xFF); its V0 is the return value.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint lhs = c.S0;
            // This mask repeats the one inside func_80035108, so a wider fourth argument gives the
            // same result.
            c.A2 = c.S0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 16, 0xFF, c.A2, lhs);
            c.RA = 0x8003518C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80035108(c, m);
            c.RA = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, old);
            return;
        }

        /// <summary>
        /// Leaf routine with no stack frame: returns in V0, and leaves in A1, the value A1 - A0
        /// folded once by 256. Any difference in -384..384 lands in -128..128, e.g. 200 gives -56,
        /// -200 gives 56, and 128 and -128 stay as they are; outside that span one fold is not
        /// enough, e.g. 400 gives 144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800351A4(CpuContext c, IMemory m)
        {
            uint lhs = c.A1;
            uint rhs = c.A0;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, lhs, rhs);
            lhs = c.A1;
            c.V0 = ((int)lhs < 129) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 129, c.V0, lhs);
            // Differences up to 128 are only checked for being below -128.
            if (c.V0 != 0)
            {
                lhs = c.A1;
                c.V0 = ((int)lhs < unchecked((int)-128)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, -128, c.V0, lhs);
            }
            else
            {
                lhs = c.A1;
                c.V0 = ((int)lhs < unchecked((int)-128)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, -128, c.V0, lhs);
                lhs = c.A1;
                // Differences of 129 or more lose 256; the result is then at least -127, so the
                // check below cannot add it back.
                c.A1 = c.A1 - 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-256), c.A1, lhs);
                lhs = c.A1;
                c.V0 = ((int)lhs < unchecked((int)-128)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, -128, c.V0, lhs);
            }
            if (c.V0 != 0)
            {
                lhs = c.A1;
                // Values below -128 gain 256, e.g. -200 becomes 56.
                c.A1 = c.A1 + 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 256, c.A1, lhs);
            }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            return;
        }

        /// <summary>
        /// Takes a structure pointer in A0 and a signed threshold in A1, and returns 1 in V0 when
        /// the value from func_80016F04 is below the threshold, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800351D0(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint old;
            old = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, old);
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // Reads the word pair at 0x80074CC0 and 0x80074CC4 (0x80070000 + 19648 and + 19652).
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 + 19648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19648, c.V1);
            // A2 is zero for the call to func_800160B0.
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            ram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.A0 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 19652);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19652, c.V0);
            c.A1 = ram.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 16, c.A1);
            // func_800160B0 gets the global word at 0x80074CC0 minus the field at offset 12 in A0,
            // and the word at 0x80074CC4 minus the field at offset 16 in A1.
            uint lhs = c.V1;
            uint rhs = c.A0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A1;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
            c.RA = 0x80035210;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            // The byte at offset 70 is zero-extended into A1 and passed with the first call's
            // result to func_80016F04; the tracker is told A1 has no tracked value after this
            // load.
            c.A1 = ram.ReadU8(c.S0 + 70);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 0x8003521C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016F04(c, m);
            lhs = c.V0;
            rhs = c.S1;
            // Signed compare against the saved threshold, e.g. a result of 5 with threshold 10
            // returns 1, and a result of 10 returns 0.
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs);
            c.RA = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, old);
            return;
        }
    }
}
