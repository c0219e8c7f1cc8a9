/*
 * Builds a zero-terminated list of record pointers at 0x80069FDC from a table of 88-byte records
 * whose base address is read from 0x8006F840. First it clears 32 one-byte flags at 0x80073AD0. It
 * then walks the records until one has -1 in byte 0x48, applying a box test and then a circle test
 * against a reference point at 0x80074CC0. Each record that is kept either has its pointer
 * appended, or sets the flag given by its byte 0x43. A second pass walks the flags; for each one
 * that is set, it appends the records named by that flag's halfword index list from the table at
 * 0x8006F810. Register T6 is the shared write cursor across both passes, and a final zero word
 * closes the list.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Works only through registers in c and guest memory in m, and returns nothing. The results
    /// are the flag bytes and the pointer list in memory. Every loop iteration calls
    /// Interrupts.Poll, and when CpuTracking is on, each register step is mirrored to PgxpCpu.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004F1F8(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // 0x80070000 plus 0x3AD0 gives the flag array base 0x80073AD0, and V0 becomes its end at
        // 0x80073AF0.
        c.At = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint prevAt = c.At;
            c.At += 15056u; // 0x3AD0
            if (CpuTracking) PgxpCpu.Addi(1, 1, (short)(ushort)15056, c.At, prevAt);
        }
        {
            uint prevAt = c.At;
            c.V0 = c.At + 32u;
            if (CpuTracking) PgxpCpu.Addi(2, 1, (short)32, c.V0, prevAt);
        }
        {
            uint prevAt;
            // Each pass clears two words and advances by 8. For example, with At at base+24, the
            // pass writes base+24, steps At to base+32, which equals V0, and breaks, so the word
            // at base+28 is cleared after the loop.
            do {
                Interrupts.Poll(c, m);
                memory.WriteU32(c.At, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.At, 0);
                {
                    prevAt = c.At;
                    c.At += 8u;
                    if (CpuTracking) PgxpCpu.Addi(1, 1, (short)8, c.At, prevAt);
                }
                if (c.At == c.V0) {
                    break;
                }
                memory.WriteU32(c.At + 0xFFFFFFFC, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.At - 4, 0);
            } while (true);
        }
        memory.WriteU32(c.At + 0xFFFFFFFC, 0u);
        if (CpuTracking) PgxpCpu.Sw(0, c.At - 4, 0);
        c.At = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint prevAt = c.At;
            c.At -= 1984;
            if (CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)(ushort)(-1984)), c.At, prevAt);
        }
        // Loads the first record's address from the word at 0x8006F840. At then walks the records
        // in 88-byte steps.
        c.At = memory.ReadU32(c.At);
        if (CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        // T2 keeps the flag base, so that a group byte can be added to it to address its flag.
        c.T2 = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(10, c.T2);
        {
            uint prevT2 = c.T2;
            c.T2 += 15056u; // 0x3AD0
            if (CpuTracking) PgxpCpu.Addi(10, 10, (short)(ushort)15056, c.T2, prevT2);
        }
        c.T5 = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(13, c.T5);
        {
            uint prevT5 = c.T5;
            c.T5 += 19648u; // 0x4CC0
            if (CpuTracking) PgxpCpu.Addi(13, 13, (short)(ushort)19648, c.T5, prevT5);
        }
        // Reads the reference point's three words from 0x80074CC0. The third load replaces T5
        // last, because its own address is computed from T5.
        c.T3 = memory.ReadU32(c.T5);
        if (CpuTracking) PgxpCpu.Lw(11, c.T5, c.T3);
        c.T4 = memory.ReadU32(c.T5 + 4);
        if (CpuTracking) PgxpCpu.Lw(12, c.T5 + 4, c.T4);
        c.T5 = memory.ReadU32(c.T5 + 8);
        if (CpuTracking) PgxpCpu.Lw(13, c.T5 + 8, c.T5);
        c.T6 = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(14, c.T6);
        {
            uint prevT6 = c.T6;
            // 0x80070000 - 0x6424 + 0x400 = 0x80069FDC, the start of the output pointer list that
            // T6 writes through.
            c.T6 -= 25636u;
            if (CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)(ushort)(-25636)), c.T6, prevT6);
        }
        {
            uint prevT6 = c.T6;
            c.T6 += 1024u; // 0x400
            if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)1024, c.T6, prevT6);
        }
        {
            uint prevAt = c.At;
            // Backs At off by one record, so that the +88 at the top of each pass lands on the
            // first record.
            c.At -= 88;
            if (CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)(ushort)(-88)), c.At, prevAt);
        }
        do {
            Interrupts.Poll(c, m);
            {
                uint prevAt = c.At;
                c.At += 88u; // 0x58
                if (CpuTracking) PgxpCpu.Addi(1, 1, (short)(ushort)88, c.At, prevAt);
            }
            // Byte 0x48 is sign-extended. Any negative value skips the record, and exactly -1
            // (0xFF) ends the walk.
            c.V0 = (uint)(sbyte)memory.ReadU8(c.At + 0x48);
            if (CpuTracking) PgxpCpu.Invalidate(2);
            // A nonzero byte 0x51 takes the record without any distance test.
            c.V1 = (uint)(sbyte)memory.ReadU8(c.At + 0x51);
            if (CpuTracking) PgxpCpu.Invalidate(3);
            if ((int)c.V0 >= 0) {
                if (c.V1 == 0) {
                    c.V0 = (uint)(sbyte)memory.ReadU8(c.At + 0x43);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                } else {
                    c.V0 = (uint)(sbyte)memory.ReadU8(c.At + 0x43);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    // The record pointer is always written at the cursor first. Whether it stays
                    // in the list depends only on whether T6 ends up advanced.
                    memory.WriteU32(c.T6, c.At);
                    if (CpuTracking) PgxpCpu.Sw(1, c.T6, c.At);
                    // A negative group byte at 0x43 appends the record: the cursor moves past the
                    // pointer just written.
                    if ((int)c.V0 < 0) {
                        {
                            uint prevT6 = c.T6;
                            c.T6 += 4u; // 0x4
                            if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)4, c.T6, prevT6);
                        }
                        continue;
                    }
                    {
                        // For a group byte of 0 or more, flag[group] is set to 1, and the cursor
                        // goes up and back down by 4. With a net change of zero, the next write
                        // overwrites this pointer, so the record is reached only through the flag
                        // pass.
                        uint prevT6 = c.T6;
                        c.T6 += 4u; // 0x4
                        if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)4, c.T6, prevT6);
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.T2;
                        c.V0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
                    }
                    c.V1 = 1u;
                    if (CpuTracking) PgxpCpu.Const(3, c.V1);
                    memory.WriteU8(c.V0, (byte)c.V1);
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                    {
                        uint prevT6 = c.T6;
                        c.T6 -= 4u; // 0x4
                        if (CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)(ushort)(-4)), c.T6, prevT6);
                    }
                    continue;
                }
                // Byte 0x52 is a signed radius in units of 1024, and A0 gets the record's word at
                // 0xC, compared against the reference's first word.
                c.V1 = (uint)(sbyte)memory.ReadU8(c.At + 0x52);
                if (CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = memory.ReadU32(c.At + 0xC);
                if (CpuTracking) PgxpCpu.Lw(4, c.At + 12, c.A0);
                // A zero radius skips every test and reaches the keep path below.
                if (c.V1 == 0) {
                    {
                        uint prevV1 = c.V1;
                        c.V1 <<= 10;
                        if (CpuTracking) PgxpCpu.Sll(3, 3, 10, c.V1, prevV1);
                    }
                } else {
                    {
                        uint prevV1 = c.V1;
                        c.V1 <<= 10;
                        if (CpuTracking) PgxpCpu.Sll(3, 3, 10, c.V1, prevV1);
                    }
                    // A radius byte that is negative stays negative after the shift and is kept
                    // without tests. Only positive radii are tested.
                    if ((int)c.V1 < 0) {
                        {
                            uint prevV1 = c.V1;
                            c.A3 = c.V1 >> 3;
                            if (CpuTracking) PgxpCpu.Srl(7, 3, 3, c.A3, prevV1);
                        }
                    } else {
                        {
                            uint prevV1 = c.V1;
                            c.A3 = c.V1 >> 3;
                            if (CpuTracking) PgxpCpu.Srl(7, 3, 3, c.A3, prevV1);
                        }
                        {
                            // LO = (radius/8)^2, read much later. For example, radius byte 4 gives
                            // V1 = 4096, A3 = 512 and LO = 262144. Dividing by 8 keeps these
                            // squares small enough for 32-bit results.
                            uint lhs = c.A3;
                            uint rhs = c.A3;
                            long product = (long)(int)lhs * (long)(int)rhs;
                            c.LO = (uint)product;
                            c.HI = (uint)((ulong)product >> 32);
                            if (CpuTracking) PgxpCpu.Mult(7, 7, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.A1 = memory.ReadU32(c.At + 0x10);
                        if (CpuTracking) PgxpCpu.Lw(5, c.At + 16, c.A1);
                        {
                            // dx = record x minus reference x. The record is rejected when dx <=
                            // -V1.
                            uint lhs = c.A0;
                            uint rhs = c.T3;
                            c.A0 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(4, 4, 11, c.A0, lhs, rhs);
                        }
                        {
                            uint lhs = c.A0;
                            uint rhs = c.V1;
                            c.A3 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(7, 4, 3, c.A3, lhs, rhs);
                        }
                        if ((int)c.A3 <= 0) {
                            {
                                uint lhs = c.A0;
                                uint rhs = c.V1;
                                c.A3 = lhs - rhs;
                                if (CpuTracking) PgxpCpu.Sub(7, 4, 3, c.A3, lhs, rhs);
                            }
                            continue;
                        }
                        {
                            // It is also rejected when dx >= V1, so only |dx| < radius passes.
                            uint lhs = c.A0;
                            uint rhs = c.V1;
                            c.A3 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(7, 4, 3, c.A3, lhs, rhs);
                        }
                        if ((int)c.A3 >= 0) {
                            {
                                uint prevA0 = c.A0;
                                c.A0 = (uint)((int)c.A0 >> 3);
                                if (CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, prevA0);
                            }
                            continue;
                        }
                        {
                            uint prevA0 = c.A0;
                            // dx is scaled down by 8 with an arithmetic shift so that it matches
                            // the scaled radius, then loaded into GTE IR1 (register 9).
                            c.A0 = (uint)((int)c.A0 >> 3);
                            if (CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, prevA0);
                        }
                        Gte.Write(9, c.A0);
                        if (CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                        c.A2 = memory.ReadU32(c.At + 0x14);
                        if (CpuTracking) PgxpCpu.Lw(6, c.At + 20, c.A2);
                        {
                            uint lhs = c.A1;
                            uint rhs = c.T4;
                            // The same box test is applied on the second axis, using the word at
                            // 0x10 and the reference's second word, and dy/8 goes into IR2.
                            c.A1 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(5, 5, 12, c.A1, lhs, rhs);
                        }
                        {
                            uint lhs = c.A1;
                            uint rhs = c.V1;
                            c.A3 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(7, 5, 3, c.A3, lhs, rhs);
                        }
                        if ((int)c.A3 <= 0) {
                            {
                                uint lhs = c.A1;
                                uint rhs = c.V1;
                                c.A3 = lhs - rhs;
                                if (CpuTracking) PgxpCpu.Sub(7, 5, 3, c.A3, lhs, rhs);
                            }
                            continue;
                        }
                        {
                            uint lhs = c.A1;
                            uint rhs = c.V1;
                            c.A3 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(7, 5, 3, c.A3, lhs, rhs);
                        }
                        if ((int)c.A3 >= 0) {
                            {
                                uint prevA1 = c.A1;
                                c.A1 = (uint)((int)c.A1 >> 3);
                                if (CpuTracking) PgxpCpu.Sra(5, 5, 3, c.A1, prevA1);
                            }
                            continue;
                        }
                        {
                            uint prevA1 = c.A1;
                            c.A1 = (uint)((int)c.A1 >> 3);
                            if (CpuTracking) PgxpCpu.Sra(5, 5, 3, c.A1, prevA1);
                        }
                        Gte.Write(10, c.A1);
                        if (CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                        // IR3 is zeroed, so only the first two axes enter the squared distance.
                        // The third axis is checked only by its box test.
                        Gte.Write(11, 0u);
                        if (CpuTracking) PgxpCpu.Mtc2(11, 0, 0u);
                        {
                            uint lhs = c.A2;
                            uint rhs = c.T5;
                            c.A2 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(6, 6, 13, c.A2, lhs, rhs);
                        }
                        {
                            uint lhs = c.A2;
                            uint rhs = c.V1;
                            c.A3 = lhs + rhs;
                            if (CpuTracking) PgxpCpu.Add(7, 6, 3, c.A3, lhs, rhs);
                        }
                        // The GTE square command squares IR1..IR3 into MAC1..MAC3 with no shift.
                        // It is issued before the third-axis box test, so the result is ready when
                        // that test passes.
                        Gte.Sqr(0, true);
                        // Third-axis box test, using the word at 0x14 and the reference's third
                        // word.
                        if ((int)c.A3 <= 0) {
                            {
                                uint lhs = c.A2;
                                uint rhs = c.V1;
                                c.A3 = lhs - rhs;
                                if (CpuTracking) PgxpCpu.Sub(7, 6, 3, c.A3, lhs, rhs);
                            }
                            continue;
                        }
                        {
                            uint lhs = c.A2;
                            uint rhs = c.V1;
                            c.A3 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(7, 6, 3, c.A3, lhs, rhs);
                        }
                        if ((int)c.A3 >= 0) {
                            c.V1 = c.LO;
                            if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            continue;
                        }
                        // MAC1 and MAC2, read as GTE registers 25 and 26, hold (dx/8)^2 and
                        // (dy/8)^2.
                        c.V1 = c.LO;
                        if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        c.A0 = Gte.Read(25);
                        if (CpuTracking) PgxpCpu.Mfc2(4, 25, c.A0);
                        c.A1 = Gte.Read(26);
                        if (CpuTracking) PgxpCpu.Mfc2(5, 26, c.A1);
                        {
                            uint lhs = c.V1;
                            uint rhs = c.A0;
                            // The remainder is r^2 - dx^2 - dy^2, all scaled by 1/64. For example,
                            // radius byte 4 with dx = 2000 and dy = -1200 gives 262144 - 62500 -
                            // 22500 = 177144 > 0, so the record is kept.
                            c.V1 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.A1;
                            c.V1 = lhs - rhs;
                            if (CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
                        }
                        // On or outside the circle, the pointer is written but the cursor does not
                        // move, so the next write replaces it.
                        if ((int)c.V1 <= 0) {
                            memory.WriteU32(c.T6, c.At);
                            if (CpuTracking) PgxpCpu.Sw(1, c.T6, c.At);
                            continue;
                        }
                    }
                }
                // The keep path is shared by records that pass the tests and by those with a zero
                // or negative radius. It uses the same rules as the byte 0x51 path: a negative
                // group byte appends, and a group byte of 0 or more only sets its flag.
                memory.WriteU32(c.T6, c.At);
                if (CpuTracking) PgxpCpu.Sw(1, c.T6, c.At);
                if ((int)c.V0 < 0) {
                    {
                        uint prevT6 = c.T6;
                        c.T6 += 4u; // 0x4
                        if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)4, c.T6, prevT6);
                    }
                } else {
                    {
                        uint prevT6 = c.T6;
                        c.T6 += 4u; // 0x4
                        if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)4, c.T6, prevT6);
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.T2;
                        c.V0 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
                    }
                    c.V1 = 1u;
                    if (CpuTracking) PgxpCpu.Const(3, c.V1);
                    memory.WriteU8(c.V0, (byte)c.V1);
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                    {
                        uint prevT6 = c.T6;
                        c.T6 -= 4u; // 0x4
                        if (CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)(ushort)(-4)), c.T6, prevT6);
                    }
                }
            } else {
                // A negative byte 0x48 other than -1 just moves on to the next record.
                c.V1 = uint.MaxValue;
                if (CpuTracking) PgxpCpu.Const(3, c.V1);
                if (c.V1 == c.V0) {
                    break;
                }
            }
        } while (true);
        // Reloads the record base for the flag pass. At is not moved by 88 here, because the
        // records are now addressed by index.
        c.At = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint prevAt = c.At;
            c.At -= 1984;
            if (CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)(ushort)(-1984)), c.At, prevAt);
        }
        c.At = memory.ReadU32(c.At);
        if (CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
        c.V0 = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint prevV0 = c.V0;
            c.V0 -= 2032;
            if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(ushort)(-2032)), c.V0, prevV0);
        }
        // Loads the address of a table at 0x8006F810 with one word per flag. V0 is advanced by 4
        // for each flag, whether the flag is set or clear.
        c.V0 = memory.ReadU32(c.V0);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        {
            uint prevT2 = c.T2;
            // V1 walks the 32 flag bytes, and A0 marks their end.
            c.V1 = c.T2;
            if (CpuTracking) PgxpCpu.Addi(3, 10, (short)0, c.V1, prevT2);
        }
        {
            uint prevV1 = c.V1;
            c.A0 = c.V1 + 32u; // 0x20
            if (CpuTracking) PgxpCpu.Addi(4, 3, (short)32, c.A0, prevV1);
        }
        c.A1 = uint.MaxValue;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        do {
            Interrupts.Poll(c, m);
            if (c.V1 != c.A0) {
                {
                    uint prevA1 = c.A1;
                    c.A1 += 1u; // 0x1
                    if (CpuTracking) PgxpCpu.Addi(5, 5, (short)(ushort)1, c.A1, prevA1);
                }
                c.A2 = (uint)(sbyte)memory.ReadU8(c.V1);
                if (CpuTracking) PgxpCpu.Invalidate(6);
                {
                    uint prevV1 = c.V1;
                    c.V1 += 1u; // 0x1
                    if (CpuTracking) PgxpCpu.Addi(3, 3, (short)(ushort)1, c.V1, prevV1);
                }
                // A clear flag only advances the table pointer and moves to the next flag.
                if (c.A2 == 0) {
                    {
                        uint prevV0 = c.V0;
                        c.V0 += 4u; // 0x4
                        if (CpuTracking) PgxpCpu.Addi(2, 2, (short)(ushort)4, c.V0, prevV0);
                    }
                    continue;
                }
                {
                    uint prevV0 = c.V0;
                    c.V0 += 4u; // 0x4
                    if (CpuTracking) PgxpCpu.Addi(2, 2, (short)(ushort)4, c.V0, prevV0);
                }
                // The word for this flag points to a list of signed halfword record indices.
                c.A2 = memory.ReadU32(c.V0 + 0xFFFFFFFC);
                if (CpuTracking) PgxpCpu.Lw(6, c.V0 - 4, c.A2);
                c.T0 = 88u;
                if (CpuTracking) PgxpCpu.Const(8, c.T0);
                do {
                    Interrupts.Poll(c, m);
                    // Each entry's low 15 bits give a record index. A set top bit makes the entry
                    // negative, which ends the list after that entry is still processed.
                    c.A3 = (uint)(short)memory.ReadU16(c.A2);
                    if (CpuTracking) PgxpCpu.Lh(7, c.A2, c.A3);
                    {
                        uint prevA2 = c.A2;
                        c.A2 += 2u; // 0x2
                        if (CpuTracking) PgxpCpu.Addi(6, 6, (short)(ushort)2, c.A2, prevA2);
                    }
                    {
                        uint prevA3 = c.A3;
                        c.T1 = c.A3 & 32767u;
                        if (CpuTracking) PgxpCpu.Andi(9, 7, (ushort)32767, c.T1, prevA3);
                    }
                    {
                        uint lhs = c.T1;
                        uint rhs = c.T0;
                        long product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)((ulong)product >> 32);
                        if (CpuTracking) PgxpCpu.Mult(9, 8, c.HI, c.LO, lhs, rhs, true);
                    }
                    // The record address is base + index * 88. For example, entry 0x8003 gives
                    // index 3, the address base + 264, and ends the list.
                    c.T1 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    {
                        uint lhs = c.T1;
                        uint rhs = c.At;
                        c.T1 = lhs + rhs;
                        if (CpuTracking) PgxpCpu.Add(9, 9, 1, c.T1, lhs, rhs);
                    }
                    // This reads byte 0x48 of the indexed record. T2 can be reused here because V1
                    // already walks the flags.
                    c.T2 = (uint)(sbyte)memory.ReadU8(c.T1 + 0x48);
                    if (CpuTracking) PgxpCpu.Invalidate(10);
                    memory.WriteU32(c.T6, c.T1);
                    if (CpuTracking) PgxpCpu.Sw(9, c.T6, c.T1);
                    // The pointer is kept only when that byte is non-negative. Otherwise the
                    // cursor goes up and back by 4, so the next write overwrites it.
                    if ((int)c.T2 >= 0) {
                        {
                            uint prevT6 = c.T6;
                            c.T6 += 4u; // 0x4
                            if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)4, c.T6, prevT6);
                        }
                    } else {
                        {
                            uint prevT6 = c.T6;
                            c.T6 += 4u; // 0x4
                            if (CpuTracking) PgxpCpu.Addi(14, 14, (short)(ushort)4, c.T6, prevT6);
                        }
                        {
                            uint prevT6 = c.T6;
                            c.T6 -= 4u; // 0x4
                            if (CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)(ushort)(-4)), c.T6, prevT6);
                        }
                    }
                } while ((int)c.A3 >= 0);
                continue;
            }
            {
                uint prevA1 = c.A1;
                c.A1 += 1u; // 0x1
                if (CpuTracking) PgxpCpu.Addi(5, 5, (short)(ushort)1, c.A1, prevA1);
            }
            // Breaks once all 32 flags have been visited.
            break;
        } while (true);
        // A zero word after the last kept pointer ends the list.
        memory.WriteU32(c.T6, 0u);
        if (CpuTracking) PgxpCpu.Sw(0, c.T6, 0u);
    }
}
