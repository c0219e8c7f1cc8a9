/*
 * Eases two words at 0x80074DE4 and 0x80074DE0 toward zero modulo 4096, using a damped accumulator
 * for each. Each word is negated and wrapped into a signed offset in [-2048, 2047]. A quarter of
 * that offset, minus a quarter of the word's running accumulator (0x80074F18 for the first word,
 * 0x80074F1C for the second), is added into the accumulator, and a quarter of the new accumulator
 * is added to the word. The accumulators persist across calls, so repeated calls build up the step
 * and then damp it. A 16-byte stack frame holds the two offsets as scratch.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AB70(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // A2 becomes 0x80074DE4 and keeps that value until the final stores, while A2 - 4
        // addresses the second word.
        c.A2 = 0x80070000u;
        // Each guarded PgxpCpu call replays the operation just before it, with its MIPS register
        // numbers and old operand values, so it must stay after the register update it describes.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        var prev = c.A2;
        c.A2 = c.A2 + 19940;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)19940, c.A2, prev); }
        c.T0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A2, c.T0); }
        // Reserves 16 bytes and uses offsets 0 and 4 for the two wrapped offsets, which are zeroed
        // first.
        prev = c.SP;
        c.SP = c.SP - 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-16, c.SP, prev); }
        mem.WriteU32(c.SP, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP, 0); }
        mem.WriteU32(c.SP + 4, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 4, 0); }
        uint p1 = 0, p2 = c.T0;
        // Negating and then masking to 12 bits gives the distance from the word up to the next
        // multiple of 4096, so a word of 4000 gives 96.
        c.V0 = p1 - p2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 8, c.V0, p1, p2); }
        var p3 = c.V0;
        c.V1 = c.V0 & 0xFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0xFFF, c.V1, p3); }
        var p5 = c.V1;
        // A signed compare: a value of 2048 or more is lowered by 4096 so the offset lands in
        // [-2048, 2047]. A word of 100 masks to 3996, which is stored as -100.
        c.V0 = ((int)c.V1 < 2048) ? 1u : 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)2048, c.V0, p5); }
        uint p4;
        if (c.V0 != 0) {
            mem.WriteU32(c.SP, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP, c.V1); }
        } else {
            // This store is overwritten by the adjusted value below, and only the last word
            // written at SP is read later.
            mem.WriteU32(c.SP, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP, c.V1); }
            p4 = c.V1; c.V0 = c.V1 - 0x1000;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-0x1000), c.V0, p4); }
            mem.WriteU32(c.SP, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP, c.V0); }
        }
        // The second word goes through the same wrapping, and its offset is stored at SP + 4.
        c.A3 = mem.ReadU32(c.A2 - 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A2 - 4, c.A3); }
        uint p6 = 0, p7 = c.A3;
        c.V0 = p6 - p7;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 7, c.V0, p6, p7); }
        var p8 = c.V0;
        c.V1 = c.V0 & 0xFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0xFFF, c.V1, p8); }
        var p10 = c.V1;
        c.V0 = ((int)c.V1 < 2048) ? 1u : 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)2048, c.V0, p10); }
        uint p9;
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 4, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 4, c.V1); }
        } else {
            mem.WriteU32(c.SP + 4, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 4, c.V1); }
            p9 = c.V1; c.V0 = c.V1 - 0x1000;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-0x1000), c.V0, p9); }
            mem.WriteU32(c.SP + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 4, c.V0); }
        }
        c.V1 = mem.ReadU32(c.SP);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP, c.V1); }
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.A1 = mem.ReadU32(c.A1 + 0x4F18);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 0x4F18, c.A1); }
        c.A0 = mem.ReadU32(c.SP + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 4, c.A0); }
        uint p11 = c.V1;
        // With an arithmetic shift, (offset << 2) >> 4 divides the offset by 4 and rounds toward
        // negative infinity: 96 gives 24 and -100 gives -25.
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, p11); }
        uint p12 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, p12); }
        uint p13 = c.A1;
        // (acc << 4) >> 6 sign-extends the low 28 bits of the accumulator and then divides by 4,
        // rounding down.
        c.V0 = c.A1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 4, c.V0, p13); }
        uint p14 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, p14); }
        uint p15 = c.V1, p16 = c.V0;
        c.V1 = p15 - p16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p15, p16); }
        uint p17 = c.A1, p18 = c.V1;
        // The new accumulator is acc + offset/4 - acc/4, so an accumulator of 0 with an offset of
        // 96 becomes 24.
        c.A1 = p17 + p18;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 3, c.A1, p17, p18); }
        uint p19 = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, p19); }
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 + 0x4F1C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x4F1C, c.V1); }
        uint p20 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 4, c.A0, p20); }
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At + 0x4F18, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At + 0x4F18, c.A1); }
        uint p21 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 2, c.A1, p21); }
        mem.WriteU32(c.SP, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP, c.A1); }
        uint p22 = c.T0, p23 = c.A1;
        // The word moves by a quarter of the new accumulator: 24 >> 2 = 6, so 4000 becomes 4006,
        // and -25 gives a step of -7, so 100 becomes 93. The result is not masked back to 12 bits.
        c.A1 = p22 + p23;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 8, 5, c.A1, p22, p23); }
        uint p24 = c.V1;
        // The second accumulator, at 0x80074F1C, gets the same update using the offset loaded from
        // SP + 4.
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, p24); }
        uint p25 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, p25); }
        uint p26 = c.A0, p27 = c.V0;
        c.A0 = p26 - p27;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, p26, p27); }
        uint p28 = c.V1, p29 = c.A0;
        c.V1 = p28 + p29;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, p28, p29); }
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At + 0x4F1C, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 0x4F1C, c.V1); }
        uint p30 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 2, c.V1, p30); }
        mem.WriteU32(c.SP + 4, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 4, c.V1); }
        uint p31 = c.A3, p32 = c.V1;
        c.V1 = p31 + p32;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 3, c.V1, p31, p32); }
        // Both words are written back only after both results are computed, through the address A2
        // has held throughout.
        mem.WriteU32(c.A2, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A2, c.A1); }
        mem.WriteU32(c.A2 - 4, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 - 4, c.V1); }
        prev = c.SP;
        // Releases the frame, after which the scratch slots are no longer read.
        c.SP = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)16, c.SP, prev); }
    }
}
