/*
 * Two routines manage a table of 24 records, 28 bytes each, that starts at 0x800721D8, plus a
 * 32-bit mask word at 0x800724E4 with one bit per record. func_8005340C takes one index from the
 * low 7 bits of A0 and sets that index's bit in the mask. For A1 equal to 2 or 4 it also resets
 * the record's fields. func_800534B0 scans all 24 records and resets those whose first word equals
 * A0, following a rule chosen by A1. It gathers their bits in T3 and ORs them into the mask once
 * at the end. Both routines write the same reset values (0x7F through the pointer field, 0x40,
 * 0xFF and zeros), so a change to one reset should be matched in the other.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interpreter;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Works only through registers: A0 gives the index in its low 7 bits and A1 picks the mode. V0
    /// is left at 1 for an index of 24 or more, at 4 when A1 is neither 2 nor 4, and at 0xFF after
    /// a full reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005340C(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // Masking with 0x7F keeps only the low seven bits, so 0x85 gives index 5; higher bits of
        // A0 never reach the bounds check.
        c.A2 = (uint)((c.A0) & unchecked((uint)((int)(0x7f))));
        // Each Pgxp.CpuTracking block passes the step just done to PgxpCpu, using MIPS register
        // numbers (6 is A2, 4 is A0, 2 is V0) and the values just computed. These blocks are
        // skipped when tracking is off.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(6, 4, unchecked((ushort)((int)(0x7f))), (c.A2), c.A0);
        }
        unchecked
        {
            // The unsigned compare against 24 rejects indexes 24 through 127, since the table
            // holds 24 records.
            c.V0 = (c.A2 < (ulong)((int)(0x18))) ? 1u : 0u;
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 6, unchecked((ushort)((int)(0x18))), (c.V0), c.A2);
        }
        // For an out-of-range index the method returns with V0 = 1 and reads or writes no memory.
        if ((c.V0) == unchecked((uint)((int)(0x0))))
        {
            c.V0 = unchecked((uint)(0x1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, 0x1);
            }
            return;
        }

        c.V0 = unchecked((uint)(0x1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, 0x1);
        }
        // A0 now points at the mask word 0x800724E4, built from its upper half plus 0x24E4 like
        // the other addresses here.
        c.A0 = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        uint upperA0 = c.A0;
        c.A0 = unchecked((uint)((c.A0) + unchecked((uint)((int)(0x24e4)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)((int)(0x24e4))), (c.A0), upperA0);
        }
        c.V1 = memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        uint shift = c.A2;
        uint bit = c.V0;
        // The shift amount is masked to 0..31, as a MIPS variable shift is; with A2 below 24 this
        // yields one of the low 24 bits, e.g. index 5 gives 0x20.
        c.V0 = (uint)(bit << ((int)shift & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, (int)shift & 31, (c.V0), bit);
        }
        uint mask = c.V1;
        uint voiceBit = c.V0;
        c.V1 = (uint)(mask | voiceBit);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 2, (c.V1), mask, voiceBit);
        }
        c.V0 = unchecked((uint)(0x2));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, 0x2);
        }
        // Both branches store the updated mask, so the bit is set for every A1. Only A1 of 2 or 4
        // goes on to reset the record; any other value returns with V0 = 4.
        if ((c.A1) == (c.V0))
        {
            memory.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.A0, c.V1);
            }
        }
        else
        {
            memory.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.A0, c.V1);
            }
            c.V0 = unchecked((uint)(0x4));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, 0x4);
            }
            if ((c.A1) != (c.V0))
            {
                return;
            }
        }

        // The record offset is index * 28, built as (index*8 - index) << 2. Index 5 gives 40 - 5 =
        // 35, then 140 (0x8C), so that record's fields start at 0x80072264.
        c.V0 = (uint)((c.A2) << 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 6, 3, (c.V0), c.A2);
        }
        uint times8 = c.V0;
        c.V0 = unchecked((uint)((times8) - (c.A2)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 6, (c.V0), times8, c.A2);
        }
        c.V1 = unchecked((uint)((c.V0) << 2));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 2, 2, (c.V1), c.V0);
        }

        uint atUpper;
        c.At = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        atUpper = c.At;
        c.At = unchecked((uint)((atUpper) + (c.V1)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 3, (c.At), atUpper, c.V1);
        }
        // The field at record offset 24 holds an address. When it is non-zero, the byte 0x7F is
        // written where it points; a zero address skips that store.
        c.A0 = memory.ReadU32(unchecked((uint)((c.At) + 0x21f0u)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, unchecked((uint)((c.At) + 0x21f0u)), c.A0);
        }
        if ((c.A0) == 0u)
        {
            // V0 is set to 0x7F on both paths, so the register holds the same value whichever
            // branch runs.
            c.V0 = unchecked((uint)(0x7f));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, 0x7f);
            }
        }
        else
        {
            c.V0 = unchecked((uint)(0x7f));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, 0x7f);
            }
            memory.WriteU8(c.A0, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0, (c.V0));
            }
        }

        c.V0 = unchecked((uint)(0x40));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, 0x40);
        }
        c.At = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        atUpper = c.At;
        c.At = unchecked((uint)((atUpper) + (c.V1)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 3, (c.At), atUpper, c.V1);
        }
        // The halfword at offset 14 is set to 0x40. func_800534B0 tests bit 0x100 of this same
        // field, so after this reset that bit is clear.
        memory.WriteU16(unchecked((uint)((c.At) + 0x21e6u)), unchecked((ushort)(c.V0)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, unchecked((uint)((c.At) + 0x21e6u)), (c.V0));
        }

        c.V0 = unchecked((uint)(0xff));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, 0xff);
        }
        c.At = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        atUpper = c.At;
        c.At = unchecked((uint)((atUpper) + (c.V1)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 3, (c.At), atUpper, c.V1);
        }
        // Offsets 24 and 20 are cleared, dropping the address just used. At holds 0x80070000 plus
        // the record offset from the lines above.
        memory.WriteU32(unchecked((uint)((c.At) + 0x21f0u)), unchecked((uint)(0x0)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked((uint)((c.At) + 0x21f0u)), unchecked((uint)(0x0)));
        }
        memory.WriteU32(unchecked((uint)((c.At) + 0x21ecu)), unchecked((uint)(0x0)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked((uint)((c.At) + 0x21ecu)), unchecked((uint)(0x0)));
        }

        c.At = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        atUpper = c.At;
        c.At = unchecked((uint)((atUpper) + (c.V1)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 3, (c.At), atUpper, c.V1);
        }
        // Clearing the word at offset 0 means func_800534B0 will no longer match this record
        // unless its key is 0.
        memory.WriteU32(unchecked((uint)((c.At) + 0x21d8u)), unchecked((uint)(0x0)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked((uint)((c.At) + 0x21d8u)), unchecked((uint)(0x0)));
        }

        c.At = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        atUpper = c.At;
        c.At = unchecked((uint)((atUpper) + (c.V1)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 3, (c.At), atUpper, c.V1);
        }
        // The byte at offset 13 gets the low byte of V0, 0xFF, which also leaves V0 = 0xFF when
        // the method returns.
        memory.WriteU8(unchecked((uint)((c.At) + 0x21e5u)), unchecked((byte)(c.V0)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(unchecked((uint)((c.At) + 0x21e5u)), (c.V0));
        }
    }

    /// <summary>
    /// A0 is the key compared with each record's first word, and A1 is the mode. Mode 1 resets
    /// every matching record, mode 2 resets a match only when bit 0x100 of its offset-14 halfword
    /// is set, and any other value resets nothing. Even then, the mask word is still rewritten with
    /// its own value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800534B0(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // T3 collects one bit per reset record, and T2 counts slots 0..23. The constants 1, 2,
        // 0x7F, 0x40 and 0xFF are held in T registers for the whole loop.
        c.T3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(11, 0, c.T3);
        }
        c.T2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(10, 0, c.T2);
        }
        c.T4 = unchecked((uint)(0x1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(12, 0x1);
        }
        c.T8 = unchecked((uint)(0x2));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(24, 0x2);
        }
        c.T7 = unchecked((uint)(0x7f));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(15, 0x7f);
        }
        c.T6 = unchecked((uint)(0x40));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(14, 0x40);
        }
        c.T5 = unchecked((uint)(0xff));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(13, 0xff);
        }
        c.A2 = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        uint upperA2 = c.A2;
        c.A2 = unchecked((uint)((c.A2) + unchecked((uint)((int)(0x21d8)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, unchecked((short)((int)(0x21d8))), (c.A2), upperA2);
        }
        // A2, T1 and T0 walk the offset 0, 14 and 24 fields of the current record and advance by
        // 28 together. A3 holds the same record's byte offset for the fields reached through At.
        c.T1 = unchecked((uint)((c.A2) + 14u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(9, 6, unchecked((short)((int)(0xe))), (c.T1), c.A2);
        }
        c.T0 = unchecked((uint)((c.A2) + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(8, 6, unchecked((short)((int)(0x18))), (c.T0), c.A2);
        }
        c.A3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 0, c.A3);
        }

        while (true)
        {
            // Interrupts.Poll is called at the top of each pass, 24 times per call, before the
            // record's key is read.
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A2, c.V0);
            }
            if ((c.V0) == (c.A0))
            {
                bool release = true;
                if ((c.A1) != (c.T4))
                {
                    if ((c.A1) != (c.T8))
                    {
                        release = false;
                    }
                    else
                    {
                        // Only bit 0x100 of the halfword is tested, so sign extension of the load
                        // has no effect on the result.
                        c.V0 = memory.ReadU16(c.T1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.T1, c.V0);
                        }
                        uint flags = c.V0;
                        c.V0 = (uint)((c.V0) & 0x100u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, unchecked((ushort)((int)(0x100))), (c.V0), flags);
                        }
                        release = (c.V0) != 0u;
                    }
                }

                if (release)
                {
                    uint slot = c.T2;
                    // This is the bit for the current slot; slot 3 gives 0x8, which goes into T3
                    // rather than straight into the mask word.
                    c.V0 = (uint)((c.T4) << ((int)slot & 31));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 12, (int)slot & 31, (c.V0), c.T4);
                    }
                    c.V1 = memory.ReadU32(c.T0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.T0, c.V1);
                    }
                    uint releasedMask = c.T3;
                    c.T3 = (uint)((releasedMask) | (c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(11, 11, 2, (c.T3), releasedMask, c.V0);
                    }
                    // A zero address skips the 0x7F store, the same rule as in func_8005340C.
                    if ((c.V1) != 0u)
                    {
                        memory.WriteU8(c.V1, unchecked((byte)(c.T7)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1, (c.T7));
                        }
                    }
                    memory.WriteU32(c.T0, unchecked((uint)(0x0)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.T0, unchecked((uint)(0x0)));
                    }
                    memory.WriteU16(c.T1, unchecked((ushort)(c.T6)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(14, c.T1, (c.T6));
                    }
                    memory.WriteU32(c.A2, unchecked((uint)(0x0)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.A2, unchecked((uint)(0x0)));
                    }

                    c.At = unchecked((uint)(0x80070000));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    uint atUpper = c.At;
                    c.At = unchecked((uint)((atUpper) + (c.A3)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(1, 1, 7, (c.At), atUpper, c.A3);
                    }
                    // A3 equals T2 * 28 here, so At + 0x21EC and At + 0x21E5 are offsets 20 and 13
                    // of the same record that A2 points at.
                    memory.WriteU32(unchecked((uint)((c.At) + 0x21ecu)), unchecked((uint)(0x0)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, unchecked((uint)((c.At) + 0x21ecu)), unchecked((uint)(0x0)));
                    }

                    c.At = unchecked((uint)(0x80070000));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    atUpper = c.At;
                    c.At = unchecked((uint)((atUpper) + (c.A3)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(1, 1, 7, (c.At), atUpper, c.A3);
                    }
                    memory.WriteU8(unchecked((uint)((c.At) + 0x21e5u)), unchecked((byte)(c.T5)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(unchecked((uint)((c.At) + 0x21e5u)), (c.T5));
                    }
                }
            }

            // The pointers advance before the bound check, so after the last pass they point one
            // record past the table.
            uint prevA2 = c.A2;
            c.A2 = unchecked((uint)((c.A2) + 28u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, unchecked((short)((int)(0x1c))), (c.A2), prevA2);
            }
            uint prevT1 = c.T1;
            c.T1 = unchecked((uint)((c.T1) + 28u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(9, 9, unchecked((short)((int)(0x1c))), (c.T1), prevT1);
            }
            uint prevT0 = c.T0;
            c.T0 = unchecked((uint)((c.T0) + 28u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, unchecked((short)((int)(0x1c))), (c.T0), prevT0);
            }
            uint prevT2 = c.T2;
            c.T2 = unchecked((uint)((c.T2) + 1u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(10, 10, unchecked((short)((int)(0x1))), (c.T2), prevT2);
            }
            // This is a signed compare. T2 runs from 0 to 23, so the body runs exactly 24 times
            // and the loop breaks after slot 23.
            c.V0 = unchecked((uint)((int)(c.T2)) < 24 ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 10, unchecked((short)((int)(0x18))), (c.V0), c.T2);
            }
            if ((c.V0) == 0u)
            {
                break;
            }
            uint prevA3 = c.A3;
            c.A3 = unchecked((uint)((c.A3) + 28u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, unchecked((short)((int)(0x1c))), (c.A3), prevA3);
            }
        }

        uint lastA3 = c.A3;
        // A3 is stepped once more after the break, ending at 24 * 28 = 672, the same offset the
        // walking pointers reached.
        c.A3 = unchecked((uint)((c.A3) + 28u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 7, unchecked((short)((int)(0x1c))), (c.A3), lastA3);
        }
        c.V1 = unchecked((uint)(0x80070000));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint upperV1 = c.V1;
        c.V1 = unchecked((uint)((c.V1) + unchecked((uint)((int)(0x24e4)))));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)((int)(0x24e4))), (c.V1), upperV1);
        }
        // The mask word is read once and ORed with T3, so bits set by earlier calls are kept. A
        // call that resets nothing stores the same value back.
        c.V0 = memory.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1, c.V0);
        }
        uint storedMask = c.V0;
        c.V0 = unchecked((uint)((storedMask) | (c.T3)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 11, (c.V0), storedMask, c.T3);
        }
        memory.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1, c.V0);
        }
    }
}
