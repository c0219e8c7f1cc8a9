/*
 * Two entry points repack their caller's arguments into a fixed call shape and forward them, on an
 * emulated MIPS CPU whose registers live in CpuContext and whose stack lives in PSMemory.
 * _SsVmSeKeyOn reads two 16-bit values from the caller's stack-argument slots and turns them into
 * the larger value plus a ratio code in 0..127. It then passes 33, the sign-extended low halves of
 * A0 and A1, the low half of A2 and those two values to func_80057E60. _SsVmSeKeyOff forwards the
 * same first four values to func_800583E4. Each register step is mirrored to PgxpCpu when
 * CpuTracking is on, so an edited step must keep its tracking call in line.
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
        /// <summary>
        /// Builds a 32-byte frame. After the drop, the caller's fifth and sixth word arguments sit
        /// at SP+48 and SP+52 (the caller's SP+16 and SP+20), and only their low 16 bits are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsVmSeKeyOn(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            uint origSp = c.SP;
            c.SP = (c.SP - 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, origSp);
            // A2 and A1 are copied to A3 and T1 before the stack loads and masks below overwrite
            // them; moving these copies later would forward the wrong values.
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.A2 = mem.ReadU16((uint)(c.SP + 48));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(c.SP + 48), c.A2);
            c.T0 = mem.ReadU16((uint)(c.SP + 52));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, (uint)(c.SP + 52), c.T0);
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            uint maskSrcA2 = c.A2;
            c.A1 = (c.A2 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 6, (ushort)65535, c.A1, maskSrcA2);
            uint maskSrcT0 = c.T0;
            c.V1 = (c.T0 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 8, (ushort)65535, c.V1, maskSrcT0);
            // Let F be the fifth value and S the sixth. If they are equal the code is 64. If S < F
            // the code is S*64/F, in 0..63. If S > F the code is 127 - F*64/S, in 64..127. In
            // every case A1 ends up holding the larger of the two.
            if (c.A1 != c.V1)
            {
                // RA is saved in each branch because it is overwritten before the call to
                // func_80057E60 below.
                mem.WriteU32((uint)(c.SP + 24), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
                uint lhs = c.V1;
                uint rhs = c.A1;
                c.V0 = (lhs < rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 5, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    uint shiftSrc = c.V1;
                    c.V0 = (c.V1 << 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, shiftSrc);
                    // The dividend is at most 0xFFFF<<6, so signed and unsigned division agree. F
                    // is above S and therefore at least 1, so neither Break check fires. Example:
                    // S=50, F=100 gives 3200/100 = 32.
                    uint dividend = c.V0;
                    uint divisor = c.A1;
                    if (divisor != 0)
                    {
                        if (dividend == 0x80000000u && divisor == 0xffffffffu)
                        {
                            // INT_MIN / -1 overflow
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)dividend / (int)divisor);
                            c.HI = (uint)((int)dividend % (int)divisor);
                        }
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, dividend, divisor, true);
                    if (c.A1 == 0) Bios.Break(c, m);
                    c.At = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    if (c.A1 != c.At)
                    {
                        c.At = 2147483648;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    }
                    else
                    {
                        c.At = 2147483648;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        if (c.V0 == c.At) Bios.Break(c, m);
                    }
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    c.A1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                    // V1 carries the quotient as the ratio code, and A1 carries F, the larger
                    // value.
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    uint shiftSrc = c.V1;
                    c.V0 = (c.V1 << 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, shiftSrc);
                    uint shiftSrcA1 = c.A1;
                    c.V0 = (c.A1 << 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 6, c.V0, shiftSrcA1);
                    // Here F < S. Example: F=50, S=100 gives 3200/100 = 32, which becomes 127 - 32
                    // = 95 below. S is at least 1 and at most 0xFFFF, so the Break checks stay
                    // idle.
                    uint dividend = c.V0;
                    uint divisor = c.V1;
                    if (divisor != 0)
                    {
                        if (dividend == 0x80000000u && divisor == 0xffffffffu)
                        {
                            // INT_MIN / -1 overflow
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)dividend / (int)divisor);
                            c.HI = (uint)((int)dividend % (int)divisor);
                        }
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, true);
                    if (c.V1 == 0) Bios.Break(c, m);
                    c.At = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    if (c.V1 != c.At)
                    {
                        c.At = 2147483648;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    }
                    else
                    {
                        c.At = 2147483648;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        if (c.V0 == c.At) Bios.Break(c, m);
                    }
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    c.A1 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                    // Subtracting the 0..63 quotient from 127 maps this side onto 64..127, which
                    // keeps it at or above the equal-case code 64.
                    c.V1 = 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint subLhs = c.V1;
                    uint subRhs = c.V0;
                    c.V1 = subLhs - subRhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, subLhs, subRhs);
                }
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 24), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
                // Equal values get the midpoint code 64 without any division, so two zero values
                // never reach a divide.
                c.V1 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            }
            // The outgoing fifth and sixth arguments go in this frame's SP+16 and SP+20: first the
            // larger value, then the ratio code, each cut to 16 bits.
            uint maskSrcA1 = c.A1;
            c.V0 = (c.A1 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)65535, c.V0, maskSrcA1);
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
            uint maskSrcV1 = c.V1;
            c.V0 = (c.V1 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, maskSrcV1);
            uint shiftSrcA0 = c.A0;
            // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends the low
            // halfword. For example, 0xFFFF becomes 0xFFFFFFFF (-1) and 0x7FFF stays 32767.
            c.A1 = (c.A0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, shiftSrcA0);
            uint shiftSrcT1 = c.T1;
            c.A2 = (c.T1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 9, 16, c.A2, shiftSrcT1);
            // A0 is fixed at 33 as the callee's first argument. T1 keeps the original A1, so
            // overwriting A0 here loses nothing still needed.
            c.A0 = 33;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint sraSrcA1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, sraSrcA1);
            uint sraSrcA2 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, sraSrcA2);
            uint maskSrcA3 = c.A3;
            c.A3 = (c.A3 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, maskSrcA3);
            mem.WriteU32((uint)(c.SP + 20), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
            // RA is given a fixed link value for the call. Afterwards the value saved at entry is
            // reloaded, so the caller gets its own return address back.
            c.RA = 2147845644;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80057E60(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
            origSp = c.SP;
            // The release must match the 32 bytes taken at entry; otherwise the caller's
            // stack-argument slots and saved RA would shift.
            c.SP = (c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, origSp);
        }

        /// <summary>
        /// Uses a 24-byte frame with RA saved at SP+16. It forwards 33, sign-extended A0,
        /// sign-extended A1 and the low 16 bits of A2 to func_800583E4, with no stack arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsVmSeKeyOff(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            uint origSp;
            uint shiftSrcA0;
            uint shiftSrcA1;
            uint maskSrcA2;
            uint sraSrcV0;
            uint sraSrcV1;
            origSp = c.SP;
            c.SP = (c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, origSp);
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            shiftSrcA0 = c.A0;
            // A0 and A1 are shifted into V0 and V1 first because A0 is overwritten with 33 before
            // the sign-extending shifts read them.
            c.V0 = (c.A0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, shiftSrcA0);
            shiftSrcA1 = c.A1;
            c.V1 = (c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, shiftSrcA1);
            maskSrcA2 = c.A2;
            c.A3 = (c.A2 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 6, (ushort)65535, c.A3, maskSrcA2);
            c.A0 = 33;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            sraSrcV0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, sraSrcV0);
            sraSrcV1 = c.V1;
            c.A2 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 3, 16, c.A2, sraSrcV1);
            c.RA = 2147845696;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // RA is handled the same way as in _SsVmSeKeyOn: a fixed link value for the call, then
            // the value saved at entry is reloaded.
            func_800583E4(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            origSp = c.SP;
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, origSp);
        }

        /// <summary>
        /// Empty body: a call returns at once and changes neither the context nor memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80058650(CpuContext c, IMemory m)
        {
        }
    }
}
