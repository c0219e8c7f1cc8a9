/*
 * Walks a zero-terminated list of object pointers, read one word at a time from the address in RA.
 * Each object's packed vertices are projected through the GTE, and each projected point gets four
 * comparison bits against values the caller leaves in A3, T0, A2 and T1. Each screen word, shifted
 * left 5 with its bits added, is stored to consecutive words from 8064 << 16. S0 ANDs those bits;
 * an object whose every vertex sets the same bit is dropped and the next pointer is tried. For the
 * first object kept, the code walks its 8-byte face records and skips faces whose three vertices
 * share a bit; for each remaining face it calls func_8004C9F4 with restored screen words in At, V0
 * and V1 and three looked-up words in T6, T7 and S0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004C81C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // Copies of operand values taken before a register is overwritten, so each Pgxp call sees
        // the inputs as they were.
        uint __opT0, __opT1, __opT2, __opT3, __opT4, __opT5, __opT6, __opT7, __opT8, __opT9, __opT10, __opT11, __opT12, __opT13, __opT14, __opT15, __opT16, __opT17, __opT18, __opT19, __opT20, __opT21, __opT22, __opT23, __opT24, __opT25, __opT26, __opT27, __opT28, __opT29, __opT30, __opT31, __opT32, __opT33, __opT34, __opT35, __opT36, __opT37, __opT38, __opT39, __opT40, __opT41, __opT42, __opT43, __opT44, __opT45, __opT46, __opT47, __opT48, __opT49, __opT50, __opT51, __opT52, __opT53, __opT54, __opT55, __opT56, __opT57, __opT58, __opT59, __opT60, __opT61, __opT62, __opT63, __opT64, __opT65, __opT66, __opT67, __opT68, __opT69, __opT70, __opT71, __opT72, __opT73, __opT74, __opT75, __opT76, __opT77, __opT78, __opT79, __opT80, __opT81, __opT82, __opT83, __opT84, __opT85, __opT86, __opT87, __opT88, __opT89, __opT90, __opT91, __opT92, __opT93, __opT94, __opT95, __opT96, __opT97, __opT98, __opT99, __opT100, __opT101, __opT102, __opT103, __opT104;
    // One pass per list entry; the pass repeats only when the entry's object is rejected by the S0
    // test at the bottom.
    do {
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // RA serves as a cursor into an inline list of object pointers: each pass consumes one
        // word and advances RA by 4.
        c.S3 = (uint)(memory.ReadU32(c.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.RA, c.S3);
        __opT0 = c.RA; c.RA = (c.RA + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, (short)4, c.RA, __opT0);
        // A zero entry ends the list: At is loaded from S3 + 8, which is address 8 here, and
        // control passes to func_8004CF1C without returning.
        if (c.S3 == 0) {
            c.At = (uint)(memory.ReadU32((uint)(c.S3 + 8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)(c.S3 + 8), c.At);
            func_8004CF1C(c, m);
            return;
        }
        // Header words: +8 yields two signed 16-bit offsets (high half to S6, low half
        // sign-extended into S5); +12 yields a signed offset in its high half (S4) and the vertex
        // count in its low half.
        c.At = (uint)(memory.ReadU32((uint)(c.S3 + 8)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)(c.S3 + 8), c.At);
        c.V0 = (uint)(memory.ReadU32((uint)(c.S3 + 12)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S3 + 12), c.V0);
        __opT1 = (c.At); c.S6 = (uint)(((int)__opT1) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(22, 1, 16, c.S6, __opT1);
        __opT2 = (c.At); c.S5 = (uint)(__opT2 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 1, 16, c.S5, __opT2);
        __opT3 = (c.S5); c.S5 = (uint)(((int)__opT3) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 16, c.S5, __opT3);
        __opT4 = (c.V0); c.S4 = (uint)(((int)__opT4) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, __opT4);
        // S1 walks the packed vertex words from +24. S2 is the stop value +24 + 4·count + 8, where
        // the +8 covers the two words read before the loop. With count 3, S2 = S3 + 44, which S1
        // reaches after the third iteration, so the loop runs exactly count times.
        __opT5 = (c.S3); c.S1 = (c.S3 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, (short)24, c.S1, __opT5);
        __opT6 = (c.V0); c.S2 = (uint)(__opT6 & 65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, (ushort)65535, c.S2, __opT6);
        __opT7 = (c.S2); c.S2 = (uint)(__opT7 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 2, c.S2, __opT7);
        __opT8 = (c.S2); __opT9 = (c.S1); c.S2 = (__opT8 + __opT9);
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 17, c.S2, __opT8, __opT9);
        __opT10 = (c.S2); c.S2 = (c.S2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)8, c.S2, __opT10);
        // Word +16 is kept in T8 for the face-list bounds computed once an object is accepted.
        c.T8 = (uint)(memory.ReadU32(c.S3 + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.S3 + 16), c.T8);
        // S7 is reset for every object, so the words stored for a rejected object are overwritten
        // by the next one.
        c.S7 = (uint)(8064 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        // S0 starts with every bit set so the first AND leaves just the first vertex's word.
        c.S0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.At = (uint)(memory.ReadU32((uint)(c.S1)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
        __opT11 = (c.S1); c.S1 = (c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __opT11);
        // Unpack one vertex word: bits 21-31 plus S4 go to GTE register 1. Register 0 gets S5
        // minus bits 10-20 in its low half and S6 minus bits 0-9 in its high half. Fields 3, 2, 5
        // with S4 = 100, S5 = 50, S6 = 40 give 103 and (35 << 16) + 48.
        __opT12 = (c.At); c.V0 = (uint)(__opT12 >> 21);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, __opT12);
        __opT13 = (c.At); c.V1 = (uint)(__opT13 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, __opT13);
        __opT14 = (c.V1); c.V1 = (uint)(__opT14 & 2047);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)2047, c.V1, __opT14);
        __opT15 = (c.At); c.A0 = (uint)(__opT15 & 1023);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, (ushort)1023, c.A0, __opT15);
        __opT16 = (c.V0); __opT17 = (c.S4); c.V0 = (__opT16 + __opT17);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, __opT16, __opT17);
        __opT18 = (c.S5); __opT19 = (c.V1); c.V1 = (__opT18 - __opT19);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, __opT18, __opT19);
        __opT20 = (c.S6); __opT21 = (c.A0); c.A0 = (__opT20 - __opT21);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, __opT20, __opT21);
        __opT22 = (c.A0); c.A0 = (uint)(__opT22 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __opT22);
        __opT23 = (c.V1); __opT24 = (c.A0); c.V1 = (__opT23 + __opT24);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __opT23, __opT24);
        // The first vertex enters the GTE before the loop so each iteration can project it while
        // unpacking the next one.
        RecompOne.Runtime.Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
        RecompOne.Runtime.Gte.Write(0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
        // The loop stays a word ahead: At now holds the second vertex word, which the first
        // iteration decodes.
        c.At = (uint)(memory.ReadU32((uint)(c.S1)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
        __opT25 = (c.S1); c.S1 = (c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __opT25);
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Projects the vertex held in registers 0 and 1; the result is read from register 14
            // after the next vertex word has been unpacked.
            RecompOne.Runtime.Gte.Rtps(12, false);
            __opT26 = (c.At); c.V0 = (uint)(__opT26 >> 21);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, __opT26);
            __opT27 = (c.At); c.V1 = (uint)(__opT27 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, __opT27);
            __opT28 = (c.V1); c.V1 = (uint)(__opT28 & 2047);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)2047, c.V1, __opT28);
            __opT29 = (c.At); c.A0 = (uint)(__opT29 & 1023);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, (ushort)1023, c.A0, __opT29);
            __opT30 = (c.V0); __opT31 = (c.S4); c.V0 = (__opT30 + __opT31);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, __opT30, __opT31);
            __opT32 = (c.S5); __opT33 = (c.V1); c.V1 = (__opT32 - __opT33);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, __opT32, __opT33);
            __opT34 = (c.S6); __opT35 = (c.A0); c.A0 = (__opT34 - __opT35);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, __opT34, __opT35);
            __opT36 = (c.A0); c.A0 = (uint)(__opT36 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __opT36);
            __opT37 = (c.V1); __opT38 = (c.A0); c.V1 = (__opT37 + __opT38);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __opT37, __opT38);
            // Prefetches the next word; on the last iteration the word decoded above and this one
            // lie past the count-th vertex and are never projected.
            c.At = (uint)(memory.ReadU32((uint)(c.S1)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
            RecompOne.Runtime.Gte.Write(1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
            // V0 gets the projection result: screen X in the low half, Y in the high half.
            c.V0 = (uint)(RecompOne.Runtime.Gte.Read(14));
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
            RecompOne.Runtime.Gte.Write(0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
            // The stored word is V0 shifted left 5, which frees bits 0-4; bits 0-3 are set by the
            // tests below.
            __opT39 = (c.V0); c.A0 = (uint)(__opT39 << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 5, c.A0, __opT39);
            // Bits 0 and 1 compare the whole screen word, where Y dominates, against A3 and T0.
            // Bit 0 is set when V0 - A3 is not positive, and bit 1 when V0 - T0 is not negative.
            // Neither register is set in this method.
            __opT40 = (c.V0); __opT41 = (c.A3); c.A1 = (__opT40 - __opT41);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 7, c.A1, __opT40, __opT41);
            if ((int)c.A1 > 0) {
                __opT42 = (c.V0); __opT43 = (c.T0); c.A1 = (__opT42 - __opT43);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, __opT42, __opT43);
            } else {
                __opT44 = (c.V0); __opT45 = (c.T0); c.A1 = (__opT44 - __opT45);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, __opT44, __opT45);
                __opT46 = (c.A0); c.A0 = (c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, __opT46);
            }
            if ((int)c.A1 < 0) {
                // Moving X into the high half lets bits 2 and 3 test X alone against A2 and T1 the
                // same way. Bit 2 is set when the difference from A2 is not positive, bit 3 when
                // the difference from T1 is not negative.
                __opT47 = (c.V0); c.A1 = (uint)(__opT47 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, __opT47);
            } else {
                __opT48 = (c.V0); c.A1 = (uint)(__opT48 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, __opT48);
                __opT49 = (c.A0); c.A0 = (c.A0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2, c.A0, __opT49);
            }
            __opT50 = (c.A1); __opT51 = (c.A2); c.V1 = (__opT50 - __opT51);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 6, c.V1, __opT50, __opT51);
            if ((int)c.V1 > 0) {
                __opT52 = (c.A1); __opT53 = (c.T1); c.A1 = (__opT52 - __opT53);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, __opT52, __opT53);
            } else {
                __opT54 = (c.A1); __opT55 = (c.T1); c.A1 = (__opT54 - __opT55);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, __opT54, __opT55);
                __opT56 = (c.A0); c.A0 = (c.A0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __opT56);
            }
            if ((int)c.A1 < 0) {
                // S1 advances in both branches; only the bit-3 flag differs.
                __opT57 = (c.S1); c.S1 = (c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __opT57);
            } else {
                __opT58 = (c.S1); c.S1 = (c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __opT58);
                __opT59 = (c.A0); c.A0 = (c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8, c.A0, __opT59);
            }
            // S0 keeps only the bits set for every vertex so far; the shifted screen bits are
            // ANDed too and masked off after the loop.
            __opT60 = (c.S0); __opT61 = (c.A0); c.S0 = (__opT60 & __opT61);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 4, c.S0, __opT60, __opT61);
            // One word per vertex in vertex order, so the face loop can index them by byte offset.
            memory.WriteU32((uint)(c.S7), (uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7, c.A0);
            // Exit once S1 has passed count words, i.e. after count projections.
            if (c.S1 == c.S2) break;
            __opT62 = (c.S7); c.S7 = (c.S7 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)4, c.S7, __opT62);
        } while (true);
        __opT63 = (c.S7); c.S7 = (c.S7 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)4, c.S7, __opT63);
        // Only bits 0-3 count: nonzero means every vertex set the same bit, so the object is
        // dropped and the next list word is read. Words ending 0101 and 0100 leave 4 and reject;
        // 0101 and 0010 leave 0 and accept.
        __opT64 = (c.S0); c.S0 = (uint)(__opT64 & 15);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)15, c.S0, __opT64);
    } while (c.S0 != 0);
    // Accepted object: S7 returns to the first stored word so face records can index from it.
    c.S7 = (uint)(8064 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
    // S4 = S3 + 24 + 4·count, the first word after the vertex data; face records and a second
    // lookup table are addressed from it.
    __opT65 = (c.S2); c.S4 = (c.S2 - 8);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, (short)(-8), c.S4, __opT65);
    // Word +16 locates the faces: bits from 14 up give a byte offset from S4 to the first 8-byte
    // record, and bits 0-12 times 8 give the list length. T8 = (64 << 14) | 3 makes S5 = S4 + 64
    // and S6 = S5 + 24.
    __opT66 = (c.T8); c.S5 = (uint)(__opT66 >> 14);
    if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 24, 14, c.S5, __opT66);
    __opT67 = (c.S5); __opT68 = (c.S4); c.S5 = (__opT67 + __opT68);
    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 20, c.S5, __opT67, __opT68);
    __opT69 = (c.T8); c.S6 = (uint)(__opT69 << 3);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 24, 3, c.S6, __opT69);
    __opT70 = (c.S6); c.S6 = (uint)(__opT70 & 65528);
    if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, (ushort)65528, c.S6, __opT70);
    __opT71 = (c.S6); __opT72 = (c.S5); c.S6 = (__opT71 + __opT72);
    if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 21, c.S6, __opT71, __opT72);
    // S1-S3 get fixed upper-half values; this method reads none of them afterwards.
    c.S3 = (uint)(34304u << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
    c.S2 = (uint)(33792u << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
    c.S1 = (uint)(4096 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
    // A0 is a fixed address. RA, which points just past the consumed list word, is saved at A0 +
    // 84, since the face loop overwrites RA before each call.
    c.A0 = (uint)(32775u << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    __opT73 = (c.A0); c.A0 = (c.A0 + 16448);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16448, c.A0, __opT73);
    memory.WriteU32((uint)(c.A0 + 84), (uint)(c.RA));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.A0 + 84), c.RA);
    // One 8-byte face record per pass until S5 reaches S6.
    do {
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // At the end T4 is still loaded from S6, then func_8004CEA4 is entered as a tail call.
        if (c.S5 == c.S6) {
            c.T4 = (uint)(memory.ReadU32((uint)(c.S5)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
            func_8004CEA4(c, m);
            return;
        }
        c.T4 = (uint)(memory.ReadU32((uint)(c.S5)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
        __opT74 = (c.S5); c.S5 = (c.S5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)8, c.S5, __opT74);
        // The first record word holds three byte offsets into the stored words: bits 20-31 whole,
        // and bits 12-19 and 2-9 masked with 1020. T4 = (8 << 20) | (4 << 10) picks vertices 2, 1
        // and 0.
        __opT75 = (c.T4); c.T6 = (uint)(__opT75 >> 20);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 12, 20, c.T6, __opT75);
        __opT76 = (c.T4); c.T7 = (uint)(__opT76 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 12, 10, c.T7, __opT76);
        __opT77 = (c.T7); c.T7 = (uint)(__opT77 & 1020);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, (ushort)1020, c.T7, __opT77);
        __opT78 = (c.T4); c.S0 = (uint)(__opT78 & 1020);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 12, (ushort)1020, c.S0, __opT78);
        __opT79 = (c.T6); __opT80 = (c.S7); c.T6 = (__opT79 + __opT80);
        if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 23, c.T6, __opT79, __opT80);
        __opT81 = (c.T7); __opT82 = (c.S7); c.T7 = (__opT81 + __opT82);
        if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 23, c.T7, __opT81, __opT82);
        __opT83 = (c.S0); __opT84 = (c.S7); c.S0 = (__opT83 + __opT84);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __opT83, __opT84);
        c.At = (uint)(memory.ReadU32((uint)(c.T6)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6, c.At);
        c.V0 = (uint)(memory.ReadU32((uint)(c.T7)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T7, c.V0);
        c.V1 = (uint)(memory.ReadU32((uint)(c.S0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        // The second record word has the same layout but indexes words relative to S4; it is used
        // only for faces that are kept.
        c.T5 = (uint)(memory.ReadU32((uint)(c.S5 - 4)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S5 - 4, c.T5);
        // A0 keeps the bits shared by all three vertices; nonzero means the whole face fails one
        // test, so it is skipped with no call.
        __opT85 = (c.At); __opT86 = (c.V0); c.A0 = (__opT85 & __opT86);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 1, 2, c.A0, __opT85, __opT86);
        __opT87 = (c.A0); __opT88 = (c.V1); c.A0 = (__opT87 & __opT88);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, __opT87, __opT88);
        __opT89 = (c.A0); c.A0 = (uint)(__opT89 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)31, c.A0, __opT89);
        if ((int)c.A0 > 0) {
            __opT90 = (c.T5); c.T6 = (uint)(__opT90 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, __opT90);
        } else {
            __opT91 = (c.T5); c.T6 = (uint)(__opT91 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, __opT91);
            // Loads three words from the table after the vertex data, using the second record
            // word's offsets.
            __opT92 = (c.T6); __opT93 = (c.S4); c.T6 = (__opT92 + __opT93);
            if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, __opT92, __opT93);
            c.T6 = (uint)(memory.ReadU32((uint)(c.T6)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
            __opT94 = (c.T5); c.T7 = (uint)(__opT94 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 13, 10, c.T7, __opT94);
            __opT95 = (c.T7); c.T7 = (uint)(__opT95 & 1020);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, (ushort)1020, c.T7, __opT95);
            __opT96 = (c.T7); __opT97 = (c.S4); c.T7 = (__opT96 + __opT97);
            if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 20, c.T7, __opT96, __opT97);
            c.T7 = (uint)(memory.ReadU32((uint)(c.T7)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
            __opT98 = (c.T5); c.S0 = (uint)(__opT98 & 1020);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 13, (ushort)1020, c.S0, __opT98);
            __opT99 = (c.S0); __opT100 = (c.S4); c.S0 = (__opT99 + __opT100);
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, __opT99, __opT100);
            c.S0 = (uint)(memory.ReadU32((uint)(c.S0)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
            // Shifting right 5 drops the flag bits and restores the screen word. X in the low half
            // returns intact, but Y survives only if it fits in 11 signed bits (-1024 to 1023),
            // because its top 5 bits were shifted out.
            __opT101 = (c.At); c.At = (uint)(((int)__opT101) >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 5, c.At, __opT101);
            __opT102 = (c.V0); c.V0 = (uint)(((int)__opT102) >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, __opT102);
            __opT103 = (c.V1); c.V1 = (uint)(((int)__opT103) >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, __opT103);
            // T2 gets a fixed address for the call.
            c.T2 = (uint)(32775u << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            __opT104 = (c.T2); c.T2 = (c.T2 + 16648);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)16648, c.T2, __opT104);
            // RA is replaced with a fixed value, so the list position survives only in the copy
            // saved before the loop.
            c.RA = (uint)(32772u << 16 | 51692u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // When func_8004C9F4 returns, the loop moves on to the next record.
            func_8004C9F4(c, m);
        }
    } while (true);
}
}
