/*
 * Transforms three vertices with the GTE (RTPT) and decodes the packed word in T3 into a table
 * selector and an index. Bits 11-12 of T3 choose one of two table layouts, and S3 and GP are
 * loaded from whichever one is chosen. Two word offsets are then built from T6/A3 and T7/T0 and
 * added to S2. A bit test on the three projected XY words against a bound read at V1+540 can hand
 * control to func_800414AC. Otherwise the code clamps a value derived from the AVSZ3 result, adds
 * FP to it and jumps through the word loaded from V1+100.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;


namespace Recompiled; 

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Recompiled (unoptimized): func_80041648 at 0x80041648
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041648(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // pc selects the next block in the switch, so each branch inside this function becomes an
        // assignment to pc followed by continue.
        uint pc = 0x80041648;
        // lhs and rhs keep the pre-operation operand values, because PGXP needs them after the
        // destination register may have been overwritten.
        uint lhs, rhs;
        while (true) {
            switch (pc) {
                case 0x80041648:
                    // RTPT is started here and its screen XY results are not read until the
                    // 0x800416C0 block, so the register work in between overlaps with the
                    // transform.
                    Gte.Rtpt(12, false);
                    c.T5 = mem.ReadU32(c.T5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.T5, c.T5); }
                    lhs = c.T3;
                    // T3 is split into three fields: bits 13-15 pick a table pointer, bits 11-12
                    // pick the layout, and bits 0-10 are the index. For example, T3 = 0xA805 gives
                    // S4 = 0xA000, index 5 and layout bits 0x0800.
                    c.S4 = c.T3 & 57344;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(20, 11, 57344, c.S4, lhs); }
                    mem.WriteU32(c.V1 + 116, c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.V1 + 116, c.S4); }
                    lhs = c.S4;
                    // The shift by 8 turns bits 13-15 into a byte offset with a stride of 32. For
                    // example, 0xA000 becomes 160, which is added to V1 below.
                    c.S4 = c.S4 >> 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(20, 20, 8, c.S4, lhs); }
                    lhs = c.T3;
                    c.T9 = c.T3 & 2047;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 11, 2047, c.T9, lhs); }
                    lhs = c.T3;
                    c.T3 = c.T3 & 6144;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 11, 6144, c.T3, lhs); }
                    // In both outcomes S4 gets V1 added before the jump, so the add is duplicated
                    // on each side and runs whatever the layout bits are.
                    if (c.T3 == 0) {
                        lhs = c.S4;
                        rhs = c.V1;
                        c.S4 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(20, 20, 3, c.S4, lhs, rhs); }
                        pc = 0x80041694;
                        continue;
                    }
                    lhs = c.S4;
                    rhs = c.V1;
                    c.S4 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(20, 20, 3, c.S4, lhs, rhs); }
                    pc = 0x8004166C;
                    continue;

                case 0x8004166C:
                    // This is the non-zero layout: the pointer at V1+S4+652 is the base of 8-byte
                    // entries, and entry T9 supplies S3 from its first word and GP from its
                    // second.
                    c.T8 = mem.ReadU32(c.S4 + 652);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.S4 + 652, c.T8); }
                    lhs = c.T9;
                    c.T9 = c.T9 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 3, c.T9, lhs); }
                    lhs = c.T8;
                    rhs = c.T9;
                    c.T9 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(25, 24, 25, c.T9, lhs, rhs); }
                    c.S3 = mem.ReadU32(c.T9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.T9, c.S3); }
                    // (x<<2)&60 keeps bits 0-3 of T6 as a word offset from 0 to 60. This mixing is
                    // identical in both layout paths, so later code does not depend on which path
                    // ran.
                    lhs = c.T6;
                    c.T6 = c.T6 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(14, 14, 2, c.T6, lhs); }
                    lhs = c.T6;
                    c.T6 = c.T6 & 60;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(14, 14, 60, c.T6, lhs); }
                    // (A3>>6)&3072 moves bits 16-17 of A3 into bits 10-11 of the offset.
                    lhs = c.A3;
                    c.T8 = c.A3 >> 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(24, 7, 6, c.T8, lhs); }
                    lhs = c.T8;
                    c.T8 = c.T8 & 3072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 24, 3072, c.T8, lhs); }
                    c.GP = mem.ReadU32(c.T9 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(28, c.T9 + 4, c.GP); }
                    pc = 0x800416C0;
                    continue;

                case 0x80041694:
                    // This is the zero layout: it uses the pointer at V1+S4+648 and reads a signed
                    // halfword for GP at base + index*2.
                    c.T8 = mem.ReadU32(c.S4 + 648);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.S4 + 648, c.T8); }
                    lhs = c.T9;
                    c.GP = c.T9 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(28, 25, 1, c.GP, lhs); }
                    lhs = c.T8;
                    rhs = c.GP;
                    c.GP = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(28, 24, 28, c.GP, lhs, rhs); }
                    // The halfword is read with ReadU16 and sign-extended, matching the signed
                    // load that PGXP records as Lh.
                    c.GP = (uint)(short)mem.ReadU16(c.GP);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(28, c.GP, c.GP); }
                    lhs = c.T9;
                    c.T9 = c.T9 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 2, c.T9, lhs); }
                    lhs = c.T8;
                    rhs = c.T9;
                    // Here S3 comes from below the base: the word at base - index*4 - 4. With
                    // index 5 that is base - 24.
                    c.T9 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs); }
                    lhs = c.T6;
                    c.T6 = c.T6 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(14, 14, 2, c.T6, lhs); }
                    lhs = c.T6;
                    c.T6 = c.T6 & 60;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(14, 14, 60, c.T6, lhs); }
                    lhs = c.A3;
                    c.T8 = c.A3 >> 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(24, 7, 6, c.T8, lhs); }
                    lhs = c.T8;
                    c.T8 = c.T8 & 3072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 24, 3072, c.T8, lhs); }
                    c.S3 = mem.ReadU32(c.T9 - 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.T9 - 4, c.S3); }
                    pc = 0x800416C0;
                    continue;

                case 0x800416C0:
                    lhs = c.T6;
                    rhs = c.T8;
                    c.T6 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(14, 14, 24, c.T6, lhs, rhs); }
                    // (A3<<6)&960 puts bits 0-3 of A3 into bits 6-9. The result is T6 = S2 + a
                    // word offset below 4096. For example, T6 = 5 and A3 = 0x5003 give 20 | 0 |
                    // 192 = 212.
                    lhs = c.A3;
                    c.T8 = c.A3 << 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 7, 6, c.T8, lhs); }
                    lhs = c.T8;
                    c.T8 = c.T8 & 960;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 24, 960, c.T8, lhs); }
                    lhs = c.T6;
                    rhs = c.T8;
                    c.T6 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(14, 14, 24, c.T6, lhs, rhs); }
                    lhs = c.T6;
                    rhs = c.S2;
                    c.T6 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(14, 14, 18, c.T6, lhs, rhs); }
                    // GTE data registers 12-14 hold the three screen XY words that RTPT produced.
                    c.T8 = Gte.Read(12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(24, 12, c.T8); }
                    c.T9 = Gte.Read(13);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(25, 13, c.T9); }
                    c.V0 = Gte.Read(14);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 14, c.V0); }
                    c.RA = mem.ReadU32(c.V1 + 540);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.V1 + 540, c.RA); }
                    // A0 collects the AND of the three raw XY words, so its bit 31 is set only
                    // when all three have bit 31 set.
                    lhs = c.T8;
                    rhs = c.T9;
                    c.A0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 24, 25, c.A0, lhs, rhs); }
                    // AVSZ3 is started here, and its result is read from GTE register 24 in the
                    // 0x80041718 block.
                    Gte.Avsz3();
                    lhs = c.T8;
                    rhs = c.RA;
                    c.T8 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 24, 31, c.T8, lhs, rhs); }
                    lhs = c.T9;
                    rhs = c.RA;
                    c.T9 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(25, 25, 31, c.T9, lhs, rhs); }
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs); }
                    lhs = c.V0;
                    rhs = c.RA;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 31, c.V0, lhs, rhs); }
                    lhs = c.T8;
                    rhs = c.T9;
                    c.T8 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, lhs, rhs); }
                    // The OR followed by NOT sets bit 31 only when none of the three differences
                    // from the bound has bit 31 set. ORing in A0 then adds the all-set case.
                    lhs = c.T8;
                    rhs = c.V0;
                    c.T8 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 2, c.T8, lhs, rhs); }
                    lhs = c.T8;
                    rhs = c.A0;
                    c.T8 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 4, c.T8, lhs, rhs); }
                    // The shift by 16 happens on both sides, so bit 15 of the combined value is
                    // tested next, in the 0x80041710 block.
                    if ((int)c.T8 < 0) {
                        lhs = c.T8;
                        c.T8 = c.T8 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, lhs); }
                        // This is a tail call: func_800414AC runs with the current registers and
                        // this function returns without doing any more work.
                        func_800414AC(c, m);
                        return;
                    }
                    lhs = c.T8;
                    c.T8 = c.T8 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, lhs); }
                    pc = 0x80041710;
                    continue;

                case 0x80041710:
                    // T8 is set to 1904 on both sides. On the fall-through path it is the constant
                    // that the depth value is subtracted from.
                    if ((int)c.T8 < 0) {
                        c.T8 = 1904;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
                        func_800414AC(c, m);
                        return;
                    }
                    c.T8 = 1904;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
                    pc = 0x80041718;
                    continue;

                case 0x80041718:
                    // T6 is replaced by the word at the offset built earlier, and T7 is built the
                    // same way from T7 and T0 and then dereferenced.
                    c.T6 = mem.ReadU32(c.T6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.T6, c.T6); }
                    lhs = c.T7;
                    c.T7 = c.T7 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(15, 15, 2, c.T7, lhs); }
                    lhs = c.T7;
                    c.T7 = c.T7 & 60;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(15, 15, 60, c.T7, lhs); }
                    lhs = c.T0;
                    c.T9 = c.T0 >> 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 8, 6, c.T9, lhs); }
                    lhs = c.T9;
                    c.T9 = c.T9 & 3072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 25, 3072, c.T9, lhs); }
                    lhs = c.T7;
                    rhs = c.T9;
                    c.T7 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(15, 15, 25, c.T7, lhs, rhs); }
                    lhs = c.T0;
                    c.T9 = c.T0 << 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 8, 6, c.T9, lhs); }
                    lhs = c.T9;
                    c.T9 = c.T9 & 960;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 25, 960, c.T9, lhs); }
                    lhs = c.T7;
                    rhs = c.T9;
                    c.T7 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(15, 15, 25, c.T7, lhs, rhs); }
                    lhs = c.T7;
                    rhs = c.S2;
                    c.T7 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(15, 15, 18, c.T7, lhs, rhs); }
                    c.T7 = mem.ReadU32(c.T7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.T7, c.T7); }
                    // Register 24 holds the value left by AVSZ3, which is scaled down by 15 bits
                    // before use.
                    c.RA = Gte.Read(24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(31, 24, c.RA); }
                    c.A2 = mem.ReadU32(c.V1 + 100);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 100, c.A2); }
                    lhs = c.RA;
                    c.RA = c.RA >> 15;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(31, 31, 15, c.RA, lhs); }
                    lhs = c.T8;
                    rhs = c.RA;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 24, 31, c.V0, lhs, rhs); }
                    // V0 = 1904 - (depth>>15), multiplied by 4. A negative difference still gets
                    // shifted, and block 0x8004175C then replaces it with 0. For example, a depth
                    // of 2000<<15 gives 0.
                    if ((int)c.V0 >= 0) {
                        lhs = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, lhs); }
                        pc = 0x80041760;
                        continue;
                    }
                    lhs = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, lhs); }
                    pc = 0x8004175C;
                    continue;

                case 0x8004175C:
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    pc = 0x80041760;
                    continue;

                case 0x80041760:
                    lhs = c.V0;
                    rhs = c.FP;
                    // The clamped byte offset is added to FP.
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs); }
                    // Indirect jump through $a2: stay inside this function when the target is one of its own blocks
                    pc = c.A2;
                    // pc takes the value of A2, which was read from V1+100. If that value matches
                    // a case label, execution continues in this loop; otherwise the default case
                    // handles it.
                    continue;

                default:
                    // Any A2 target outside this function's blocks goes to Dispatcher.Call, and
                    // this method returns once that call returns.
                    Dispatcher.Call(c, m, c.A2);
                    return;
            }
        }
    }

}
