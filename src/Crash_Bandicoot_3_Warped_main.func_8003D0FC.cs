/*
 * Builds or fetches a pair of 32-bit words for an entry chosen by bits 16–23 of T0, then loads one
 * more word chosen by bits 9–15 of T0, working directly on the register context c and memory m.
 * The pair lives in an 8-byte slot at V1 + 320 + index*8. If bit 26 of T0 is set, the slot is only
 * read. Otherwise three bytes are obtained, packed with masks T1/T2 and bases at V1+280/V1+284,
 * and written back to the slot. When GP is non-zero those bytes are decoded from a bit stream as
 * signed deltas against running bytes at V1+272..274, with GP, S4, T3 and T4 holding the stream
 * position on entry and on exit; otherwise they come from an unaligned read at S4. When
 * Pgxp.CpuTracking is set, each step is followed by a matching PgxpCpu call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs arrive in registers: T0 holds the selector bits, V1 the base of the state block,
        /// S6 a table base, T1 and T2 masks, and on the stream path GP, S4, T3 and T4. The pair
        /// leaves in T9 and T8 and the final word in A0. V0 is left at V1 + index*8 when bit 26 of
        /// T0 is clear or set alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D0FC(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is not a PSMemory; the word-left
            // and word-right reads used below need it.
            var mem = (PSMemory)m;
            // lhs and rhs capture each operation's source values before the destination is
            // written, so the tracking call still gets the inputs when destination and source are
            // the same register.
            uint lhs, rhs;
            lhs = c.T0;
            // The shift and mask give an 8-byte slot offset from T0 bits 16–23, range 0..2040.
            // Example: T0 = 0x00050000 gives 0x00050000 >> 13 = 40, and 40 & 2040 = 40, which is
            // index 5 times 8.
            c.V0 = c.T0 >> 13;
            // Each tracking call passes MIPS register numbers (2 is V0, 8 is T0 here), the shift
            // or immediate, the result and the saved operand.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 8, 13, c.V0, lhs);
            }
            lhs = c.V0;
            c.V0 = c.V0 & 2040u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)2040, c.V0, lhs);
            }
            lhs = c.T0;
            // Shifting left by 5 moves bit 26 of T0 into the sign bit, which the test below
            // branches on.
            c.T8 = c.T0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 8, 5, c.T8, lhs);
            }
            // With bit 26 clear, the pair is rebuilt and stored into the slot. With it set, the
            // else branch further down only reads the slot.
            if ((int)c.T8 >= 0)
            {
                lhs = c.V0;
                rhs = c.V1;
                // V0 now points at this entry's slot base; the two words themselves sit at V0+320
                // and V0+324.
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                // A non-zero GP selects the bit-stream path, with GP pointing at the next control
                // word. Zero selects the plain read from S4.
                if (c.GP != 0u)
                {
                    lhs = c.S4;
                    c.T9 = c.S4 & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(25, 20, (ushort)2, c.T9, lhs);
                    }
                    // Each entry consumes one control word, and GP moves past it. Bits 0–8 hold
                    // three 3-bit width fields. Bits 9–31 hold three signed biases.
                    c.At = mem.ReadU32(c.GP);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(1, c.GP, c.At);
                    }
                    lhs = c.GP;
                    c.GP = c.GP + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(28, 28, (short)4, c.GP, lhs);
                    }
                    lhs = c.At;
                    // First value: its width field is control bits 6–8, giving 0..7.
                    c.T8 = c.At >> 6;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(24, 1, 6, c.T8, lhs);
                    }
                    lhs = c.T8;
                    c.T8 = c.T8 & 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(24, 24, (ushort)7, c.T8, lhs);
                    }
                    lhs = c.T8;
                    // For a field of 0..7, XOR with 31 equals 31 minus the field. That is the
                    // arithmetic shift that keeps the top field+1 bits of T3 with their sign.
                    // Example: field 2 gives shift 29, so the value lies in −4..3.
                    c.T9 = c.T8 ^ 31u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(25, 24, (ushort)31, c.T9, lhs);
                    }
                    lhs = c.T8;
                    // T8 becomes the width in bits, 1..8.
                    c.T8 = c.T8 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(24, 24, (short)1, c.T8, lhs);
                    }
                    lhs = c.T8;
                    // A3 is zero only for width 8, which later selects storing the read value as
                    // is instead of as a delta.
                    c.A3 = c.T8 - 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 24, (short)(-8), c.A3, lhs);
                    }
                    lhs = c.T4;
                    rhs = c.T8;
                    // T4 holds minus the number of unread bits, which are kept left-aligned in T3.
                    // Adding the width makes T4 positive only when this read runs past the end of
                    // T3. Example: with 5 bits left (T4 = −5), width 3 gives −2 and needs no
                    // refill, while width 8 gives 3, which is 3 bits short.
                    c.T4 = c.T4 + c.T8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(12, 12, 24, c.T4, lhs, rhs);
                    }
                    // Enough bits remain, so A0 gets the top width bits of T3, sign-extended.
                    if ((int)c.T4 <= 0)
                    {
                        lhs = c.T9;
                        rhs = c.T3;
                        c.A0 = (uint)((int)c.T3 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.T9;
                        rhs = c.T3;
                        c.A0 = (uint)((int)c.T3 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
                        }
                        // Refill case: A0 starts from the old word's remaining bits, still
                        // left-aligned with zeros below them.
                        c.A0 = c.T3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 11, c.A0);
                        }
                        // The next 32-bit stream word is loaded from S4, which then advances by 4.
                        c.T3 = mem.ReadU32(c.S4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.S4, c.T3);
                        }
                        lhs = c.S4;
                        c.S4 = c.S4 + 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 20, (short)4, c.S4, lhs);
                        }
                        lhs = c.T8;
                        rhs = c.T4;
                        // Width minus overflow equals the bit count that was left in the old word.
                        // Shifting the new word right by that amount puts its bits just below the
                        // old ones. Example: 5 left and width 8 give overflow 3, so the new word
                        // shifts right by 5.
                        c.T8 = c.T8 - c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(24, 24, 12, c.T8, lhs, rhs);
                        }
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T8 = c.T3 >> ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(24, 11, (int)lhs & 31, c.T8, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.T8;
                        c.A0 = c.A0 | c.T8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(4, 4, 24, c.A0, lhs, rhs);
                        }
                        lhs = c.T9;
                        rhs = c.A0;
                        // The merged 32-bit window is shifted exactly as in the simple case, so
                        // the value can span both words.
                        c.A0 = (uint)((int)c.A0 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 4, (int)lhs & 31, c.A0, rhs);
                        }
                        // T8 becomes the overflow count, so the shift after this branch drops only
                        // the bits taken from the new word. Subtracting 32 restores the rule that
                        // T4 is minus the remaining bits. Example: overflow 3 gives T4 = −29, so
                        // 29 bits are left.
                        c.T8 = c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(24, 12, c.T8);
                        }
                        lhs = c.T4;
                        c.T4 = c.T4 - 32u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(12, 12, (short)(-32), c.T4, lhs);
                        }
                    }
                    // Shifting T3 left by T8 discards the consumed bits and keeps the unread ones
                    // left-aligned. For width 8 the read value in A0 is kept unchanged.
                    if (c.A3 == 0u)
                    {
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T3 = c.T3 << ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T3 = c.T3 << ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
                        }
                        lhs = c.At;
                        // The bias is control bits 25–31 as a signed 7-bit value, doubled by the
                        // next shift, giving −128..126.
                        c.T9 = (uint)((int)c.At >> 25);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(25, 1, 25, c.T9, lhs);
                        }
                        lhs = c.T9;
                        c.T9 = c.T9 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(25, 25, 1, c.T9, lhs);
                        }
                        // The previous value is the signed byte at V1+272. The new value is read
                        // delta plus bias plus previous.
                        c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 272u);
                        if (Pgxp.CpuTracking)
                        {
                            // Byte loads are not tracked, so register 24 is marked invalid
                            // instead.
                            PgxpCpu.Invalidate(24);
                        }
                        lhs = c.A0;
                        rhs = c.T9;
                        c.A0 = c.A0 + c.T9;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 25, c.A0, lhs, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.T8;
                        c.A0 = c.A0 + c.T8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 24, c.A0, lhs, rhs);
                        }
                    }
                    // Only the low 8 bits are stored, so the sum wraps modulo 256. This byte is
                    // the running value that the next entry's delta builds on.
                    mem.WriteU8(c.V1 + 272u, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        // The byte store invalidates tracking for that memory location rather than
                        // recording a value.
                        PgxpCpu.InvalidateMem(c.V1 + 272u, c.A0);
                    }
                    lhs = c.At;
                    // Second value: width from control bits 3–5, with the same steps, stored at
                    // V1+274.
                    c.T8 = c.At >> 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(24, 1, 3, c.T8, lhs);
                    }
                    lhs = c.T8;
                    c.T8 = c.T8 & 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(24, 24, (ushort)7, c.T8, lhs);
                    }
                    lhs = c.T8;
                    c.T9 = c.T8 ^ 31u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(25, 24, (ushort)31, c.T9, lhs);
                    }
                    lhs = c.T8;
                    c.T8 = c.T8 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(24, 24, (short)1, c.T8, lhs);
                    }
                    lhs = c.T8;
                    c.A3 = c.T8 - 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 24, (short)(-8), c.A3, lhs);
                    }
                    lhs = c.T4;
                    rhs = c.T8;
                    c.T4 = c.T4 + c.T8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(12, 12, 24, c.T4, lhs, rhs);
                    }
                    if ((int)c.T4 <= 0)
                    {
                        lhs = c.T9;
                        rhs = c.T3;
                        c.A0 = (uint)((int)c.T3 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.T9;
                        rhs = c.T3;
                        c.A0 = (uint)((int)c.T3 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
                        }
                        c.A0 = c.T3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 11, c.A0);
                        }
                        c.T3 = mem.ReadU32(c.S4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.S4, c.T3);
                        }
                        lhs = c.S4;
                        c.S4 = c.S4 + 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 20, (short)4, c.S4, lhs);
                        }
                        lhs = c.T8;
                        rhs = c.T4;
                        c.T8 = c.T8 - c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(24, 24, 12, c.T8, lhs, rhs);
                        }
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T8 = c.T3 >> ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(24, 11, (int)lhs & 31, c.T8, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.T8;
                        c.A0 = c.A0 | c.T8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(4, 4, 24, c.A0, lhs, rhs);
                        }
                        lhs = c.T9;
                        rhs = c.A0;
                        c.A0 = (uint)((int)c.A0 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 4, (int)lhs & 31, c.A0, rhs);
                        }
                        c.T8 = c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(24, 12, c.T8);
                        }
                        lhs = c.T4;
                        c.T4 = c.T4 - 32u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(12, 12, (short)(-32), c.T4, lhs);
                        }
                    }
                    if (c.A3 == 0u)
                    {
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T3 = c.T3 << ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T3 = c.T3 << ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
                        }
                        lhs = c.At;
                        // Shifting left by 7 puts bit 24 in the sign position, and the arithmetic
                        // right shift by 24 yields bits 17–24 as a signed byte bias.
                        c.T9 = c.At << 7;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(25, 1, 7, c.T9, lhs);
                        }
                        lhs = c.T9;
                        c.T9 = (uint)((int)c.T9 >> 24);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(25, 25, 24, c.T9, lhs);
                        }
                        c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 274u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(24);
                        }
                        lhs = c.A0;
                        rhs = c.T9;
                        c.A0 = c.A0 + c.T9;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 25, c.A0, lhs, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.T8;
                        c.A0 = c.A0 + c.T8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 24, c.A0, lhs, rhs);
                        }
                    }
                    mem.WriteU8(c.V1 + 274u, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 274u, c.A0);
                    }
                    lhs = c.At;
                    // Third value: width from control bits 0–2, stored at V1+273.
                    c.T8 = c.At & 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(24, 1, (ushort)7, c.T8, lhs);
                    }
                    lhs = c.T8;
                    c.T9 = c.T8 ^ 31u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(25, 24, (ushort)31, c.T9, lhs);
                    }
                    lhs = c.T8;
                    c.T8 = c.T8 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(24, 24, (short)1, c.T8, lhs);
                    }
                    lhs = c.T8;
                    c.A3 = c.T8 - 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 24, (short)(-8), c.A3, lhs);
                    }
                    lhs = c.T4;
                    rhs = c.T8;
                    c.T4 = c.T4 + c.T8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(12, 12, 24, c.T4, lhs, rhs);
                    }
                    if ((int)c.T4 <= 0)
                    {
                        lhs = c.T9;
                        rhs = c.T3;
                        c.A0 = (uint)((int)c.T3 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.T9;
                        rhs = c.T3;
                        c.A0 = (uint)((int)c.T3 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
                        }
                        c.A0 = c.T3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 11, c.A0);
                        }
                        c.T3 = mem.ReadU32(c.S4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.S4, c.T3);
                        }
                        lhs = c.S4;
                        c.S4 = c.S4 + 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 20, (short)4, c.S4, lhs);
                        }
                        lhs = c.T8;
                        rhs = c.T4;
                        c.T8 = c.T8 - c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(24, 24, 12, c.T8, lhs, rhs);
                        }
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T8 = c.T3 >> ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(24, 11, (int)lhs & 31, c.T8, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.T8;
                        c.A0 = c.A0 | c.T8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(4, 4, 24, c.A0, lhs, rhs);
                        }
                        lhs = c.T9;
                        rhs = c.A0;
                        c.A0 = (uint)((int)c.A0 >> ((int)c.T9 & 31));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 4, (int)lhs & 31, c.A0, rhs);
                        }
                        c.T8 = c.T4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(24, 12, c.T8);
                        }
                        lhs = c.T4;
                        c.T4 = c.T4 - 32u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(12, 12, (short)(-32), c.T4, lhs);
                        }
                    }
                    if (c.A3 == 0u)
                    {
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T3 = c.T3 << ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.T8;
                        rhs = c.T3;
                        c.T3 = c.T3 << ((int)c.T8 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
                        }
                        lhs = c.At;
                        // Shifting left by 15 then arithmetically right by 24 extracts control
                        // bits 9–16 as a signed byte bias.
                        c.T9 = (uint)((int)c.At << 15);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(25, 1, 15, c.T9, lhs);
                        }
                        lhs = c.T9;
                        c.T9 = (uint)((int)c.T9 >> 24);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(25, 25, 24, c.T9, lhs);
                        }
                        c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 273u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(24);
                        }
                        lhs = c.A0;
                        rhs = c.T9;
                        c.A0 = c.A0 + c.T9;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 25, c.A0, lhs, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.T8;
                        c.A0 = c.A0 + c.T8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 24, c.A0, lhs, rhs);
                        }
                    }
                    mem.WriteU8(c.V1 + 273u, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 273u, c.A0);
                    }
                    // Reloading the word at V1+272 gathers the three bytes just written (272, 273,
                    // 274), together with byte 275, into T8 for the packing step below.
                    c.T8 = mem.ReadU32(c.V1 + 272u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(24, c.V1 + 272u, c.T8);
                    }
                }
                else
                {
                    lhs = c.S4;
                    // The non-stream path: each entry takes three bytes at S4, which advances by
                    // 3. T9 records whether bit 1 of the old address was set.
                    c.T9 = c.S4 & 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(25, 20, (ushort)2, c.T9, lhs);
                    }
                    lhs = c.S4;
                    c.S4 = c.S4 + 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(20, 20, (short)3, c.S4, lhs);
                    }
                    // With bit 1 clear (byte offset 0 or 1), the word-right read at the old
                    // address already covers at least three bytes up to the word end.
                    if (c.T9 == 0u)
                    {
                        c.T8 = mem.ReadWordRight(c.T8, c.S4 - 3u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(24);
                        }
                    }
                    else
                    {
                        // With bit 1 set, the word-right read reaches only one or two bytes, so a
                        // word-left read at old S4 + 3 supplies the rest of the unaligned word.
                        c.T8 = mem.ReadWordRight(c.T8, c.S4 - 3u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(24);
                        }
                        c.T8 = mem.ReadWordLeft(c.T8, c.S4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(24);
                        }
                    }
                }
                // Packing: the word at V1+280 is the base added to the first masked field.
                c.At = mem.ReadU32(c.V1 + 280u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.V1 + 280u, c.At);
                }
                lhs = c.T8;
                c.T8 = c.T8 << 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(24, 24, 5, c.T8, lhs);
                }
                lhs = c.T8;
                rhs = c.T1;
                // T9 = ((T8 << 5) & T1) + word at V1+280, then masked by T2.
                c.T9 = c.T8 & c.T1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 24, 9, c.T9, lhs, rhs);
                }
                lhs = c.T9;
                rhs = c.At;
                c.T9 = c.T9 + c.At;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(25, 25, 1, c.T9, lhs, rhs);
                }
                c.At = mem.ReadU32(c.V1 + 284u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(1, c.V1 + 284u, c.At);
                }
                lhs = c.T9;
                rhs = c.T2;
                c.T9 = c.T9 & c.T2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 10, c.T9, lhs, rhs);
                }
                lhs = c.T8;
                // (T8 << 5) >> 8 masked with 8160 isolates T8 bits 8–15 times 32. Example: T8 =
                // 0x00030201 becomes 0x00604020, then 0x6040, then & 0x1FE0 = 0x40, which is 2*32.
                c.T8 = c.T8 >> 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(24, 24, 8, c.T8, lhs);
                }
                lhs = c.T8;
                c.T8 = c.T8 & 8160u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(24, 24, (ushort)8160, c.T8, lhs);
                }
                lhs = c.T8;
                rhs = c.At;
                // The second output word is that field plus the word at V1+284.
                c.T8 = c.T8 + c.At;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(24, 24, 1, c.T8, lhs, rhs);
                }
                // Storing the pair into the slot lets a later call with bit 26 set read it back
                // without consuming stream data or moving S4.
                mem.WriteU32(c.V0 + 320u, c.T9);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(25, c.V0 + 320u, c.T9);
                }
                mem.WriteU32(c.V0 + 324u, c.T8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(24, c.V0 + 324u, c.T8);
                }
            }
            else
            {
                // Cached path: the pair comes from the slot, and GP, S4, T3, T4 and the bytes at
                // V1+272..274 are left untouched.
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                c.T9 = mem.ReadU32(c.V0 + 320u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(25, c.V0 + 320u, c.T9);
                }
                c.T8 = mem.ReadU32(c.V0 + 324u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(24, c.V0 + 324u, c.T8);
                }
            }
            lhs = c.T0;
            // Bits 9–15 of T0, masked with 508, give a word offset of 0..508. Example: T0 = 0x1400
            // gives 0x1400 >> 7 = 40, which is index 10 times 4.
            c.A0 = c.T0 >> 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(4, 8, 7, c.A0, lhs);
            }
            lhs = c.T0;
            // Shifting left by 4 moves bit 27 of T0 into the sign bit. A set bit selects the table
            // at V1+320, and a clear bit selects the table at S6.
            c.A1 = c.T0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 8, 4, c.A1, lhs);
            }
            if ((int)c.A1 < 0)
            {
                lhs = c.A0;
                c.A0 = c.A0 & 508u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)508, c.A0, lhs);
                }
            }
            else
            {
                lhs = c.A0;
                c.A0 = c.A0 & 508u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)508, c.A0, lhs);
                }
                lhs = c.A0;
                rhs = c.S6;
                // Bit 27 clear: the word is read from S6 + offset.
                c.A0 = c.A0 + c.S6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 22, c.A0, lhs, rhs);
                }
                c.A0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking)
                {
                    // A0 already holds the loaded word, so the tracked address is rebuilt from the
                    // saved operands.
                    PgxpCpu.Lw(4, lhs + rhs, c.A0);
                }
                // This early return ends the S6 path. Both paths finish with the chosen word in
                // A0.
                return;
            }
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = c.A0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
            }
            // Bit 27 set: the word is read from V1 + 320 + offset.
            c.A0 = mem.ReadU32(c.A0 + 320u);
            if (Pgxp.CpuTracking)
            {
                // As on the S6 path, the address is rebuilt from lhs and rhs because A0 now holds
                // the loaded value.
                PgxpCpu.Lw(4, lhs + rhs + 320u, c.A0);
            }
        }
    }
}
