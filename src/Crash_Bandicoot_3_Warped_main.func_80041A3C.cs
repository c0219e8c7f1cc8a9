/*
 * Runs one routine of MIPS machine code against a CpuContext and PSMemory, using a switch keyed on
 * pc in which each case is a straight run of instructions ending in a jump to another case. It
 * picks a 12-byte record from a table at S1, either directly from the low 11 bits of S5 or through
 * a word table at S0 whose entries can remap that index. It then fills words at S7 from the
 * record, from T5, T6, T7 and A1, and from GTE registers 12 to 14. When the low 12 bits of S5 are
 * zero it skips the record and writes a shorter block. Both paths end in an indirect jump through
 * the word at V1+112. Register and memory steps are mirrored to PgxpCpu while Pgxp.CpuTracking is
 * on.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041A3C(CpuContext c, IMemory m) {
        // All byte and word accesses go through the PSMemory view, and the cast throws if m is any
        // other IMemory implementation.
        var ps = (PSMemory)m;
        // Inputs and results live only in c's registers and in memory; these locals hold the
        // operand values that the PgxpCpu mirror calls need after a register has been overwritten.
        uint t0, t1, t2, t7, t8, t9;
        // pc starts at the first case, and each case sets pc and continues, so the loop runs until
        // an indirect jump leaves through Dispatcher.Call.
        uint pc = 2147752508u;
        while (true) {
            switch (pc) {
                case 2147752508u:
                    t8 = c.S5;
                    // Shifting left by 20 keeps only the low 12 bits of S5 and moves bit 11 into
                    // the sign bit: S5 = 4096 gives zero and takes the short path, while S5 = 2053
                    // gives a non-zero, negative value.
                    c.T8 = c.S5 << 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 21, 20, c.T8, t8); }
                    if (c.T8 != 0u) {
                        // S2 is loaded from S4+660 on both arms, so it holds the same value
                        // whichever case runs next.
                        c.S2 = ps.ReadU32(c.S4 + 660u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S4 + 660u, c.S2); }
                        pc = 2147752572u;
                    } else {
                        c.S2 = ps.ReadU32(c.S4 + 660u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S4 + 660u, c.S2); }
                        pc = 2147752520u;
                    }
                    continue;
                case 2147752520u:
                    // The three GTE registers are stored 8 bytes apart at S7+16, +24 and +32,
                    // interleaved with the words stored below at +12, +20 and +28.
                    t8 = Gte.Read(12);
                    ps.WriteU32(c.S7 + 16u, t8);
                    PgxpCpu.Swc2(12, c.S7 + 16u, t8);
                    t9 = Gte.Read(13);
                    ps.WriteU32(c.S7 + 24u, t9);
                    PgxpCpu.Swc2(13, c.S7 + 24u, t9);
                    t7 = Gte.Read(14);
                    ps.WriteU32(c.S7 + 32u, t7);
                    PgxpCpu.Swc2(14, c.S7 + 32u, t7);
                    c.T8 = 939524096u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
                    t1 = c.T5;
                    t0 = c.T8;
                    // T5 is ORed with a fixed high constant, and the result becomes the word at
                    // S7+4.
                    c.T5 = t1 | t0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(13, 13, 24, c.T5, t1, t0); }
                    ps.WriteU32(c.S7 + 4u, c.T5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.S7 + 4u, c.T5); }
                    // 36 is the distance from S7 to the end of the last word this case writes, at
                    // S7+32.
                    c.A0 = 36u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    ps.WriteU32(c.S7 + 12u, c.T6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.S7 + 12u, c.T6); }
                    ps.WriteU32(c.S7 + 20u, c.T7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(15, c.S7 + 20u, c.T7); }
                    // The jump target is read from V1+112 before T9 is overwritten, and t1 keeps
                    // it for the switch below.
                    c.T9 = ps.ReadU32(c.V1 + 112u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 112u, c.T9); }
                    ps.WriteU32(c.S7 + 28u, c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S7 + 28u, c.A1); }
                    t1 = c.T9;
                    c.T9 = 134217728u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
                    // A target that matches one of this method's cases continues the loop; any
                    // other address is run by Dispatcher.Call and this method returns.
                    switch (t1) {
                        case 2147752508u:
                        case 2147752520u:
                        case 2147752572u:
                        case 2147752584u:
                        case 2147752600u:
                        case 2147752632u:
                        case 2147752680u:
                        case 2147752696u:
                        case 2147752712u:
                        case 2147752724u:
                        case 2147752788u:
                        case 2147752792u:
                            pc = t1;
                            continue;
                    }
                    Dispatcher.Call(c, m, t1);
                    return;
                case 2147752572u:
                    t8 = c.S5;
                    c.S5 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(21, 21, (ushort)2047, c.S5, t8); }
                    // T8 still holds S5 << 20 and is non-zero here, so <= 0 means bit 11 of the
                    // unmasked S5 is set, which sends it through the S0 table; a clear bit indexes
                    // the record directly.
                    if ((int)c.T8 <= 0) {
                        c.S2 = ps.ReadU32(c.S4 + 660u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S4 + 660u, c.S2); }
                        pc = 2147752600u;
                    } else {
                        c.S2 = ps.ReadU32(c.S4 + 660u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S4 + 660u, c.S2); }
                        pc = 2147752584u;
                    }
                    continue;
                case 2147752584u:
                    t8 = c.S5;
                    // S5 becomes 12 * S5, the byte offset of a 12-byte record: S5 = 5 gives 10,
                    // then 15, then 60.
                    c.T8 = c.S5 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 21, 1, c.T8, t8); }
                    t0 = c.S5;
                    t1 = c.T8;
                    c.S5 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 24, c.S5, t0, t1); }
                    t8 = c.S5;
                    c.S5 = c.S5 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(21, 21, 2, c.S5, t8); }
                    pc = 2147752724u;
                    continue;
                case 2147752600u:
                    t8 = c.S5;
                    // The masked index selects a word in the table at S0: index 5 reads S0+20.
                    c.T8 = c.S5 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 21, 2, c.T8, t8); }
                    t0 = c.T8;
                    t1 = c.S0;
                    c.T8 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 24, 16, c.T8, t0, t1); }
                    c.T9 = ps.ReadU32(c.V1 + 556u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 556u, c.T9); }
                    c.S5 = ps.ReadU32(c.T8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.T8, c.S5); }
                    t0 = c.T9;
                    t1 = c.RA;
                    // The variable shift uses only the low five bits of the word from V1+556, as
                    // MIPS does. The shifted RA plus V1 then addresses a byte at +208, which
                    // becomes the shift count applied to the entry at the remap case.
                    c.RA = t1 >> ((int)t0 & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(31, 31, (int)t0 & 31, c.RA, t1); }
                    t0 = c.RA;
                    t1 = c.V1;
                    c.RA = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(31, 31, 3, c.RA, t0, t1); }
                    // A table word with bit 31 set goes straight to the remap case; otherwise its
                    // packed fields are decoded first.
                    if ((int)c.S5 < 0) {
                        c.RA = ps.ReadU8(c.RA + 208u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(31); }
                        pc = 2147752696u;
                    } else {
                        c.RA = ps.ReadU8(c.RA + 208u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(31); }
                        pc = 2147752632u;
                    }
                    continue;
                case 2147752632u:
                    c.T8 = ps.ReadU32(c.V1 + 28u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 28u, c.T8); }
                    t8 = c.S5;
                    // Bits 26 and up of the entry shift the word at V1+28, bits 19 and up are
                    // added to that, and bits 12 to 18 mask the sum. For example, a shift of 2 on
                    // 40 gives 10, and adding 7 gives 17.
                    c.T9 = c.S5 >> 26;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 21, 26, c.T9, t8); }
                    t0 = c.T9;
                    t1 = c.T8;
                    c.T8 = t1 >> ((int)t0 & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(24, 24, (int)t0 & 31, c.T8, t1); }
                    t8 = c.S5;
                    c.T9 = c.S5 >> 19;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 21, 19, c.T9, t8); }
                    t0 = c.T8;
                    t1 = c.T9;
                    c.T8 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 24, 25, c.T8, t0, t1); }
                    t8 = c.S5;
                    c.T9 = c.S5 >> 12;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 21, 12, c.T9, t8); }
                    t0 = c.T9;
                    c.T9 = c.T9 & 127u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 25, (ushort)127, c.T9, t0); }
                    t1 = c.T8;
                    t2 = c.T9;
                    c.T8 = t1 & t2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, t1, t2); }
                    t8 = c.S5;
                    // T9's sign is bit 11 of the entry: set means the new index must go through
                    // the S0 table again.
                    c.T9 = c.S5 << 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 21, 20, c.T9, t8); }
                    t0 = c.S5;
                    t1 = c.T8;
                    // The decoded amount is added to the whole entry; only its low 11 bits survive
                    // the 2047 mask below as the new index.
                    c.S5 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 24, c.S5, t0, t1); }
                    // The 2047 mask runs on both arms before the jump, so the index is in 0..2047
                    // whichever way it goes.
                    if ((int)c.T9 >= 0) {
                        t8 = c.S5;
                        c.S5 = c.S5 & 2047u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(21, 21, (ushort)2047, c.S5, t8); }
                        pc = 2147752712u;
                    } else {
                        t8 = c.S5;
                        c.S5 = c.S5 & 2047u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(21, 21, (ushort)2047, c.S5, t8); }
                        pc = 2147752680u;
                    }
                    continue;
                case 2147752680u:
                    t8 = c.S5;
                    c.T8 = c.S5 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 21, 2, c.T8, t8); }
                    t0 = c.T8;
                    t1 = c.S0;
                    c.T8 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 24, 16, c.T8, t0, t1); }
                    // The entry read here reaches the remap case with RA still holding the byte
                    // read at the S0 lookup case.
                    c.S5 = ps.ReadU32(c.T8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.T8, c.S5); }
                    pc = 2147752696u;
                    continue;
                case 2147752696u:
                    t8 = c.S5;
                    // The low 11 bits give a base index, and two bits of the entry, chosen by the
                    // RA shift, are added to it: T8 = 100 with (S5 >> RA) & 3 = 2 gives index 102.
                    c.T8 = c.S5 & 2047u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 21, (ushort)2047, c.T8, t8); }
                    t0 = c.RA;
                    t1 = c.S5;
                    c.S5 = t1 >> ((int)t0 & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(21, 21, (int)t0 & 31, c.S5, t1); }
                    t8 = c.S5;
                    c.S5 = c.S5 & 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(21, 21, (ushort)3, c.S5, t8); }
                    t0 = c.T8;
                    t1 = c.S5;
                    c.S5 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 24, 21, c.S5, t0, t1); }
                    pc = 2147752712u;
                    continue;
                case 2147752712u:
                    t8 = c.S5;
                    // Same scaling as the direct path: S5 * 3 * 4, so index 102 becomes byte
                    // offset 1224.
                    c.T8 = c.S5 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 21, 1, c.T8, t8); }
                    t0 = c.S5;
                    t1 = c.T8;
                    c.S5 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 24, c.S5, t0, t1); }
                    t8 = c.S5;
                    c.S5 = c.S5 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(21, 21, 2, c.S5, t8); }
                    pc = 2147752724u;
                    continue;
                case 2147752724u:
                    t8 = c.S5;
                    t0 = c.S1;
                    // S5 now points just past the record, so the loads at -12, -8 and -4 read its
                    // three words: index 5 reads S1+48, S1+52 and S1+56.
                    c.S5 = t8 + t0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 17, c.S5, t8, t0); }
                    c.T8 = ps.ReadU32(c.S5 - 12u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.S5 - 12u, c.T8); }
                    c.A0 = ps.ReadU32(c.S5 - 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 - 8u, c.A0); }
                    c.RA = ps.ReadU32(c.S5 - 4u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.S5 - 4u, c.RA); }
                    // The record's words land 12 bytes apart at S7+12, +24 and +36, with the third
                    // word's upper half also at S7+48; T6, T7 and A1 fill +16, +28 and +40.
                    ps.WriteU32(c.S7 + 12u, c.T8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 12u, c.T8); }
                    ps.WriteU32(c.S7 + 24u, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 24u, c.A0); }
                    ps.WriteU32(c.S7 + 36u, c.RA);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.S7 + 36u, c.RA); }
                    t1 = c.RA;
                    c.RA = c.RA >> 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(31, 31, 16, c.RA, t1); }
                    ps.WriteU32(c.S7 + 48u, c.RA);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.S7 + 48u, c.RA); }
                    ps.WriteU32(c.S7 + 16u, c.T6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.S7 + 16u, c.T6); }
                    ps.WriteU32(c.S7 + 28u, c.T7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(15, c.S7 + 28u, c.T7); }
                    ps.WriteU32(c.S7 + 40u, c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S7 + 40u, c.A1); }
                    // Both bits of this mask must be set in the record's second word for the first
                    // constant to stay in T8; otherwise the next case replaces it with a different
                    // constant.
                    c.RA = 6291456u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(31, c.RA); }
                    t0 = c.A0;
                    t1 = c.RA;
                    c.T8 = t0 & t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 4, 31, c.T8, t0, t1); }
                    if (c.T8 == c.RA) {
                        // T8 gets this constant on both arms; the branch only decides whether it
                        // is replaced.
                        c.T8 = 1006632960u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
                        pc = 2147752792u;
                    } else {
                        c.T8 = 1006632960u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
                        pc = 2147752788u;
                    }
                    continue;
                case 2147752788u:
                    c.T8 = 1040187392u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
                    pc = 2147752792u;
                    continue;
                case 2147752792u:
                    t1 = c.T5;
                    t2 = c.T8;
                    // Whichever constant T8 ends with is ORed into T5 and stored as the word at
                    // S7+4.
                    c.T5 = t1 | t2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(13, 13, 24, c.T5, t1, t2); }
                    ps.WriteU32(c.S7 + 4u, c.T5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.S7 + 4u, c.T5); }
                    // Here the GTE registers go to S7+20, +32 and +44, each just after a record
                    // word.
                    t8 = Gte.Read(12);
                    ps.WriteU32(c.S7 + 20u, t8);
                    PgxpCpu.Swc2(12, c.S7 + 20u, t8);
                    t9 = Gte.Read(13);
                    ps.WriteU32(c.S7 + 32u, t9);
                    PgxpCpu.Swc2(13, c.S7 + 32u, t9);
                    t7 = Gte.Read(14);
                    ps.WriteU32(c.S7 + 44u, t7);
                    PgxpCpu.Swc2(14, c.S7 + 44u, t7);
                    c.T9 = ps.ReadU32(c.V1 + 112u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 112u, c.T9); }
                    // 52 is the end offset of the last word written at S7+48.
                    c.A0 = 52u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    t0 = c.T9;
                    c.T9 = 201326592u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
                    // This is the same exit as the short path: a target inside this method loops,
                    // and any other address goes to Dispatcher.Call.
                    switch (t0) {
                        case 2147752508u:
                        case 2147752520u:
                        case 2147752572u:
                        case 2147752584u:
                        case 2147752600u:
                        case 2147752632u:
                        case 2147752680u:
                        case 2147752696u:
                        case 2147752712u:
                        case 2147752724u:
                        case 2147752788u:
                        case 2147752792u:
                            pc = t0;
                            continue;
                    }
                    Dispatcher.Call(c, m, t0);
                    return;
            }
        }
    }
}
