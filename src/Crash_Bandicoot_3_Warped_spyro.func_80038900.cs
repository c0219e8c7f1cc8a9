/*
 * Adds an amount to running totals and sets bits in bitsets for a pointer, then calls
 * func_80052C84. The amount arrives in A0 and the pointer in A1. When the amount is nonzero, the
 * code may first call func_800529D8 if the signed word at pointer+20 is 768 or more. It then adds
 * the amount to a global word and to a slot chosen by a global index word. Next it picks a bit
 * number: from the pointer's offset when the pointer lies in the range [base, limit) read from two
 * globals, otherwise from the byte at pointer+86. It sets that bit in a 32-byte row for the same
 * index and finishes with the call. Each register or memory step is followed by a PgxpCpu call
 * when Pgxp.CpuTracking is on, and byte loads invalidate the target register instead.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038900(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory.
        var mem = (PSMemory)m;
        // The old SP is kept only so the PGXP Addi record can see both the input and the result.
        uint ___saved_sp = c.SP;
        // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. These are reloaded at the
        // end before SP is restored, so the stores must come before anything that overwrites these
        // registers.
        c.SP -= 32;
        // PGXP register numbers follow MIPS numbering: 1 At, 2 V0, 3 V1, 4–7 A0–A3, 16 S0, 17 S1,
        // 29 SP, 31 RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, ___saved_sp);
        mem.WriteU32(((uint)(c.SP + 16)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ((uint)(c.SP + 16)), c.S0);
        // S0 keeps the amount and S1 keeps the pointer for the whole body, because A0–A3 are
        // rewritten to build the arguments of both calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(((uint)(c.SP + 20)), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ((uint)(c.SP + 20)), c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // A zero amount skips the call and the counter updates but still reaches the bit setting
        // and func_80052C84. RA is saved in both arms because every path makes at least one call.
        if (c.S0 == 0) {
            mem.WriteU32(((uint)(c.SP + 24)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(c.SP + 24)), c.RA);
        } else {
            mem.WriteU32(((uint)(c.SP + 24)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(c.SP + 24)), c.RA);
            c.V0 = mem.ReadU32(((uint)(c.S1 + 20)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)(c.S1 + 20)), c.V0);
            uint ___saved_v0 = c.V0;
            // This is a signed comparison. For example, 767 or any negative word gives V0 = 1 and
            // skips the call, while 768 gives V0 = 0 and calls func_800529D8 with A0 and A1 still
            // holding the incoming arguments.
            c.V0 = ((int)c.V0 < unchecked((int)(short)768)) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)768), c.V0, ___saved_v0);
            if (c.V0 == 0) {
                c.RA = 0x80038938;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800529D8(c, m);
            }
            // The global index word at 0x80070000 - 1684 selects a 4-byte slot in the table at
            // 0x80073688. For example, index 3 gives address 0x80073694. The same index word is
            // read again later to pick a 32-byte row.
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(((uint)(c.A0 - 1684)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((uint)(c.A0 - 1684)), c.A0);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ___saved_v0_2 = c.V0;
            c.V0 = unchecked(c.V0 + 0x3688);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x3688), c.V0, ___saved_v0_2);
            uint ___saved_a0 = c.A0;
            c.A0 = (uint)(((ulong)c.A0) << (int)(((int)2) & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, ___saved_a0);
            uint ___saved_a0_2 = c.A0;
            uint ___saved_v0_3 = c.V0;
            c.A0 = ___saved_a0_2 + ___saved_v0_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, ___saved_a0_2, ___saved_v0_3);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(((uint)(c.V0 - 1928)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)(c.V0 - 1928)), c.V0);
            // Both reads happen before either write. The amount is added to the global word at
            // 0x80070000 - 1928 and to the selected slot, and a uint sum wraps silently on
            // overflow.
            c.V1 = mem.ReadU32(((uint)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((uint)c.A0), c.V1);
            uint ___saved_v0_4 = c.V0;
            uint ___saved_s0 = c.S0;
            c.V0 = ___saved_v0_4 + ___saved_s0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, ___saved_v0_4, ___saved_s0);
            uint ___saved_v1 = c.V1;
            uint ___saved_s0_2 = c.S0;
            c.V1 = ___saved_v1 + ___saved_s0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, ___saved_v1, ___saved_s0_2);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(((uint)(c.At - 1928)), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)(c.At - 1928)), c.V0);
            mem.WriteU32(((uint)c.A0), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((uint)c.A0), c.V1);
        }
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The base word is compared unsigned. A pointer below the base skips to the else branch at
        // the end and takes its bit number from the byte at pointer+86.
        c.V1 = mem.ReadU32(((uint)(c.V1 - 1984)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((uint)(c.V1 - 1984)), c.V1);
        uint ___saved_s1 = c.S1;
        uint ___saved_v1_2 = c.V1;
        c.V0 = (___saved_s1 < ___saved_v1_2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 17, 3, c.V0, ___saved_s1, ___saved_v1_2);
        if (c.V0 == 0) {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A pointer at or above the limit word at 0x80070000 - 1880 also uses the byte at
            // pointer+86. Only pointers in [base, limit) derive the bit number from their offset.
            c.V0 = mem.ReadU32(((uint)(c.V0 - 1880)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)(c.V0 - 1880)), c.V0);
            uint ___saved_s1_2 = c.S1;
            uint ___saved_v0_5 = c.V0;
            c.V0 = (___saved_s1_2 < ___saved_v0_5) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 17, 2, c.V0, ___saved_s1_2, ___saved_v0_5);
            if (c.V0 == 0) {
                uint ___saved_s1_3 = c.S1;
                uint ___saved_v1_3 = c.V1;
                c.A0 = ___saved_s1_3 - ___saved_v1_3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 17, 3, c.A0, ___saved_s1_3, ___saved_v1_3);
                c.A2 = mem.ReadU8(((uint)(c.S1 + 86)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            } else {
                uint ___saved_s1_4 = c.S1;
                uint ___saved_v1_4 = c.V1;
                c.A0 = ___saved_s1_4 - ___saved_v1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 17, 3, c.A0, ___saved_s1_4, ___saved_v1_4);
                uint ___saved_a0_3 = c.A0;
                // The shift/add chain builds the factors 31, 993, 8937 and 8937*32767, then 4
                // times that plus 1, which is 0x45D1745D. The negation below makes the total
                // factor 0xBA2E8BA3, which is the inverse of 11 mod 2^32. For an offset of 880
                // (88*10), the product is 80.
                c.V1 = (uint)(((ulong)c.A0) << (int)(((int)5) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, ___saved_a0_3);
                uint ___saved_v1_5 = c.V1;
                uint ___saved_a0_4 = c.A0;
                c.V1 = ___saved_v1_5 - ___saved_a0_4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, ___saved_v1_5, ___saved_a0_4);
                uint ___saved_v1_6 = c.V1;
                c.V1 = (uint)(((ulong)c.V1) << (int)(((int)5) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, ___saved_v1_6);
                uint ___saved_v1_7 = c.V1;
                uint ___saved_a0_5 = c.A0;
                c.V1 = ___saved_v1_7 + ___saved_a0_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, ___saved_v1_7, ___saved_a0_5);
                uint ___saved_v1_8 = c.V1;
                c.V0 = (uint)(((ulong)c.V1) << (int)(((int)3) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, ___saved_v1_8);
                uint ___saved_v1_9 = c.V1;
                uint ___saved_v0_6 = c.V0;
                c.V1 = ___saved_v1_9 + ___saved_v0_6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ___saved_v1_9, ___saved_v0_6);
                uint ___saved_v1_10 = c.V1;
                c.V0 = (uint)(((ulong)c.V1) << (int)(((int)15) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 15, c.V0, ___saved_v1_10);
                uint ___saved_v0_7 = c.V0;
                uint ___saved_v1_11 = c.V1;
                c.V0 = ___saved_v0_7 - ___saved_v1_11;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ___saved_v0_7, ___saved_v1_11);
                uint ___saved_v0_8 = c.V0;
                c.V0 = (uint)(((ulong)c.V0) << (int)(((int)2) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ___saved_v0_8);
                uint ___saved_v0_9 = c.V0;
                uint ___saved_a0_6 = c.A0;
                c.V0 = ___saved_v0_9 + ___saved_a0_6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ___saved_v0_9, ___saved_a0_6);
                uint ___saved_zero = 0;
                uint ___saved_v0_10 = c.V0;
                c.V0 = ___saved_zero - ___saved_v0_10;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, ___saved_zero, ___saved_v0_10);
                uint ___saved_v0_11 = c.V0;
                // With V0 = 8k from an offset of 88*k, A2 becomes k and A0 becomes k>>5. For
                // example, offset 3520 gives V0 = 320, A2 = 40 and A0 = 1.
                c.A2 = (uint)(((int)c.V0) >> ((int)((int)3 & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 3, c.A2, ___saved_v0_11);
                uint ___saved_v0_12 = c.V0;
                c.A0 = (uint)(((int)c.V0) >> ((int)((int)8 & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, ___saved_v0_12);
                // A1 keeps the full k while A2 is masked. It is copied back into A2 below, so the
                // common tail sees k and not k&31.
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                uint ___saved_a2 = c.A2;
                // k&31 is the bit inside the selected word; for k = 40 this is bit 8.
                c.A2 = c.A2 & (uint)unchecked((ushort)((ushort)31));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)31), c.A2, ___saved_a2);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint ___saved_v0_13 = c.V0;
                c.V0 = unchecked(c.V0 + 0x3B20);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x3B20), c.V0, ___saved_v0_13);
                uint ___saved_a0_7 = c.A0;
                c.A0 = (uint)(((ulong)c.A0) << (int)(((int)2) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, ___saved_a0_7);
                uint ___saved_a0_8 = c.A0;
                uint ___saved_v0_14 = c.V0;
                c.A0 = ___saved_a0_8 + ___saved_v0_14;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, ___saved_a0_8, ___saved_v0_14);
                c.V1 = unchecked((uint)((int)(short)1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint ___saved_a2_2 = c.A2;
                uint ___saved_v1_12 = c.V1;
                c.V1 = (uint)(((ulong)___saved_v1_12) << (int)(((int)___saved_a2_2) & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)___saved_a2_2 & 31, c.V1, ___saved_v1_12);
                // The word at 0x80073B20 + 4*(k>>5) is OR-ed with 1 << (k&31), so other bits are
                // kept. For k = 40 this ORs 0x100 into 0x80073B24.
                c.V0 = mem.ReadU32(((uint)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)c.A0), c.V0);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                uint ___saved_v0_15 = c.V0;
                uint ___saved_v1_13 = c.V1;
                c.V0 = ___saved_v0_15 | ___saved_v1_13;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ___saved_v0_15, ___saved_v1_13);
                mem.WriteU32(((uint)c.A0), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)c.A0), c.V0);
            }
        } else {
            // Out-of-range pointers take the bit number from the unsigned byte at pointer+86, so
            // it lies between 0 and 255.
            c.A2 = mem.ReadU8(((uint)(c.S1 + 86)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        }
        // A2 now holds either k or the byte. A2>>5 picks one of the words in a row and A2&31 picks
        // the bit inside it, so a byte value always lands within a row's 8 words.
        uint ___saved_a2_3 = c.A2;
        c.A0 = (uint)(((int)c.A2) >> ((int)((int)5 & 31)));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 6, 5, c.A0, ___saved_a2_3);
        uint ___saved_a2_4 = c.A2;
        c.A2 = c.A2 & (uint)unchecked((ushort)((ushort)31));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)31), c.A2, ___saved_a2_4);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint ___saved_v1_14 = c.V1;
        c.V1 = unchecked(c.V1 + 0x3B70);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x3B70), c.V1, ___saved_v1_14);
        uint ___saved_a0_9 = c.A0;
        c.A0 = (uint)(((ulong)c.A0) << (int)(((int)2) & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, ___saved_a0_9);
        // The index word is read again here, after the possible call to func_800529D8. The row
        // address is 0x80073B70 + index*32 + word*4. For example, index 2 and bit number 40 give
        // 0x80073BB4 with bit 8.
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(((uint)(c.V0 - 1684)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)(c.V0 - 1684)), c.V0);
        // A1 is set to the pointer here as the second argument of func_80052C84. Nothing in
        // between changes A1.
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        uint ___saved_v0_16 = c.V0;
        c.V0 = (uint)(((ulong)c.V0) << (int)(((int)5) & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, ___saved_v0_16);
        uint ___saved_v0_17 = c.V0;
        uint ___saved_v1_15 = c.V1;
        c.V0 = ___saved_v0_17 + ___saved_v1_15;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ___saved_v0_17, ___saved_v1_15);
        uint ___saved_a0_10 = c.A0;
        uint ___saved_v0_18 = c.V0;
        c.A0 = ___saved_a0_10 + ___saved_v0_18;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, ___saved_a0_10, ___saved_v0_18);
        c.V0 = unchecked((uint)((int)(short)1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // This read-OR-write sets the bit and keeps the other bits of that word.
        c.V1 = mem.ReadU32(((uint)c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((uint)c.A0), c.V1);
        uint ___saved_a2_5 = c.A2;
        uint ___saved_v0_19 = c.V0;
        c.V0 = (uint)(((ulong)___saved_v0_19) << (int)(((int)___saved_a2_5) & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)___saved_a2_5 & 31, c.V0, ___saved_v0_19);
        uint ___saved_v1_16 = c.V1;
        uint ___saved_v0_20 = c.V0;
        c.V1 = ___saved_v1_16 | ___saved_v0_20;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, ___saved_v1_16, ___saved_v0_20);
        mem.WriteU32(((uint)c.A0), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((uint)c.A0), c.V1);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at 0x8007247C is used as a pointer, and its first byte becomes A0. The call
        // then gets A0 = that byte, A1 = pointer, A2 = 16 and A3 = 0.
        c.V0 = mem.ReadU32(((uint)(c.V0 + 0x247C)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)(c.V0 + 0x247C)), c.V0);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.A0 = mem.ReadU8(((uint)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A2 = unchecked((uint)((int)(short)16));
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA is loaded with a constant return address only so the PGXP Const record matches the
        // value the call sees.
        c.RA = 0x80038A68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80052C84(c, m);
        // RA, S1 and S0 are reloaded from the frame before SP is raised by 32, which hands the
        // caller back its saved registers.
        c.RA = mem.ReadU32(((uint)(c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)(c.SP + 24)), c.RA);
        c.S1 = mem.ReadU32(((uint)(c.SP + 20)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ((uint)(c.SP + 20)), c.S1);
        c.S0 = mem.ReadU32(((uint)(c.SP + 16)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ((uint)(c.SP + 16)), c.S0);
        uint ___saved_sp_2 = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, ___saved_sp_2);
    }
}
