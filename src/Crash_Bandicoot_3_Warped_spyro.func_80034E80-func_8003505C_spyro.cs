using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // 0x80034E80
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034E80(CpuContext c, IMemory m)
    {
    }

    // 0x80034E88
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034E88(CpuContext c, IMemory m)
    {
        // Returns a value from A0 to A1 inclusive: rand() modulo (A1 - A0 + 1), plus A0. With A0 =
        // 3, A1 = 7 and rand giving 12, the span is 5, 12 % 5 = 2, and the result is 5.
        PSMemory pm = (PSMemory)m;

        uint spOnEntry = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, spOnEntry);

        // A0 and A1 are not kept across the call to rand, so the bounds move into S1 and S0; their
        // old values are saved first and restored before return.
        pm.WriteU32(c.SP + 20u, c.S1);

        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        c.S1 = c.A0;

        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

        pm.WriteU32(c.SP + 16u, c.S0);

        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        pm.WriteU32(c.SP + 24u, c.RA);

        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);

        c.S0 = c.A1;

        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);

        // The constant is the address right after the call, so anything that reads RA sees the
        // same return address as on hardware.
        c.RA = 2147700388u;

        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        rand(c, m);

        uint rangeHigh = c.S0;
        uint rangeLow = c.S1;
        // The span wraps. When A1 is exactly one less than A0 it is 0 after the +1 and reaches the
        // divide-by-zero Break. When A1 equals A0 the span is 1 and A0 comes back.
        c.S0 = unchecked(rangeHigh - rangeLow);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, rangeHigh, rangeLow);

        uint spanBefore = c.S0;
        c.S0 = unchecked(c.S0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, spanBefore);

        uint dividend = c.V0;
        uint divisor = c.S0;

        // C# throws on a zero divisor, so the divide is skipped and LO and HI keep their previous
        // values.
        if (divisor != 0u)
        {
            // int.MinValue / -1 overflows in C#, so this pair gets the fixed result LO =
            // 0x80000000, HI = 0.
            if (dividend == 0x80000000u && divisor == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = unchecked((uint)((int)(dividend) / (int)(divisor)));
                // The remainder takes the sign of the dividend, so a negative rand value would
                // give a result below A0.
                c.HI = unchecked((uint)((int)(dividend) % (int)(divisor)));
            }
        }

        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 16, c.HI, c.LO, dividend, divisor, true);

        // The Break checks come after the divide, so HI and LO are already set when a zero divisor
        // or the MinValue / -1 pair is reported. Both branches below load the same At; only the -1
        // divisor branch compares against it.
        if (c.S0 == 0u)
        {
            Bios.Break(c, m);
        }

        c.At = 0xFFFFFFFFu;

        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);

        if (c.S0 != c.At)
        {
            c.At = 0x80000000u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 0x80000000u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

            if (c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
        }

        c.V0 = c.HI;

        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);

        uint remainder = c.V0;
        uint offset = c.S1;
        c.V0 = unchecked(remainder + offset);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, remainder, offset);

        c.RA = pm.ReadU32(c.SP + 24u);

        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);

        c.S1 = pm.ReadU32(c.SP + 20u);

        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);

        c.S0 = pm.ReadU32(c.SP + 16u);

        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

        uint spOnExit = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, spOnExit);
    }

    // 0x80034EF8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034EF8(CpuContext c, IMemory m)
    {
        // This is the same bounded draw as func_80034E88, but bit 0 of the raw rand value picks
        // the sign. An odd draw returns remainder + A0 and an even draw returns its negation. With
        // A0 = 2 and A1 = 4, rand 7 gives 7 % 3 + 2 = 3, and rand 8 gives -(2 + 2) = -4.
        PSMemory pm = (PSMemory)m;

        uint spOnEntry = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, spOnEntry);

        pm.WriteU32(c.SP + 20u, c.S1);

        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        c.S1 = c.A0;

        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

        pm.WriteU32(c.SP + 16u, c.S0);

        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        pm.WriteU32(c.SP + 24u, c.RA);

        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);

        c.S0 = c.A1;

        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);

        c.RA = 2147700500u;

        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        rand(c, m);

        uint rangeHigh = c.S0;
        uint rangeLow = c.S1;
        c.S0 = unchecked(rangeHigh - rangeLow);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, rangeHigh, rangeLow);

        uint spanBefore = c.S0;
        c.S0 = unchecked(c.S0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, spanBefore);

        uint dividend = c.V0;
        uint divisor = c.S0;

        if (divisor != 0u)
        {
            if (dividend == 0x80000000u && divisor == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = unchecked((uint)((int)(dividend) / (int)(divisor)));
                c.HI = unchecked((uint)((int)(dividend) % (int)(divisor)));
            }
        }

        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 16, c.HI, c.LO, dividend, divisor, true);

        if (c.S0 == 0u)
        {
            Bios.Break(c, m);
        }

        c.At = 0xFFFFFFFFu;

        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);

        if (c.S0 != c.At)
        {
            c.At = 0x80000000u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 0x80000000u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

            if (c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
        }

        // The remainder goes to V1 rather than V0, because V0 still holds the raw rand value whose
        // low bit is tested next.
        c.V1 = c.HI;

        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);

        uint randomValue = c.V0;
        c.V0 = unchecked(c.V0 & 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, randomValue);

        if (c.V0 != 0u)
        {
            uint remainder = c.V1;
            uint offset = c.S1;
            c.V1 = unchecked(remainder + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, remainder, offset);

            c.V0 = c.V1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        else
        {
            uint remainder = c.V1;
            uint offset = c.S1;
            c.V1 = unchecked(remainder + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, remainder, offset);

            uint zero = 0u;
            uint magnitude = c.V1;
            c.V0 = unchecked(zero - magnitude);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, zero, magnitude);
        }

        c.RA = pm.ReadU32(c.SP + 24u);

        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);

        c.S1 = pm.ReadU32(c.SP + 20u);

        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);

        c.S0 = pm.ReadU32(c.SP + 16u);

        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

        uint spOnExit = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, spOnExit);
    }

    // 0x80034F78
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034F78(CpuContext c, IMemory m)
    {
        // Steps down a counter at A0 that is A1 bytes wide (1, 2 or 4) by the global word read
        // below. It returns 0 if the counter was above the step and was reduced, 1 if it was
        // already zero, and 2 if it was nonzero but not above the step and is now zero. Any other
        // width leaves memory untouched and returns 1. With counter 10 and step 3 the counter
        // becomes 7 with result 0; with counter 3 it becomes 0 with result 2.
        PSMemory pm = (PSMemory)m;

        c.V0 = 4u;

        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.A1 != c.V0)
        {
            // Every path lowers SP by 8 so that the single add at the end balances it.
            uint spOnEntry = c.SP;
            c.SP -= 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-8), c.SP, spOnEntry);

            c.V0 = 2u;

            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            if (c.A1 != c.V0)
            {
                c.V0 = 1u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                if (c.A1 == c.V0)
                {
                    c.A2 = pm.ReadU8(c.A0);

                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

                    c.A1 = 2147942400u;

                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

                    c.A1 = pm.ReadU32(c.A1 - 2348u);

                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2348u, c.A1);

                    uint rawByte = c.A2;
                    c.V1 = unchecked(c.A2 & 255u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, unchecked((ushort)255), c.V1, rawByte);

                    // The comparison is signed, so a negative step is below every counter and the
                    // subtraction raises the counter instead.
                    uint step = c.A1;
                    uint counter = c.V1;
                    c.V0 = (uint)((int)(step) < (int)(counter) ? 1 : 0);

                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, step, counter);

                    if (c.V0 != 0u)
                    {
                        uint remaining = c.A2;
                        uint decrement = c.A1;
                        c.V0 = unchecked(remaining - decrement);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 5, c.V0, remaining, decrement);

                        // Only the low 8 bits are stored, so the difference wraps within the byte.
                        pm.WriteU8(c.A0, (byte)c.V0);

                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);

                        c.V0 = 0u;

                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    else if (c.V1 == 0u)
                    {
                        c.V0 = 2u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                        c.V0 = 1u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                        pm.WriteU8(c.A0, (byte)0);

                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0u);
                    }
                }
            }
            else
            {
                c.V0 = 1u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // The halfword is sign-extended, so a stored value of 0x8000 or above counts as
                // negative. It is never above a nonnegative step and is cleared with result 2.
                c.A2 = (uint)(short)pm.ReadU16(c.A0);

                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0, c.A2);

                c.A1 = 2147942400u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

                c.A1 = pm.ReadU32(c.A1 - 2348u);

                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2348u, c.A1);

                uint step = c.A1;
                uint counter = c.A2;
                c.V0 = (uint)((int)(step) < (int)(counter) ? 1 : 0);

                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, step, counter);

                if (c.V0 != 0u)
                {
                    c.V1 = c.A2;

                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);

                    uint remaining = c.V1;
                    uint decrement = c.A1;
                    c.V0 = unchecked(remaining - decrement);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, remaining, decrement);

                    pm.WriteU16(c.A0, (ushort)c.V0);

                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);

                    c.V0 = 0u;

                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V1 = c.A2;

                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);

                    if (c.A2 == 0u)
                    {
                        c.V0 = 2u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                        c.V0 = 1u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                        pm.WriteU16(c.A0, (ushort)0);

                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0, 0u);
                    }
                }
            }
        }
        else
        {
            uint spOnEntry = c.SP;
            c.SP -= 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-8), c.SP, spOnEntry);

            c.V1 = pm.ReadU32(c.A0);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);

            c.A1 = 2147942400u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            c.A1 = pm.ReadU32(c.A1 - 2348u);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2348u, c.A1);

            uint step = c.A1;
            uint counter = c.V1;
            c.V0 = (uint)((int)(step) < (int)(counter) ? 1 : 0);

            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, step, counter);

            if (c.V0 == 0u)
            {
                if (c.V1 == 0u)
                {
                    c.V0 = 2u;

                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    c.V0 = 1u;

                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2u;

                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    pm.WriteU32(c.A0, 0u);

                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                }
            }
            else
            {
                uint remaining = c.V1;
                uint decrement = c.A1;
                c.V0 = unchecked(remaining - decrement);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, remaining, decrement);

                pm.WriteU32(c.A0, c.V0);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);

                c.V0 = 0u;

                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        uint spOnExit = c.SP;
        c.SP += 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)8), c.SP, spOnExit);
    }

    // 0x8003505C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003505C_spyro(CpuContext c, IMemory m)
    {
        // Adds A1 to A0, offsets the sum by 256, and returns the remainder of that value divided
        // by 256 with truncation toward zero. The result therefore has the sign of sum + 256 and
        // lies in -255..255. Sum 300 gives 556 - 512 = 44, sum -10 gives 246, and sum -300 gives
        // -44.
        uint baseValue = c.A0;
        uint delta = c.A1;
        c.A0 = unchecked(baseValue + delta);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, baseValue, delta);

        uint sum = c.A0;
        c.V1 = unchecked(c.A0 + 256u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)256), c.V1, sum);

        if ((int)c.V1 >= 0)
        {
            c.V0 = c.V1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        else
        {
            c.V0 = c.V1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);

            // For a negative value, adding 255 more (sum + 511 here) before the arithmetic shift
            // makes it round toward zero, as a signed divide by 256 would. Sum -300 gives 211 >> 8
            // = 0, not -1.
            uint roundSource = c.A0;
            c.V0 = unchecked(c.A0 + 511u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)511), c.V0, roundSource);
        }

        uint beforeShiftRight = c.V0;
        c.V0 = unchecked((uint)((int)(c.V0) >> 8));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, beforeShiftRight);

        uint beforeShiftLeft = c.V0;
        c.V0 = unchecked(c.V0 << 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, beforeShiftLeft);

        uint shifted = c.V1;
        uint wholeTurns = c.V0;
        c.V0 = unchecked(shifted - wholeTurns);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, shifted, wholeTurns);
    }
}
