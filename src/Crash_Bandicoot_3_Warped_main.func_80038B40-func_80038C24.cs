/*
 * Decodes a packed operand in a0 into a result in v0 by testing its bits from the top down: each
 * left shift moves the next bit into the sign position, and a signed compare picks the branch.
 * func_80038B40 reads its fields from the low 12 bits of a0, and func_80038C24 reads them from
 * bits 19 to 31. Depending on the bits, the result is a base-plus-offset sum on s0, s3, s4, s6 or
 * s7, a word fetched through an eight-entry pointer table at s0 + 0x40, a sign-extended value
 * stored at fp + a2, or a 0/1 flag. When the decoded field equals 0x87c, s6 is used as a word
 * pointer: func_80038C24 returns it and then adds 4, while func_80038B40 subtracts 4 and then
 * returns it. Both routines leave a0 changed. When CpuTracking is on, each step is mirrored to
 * PGXP using MIPS register numbers (2 = v0, 4 = a0, 16 = s0, 19 = s3, 20 = s4, 22 = s6, 23 = s7,
 * 30 = fp).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
#pragma warning disable CS0675

namespace Recompiled;

#pragma warning disable CS0162

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Case table on the low 12 bits, listed as bits 11, 10, 9…: 0,x gives v0 = (bit 10 ? s3 : s4)
    /// + (a0 &amp; 0x3ff) * 4. 1,1,1 gives the s6 step or s0 + offset - 0x7c0. 1,1,0 does the table
    /// lookup. 1,0,0 stores a 9-bit signed field times 256. 1,0,1,0 stores an 8-bit signed field
    /// times 16. 1,0,1,1,0 gives s7 + a 7-bit signed field times 4. 1,0,1,1,1 gives v0 = bit 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038B40(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory memory = (PSMemory)m;

        // a0 = a0 << 0x00000014
        {
            uint temp_a0 = c.A0;
            // Moving bit 11 into bit 31 lets the following signed tests read the field one bit at
            // a time, and it discards every bit above 11.
            c.A0 = c.A0 << 20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 20, c.A0, temp_a0); }
        }
        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_2 = c.A0;
                // Bit 11 set: bit 10 becomes the sign, and control continues at the test after the
                // else block.
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_2); }
            }
        }
        else
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_3 = c.A0;
                // Bit 11 clear: the same shift, after which bit 10 chooses between s3 and s4.
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_3); }
            }
            // if a0 < 0
            if ((int)c.A0 < 0)
            {
                // a0 = a0 >> 0x00000013
                {
                    uint temp_a0_4 = c.A0;
                    // With a total left shift of 21, the logical right shift of 19 places field
                    // bits 0..9 at bits 2..11 and the copy of bit 10 at bit 12.
                    c.A0 = c.A0 >> 19;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 19, c.A0, temp_a0_4); }
                }
            }
            else
            {
                // a0 = a0 >> 0x00000013
                {
                    uint temp_a0_5 = c.A0;
                    c.A0 = c.A0 >> 19;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 19, c.A0, temp_a0_5); }
                }
                // a0 = a0 & 0x00000ffc
                {
                    uint temp_a0_6 = c.A0;
                    // The mask clears bit 12, leaving the word offset (a0 & 0x3ff) * 4.
                    c.A0 = c.A0 & 4092;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 4092, c.A0, temp_a0_6); }
                }
                // v0 = s4 + a0
                {
                    uint temp_s4 = c.S4;
                    uint temp_a0_7 = c.A0;
                    // Example: a0 = 0x005 becomes 0x00500000, then 0x00A00000, then 0x14, so v0 =
                    // s4 + 0x14.
                    c.V0 = temp_s4 + temp_a0_7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 4, c.V0, temp_s4, temp_a0_7); }
                }
                return;
            }
            // a0 = a0 & 0x00000ffc
            {
                uint temp_a0_8 = c.A0;
                c.A0 = c.A0 & 4092;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 4092, c.A0, temp_a0_8); }
            }
            // v0 = s3 + a0
            {
                uint temp_s3 = c.S3;
                uint temp_a0_9 = c.A0;
                // Example: a0 = 0x405 becomes 0x40500000, then 0x80A00000 (bit 10 set), then
                // 0x1014, masked to 0x14, so v0 = s3 + 0x14.
                c.V0 = temp_s3 + temp_a0_9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 19, 4, c.V0, temp_s3, temp_a0_9); }
            }
            return;
        }
        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // a0 = a0 << 0x00000001
            {
                // Bits 11 and 10 set: bit 9 moves to the sign.
                uint temp_a0_10 = c.A0;
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_10); }
            }
            // if a0 < 0
            if ((int)c.A0 < 0)
            {
                // a0 = a0 >> 0x00000014
                {
                    uint temp_a0_23 = c.A0;
                    // Bit 9 set: after a total left shift of 22, the logical shift of 20 gives (a0
                    // & 0x3ff) * 4, which lies between 0x800 and 0xFFC; it is handled after the
                    // else block.
                    c.A0 = c.A0 >> 20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 20, c.A0, temp_a0_23); }
                }
            }
            else
            {
                // a0 = a0 >> 0x00000014
                {
                    uint temp_a0_24 = c.A0;
                    // Bit 9 clear: the same shift gives (a0 & 0x1ff) * 4, which is at most 0x7FC.
                    c.A0 = c.A0 >> 20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 20, c.A0, temp_a0_24); }
                }
                // v0 = a0 >> 0x00000006
                {
                    uint temp_a0_25 = c.A0;
                    c.V0 = c.A0 >> 6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 4, 6, c.V0, temp_a0_25); }
                }
                // v0 = v0 & 0x0000001c
                {
                    uint temp_v0 = c.V0;
                    // Bits 8..10 of that value, which are field bits 6..8, become a word index
                    // 0..7 times 4 into the table at s0 + 0x40.
                    c.V0 = c.V0 & 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 28, c.V0, temp_v0); }
                }
                // v0 = v0 + s0
                {
                    uint temp_v0_2 = c.V0;
                    uint temp_s0 = c.S0;
                    c.V0 = temp_v0_2 + temp_s0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_2, temp_s0); }
                }
                // v0 = Mem[v0 + 0x00000040]
                c.V0 = memory.ReadU32(c.V0 + 64);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 64, c.V0); }
                // a0 = a0 & 0x000000fc
                {
                    uint temp_a0_26 = c.A0;
                    // Field bits 0..5 times 4 become the word offset into the entry just read.
                    c.A0 = c.A0 & 252;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 252, c.A0, temp_a0_26); }
                }
                // if v0 == 0
                if (c.V0 == 0)
                {
                    // A zero table entry ends the decode with v0 = 0, after polling interrupts.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    return;
                }
                // v0 = v0 + a0
                {
                    uint temp_v0_3 = c.V0;
                    uint temp_a0_27 = c.A0;
                    c.V0 = temp_v0_3 + temp_a0_27;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_3, temp_a0_27); }
                }
                // v0 = v0 + 0x00000040
                {
                    uint temp_v0_4 = c.V0;
                    // Example: a0 = 0xCC5 gives 0x314, so the entry is read from s0 + 0x4C and v0
                    // = entry + 0x14 + 0x40.
                    c.V0 = c.V0 + 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 64, c.V0, temp_v0_4); }
                }
                return;
            }
            // v0 = a0 - 0x87c
            {
                uint temp_a0_28 = c.A0;
                // The result is zero only when (a0 & 0x3ff) == 0x21F, because 0x21F * 4 = 0x87c.
                c.V0 = c.A0 - 2172;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -2172, c.V0, temp_a0_28); }
            }
            // if v0 == 0
            if (c.V0 == 0)
            {
                // s6 = s6 - 0x00000004
                {
                    uint temp_s6_4 = c.S6;
                    // Pre-decrement: s6 moves down one word and the new value is returned, the
                    // reverse of the post-increment in func_80038C24.
                    c.S6 = c.S6 - 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, -4, c.S6, temp_s6_4); }
                }
                // v0 = s6
                c.V0 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 22, c.V0); }
                return;
            }
            // a0 = a0 - 0x7c0
            {
                uint temp_a0_29 = c.A0;
                // Since the offset is at least 0x800, the result is at least s0 + 0x40; for
                // example, a0 = 0xE00 gives 0x800 - 0x7c0, so v0 = s0 + 0x40.
                c.A0 = c.A0 - 1984;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -1984, c.A0, temp_a0_29); }
            }
            // v0 = s0 + a0
            {
                uint temp_s0_2 = c.S0;
                uint temp_a0_30 = c.A0;
                c.V0 = temp_s0_2 + temp_a0_30;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 4, c.V0, temp_s0_2, temp_a0_30); }
            }
            return;
        }
        // a0 = a0 << 0x00000001
        {
            uint temp_a0_11 = c.A0;
            // Bit 11 set, bit 10 clear: bit 9 moves to the sign.
            c.A0 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_11); }
        }
        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_12 = c.A0;
                // Bit 9 set: bit 8 moves to the sign for the test after the else block.
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_12); }
            }
        }
        else
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_13 = c.A0;
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_13); }
            }
            // a0 = a0 >> 0x0000000f
            {
                uint temp_a0_14 = c.A0;
                // Bits 0..8 now sit at 23..31, so the arithmetic shift of 15 sign-extends the
                // 9-bit field and scales it by 256; for example, a0 = 0x9FF gives -256, which is
                // 0xFFFFFF00.
                c.A0 = (uint)((int)c.A0 >> 15);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 15, c.A0, temp_a0_14); }
            }
            // v0 = fp + a2
            {
                uint temp_fp = c.FP;
                uint temp_a2 = c.A2;
                // The decoded value is written as a word to fp + a2 instead of being returned, and
                // v0 is left holding that address.
                c.V0 = temp_fp + temp_a2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 30, 6, c.V0, temp_fp, temp_a2); }
            }
            // Mem[v0 + 0x00000000] = a0
            memory.WriteU32(c.V0, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0, c.A0); }
            return;
        }
        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_15 = c.A0;
                // Bits 11..8 are 1, 0, 1, 1: bit 7 moves to the sign.
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_15); }
            }
        }
        else
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_16 = c.A0;
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_16); }
            }
            // a0 = a0 >> 0x00000014
            {
                uint temp_a0_17 = c.A0;
                // Bit 8 clear: bits 0..7 sit at 24..31, so shifting right by 20 gives the
                // sign-extended byte times 16; for example, a0 = 0xA80 gives -128 * 16 =
                // 0xFFFFF800.
                c.A0 = (uint)((int)c.A0 >> 20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 20, c.A0, temp_a0_17); }
            }
            // v0 = fp + a2
            {
                uint temp_fp_2 = c.FP;
                uint temp_a2_2 = c.A2;
                c.V0 = temp_fp_2 + temp_a2_2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 30, 6, c.V0, temp_fp_2, temp_a2_2); }
            }
            // Mem[v0 + 0x00000000] = a0
            memory.WriteU32(c.V0, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0, c.A0); }
            return;
        }
        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_18 = c.A0;
                // Bit 7 set: bit 6 reaches the sign, but the step after the else block shifts
                // twice more without testing it.
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_18); }
            }
        }
        else
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0_19 = c.A0;
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_19); }
            }
            // a0 = a0 >> 0x00000017
            {
                uint temp_a0_20 = c.A0;
                // Bit 7 clear: bits 0..6 sit at 25..31, so the shift of 23 gives the sign-extended
                // 7-bit field times 4, a signed word offset from -256 to 252.
                c.A0 = (uint)((int)c.A0 >> 23);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 23, c.A0, temp_a0_20); }
            }
            // v0 = s7 + a0
            {
                uint temp_s7 = c.S7;
                uint temp_a0_31 = c.A0;
                // Example: a0 = 0xB7F decodes to -1 * 4, so v0 = s7 - 4.
                c.V0 = temp_s7 + temp_a0_31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 23, 4, c.V0, temp_s7, temp_a0_31); }
            }
            return;
        }
        // a0 = a0 << 0x00000002
        {
            uint temp_a0_21 = c.A0;
            // With a total left shift of 27, bit 4 reaches the sign, so bits 6 and 5 are never
            // tested.
            c.A0 = c.A0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, temp_a0_21); }
        }
        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // v0 = 0x00000001
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            // v0 = 0x00000001
            c.V0 = 1;
            // Bit 4 clear: the 1 loaded just above is overwritten, so v0 ends up equal to bit 4 of
            // a0.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // v0 = 0x00000000
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        }
        // Only this flag exit and the empty-table exit poll interrupts; every other exit returns
        // directly.
        RecompOne.Runtime.Interrupts.Poll(c, m);
    }

    /// <summary>
    /// Uses the same case structure as func_80038B40 but works on the top of a0 with no initial
    /// shift. Bit 31 clear gives v0 = s7 plus the sign-extended bits 19..27. Bits 31 and 30 equal
    /// to 1 and 0 do the table lookup. Both bits set gives the s6 post-increment or s0 + value -
    /// 0x7c0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038C24(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;

        // if a0 < 0
        if ((int)c.A0 < 0)
        {
            // a0 = a0 << 0x00000001
            {
                uint temp_a0 = c.A0;
                // Bit 31 set: bit 30 moves to the sign.
                c.A0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0); }
            }
            // if a0 < 0
            if ((int)c.A0 < 0)
            {
                // a0 = a0 >> 0x00000014
                {
                    uint temp_a0_7 = c.A0;
                    // Bit 30 set: the logical shift places bits 19..30 at bits 0..11. Unlike
                    // func_80038B40, the two low bits (from bits 19 and 20) are not cleared before
                    // the compare and the add.
                    c.A0 = c.A0 >> 20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 20, c.A0, temp_a0_7); }
                }
            }
            else
            {
                // a0 = a0 >> 0x00000014
                {
                    uint temp_a0_8 = c.A0;
                    // Bit 30 clear: bits 19..29 land at 0..10.
                    c.A0 = c.A0 >> 20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 20, c.A0, temp_a0_8); }
                }
                // v0 = a0 >> 0x00000006
                {
                    uint temp_a0_9 = c.A0;
                    c.V0 = c.A0 >> 6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 4, 6, c.V0, temp_a0_9); }
                }
                // v0 = v0 & 0x0000001c
                {
                    uint temp_v0 = c.V0;
                    c.V0 = c.V0 & 28;
                    // Bits 27..29 of a0 choose one of eight words at s0 + 0x40.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 28, c.V0, temp_v0); }
                }
                // v0 = v0 + s0
                {
                    uint temp_v0_2 = c.V0;
                    uint temp_s0 = c.S0;
                    c.V0 = temp_v0_2 + temp_s0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_2, temp_s0); }
                }
                // v0 = Mem[v0 + 0x00000040]
                c.V0 = memory.ReadU32(c.V0 + 64);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 64, c.V0); }
                // a0 = a0 & 0x000000fc
                {
                    uint temp_a0_10 = c.A0;
                    // Bits 21..26 of a0, times 4, become the offset into the chosen entry; bits 19
                    // and 20 are dropped.
                    c.A0 = c.A0 & 252;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 252, c.A0, temp_a0_10); }
                }
                // if v0 == 0
                if (c.V0 == 0)
                {
                    // Empty entry: interrupts are polled and v0 is returned as 0.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    return;
                }
                // v0 = v0 + a0
                {
                    uint temp_v0_3 = c.V0;
                    uint temp_a0_11 = c.A0;
                    c.V0 = temp_v0_3 + temp_a0_11;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_3, temp_a0_11); }
                }
                // v0 = v0 + 0x00000040
                {
                    uint temp_v0_4 = c.V0;
                    c.V0 = c.V0 + 64;
                    // Example: a0 = 0x8C000000 gives 0x180, so the entry is read from s0 + 0x44
                    // and v0 = entry + 0x80 + 0x40.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 64, c.V0, temp_v0_4); }
                }
                return;
            }
            // v0 = a0 - 0x87c
            {
                uint temp_a0_12 = c.A0;
                c.V0 = c.A0 - 2172;
                // The result is zero only when bits 19..30 of a0 equal 0x87c.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -2172, c.V0, temp_a0_12); }
            }
            // if v0 != 0
            if (c.V0 != 0)
            {
                // v0 = s6
                c.V0 = c.S6;
                // This copy of s6 is overwritten by the s0 sum below, so it does not affect the
                // result.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 22, c.V0); }
            }
            else
            {
                // v0 = s6
                c.V0 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 22, c.V0); }
                // s6 = s6 + 0x00000004
                {
                    uint temp_s6 = c.S6;
                    // Post-increment: the old s6 stays in v0 and s6 advances one word, pairing
                    // with the pre-decrement in func_80038B40.
                    c.S6 = c.S6 + 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, 4, c.S6, temp_s6); }
                }
                return;
            }
            // a0 = a0 - 0x7c0
            {
                uint temp_a0_13 = c.A0;
                // Example: bits 19..30 = 0x800 (a0 = 0xC0000000) give v0 = s0 + 0x40.
                c.A0 = c.A0 - 1984;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -1984, c.A0, temp_a0_13); }
            }
            // v0 = s0 + a0
            {
                uint temp_s0_2 = c.S0;
                uint temp_a0_14 = c.A0;
                c.V0 = temp_s0_2 + temp_a0_14;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 4, c.V0, temp_s0_2, temp_a0_14); }
            }
            return;
        }
        // a0 = a0 << 0x00000001
        {
            uint temp_a0_2 = c.A0;
            c.A0 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_2); }
        }
        // a0 = a0 << 0x00000003
        {
            uint temp_a0_3 = c.A0;
            // Bit 31 clear: the shifts of 1 and 3 bring bit 27 to the sign and discard bits
            // 28..30.
            c.A0 = c.A0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 3, c.A0, temp_a0_3); }
        }
        // a0 = a0 >> 0x00000017
        {
            uint temp_a0_4 = c.A0;
            // The arithmetic shift sign-extends bits 19..27 into a byte offset from -256 to 255,
            // without word scaling.
            c.A0 = (uint)((int)c.A0 >> 23);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 23, c.A0, temp_a0_4); }
        }
        // v0 = s7 + a0
        {
            uint temp_s7 = c.S7;
            uint temp_a0_5 = c.A0;
            // Example: a0 = 0x08080000 gives bits 19..27 = 0x101, which decodes to -255, so v0 =
            // s7 - 255; this exit returns without polling interrupts.
            c.V0 = temp_s7 + temp_a0_5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 23, 4, c.V0, temp_s7, temp_a0_5); }
        }
    }
}
