/*
 * Fills a sequence of 32-bit words at the address passed in A0 from a record whose address is
 * passed in A1, working on the MIPS-style register set in c and the memory in m. Halfwords and
 * bytes of the record go to five helper routines in turn, and each helper's V0 result is stored at
 * the next word, from A0+4 through A0+20; the constant 0xE6000000 follows at A0+24. When the
 * record byte at +24 is non-zero, three more words are appended at A0+28, +32 and +36, built from
 * a local copy of the record's first four halfwords, with two of them clamped against halfword
 * globals. The byte at A0+3 is written last with the number of words stored from A0+4 onward, 6 or
 * 9. S0 and S1 hold the two pointers across the helper calls, and the caller's S0, S1, RA and SP
 * are restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Before the call, A0 must hold the output address and A1 the record address, and SP must
    /// point at writable stack. On return, V0 also holds the word count written to the output's
    /// byte at +3, and the caller's S0, S1, RA and SP are back in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D65C(CpuContext c, IMemory m)
    {
        // This cast throws InvalidCastException if m is not a PSMemory. The helpers still receive
        // the original m.
        var mem = (PSMemory)m;
        var oldSp = c.SP;
        // The 40-byte frame stores the caller's S0, S1 and RA at SP+24, +28 and +32. It uses
        // SP+16..+23 as scratch for four halfwords copied from the record.
        c.SP -= 40;
        // Every PgxpCpu call that follows reports the operation just done on c or memory, using
        // MIPS register numbers: 29 sp, 16 s0, 17 s1, 31 ra, 2–3 v0–v1, 4–7 a0–a3, 8 t0. It passes
        // the resulting value and the source values, and it runs only while Pgxp.CpuTracking is
        // set.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        }
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        // From here S0 is the record pointer (taken from A1) and S1 is the output pointer (taken
        // from A0). The old S0 and S1 are saved first, so the caller gets them back at the end.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 28, c.S1);
        }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }
        // The first helper receives the signed halfwords at record+0 and record+2. The (short)
        // cast sign-extends them, so 0xFFFF arrives as 0xFFFFFFFF (-1).
        c.A0 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.S0, c.A0);
        }
        c.A1 = (uint)(short)mem.ReadU16((uint)(c.S0 + 2));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, (uint)(c.S0 + 2), c.A1);
        }
        // Before each helper, RA is set to the address just past the matching call point, so a
        // callee that reads or saves RA sees that value. Control returns here through the C# call
        // either way.
        c.RA = 0x8004D684;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004D8EC(c, m);
        // Each helper's V0 result goes into the next output word. This call fills S1+4, and the
        // next ones fill +8, +12, +16 and +20.
        mem.WriteU32(c.S1 + 4, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 4, c.V0);
        }
        // A0, A1 and V0 are not kept across the helper call, so the fields are read again from the
        // record. These reads are unsigned, because the sums below are wrapped to 16 bits
        // afterward anyway.
        c.A0 = (ushort)mem.ReadU16((uint)(c.S0 + 4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, (uint)(c.S0 + 4), c.A0);
        }
        c.V0 = (ushort)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S0, c.V0);
        }
        c.A1 = (ushort)mem.ReadU16((uint)(c.S0 + 2));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, (uint)(c.S0 + 2), c.A1);
        }
        // A0 becomes record+4 plus record+0, minus one. The shift left by 16 and the arithmetic
        // shift right by 16 sign-extend the low 16 bits. Example: 20 + 10 - 1 = 29, while 2 +
        // 0x7FFF - 1 = 0x8000 wraps to -32768.
        var vA0 = c.A0;
        var vV0 = c.V0;
        c.A0 += c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, vA0, vV0);
        }
        var vA0_2 = c.A0;
        c.A0 -= 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, -1, c.A0, vA0_2);
        }
        var vA0_3 = c.A0;
        c.A0 <<= 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, vA0_3);
        }
        // Loading record+6 here, between the two shifts, does not touch A0. V0 is only needed for
        // the A1 sum that follows.
        c.V0 = (ushort)mem.ReadU16((uint)(c.S0 + 6));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, (uint)(c.S0 + 6), c.V0);
        }
        var vA0_4 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 16, c.A0, vA0_4);
        }
        // A1 is computed the same way from record+6 plus record+2, minus one, and sign-extended to
        // 16 bits. The second helper is then called with both wrapped values.
        var vA1 = c.A1;
        var vV0_2 = c.V0;
        c.A1 += c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(5, 5, 2, c.A1, vA1, vV0_2);
        }
        var vA1_2 = c.A1;
        c.A1 -= 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, -1, c.A1, vA1_2);
        }
        var vA1_3 = c.A1;
        c.A1 <<= 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 16, c.A1, vA1_3);
        }
        var vA1_4 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 5, 16, c.A1, vA1_4);
        }
        c.RA = 0x8004D6BC;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004D984(c, m);
        mem.WriteU32(c.S1 + 8, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 8, c.V0);
        }
        // The third helper receives the signed halfwords at record+8 and record+10, and its result
        // goes to S1+12.
        c.A0 = (uint)(short)mem.ReadU16((uint)(c.S0 + 8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, (uint)(c.S0 + 8), c.A0);
        }
        c.A1 = (uint)(short)mem.ReadU16((uint)(c.S0 + 10));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, (uint)(c.S0 + 10), c.A1);
        }
        c.RA = 0x8004D6D0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004DA1C(c, m);
        mem.WriteU32(c.S1 + 12, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 12, c.V0);
        }
        // The fourth helper receives the bytes at record+23 and record+22, zero-extended, and the
        // unsigned halfword at record+20. For these byte loads the tracker is told only to
        // invalidate the register.
        c.A0 = mem.ReadU8(c.S0 + 23);       // lbu $a0, 0x17($s0)
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        c.A1 = mem.ReadU8(c.S0 + 22);       // lbu $a1, 0x16($s0)
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }
        c.A2 = (ushort)mem.ReadU16((uint)(c.S0 + 20));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(6, (uint)(c.S0 + 20), c.A2);
        }
        c.RA = 0x8004D6E8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004D8CC(c, m);
        var vS0 = c.S0;
        // The fifth helper receives an address, S0+12, rather than a loaded value. A0 is set
        // before the fourth result is stored, but the store still uses that helper's V0, so the
        // order does not change what lands at S1+16.
        c.A0 = c.S0 + 12;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 16, 12, c.A0, vS0);
        }
        mem.WriteU32(c.S1 + 16, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 16, c.V0);
        }
        c.RA = 0x8004D6F4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004DA38(c, m);
        mem.WriteU32(c.S1 + 20, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 20, c.V0);
        }
        // A fixed word, 0xE6000000, is stored at S1+24. It is the last of the six words written on
        // every path.
        c.V0 = 0xE6000000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.S1 + 24, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 24, c.V0);
        }
        // The record byte at +24 decides whether three more words are written. T0 counts output
        // words as an index from S1: it starts at 7 on both paths, and the count stored at the end
        // is T0 - 1.
        c.V0 = mem.ReadU8(c.S0 + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 == 0)
        {
            c.T0 = 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
        }
        else
        {
            c.T0 = 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            // The halfwords at record+0, +2, +4 and +6 are copied into the frame at SP+16, +18,
            // +20 and +22. Later edits change only this copy, never the record.
            c.V0 = (ushort)mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0, c.V0);
            }
            mem.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 16, c.V0);
            }
            c.V0 = (ushort)mem.ReadU16((uint)(c.S0 + 2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.S0 + 2), c.V0);
            }
            mem.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 18, c.V0);
            }
            c.A0 = (ushort)mem.ReadU16((uint)(c.S0 + 4));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, (uint)(c.S0 + 4), c.A0);
            }
            mem.WriteU16((uint)(c.SP + 20), (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.SP + 20, c.A0);
            }
            c.V0 = (ushort)mem.ReadU16((uint)(c.S0 + 6));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.S0 + 6), c.V0);
            }
            mem.WriteU16((uint)(c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            // This clamps the record+4 value, sign-extended through the shift pair. A negative
            // value becomes 0. Otherwise, if it exceeds one less than the signed halfword at
            // 0x80060000 - 3060 (0x8005F40C), it becomes that global minus one; if not, it is
            // kept. Example: with the global at 320, 400 becomes 319, -3 becomes 0, and 100 stays
            // 100.
            var vA0Pos = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 16, c.V0, vA0Pos);
            }
            var vV0Pos = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 2, 16, c.V1, vV0Pos);
            }
            if ((int)c.V1 < 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The global is read signed for the set-less-than comparison. It is then read
                // again unsigned to form the clamped value of global minus one.
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.V0 - 3060));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (uint)(c.V0 - 3060), c.V0);
                }
                var vV0_lhu = c.V0;
                c.V0 -= 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -1, c.V0, vV0_lhu);
                }
                var vV0_slt = c.V0;
                var vV1_slt = c.V1;
                c.V0 = (int)vV0_slt < (int)vV1_slt ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, vV0_slt, vV1_slt);
                }
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = (ushort)mem.ReadU16((uint)(c.V1 - 3060));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, (uint)(c.V1 - 3060), c.V1);
                }
                // If V0 is 1, the value was above the limit, so the result is the global minus
                // one. Otherwise the result is A0, which holds the unsigned record+4 copy.
                if (c.V0 != 0)
                {
                    var vV1_lhu = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -1, c.V0, vV1_lhu);
                    }
                }
                else
                {
                    var vV1_lhu = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -1, c.V0, vV1_lhu);
                    }
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 4, c.V0);
                    }
                }
            }
            // The second value, the copy of record+6 at SP+22, is read signed into V1 for the sign
            // test and the comparison. It is also read unsigned into A0, to be used if it needs no
            // clamping.
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.SP + 22));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 22, c.V1);
            }
            c.A0 = (ushort)mem.ReadU16((uint)(c.SP + 22));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.SP + 22, c.A0);
            }
            // Both branches first store the clamped first value to SP+20. This must happen before
            // V0 is reused for the second clamp.
            if ((int)c.V1 < 0)
            {
                mem.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                }
                c.V0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                mem.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The second clamp uses the signed halfword at 0x80060000 - 3058 (0x8005F40E) as
                // its limit. A negative value becomes 0 and one above the global minus one becomes
                // that limit. Example: with the global at 240, 300 becomes 239.
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.V0 - 3058));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (uint)(c.V0 - 3058), c.V0);
                }
                var vV0_lhu = c.V0;
                c.V0 -= 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -1, c.V0, vV0_lhu);
                }
                var vV0_slt = c.V0;
                var vV1_slt = c.V1;
                c.V0 = (int)vV0_slt < (int)vV1_slt ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, vV0_slt, vV1_slt);
                }
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = (ushort)mem.ReadU16((uint)(c.V1 - 3058));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, (uint)(c.V1 - 3058), c.V1);
                }
                if (c.V0 != 0)
                {
                    var vV1_lhu = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -1, c.V0, vV1_lhu);
                    }
                }
                else
                {
                    var vV1_lhu = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -1, c.V0, vV1_lhu);
                    }
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 4, c.V0);
                    }
                }
            }
            // V1 takes the copy of record+0 from SP+16 for the tests and subtraction below. The
            // clamped second value is stored to SP+22, so SP+20..+23 now holds both clamped
            // halfwords.
            c.V1 = (ushort)mem.ReadU16((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 16, c.V1);
            }
            mem.WriteU16((uint)(c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            var vV1_andi = c.V1;
            // fillRect is set only when the low 6 bits of the SP+16 halfword and of the clamped
            // SP+20 halfword are both zero, meaning both are multiples of 64. Example: 128 and 256
            // give the fill path, while 130 and 256 do not. Both branches set A2 or A1 to 7 × 4 =
            // 28, the offset of the first extra word.
            c.V0 = c.V1 & 0x3F;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 0x3F, c.V0, vV1_andi);
            }
            var fillRect = false;
            if (c.V0 != 0)
            {
                var vT0 = c.T0;
                c.A2 = c.T0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 8, 2, c.A2, vT0);
                }
            }
            else
            {
                var vT0 = c.T0;
                c.A2 = c.T0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 8, 2, c.A2, vT0);
                }
                c.V0 = (ushort)mem.ReadU16((uint)(c.SP + 20));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + 20, c.V0);
                }
                var vV0_andi = c.V0;
                c.V0 = c.V0 & 0x3F;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 0x3F, c.V0, vV0_andi);
                }
                if (c.V0 == 0)
                {
                    var vT0_shl = c.T0;
                    c.A1 = c.T0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(5, 8, 2, c.A1, vT0_shl);
                    }
                    fillRect = true;
                }
                else
                {
                    var vT0_shl = c.T0;
                    c.A1 = c.T0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(5, 8, 2, c.A1, vT0_shl);
                    }
                }
            }
            // In the non-fill path, T0 goes from 7 to 10. The offsets are A2 = 28 for the packed
            // byte word, A3 = 32 for the SP+16 pair, and A1 = 36 for the SP+20 pair.
            if (!fillRect)
            {
                var vT0_addu = c.T0;
                c.T0 += 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 1, c.T0, vT0_addu);
                }
                var vT0_a3 = c.T0;
                c.A3 = c.T0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(7, 8, 2, c.A3, vT0_a3);
                }
                var vT0_addu2 = c.T0;
                c.T0 += 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 1, c.T0, vT0_addu2);
                }
                var vT0_a1 = c.T0;
                c.A1 = c.T0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 8, 2, c.A1, vT0_a1);
                }
                var vT0_addu3 = c.T0;
                c.T0 += 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 1, c.T0, vT0_addu3);
                }
                // The copy at SP+16 loses record+8 and the copy at SP+18 loses record+10. The
                // 16-bit stores wrap any result. Example: 100 - 30 = 70, and 5 - 10 is stored as
                // 0xFFFB.
                c.V0 = (ushort)mem.ReadU16((uint)(c.S0 + 8));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (uint)(c.S0 + 8), c.V0);
                }
                var vA2 = c.A2;
                var vS1_1 = c.S1;
                c.A2 += c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 6, 17, c.A2, vA2, vS1_1);
                }
                var vV1 = c.V1;
                var vV0_sub = c.V0;
                c.V0 = vV1 - vV0_sub;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 3, 2, c.V0, vV1, vV0_sub);
                }
                mem.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 16, c.V0);
                }
                c.V0 = (ushort)mem.ReadU16((uint)(c.SP + 18));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + 18, c.V0);
                }
                c.V1 = (ushort)mem.ReadU16((uint)(c.S0 + 10));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, (uint)(c.S0 + 10), c.V1);
                }
                // The word for S1+28 is 0x60000000 ORed with byte +27 shifted left by 16, byte +26
                // shifted left by 8, and byte +25. Example: bytes 0x10, 0x20, 0x30 at +25, +26,
                // +27 give 0x60302010.
                c.A0 = 0x60000000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                var vV0_sub2 = c.V0;
                var vV1_sub2 = c.V1;
                c.V0 = vV0_sub2 - vV1_sub2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, vV0_sub2, vV1_sub2);
                }
                mem.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 18, c.V0);
                }
                c.V0 = mem.ReadU8(c.S0 + 27);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU8(c.S0 + 26);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var vV0_sll = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, vV0_sll);
                }
                var vV1_sll = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 8, c.V1, vV1_sll);
                }
                var vV1_or = c.V1;
                var vA0_or = c.A0;
                c.V1 = vV1_or | vA0_or;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 4, c.V1, vV1_or, vA0_or);
                }
                c.A0 = mem.ReadU8(c.S0 + 25);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                var vV0_or = c.V0;
                var vV1_or2 = c.V1;
                c.V0 = vV0_or | vV1_or2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, vV0_or, vV1_or2);
                }
                var vV0_or2 = c.V0;
                var vA0_or2 = c.A0;
                c.V0 = vV0_or2 | vA0_or2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, vV0_or2, vA0_or2);
                }
                mem.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2, c.V0);
                }
                // One 32-bit read at SP+16 takes both adjusted halfwords together and stores them
                // at S1+32. The read at SP+20 likewise moves both clamped halfwords to S1+36.
                c.V0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 16, c.V0);
                }
                var vA3 = c.A3;
                var vS1_3 = c.S1;
                c.A3 += c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(7, 7, 17, c.A3, vA3, vS1_3);
                }
                mem.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A3, c.V0);
                }
                c.V0 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 20, c.V0);
                }
                var vA1_add = c.A1;
                var vS1_2 = c.S1;
                c.A1 += c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 17, c.A1, vA1_add, vS1_2);
                }
                mem.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A1, c.V0);
                }
            }
            else
            {
                // The fill path writes to the same three offsets with the registers in a different
                // order: A1 = 28 for the packed byte word, A2 = 32 and A3 = 36. T0 again ends at
                // 10.
                var vT0 = c.T0;
                c.T0 += 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 1, c.T0, vT0);
                }
                var vT0_a2 = c.T0;
                c.A2 = c.T0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 8, 2, c.A2, vT0_a2);
                }
                var vT0_addu2 = c.T0;
                c.T0 += 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 1, c.T0, vT0_addu2);
                }
                var vT0_a3 = c.T0;
                c.A3 = c.T0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(7, 8, 2, c.A3, vT0_a3);
                }
                var vT0_addu3 = c.T0;
                c.T0 += 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 1, c.T0, vT0_addu3);
                }
                var vA1_add = c.A1;
                var vS1_2 = c.S1;
                c.A1 += c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 17, c.A1, vA1_add, vS1_2);
                }
                // Here the top of the packed word is 0x02000000 instead of 0x60000000. The bytes
                // at +25..+27 are combined in the same way.
                c.A0 = 0x02000000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.V0 = mem.ReadU8(c.S0 + 27);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU8(c.S0 + 26);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                var vV0_sll = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, vV0_sll);
                }
                var vV1_sll = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 8, c.V1, vV1_sll);
                }
                var vV1_or = c.V1;
                var vA0_or = c.A0;
                c.V1 = vV1_or | vA0_or;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 4, c.V1, vV1_or, vA0_or);
                }
                c.A0 = mem.ReadU8(c.S0 + 25);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                var vV0_or = c.V0;
                var vV1_or2 = c.V1;
                c.V0 = vV0_or | vV1_or2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, vV0_or, vV1_or2);
                }
                var vV0_or2 = c.V0;
                var vA0_or2 = c.A0;
                c.V0 = vV0_or2 | vA0_or2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, vV0_or2, vA0_or2);
                }
                mem.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A1, c.V0);
                }
                // Unlike the other path, the SP+16 pair is stored without subtracting record+8 and
                // record+10.
                c.V0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 16, c.V0);
                }
                var vA2 = c.A2;
                var vS1_3 = c.S1;
                c.A2 += c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 6, 17, c.A2, vA2, vS1_3);
                }
                mem.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2, c.V0);
                }
                c.V0 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 20, c.V0);
                }
                var vA3 = c.A3;
                var vS1_4 = c.S1;
                c.A3 += c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(7, 7, 17, c.A3, vA3, vS1_4);
                }
                mem.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A3, c.V0);
                }
            }
        }
        // The byte at S1+3 becomes T0 - 1. That is 6 when record byte +24 is zero (words at
        // +4..+24) and 9 otherwise (through +36). Only this one byte of the first output word is
        // written, and V0 keeps the count on return.
        var vT0_dec2 = c.T0;
        c.V0 = c.T0 - 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 8, -1, c.V0, vT0_dec2);
        }
        mem.WriteU8(c.S1 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
        }
        // The saved RA, S1 and S0 are reloaded from the frame. This must follow the last use of S1
        // above, and it comes before SP is moved back up by 40, so the caller gets all four
        // unchanged.
        c.RA = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        var oldSp2 = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, oldSp2);
        }
    }
}
