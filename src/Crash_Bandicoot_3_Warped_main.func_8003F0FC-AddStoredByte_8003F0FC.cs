/*
 * Decodes one packed word in T0 into a pair of words and then fetches a third word into A0 from
 * one of two tables. When bit 26 of T0 is clear, three bytes are built and turned into one input
 * vector for three GTE operations, and the packed results are stored in an 8-byte slot at V1+320.
 * The bytes come from a variable-width delta bitstream, read through ReadField_8003F0FC and
 * AddStoredByte_8003F0FC, when GP is nonzero, or as three raw bytes at S4 otherwise. When bit 26
 * is set, the pair is loaded from that slot instead. The bitstream state lives in registers shared
 * by all three methods: T3 holds unread bits left-aligned, T4 holds minus their count, and S4
 * points at the next stream word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F0FC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint prev, lhs, rhs;

            // V0 becomes bits 16..23 of T0 times 8, the byte offset of an 8-byte slot; for
            // example, T0 = 0x00030000 gives 24.
            prev = c.T0;
            c.V0 = c.T0 >> 13;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 13, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 2040u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2040, c.V0, prev);
            prev = c.T0;
            // Shifting left by 5 moves bit 26 of T0 into the sign bit, so the compute branch below
            // runs only when bit 26 is clear.
            c.T8 = c.T0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 5, c.T8, prev);

            if ((int)c.T8 >= 0) {
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);

                if (c.GP != 0u) {
                    prev = c.S4;
                    c.T9 = c.S4 & 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 20, (ushort)2, c.T9, prev);

                    // The header word's low 9 bits hold three 3-bit widths, and its upper bits
                    // hold three signed biases, one per byte; GP steps past it.
                    c.At = mem.ReadU32(c.GP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.GP, c.At);
                    prev = c.GP;
                    c.GP = c.GP + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, (short)4, c.GP, prev);

                    prev = c.At;
                    // Bits 6..8 of the header give the width for the byte at offset 272.
                    c.T8 = c.At >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 1, 6, c.T8, prev);
                    prev = c.T8;
                    c.T8 = c.T8 & 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)7, c.T8, prev);
                    // A false result means an 8-bit field, whose value is written as the byte
                    // itself; otherwise A0 is a signed delta to which the bias and the old byte
                    // are added.
                    if (ReadField_8003F0FC(c, mem)) {
                        prev = c.At;
                        // The bias is the header's top 7 bits, sign-extended and doubled, so it
                        // ranges from -128 to 126.
                        c.T9 = (uint)((int)c.At >> 25);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 1, 25, c.T9, prev);
                        prev = c.T9;
                        c.T9 = c.T9 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, prev);
                        AddStoredByte_8003F0FC(c, mem, 272u);
                    }
                    // Only the low 8 bits are stored, so the sum wraps modulo 256.
                    mem.WriteU8(c.V1 + 272u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 272u, c.A0);

                    prev = c.At;
                    // Bits 3..5 of the header give the width for the byte at offset 274.
                    c.T8 = c.At >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 1, 3, c.T8, prev);
                    prev = c.T8;
                    c.T8 = c.T8 & 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)7, c.T8, prev);
                    if (ReadField_8003F0FC(c, mem)) {
                        prev = c.At;
                        // The bias here is header bits 17..24, sign-extended.
                        c.T9 = c.At << 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 1, 7, c.T9, prev);
                        prev = c.T9;
                        c.T9 = (uint)((int)c.T9 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 24, c.T9, prev);
                        AddStoredByte_8003F0FC(c, mem, 274u);
                    }
                    mem.WriteU8(c.V1 + 274u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 274u, c.A0);

                    prev = c.At;
                    // Bits 0..2 of the header give the width for the byte at offset 273.
                    c.T8 = c.At & 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 1, (ushort)7, c.T8, prev);
                    if (ReadField_8003F0FC(c, mem)) {
                        prev = c.At;
                        // The bias here is header bits 9..16, sign-extended.
                        c.T9 = c.At << 15;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 1, 15, c.T9, prev);
                        prev = c.T9;
                        c.T9 = (uint)((int)c.T9 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 24, c.T9, prev);
                        AddStoredByte_8003F0FC(c, mem, 273u);
                    }
                    mem.WriteU8(c.V1 + 273u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 273u, c.A0);

                    // The three bytes are reloaded as one word: byte 272 lands in bits 0..7 and
                    // byte 273 in bits 8..15.
                    c.T8 = mem.ReadU32(c.V1 + 272u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 272u, c.T8);
                } else {
                    // With GP zero, the bitstream is not used: three raw bytes are taken from S4,
                    // and S4 advances by 3.
                    prev = c.S4;
                    c.T9 = c.S4 & 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 20, (ushort)2, c.T9, prev);
                    prev = c.S4;
                    c.S4 = c.S4 + 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)3, c.S4, prev);
                    c.T8 = mem.ReadWordRight(c.T8, c.S4 - 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    // The second partial load is merged only when bit 1 of the old S4 is set.
                    if (c.T9 != 0u) {
                        c.T8 = mem.ReadWordLeft(c.T8, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    }
                }

                // T8 << 5 scales the low byte by 32; it is then masked with T1, added to the word
                // at V1+280 and masked with T2.
                c.At = mem.ReadU32(c.V1 + 280u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 280u, c.At);
                prev = c.T8;
                c.T8 = c.T8 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 5, c.T8, prev);
                lhs = c.T8;
                rhs = c.T1;
                c.T9 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 9, c.T9, lhs, rhs);
                lhs = c.T9;
                rhs = c.At;
                c.T9 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 1, c.T9, lhs, rhs);
                c.At = mem.ReadU32(c.V1 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 284u, c.At);
                lhs = c.T9;
                rhs = c.T2;
                c.T9 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 10, c.T9, lhs, rhs);
                prev = c.T8;
                // After the earlier << 5, this shift and mask leave bits 8..15 of the word times
                // 32; for example, a byte of 3 at offset 273 gives 96, which is added to the word
                // at V1+284.
                c.T8 = c.T8 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 8, c.T8, prev);
                prev = c.T8;
                c.T8 = c.T8 & 8160u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)8160, c.T8, prev);
                lhs = c.T8;
                rhs = c.At;
                c.T8 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 1, c.T8, lhs, rhs);

                // The same pair goes into all three GTE input vector register pairs 0..5, so each
                // of the three operations below sees the same input.
                Gte.Write(0, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
                Gte.Write(1, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 24, c.T8);
                Gte.Write(2, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 25, c.T9);
                Gte.Write(3, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 24, c.T8);
                Gte.Write(4, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 25, c.T9);
                Gte.Write(5, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 24, c.T8);
                // One result register is read after each operation: register 10 after the first, 9
                // after the second and 11 after the third; only the fourth argument differs
                // between the calls.
                Gte.MvmvaOp(12, false, 1, 1, 3);
                c.T9 = Gte.Read(10);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 10, c.T9);
                Gte.MvmvaOp(12, false, 1, 0, 3);
                c.A0 = Gte.Read(9);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 9, c.A0);
                Gte.MvmvaOp(12, false, 1, 2, 3);
                // Register 10's low 16 bits go into the upper half of T9, and register 9's low 16
                // bits go into the lower half.
                prev = c.T9;
                c.T9 = c.T9 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, prev);
                prev = c.A0;
                c.A0 = c.A0 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                lhs = c.T9;
                rhs = c.A0;
                c.T9 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, lhs, rhs);
                c.T8 = Gte.Read(11);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 11, c.T8);
                // These stores fill the slot that the bit-26-set branch reads.
                mem.WriteU32(c.V0 + 320u, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V0 + 320u, c.T9);
                mem.WriteU32(c.V0 + 324u, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V0 + 324u, c.T8);
            } else {
                // With bit 26 set, no GTE work is done; the two words are loaded from the slot
                // that the other branch writes.
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.T9 = mem.ReadU32(c.V0 + 320u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V0 + 320u, c.T9);
                c.T8 = mem.ReadU32(c.V0 + 324u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 324u, c.T8);
            }

            prev = c.T0;
            // A0 becomes bits 9..15 of T0 times 4, and the sign bit of A1 is bit 27 of T0.
            c.A0 = c.T0 >> 7;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 7, c.A0, prev);
            prev = c.T0;
            c.A1 = c.T0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 4, c.A1, prev);
            prev = c.A0;
            c.A0 = c.A0 & 508u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)508, c.A0, prev);
            // With bit 27 clear, the result comes from the table at S6; with it set, it comes from
            // the area at V1+320, indexed in 4-byte steps.
            if ((int)c.A1 >= 0) {
                lhs = c.A0;
                rhs = c.S6;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 22, c.A0, lhs, rhs);
                c.A0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                return;
            }
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
            c.A0 = mem.ReadU32(c.A0 + 320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 320u, c.A0);
        }

        /// <summary>
        /// Reads a signed field of n = T8+1 bits, with T8 from 0 to 7, from the top of T3 into A0,
        /// refilling from S4 when T3 runs out. Example: T3 = 0xA0000000, T4 = -10, T8 = 2 gives n =
        /// 3 and A0 = -3 (top bits 101). T4 becomes -7 and T3 is shifted left by 3. The result is
        /// true because A3 = -5.
        /// </summary>
        private static bool ReadField_8003F0FC(CpuContext c, PSMemory mem) {
            uint prev, lhs, rhs;
            prev = c.T8;
            // For T8 below 32, T8 ^ 31 equals 31 - T8, which is 32 - n: the arithmetic shift that
            // keeps the top n bits with their sign.
            c.T9 = c.T8 ^ 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, (ushort)31, c.T9, prev);
            prev = c.T8;
            c.T8 = c.T8 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)1, c.T8, prev);
            prev = c.T8;
            // A3 is zero only for n = 8, which is the single case that returns false.
            c.A3 = c.T8 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, (short)(-8), c.A3, prev);
            lhs = c.T4;
            rhs = c.T8;
            c.T4 = lhs + rhs;
            // T4 rises by n; a positive result means the field runs past the bits left in T3.
            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, lhs, rhs);

            lhs = c.T9;
            rhs = c.T3;
            c.A0 = (uint)((int)rhs >> ((int)lhs & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)lhs & 31, c.A0, rhs);
            // On a refill, the leftover old bits are joined with the top n - T4 bits of the next
            // word and sign-shifted again. Example: T4 = -1 and n = 3 give T4 = 2, so one old bit
            // and two new bits are used. T3 is then shifted left by 2 and T4 becomes -30.
            if ((int)c.T4 > 0) {
                c.A0 = c.T3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                c.T3 = mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                prev = c.S4;
                c.S4 = c.S4 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)4, c.S4, prev);
                lhs = c.T8;
                rhs = c.T4;
                c.T8 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, lhs, rhs);
                lhs = c.T8;
                rhs = c.T3;
                c.T8 = rhs >> ((int)lhs & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 11, (int)lhs & 31, c.T8, rhs);
                lhs = c.A0;
                rhs = c.T8;
                c.A0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 24, c.A0, lhs, rhs);
                lhs = c.T9;
                rhs = c.A0;
                c.A0 = (uint)((int)rhs >> ((int)lhs & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)lhs & 31, c.A0, rhs);
                c.T8 = c.T4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                prev = c.T4;
                c.T4 = c.T4 - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)(-32), c.T4, prev);
            }

            lhs = c.T8;
            rhs = c.T3;
            // Shifting out the consumed bits keeps T3 left-aligned with zeros below, which the OR
            // in the refill relies on.
            c.T3 = rhs << ((int)lhs & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)lhs & 31, c.T3, rhs);
            return c.A3 != 0u;
        }

        /// <summary>
        /// Adds the bias in T9 and the sign-extended byte at V1+offset to the delta in A0; the
        /// caller truncates the sum to a byte when it writes it back.
        /// </summary>
        private static void AddStoredByte_8003F0FC(CpuContext c, PSMemory mem, uint offset) {
            uint lhs, rhs;
            c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
            lhs = c.A0;
            rhs = c.T9;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, lhs, rhs);
            lhs = c.A0;
            rhs = c.T8;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, lhs, rhs);
        }
    }
}
