/*
 * Reads three words from the block that A1 points to and uses them to drive up to three calls to
 * func_800422A0, each followed by a call that uses its V0 and A1 results, then passes control to
 * func_8003E7D4. func_8003D470 first builds a 20-byte stack frame that holds S0–S3 and RA. It then
 * copies A0–A3 into S0–S3 and loads block offsets 0, 4 and 8 into T5, A0 and T7 before running the
 * shared body. func_8003D4A4 is that body alone. All state moves through CpuContext registers and
 * RAM, and each register write is copied to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D470(CpuContext c, IMemory m)
        {
            // m must be a PSMemory, or this cast throws InvalidCastException.
            var ram = (PSMemory)m;
            uint t1;
            uint t2;
            uint t3;
            uint oldSp = c.SP;
            // Adding 0xFFFFFFEC wraps around to subtracting 20, which reserves five words. The
            // stores below fill offsets 0, 4, 8, 12 and 16 with S0, S1, S2, S3 and RA, in that
            // order.
            c.SP += 0xFFFFFFEC;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-20), c.SP, oldSp); }
            { var _a = c.SP; var _o = 0u; var _t = c.S0; ram.WriteU32(_a + _o, _t); }
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP, c.S0); }
            { var _a = c.SP; var _o = 4u; var _t = c.S1; ram.WriteU32(_a + _o, _t); }
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 4u, c.S1); }
            { var _a = c.SP; var _o = 8u; var _t = c.S2; ram.WriteU32(_a + _o, _t); }
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 8u, c.S2); }
            { var _a = c.SP; var _o = 12u; var _t = c.S3; ram.WriteU32(_a + _o, _t); }
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 12u, c.S3); }
            { var _a = c.SP; var _o = 16u; var _t = c.RA; ram.WriteU32(_a + _o, _t); }
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            // The arguments move into S0–S3 so that later code can reuse them. S1 keeps the block
            // pointer that the three loads below index.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
            c.S3 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
            { var _a = c.S1; var _o = 0u; t1 = ram.ReadU32(_a + _o); }
            c.T5 = t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S1, c.T5); }
            { var _a = c.S1; var _o = 4u; t2 = ram.ReadU32(_a + _o); }
            c.A0 = t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4u, c.A0); }
            { var _a = c.S1; var _o = 8u; t3 = ram.ReadU32(_a + _o); }
            c.T7 = t3;
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.S1 + 8u, c.T7); }
            c.T2 = 4096;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
            // RA is set to a fixed constant before every call, so a callee that reads RA sees the
            // value tied to this call site. func_8003D4A4 uses the same constants at the same
            // steps.
            c.RA = 2147734700;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            // After func_800422A0 returns, V0 and A1 are taken as its results: V0 is copied into
            // T0 and T4, and A1 into T1.
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
            // T3 keeps the low 16 bits of the negated A1. For A1 = 3, T8 = 0xFFFFFFFD and T3 =
            // 0xFFFD.
            c.T8 = 0 - c.T1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, 0u, c.A1); }
            c.T3 = c.T8 & 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 24, (ushort)65535, c.T3, c.T8); }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
            c.RA = 2147734724;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041FBC(c, m);
            // A zero word at block offset 0 skips the second call pair. Both branches still set A0
            // to T5.
            if (c.T5 == 0)
            {
                c.A0 = c.T5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
            }
            else
            {
                c.A0 = c.T5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
                c.T0 = 4096;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                c.RA = 2147734740;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800422A0(c, m);
                c.T1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                c.T8 = 0 - c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, 0u, c.A1); }
                // Widening to ulong before the shift gives the same low 32 bits as a plain uint
                // shift by 16.
                c.T8 = (uint)((ulong)c.T8 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, 0u - c.A1); }
                // T2 puts the negated A1 in the upper half and V0 in the lower half. For A1 = 3
                // and V0 = 0x10, T2 = 0xFFFD0010 and T3 = 0x00030000. Any V0 bits above bit 15
                // merge into the upper half.
                c.T2 = c.T8 | c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 24, 2, c.T2, c.T8, c.V0); }
                c.T3 = c.A1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 5, 16, c.T3, c.A1); }
                c.T4 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
                c.RA = 2147734768;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80041F18(c, m);
            }

            // If the word at offset 8 was zero, only func_8003E7D4 runs after the steps above, and
            // it gets A0 = 0.
            if (c.T7 == 0)
            {
                c.A0 = c.T7;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 15, c.A0); }
                func_8003E7D4(c, m);
                return;
            }

            c.A0 = c.T7;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 15, c.A0); }
            c.T3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            c.RA = 2147734784;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            c.T4 = 4096;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            // The third pair mirrors the second with the halves swapped: T0 holds A1 in the upper
            // half over V0, and T1 holds the negated A1 in the upper half with zero below.
            c.T8 = c.A1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 5, 16, c.T8, c.A1); }
            c.T0 = c.T8 | c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 24, 2, c.T0, c.T8, c.V0); }
            c.T8 = 0 - c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, 0u, c.A1); }
            c.T1 = (uint)((ulong)c.T8 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 24, 16, c.T1, c.T8); }
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
            c.RA = 2147734812;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041F18(c, m);
            // Both exits end with func_8003E7D4. This method does not pop the frame pushed at
            // entry and does not restore S0–S3.
            func_8003E7D4(c, m);
        }

        /// <summary>
        /// Runs the body of func_8003D470 without its prologue: it pushes no frame and does not set
        /// S0–S3. T5, A0 and T7 must already hold the values that func_8003D470 loads from the
        /// block, because this method reads them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D4A4(CpuContext c, IMemory m)
        {
            c.T2 = 4096;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
            c.RA = 2147734700;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800422A0(c, m);
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
            c.T8 = 0 - c.T1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, 0u, c.A1); }
            c.T3 = c.T8 & 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 24, (ushort)65535, c.T3, c.T8); }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
            c.RA = 2147734724;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041FBC(c, m);
            // As in func_8003D470, T5 gates the second pair and T7 the third. Here both come
            // straight from the caller's registers.
            if (c.T5 == 0)
            {
                c.A0 = c.T5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
            }
            else
            {
                c.A0 = c.T5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 13, c.A0); }
                c.T0 = 4096;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                c.RA = 2147734740;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800422A0(c, m);
                // T1 is zeroed here, so the lower half of this pair's second packed operand is
                // empty. T3 holds A1 shifted into the upper half.
                c.T1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                c.T8 = 0 - c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, 0u, c.A1); }
                c.T8 = (uint)((ulong)c.T8 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, 0u - c.A1); }
                c.T2 = c.T8 | c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 24, 2, c.T2, c.T8, c.V0); }
                c.T3 = c.A1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 5, 16, c.T3, c.A1); }
                c.T4 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
                c.RA = 2147734768;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80041F18(c, m);
            }

            if (c.T7 == 0)
            {
                c.A0 = c.T7;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 15, c.A0); }
                func_8003E7D4(c, m);
                return;
            }

            c.A0 = c.T7;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 15, c.A0); }
            c.T3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            c.RA = 2147734784;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The third func_800422A0 call gets the caller's T7 in A0, with T3 cleared beforehand.
            func_800422A0(c, m);
            c.T4 = 4096;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            c.T8 = c.A1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 5, 16, c.T8, c.A1); }
            c.T0 = c.T8 | c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 24, 2, c.T0, c.T8, c.V0); }
            c.T8 = 0 - c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 5, c.T8, 0u, c.A1); }
            c.T1 = (uint)((ulong)c.T8 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 24, 16, c.T1, c.T8); }
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
            c.RA = 2147734812;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041F18(c, m);
            // This method ends the same way as func_8003D470: func_8003E7D4 is the last call on
            // both paths.
            func_8003E7D4(c, m);
        }
    }
}
