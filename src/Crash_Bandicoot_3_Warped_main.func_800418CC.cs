/*
 * Emulates one straight-line MIPS routine against a CpuContext register file and PSMemory, with
 * every integer step mirrored into PGXP tracking when that is enabled. It splits a packed word in
 * T3 into a table selector and an index, fetches two values (S3, GP) from one of two table
 * layouts, and builds three texture-style lookup words from an S2-based table. It also runs GTE
 * RTPT/RTPS/AVSZ4 and tests the four projected points against a threshold, branching out to
 * func_800414AC when the test's sign bits are set. Otherwise it clamps a depth-derived offset into
 * V0 and jumps through the address loaded into A2.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800418CC(CpuContext c, IMemory m) {
// The IMemory argument must be a PSMemory at runtime, or this cast throws before any register is
// touched.
var mem = (PSMemory)m;
uint old;
L0:
while (true) {
    // RTPT is started first so its three projected screen points are ready when GTE registers 12
    // to 14 are read further down.
    Gte.Rtpt(12, false);
    c.T5 = mem.ReadU32((uint)c.T5);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)c.T5, c.T5);
    // T3 is split into three fields: bits 13–15 are stored and then used as a byte offset of 0x20
    // per step into V1, and bits 0–10 become the index in T9. Example: T3 = 0x2805 gives S4 = 0x20
    // + V1, T9 = 5, and 0x0800 for the 0x1800 test.
    c.S4 = (uint)c.T3 & 0xE000;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 11, 0xE000, (uint)c.S4, c.T3);
    mem.WriteU32((uint)((c.V1 + 0x74)), (uint)c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)((c.V1 + 0x74)), c.S4);
    old = c.S4;
    c.S4 = (uint)c.S4 >> 8;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 20, 8, (uint)c.S4, old);
    c.T9 = (uint)c.T3 & 0x7FF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 11, 0x7FF, (uint)c.T9, c.T3);
    old = c.T3;
    c.T3 = (uint)c.T3 & 0x1800;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 11, 0x1800, (uint)c.T3, old);
    // A zero 0x1800 field selects the halfword table at S4+0x288; any other value selects the
    // 8-byte-entry table at S4+0x28C.
    if (c.T3 == 0) {
        old = c.S4;
        c.S4 = (uint)((uint)c.S4 + (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, (uint)c.S4, old, (uint)c.V1);
        goto L2;
    }
    old = c.S4;
    c.S4 = (uint)((uint)c.S4 + (uint)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, (uint)c.S4, old, (uint)c.V1);
L1:
    c.T8 = mem.ReadU32((uint)((c.S4 + 0x28C)));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)((c.S4 + 0x28C)), c.T8);
    old = c.T9;
    c.T9 = (uint)c.T9 << 3;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 3, (uint)c.T9, old);
    old = c.T9;
    c.T9 = (uint)((uint)c.T8 + (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 25, (uint)c.T9, (uint)c.T8, old);
    c.S3 = mem.ReadU32((uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)c.T9, c.S3);
    old = c.T6;
    c.T6 = (uint)c.T6 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, (uint)c.T6, old);
    old = c.T6;
    c.T6 = (uint)c.T6 & 0x3C;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 0x3C, (uint)c.T6, old);
    // This mask is repeated at L2 so both paths reach L3 with T6 and T8 ready to be combined.
    c.T8 = (uint)c.A3 >> 6;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 7, 6, (uint)c.T8, c.A3);
    old = c.T8;
    c.T8 = (uint)c.T8 & 0xC00;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0xC00, (uint)c.T8, old);
    c.GP = mem.ReadU32((uint)((c.T9 + 4)));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(28, (uint)((c.T9 + 4)), c.GP);
    goto L3;
L2:
    c.T8 = mem.ReadU32((uint)((c.S4 + 0x288)));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)((c.S4 + 0x288)), c.T8);
    // GP is a sign-extended halfword at base+2·index, and S3 is read from below the base at
    // base−4·index−4; with index 5 these are base+10 and base−24.
    c.GP = (uint)c.T9 << 1;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(28, 25, 1, (uint)c.GP, c.T9);
    old = c.GP;
    c.GP = (uint)((uint)c.T8 + (uint)c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Add(28, 24, 28, (uint)c.GP, (uint)c.T8, old);
    c.GP = (uint)(int)(short)mem.ReadU16((uint)c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(28, (uint)c.GP, c.GP);
    old = c.T9;
    c.T9 = (uint)c.T9 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 2, (uint)c.T9, old);
    old = c.T9;
    c.T9 = (uint)((uint)c.T8 - (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, (uint)c.T9, (uint)c.T8, old);
    old = c.T6;
    c.T6 = (uint)c.T6 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 2, (uint)c.T6, old);
    old = c.T6;
    c.T6 = (uint)c.T6 & 0x3C;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 0x3C, (uint)c.T6, old);
    c.T8 = (uint)c.A3 >> 6;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 7, 6, (uint)c.T8, c.A3);
    old = c.T8;
    c.T8 = (uint)c.T8 & 0xC00;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0xC00, (uint)c.T8, old);
    c.S3 = mem.ReadU32((uint)((c.T9 - 4)));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)((c.T9 - 4)), c.S3);
L3:
    old = c.T6;
    // The word offset is ((T6&0xF)<<2) | (A3 bits 16–17 at bits 10–11) | (A3 bits 0–3 at bits
    // 6–9), then added to S2. Example: T6 = 3 and A3 = 0x10005 give 0x54C.
    c.T6 = (uint)((uint)c.T6 | (uint)c.T8);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, (uint)c.T6, old, c.T8);
    c.T8 = (uint)c.A3 << 6;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 6, (uint)c.T8, c.A3);
    old = c.T8;
    c.T8 = (uint)c.T8 & 0x3C0;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0x3C0, (uint)c.T8, old);
    old = c.T6;
    c.T6 = (uint)((uint)c.T6 | (uint)c.T8);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 24, (uint)c.T6, old, c.T8);
    old = c.T6;
    c.T6 = (uint)((uint)c.T6 + (uint)c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 18, (uint)c.T6, old, c.S2);
    // Results of the RTPT started at the top are stored before GTE registers 0 and 1 are
    // overwritten for the following RTPS.
    mem.WriteU32((uint)((c.V1 + 376)), Gte.Read(12));
    PgxpCpu.Swc2(12, (uint)((c.V1 + 376)), Gte.Read(12));
    mem.WriteU32((uint)((c.V1 + 380)), Gte.Read(17));
    PgxpCpu.Swc2(17, (uint)((c.V1 + 380)), Gte.Read(17));
    Gte.Write(0, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
    Gte.Write(1, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 6, c.A2);
    // The three screen words are read before RTPS replaces them, so T8, T9 and V0 hold the first
    // three points.
    c.T8 = Gte.Read(12);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
    c.T9 = Gte.Read(13);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 13, c.T9);
    c.V0 = Gte.Read(14);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
    mem.WriteU32((uint)((c.S7 + 8)), (uint)c.T8);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)((c.S7 + 8)), c.T8);
    // The word at V1+540 is the threshold subtracted from each of the four screen words.
    c.RA = mem.ReadU32((uint)((c.V1 + 540)));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((c.V1 + 540)), c.RA);
    Gte.Rtps(12, false);
    c.T6 = mem.ReadU32((uint)(c.T6));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)(c.T6), c.T6);
    // A2 ends up as the AND of all four raw screen words. T8 becomes NOT of the OR of all four
    // differences, so its sign bit is set when every raw word has bit 31 set, or when no
    // difference has bit 31 set.
    c.A2 = (uint)c.T8 & (uint)c.T9;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 24, 25, (uint)c.A2, c.T8, c.T9);
    old = c.T8;
    c.T8 = (uint)((uint)c.T8 - (uint)c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 31, (uint)c.T8, old, c.RA);
    old = c.T9;
    c.T9 = (uint)((uint)c.T9 - (uint)c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 31, (uint)c.T9, old, c.RA);
    old = c.A2;
    c.A2 = (uint)c.A2 & (uint)c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 2, (uint)c.A2, old, c.V0);
    old = c.V0;
    c.V0 = (uint)((uint)c.V0 - (uint)c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 31, (uint)c.V0, old, c.RA);
    old = c.T8;
    c.T8 = (uint)((uint)c.T8 | (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, (uint)c.T8, old, c.T9);
    old = c.T7;
    c.T7 = (uint)c.T7 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 2, (uint)c.T7, old);
    old = c.T7;
    c.T7 = (uint)c.T7 & 0x3C;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 0x3C, (uint)c.T7, old);
    c.T9 = (uint)c.T0 >> 6;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 8, 6, (uint)c.T9, c.T0);
    old = c.T9;
    c.T9 = (uint)c.T9 & 0xC00;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0xC00, (uint)c.T9, old);
    old = c.T7;
    c.T7 = (uint)((uint)c.T7 | (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 25, (uint)c.T7, old, c.T9);
    // Register 14 now holds the fourth point produced by RTPS, which is folded into both the AND
    // and the differences.
    c.T9 = Gte.Read(14);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 14, c.T9);
    old = c.T8;
    c.T8 = (uint)((uint)c.T8 | (uint)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 2, (uint)c.T8, old, c.V0);
    old = c.A2;
    c.A2 = (uint)c.A2 & (uint)c.T9;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 25, (uint)c.A2, old, c.T9);
    Gte.Avsz4();
    old = c.T9;
    c.T9 = (uint)((uint)c.T9 - (uint)c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 31, (uint)c.T9, old, c.RA);
    old = c.T8;
    c.T8 = ~((uint)c.T8 | (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, (uint)c.T8, old, c.T9);
    old = c.T8;
    c.T8 = (uint)((uint)c.T8 | (uint)c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, (uint)c.T8, old, c.A2);
    // The shift is applied before the call on this path too, so func_800414AC receives the same T8
    // as the fall-through path.
    if ((int)(uint)c.T8 < 0) {
        old = c.T8;
        c.T8 = (uint)c.T8 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, (uint)c.T8, old);
        func_800414AC(c, m);
        return;
    }
    old = c.T8;
    c.T8 = (uint)c.T8 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, (uint)c.T8, old);
L5:
    if ((int)(uint)c.T8 < 0) {
        c.T9 = (uint)c.T0 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 6, (uint)c.T9, c.T0);
        func_800414AC(c, m);
        return;
    }
    c.T9 = (uint)c.T0 << 6;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 6, (uint)c.T9, c.T0);
L6:
    old = c.T9;
    c.T9 = (uint)c.T9 & 0x3C0;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0x3C0, (uint)c.T9, old);
    old = c.T7;
    c.T7 = (uint)((uint)c.T7 | (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(15, 15, 25, (uint)c.T7, old, c.T9);
    old = c.T7;
    c.T7 = (uint)((uint)c.T7 + (uint)c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 18, (uint)c.T7, old, c.S2);
    c.T7 = mem.ReadU32((uint)c.T7);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)c.T7, c.T7);
    // A1 repeats this with A1 and A0 and is also loaded through S2.
    old = c.A1;
    c.A1 = (uint)c.A1 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, (uint)c.A1, old);
    old = c.A1;
    c.A1 = (uint)c.A1 & 0x3C;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x3C, (uint)c.A1, old);
    c.T9 = (uint)c.A0 >> 6;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 4, 6, (uint)c.T9, c.A0);
    old = c.T9;
    c.T9 = (uint)c.T9 & 0xC00;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0xC00, (uint)c.T9, old);
    old = c.A1;
    c.A1 = (uint)((uint)c.A1 | (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 25, (uint)c.A1, old, c.T9);
    c.T9 = (uint)c.A0 << 6;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 4, 6, (uint)c.T9, c.A0);
    old = c.T9;
    c.T9 = (uint)c.T9 & 0x3C0;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0x3C0, (uint)c.T9, old);
    old = c.A1;
    c.A1 = (uint)((uint)c.A1 | (uint)c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 25, (uint)c.A1, old, c.T9);
    old = c.A1;
    c.A1 = (uint)((uint)c.A1 + (uint)c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, (uint)c.A1, old, c.S2);
    c.A1 = mem.ReadU32((uint)c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)c.A1, c.A1);
    // Register 24 is read after AVSZ4, so it carries the averaged depth. Shifting it right by 15
    // gives the value subtracted from 0x770.
    c.RA = Gte.Read(24);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(31, 24, c.RA);
    // The word at V1+104 is the continuation address used by the dispatch at the end.
    c.A2 = mem.ReadU32((uint)((c.V1 + 104)));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)((c.V1 + 104)), c.A2);
    old = c.RA;
    c.RA = (uint)c.RA >> 15;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 31, 15, (uint)c.RA, old);
    c.T8 = 0x770;
    if (Pgxp.CpuTracking) PgxpCpu.Const(24, (uint)c.T8);
    c.V0 = (uint)((uint)c.T8 - (uint)c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 31, (uint)c.V0, c.T8, c.RA);
    // A negative difference is clamped to zero. Example: RA = 0x100 gives (0x770−0x100)<<2 =
    // 0x19C0, while RA = 0x800 leaves V0 at 0, so V0 equals FP.
    if ((int)(uint)c.V0 >= 0) {
        old = c.V0;
        c.V0 = (uint)c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (uint)c.V0, old);
        goto L8;
    }
    old = c.V0;
    c.V0 = (uint)c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (uint)c.V0, old);
L7:
    c.V0 = 0x0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
L8:
    old = c.V0;
    c.V0 = (uint)((uint)c.V0 + (uint)c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, (uint)c.V0, old, c.FP);
    // Targets inside this routine resume at the matching label. 0x800418CC restarts the whole
    // sequence through the enclosing loop.
    switch (c.A2) {
    case 0x800418CC: goto L0;
    case 0x800418F0: goto L1;
    case 0x80041918: goto L2;
    case 0x80041944: goto L3;
    case 0x800419D4: goto L5;
    case 0x800419DC: goto L6;
    case 0x80041A30: goto L7;
    case 0x80041A34: goto L8;
    }
    // Any other target is handed to the dispatcher, and this method returns without touching
    // registers further.
    Dispatcher.Call(c, m, (uint)c.A2);
    return;
}
    }
}
