/*
 * Walks two fixed tables of 44-byte records, one starting 5116 bytes and one 4188 bytes above the
 * same base, each preceded by a 32-bit record count, and for each eligible record tests one bit of
 * the bitset whose address arrives in A0. A record is eligible when its signed halfword at offset
 * 4 is not 1 and its byte at offset 15 is nonzero; its word at offset 20, halved, selects the bit.
 * When that bit is clear, func_80013EFC is called with the record's address in A0. RA and S0 to S4
 * are saved on a 40-byte frame at entry and reloaded from it before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Original address: 0x80014788
    /// Possible parameters: $a0
    /// </summary>
    /// <param name="c">The current CPU context.</param>
    /// <param name="m">The unified memory interface.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014788(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory once so every load and store below goes through
        // it; the cast throws if m is some other IMemory.
        var _14788 = (PSMemory)m;
        // The old SP is kept only so the tracker can be told both the source and the result of the
        // 40-byte frame allocation.
        var __14788 = c.SP;
        c.SP -= 40;
        // Each PgxpCpu call guarded by Pgxp.CpuTracking mirrors the preceding register write into
        // the tracker, using MIPS register numbers (29 is SP, 16 to 20 are S0 to S4, 31 is RA);
        // when tracking is off they are skipped and the guest state is the same.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __14788); }
        // V0 becomes the shared upper base for both tables; it is reloaded before the second table
        // because the first loop overwrites V0.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // RA and the callee-saved registers are spilled to offsets 16 through 36 of the new frame;
        // the loops keep all their state in S0 to S4, and these slots are what allows those
        // registers to be reused and put back at the end.
        _14788.WriteU32(unchecked((uint)(20 + c.SP)), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, unchecked((uint)(20 + c.SP)), c.S1); }
        var _14788_1 = c.V0;
        // S1 points at the first record of the first table; the record count lives in the word
        // just before it.
        c.S1 = unchecked((uint)(c.V0 + 5116));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, 5116, c.S1, _14788_1); }
        _14788.WriteU32(unchecked((uint)(36 + c.SP)), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked((uint)(36 + c.SP)), c.RA); }
        _14788.WriteU32(unchecked((uint)(32 + c.SP)), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, unchecked((uint)(32 + c.SP)), c.S4); }
        _14788.WriteU32(unchecked((uint)(28 + c.SP)), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, unchecked((uint)(28 + c.SP)), c.S3); }
        _14788.WriteU32(unchecked((uint)(24 + c.SP)), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, unchecked((uint)(24 + c.SP)), c.S2); }
        _14788.WriteU32(unchecked((uint)(16 + c.SP)), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, unchecked((uint)(16 + c.SP)), c.S0); }
        // The count is read as an unsigned word; its sign only matters through the signed test on
        // S2 below.
        c.V0 = _14788.ReadU32(unchecked((uint)(c.S1 - 4)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked((uint)(c.S1 - 4)), c.V0); }
        var _14788_2 = c.V0;
        // S2 is the number of records still to visit minus one; a count of 0 gives -1 and skips
        // the loop entirely.
        c.S2 = unchecked((uint)(c.V0 - 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)unchecked((uint)-1))/*-1*/, c.S2, _14788_2); }
        if ((int)c.S2 < 0)
        {
            // A0 is copied into S4 on both paths because A0 is later overwritten with the bit
            // number and with the call argument, while S4 keeps the bitset base across calls.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        }
        else
        {
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
            // S3 holds the constant 1, used both as the skip value compared with the halfword at
            // offset 4 and as the bit that is shifted into a mask.
            c.S3 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            var _14788_3 = c.S1;
            // S0 tracks S1 + 20, so S0 - 16, S0 - 5 and S0 itself address offsets 4, 15 and 20 of
            // the current record; both pointers advance by 44 per record.
            c.S0 = unchecked((uint)(c.S1 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 20, c.S0, _14788_3); }
            // The exit test comes after the pointer step, so once entered the loop runs exactly
            // count times.
            do
            {
                // Interrupts.Poll runs once per record, before any field of that record is read.
                Interrupts.Poll(c, m);
                // The halfword is sign-extended before the compare, so only an exact value of 1
                // skips the record.
                c.V0 = unchecked((uint)(short)_14788.ReadU16(unchecked((uint)(c.S0 - 16))));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, unchecked((uint)(c.S0 - 16)), c.V0); }
                if (c.V0 != c.S3)
                {
                    // Records whose byte at offset 15 is zero are also skipped; the tracker only
                    // invalidates V0 here instead of recording a load.
                    c.V0 = unchecked((uint)(((byte)_14788.ReadU8(unchecked((uint)(c.S0 - 5)))) & 255));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                    }
                    else
                    {
                        c.V0 = _14788.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                        var _14788_4 = c.V0;
                        // The word at offset 20 is halved with an arithmetic shift, keeping its
                        // sign; the result is the bit number inside the bitset.
                        c.A0 = unchecked((uint)((int)c.V0 >> 1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 1, c.A0, _14788_4); }
                        // Adding 31 to a negative bit number before shifting right by 5 makes the
                        // division by 32 round toward zero, as signed C division does;
                        // non-negative values need no bias.
                        if ((int)c.A0 >= 0)
                        {
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                        }
                        else
                        {
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                            var _14788_5 = c.A0;
                            c.V0 = unchecked((uint)(c.A0 + 31));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 31, c.V0, _14788_5); }
                        }
                        var _14788_6 = c.V0;
                        // V0 is now the index of the 32-bit word holding the bit. Example: a
                        // stored value of 75 gives bit 37 and word index 1.
                        c.V0 = unchecked((uint)((int)c.V0 >> 5));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, _14788_6); }
                        var _14788_7 = c.V0;
                        // Word index times 4 is the byte offset; added to the bitset base in S4 it
                        // gives the address of that word, here base + 4.
                        c.V1 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, _14788_7); }
                        var _14788_8 = c.V1;
                        var _14788_9 = c.S4;
                        c.V1 = unchecked((uint)(c.V1 + c.S4));
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 20, c.V1, _14788_8, _14788_9); }
                        var _14788_10 = c.V0;
                        // Multiplying the word index back by 32 and subtracting it from the bit
                        // number leaves the bit position within the word: 37 - 32 = 5.
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _14788_10); }
                        var _14788_11 = c.A0;
                        var _14788_12 = c.V0;
                        c.V0 = unchecked((uint)(c.A0 - c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, _14788_11, _14788_12); }
                        c.V1 = _14788.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                        var _14788_13 = c.V0;
                        var _14788_14 = c.S3;
                        // Only the low 5 bits of the position are used as the shift count, as with
                        // the MIPS variable shift; position 5 gives mask 32.
                        c.V0 = _14788_14 << ((int)_14788_13 & 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, (int)_14788_13 & 31, c.V0, _14788_14); }
                        var _14788_15 = c.V1;
                        var _14788_16 = c.V0;
                        c.V1 = c.V1 & c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _14788_15, _14788_16); }
                        // A set bit leaves the record alone; only a clear bit leads to the call.
                        if (c.V1 != 0)
                        {
                        }
                        else
                        {
                            // The callee receives the address of the current record, not the
                            // offset-20 pointer in S0.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            // RA is loaded with a fixed value as the jump-and-link would; control
                            // still comes back here through the ordinary C# return.
                            c.RA = 2147567664;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // After this call the loop depends only on S0 to S4; V0, V1 and A0 are
                            // all recomputed for the next record.
                            func_80013EFC(c, m);
                        }
                    }
                }
                var _14788_17 = c.S0;
                // The offset-20 pointer steps to the next record before the counter is tested.
                c.S0 = unchecked((uint)(c.S0 + 44));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 44, c.S0, _14788_17); }
                var _14788_18 = c.S2;
                c.S2 = unchecked((uint)(c.S2 - 1));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)unchecked((uint)-1))/*-1*/, c.S2, _14788_18); }
                // When S2 goes below zero every record has been visited; otherwise S1 is moved
                // forward to stay 20 bytes behind S0 for the next pass.
                if ((int)c.S2 < 0)
                {
                    break;
                }
                else
                {
                    var _14788_19 = c.S1;
                    c.S1 = unchecked((uint)(c.S1 + 44));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 44, c.S1, _14788_19); }
                }
            } while (true);
            var _14788_20 = c.S1;
            c.S1 = unchecked((uint)(c.S1 + 44));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 44, c.S1, _14788_20); }
        }
        // The second table is handled exactly like the first, with its records starting 4188 bytes
        // above the same base and its count again in the preceding word.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var _14788_21 = c.V0;
        c.S1 = unchecked((uint)(c.V0 + 4188));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, 4188, c.S1, _14788_21); }
        c.V0 = _14788.ReadU32(unchecked((uint)(c.S1 - 4)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked((uint)(c.S1 - 4)), c.V0); }
        var _14788_22 = c.V0;
        c.S2 = unchecked((uint)(c.V0 - 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)unchecked((uint)-1))/*-1*/, c.S2, _14788_22); }
        if ((int)c.S2 < 0)
        {
            c.S3 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
        }
        else
        {
            c.S3 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            var _14788_23 = c.S1;
            c.S0 = unchecked((uint)(c.S1 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 20, c.S0, _14788_23); }
            // Same per-record test as the first loop, against the same bitset in S4; only the
            // table and the value placed in RA differ.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = unchecked((uint)(short)_14788.ReadU16(unchecked((uint)(c.S0 - 16))));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, unchecked((uint)(c.S0 - 16)), c.V0); }
                if (c.V0 != c.S3)
                {
                    c.V0 = unchecked((uint)(((byte)_14788.ReadU8(unchecked((uint)(c.S0 - 5)))) & 255));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                    }
                    else
                    {
                        // The bit number, word address and mask are derived as in the first loop;
                        // a negative stored value such as -10 gives bit -5, which the +31 bias
                        // turns into 26 and so word index 0.
                        c.V0 = _14788.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                        var _14788_24 = c.V0;
                        c.A0 = unchecked((uint)((int)c.V0 >> 1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 1, c.A0, _14788_24); }
                        if ((int)c.A0 >= 0)
                        {
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                        }
                        else
                        {
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                            var _14788_25 = c.A0;
                            c.V0 = unchecked((uint)(c.A0 + 31));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 31, c.V0, _14788_25); }
                        }
                        var _14788_26 = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 5));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, _14788_26); }
                        var _14788_27 = c.V0;
                        c.V1 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, _14788_27); }
                        var _14788_28 = c.V1;
                        var _14788_29 = c.S4;
                        c.V1 = unchecked((uint)(c.V1 + c.S4));
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 20, c.V1, _14788_28, _14788_29); }
                        var _14788_30 = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _14788_30); }
                        var _14788_31 = c.A0;
                        var _14788_32 = c.V0;
                        c.V0 = unchecked((uint)(c.A0 - c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, _14788_31, _14788_32); }
                        c.V1 = _14788.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                        var _14788_33 = c.V0;
                        var _14788_34 = c.S3;
                        c.V0 = _14788_34 << ((int)_14788_33 & 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, (int)_14788_33 & 31, c.V0, _14788_34); }
                        var _14788_35 = c.V1;
                        var _14788_36 = c.V0;
                        c.V1 = c.V1 & c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _14788_35, _14788_36); }
                        if (c.V1 != 0)
                        {
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            c.RA = 2147567816;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80013EFC(c, m);
                        }
                    }
                }
                var _14788_37 = c.S0;
                c.S0 = unchecked((uint)(c.S0 + 44));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 44, c.S0, _14788_37); }
                var _14788_38 = c.S2;
                c.S2 = unchecked((uint)(c.S2 - 1));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)unchecked((uint)-1))/*-1*/, c.S2, _14788_38); }
                if ((int)c.S2 < 0)
                {
                    break;
                }
                else
                {
                    var _14788_39 = c.S1;
                    c.S1 = unchecked((uint)(c.S1 + 44));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 44, c.S1, _14788_39); }
                }
            } while (true);
            var _14788_40 = c.S1;
            c.S1 = unchecked((uint)(c.S1 + 44));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 44, c.S1, _14788_40); }
        }
        // The epilogue reloads RA and S0 to S4 from the slots written at entry; any change to the
        // frame layout must keep those stores and these loads in step.
        c.RA = _14788.ReadU32(unchecked((uint)(36 + c.SP)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked((uint)(36 + c.SP)), c.RA); }
        c.S4 = _14788.ReadU32(unchecked((uint)(32 + c.SP)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, unchecked((uint)(32 + c.SP)), c.S4); }
        c.S3 = _14788.ReadU32(unchecked((uint)(28 + c.SP)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, unchecked((uint)(28 + c.SP)), c.S3); }
        c.S2 = _14788.ReadU32(unchecked((uint)(24 + c.SP)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, unchecked((uint)(24 + c.SP)), c.S2); }
        c.S1 = _14788.ReadU32(unchecked((uint)(20 + c.SP)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, unchecked((uint)(20 + c.SP)), c.S1); }
        c.S0 = _14788.ReadU32(unchecked((uint)(16 + c.SP)));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked((uint)(16 + c.SP)), c.S0); }
        // SP is released last so the reloads above still address the live frame.
        var _14788_41 = c.SP;
        c.SP = unchecked((uint)(c.SP + 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, _14788_41); }
    }
}
