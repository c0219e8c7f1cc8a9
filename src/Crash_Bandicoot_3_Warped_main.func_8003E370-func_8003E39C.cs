/*
 * Builds screen-space quads from a table of 24-byte records and appends each one as a ten-word
 * packet at the cursor stored at V1+0x14. func_8003E370 first either hands off to func_8003FA88 or
 * saves three stack words into the V1 object and jumps through the code address at field 0x2C of
 * the object at V1+0x60. That jump lands on a label inside the method or goes through
 * Dispatcher.Call. The main path projects four corners per record with the GTE, links each packet
 * into a list slot chosen by average depth, and optionally depth-cues its colour word. CpuContext
 * registers carry all state between steps, and each register operation is mirrored into PgxpCpu
 * when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Entry reads flags and pointers from the caller's stack frame at SP, so it must run with the
    /// caller's SP and with V1 pointing at the owning object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8003E370(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        L_8003E370:
        c.A1 = unchecked((uint)(short)p.ReadU16(c.SP + 0x001Cu)); if (CpuTracking) PgxpCpu.Lh(5, c.SP + 0x001Cu, c.A1);
        c.T8 = p.ReadU32(c.SP + 0x0054u); if (CpuTracking) PgxpCpu.Lw(24, c.SP + 0x0054u, c.T8);
        if (c.A1 != 0u)
        {
            c.T9 = p.ReadU32(c.SP + 0x0058u); if (CpuTracking) PgxpCpu.Lw(25, c.SP + 0x0058u, c.T9);
            func_8003FA88(c, m);
            return;
        }
        c.T9 = p.ReadU32(c.SP + 0x0058u); if (CpuTracking) PgxpCpu.Lw(25, c.SP + 0x0058u, c.T9);
        L_8003E380:
        c.A1 = p.ReadU32(c.V1 + 0x0060u); if (CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x0060u, c.A1);
        c.A0 = p.ReadU32(c.SP + 0x005Cu); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 0x005Cu, c.A0);
        c.A3 = p.ReadU32(c.A1 + 0x002Cu); if (CpuTracking) PgxpCpu.Lw(7, c.A1 + 0x002Cu, c.A3);
        p.WriteU32(c.V1 + 0x0124u, c.T8); if (CpuTracking) PgxpCpu.Sw(24, c.V1 + 0x0124u, c.T8);
        p.WriteU32(c.V1 + 0x0128u, c.T9); if (CpuTracking) PgxpCpu.Sw(25, c.V1 + 0x0128u, c.T9);
        p.WriteU32(c.V1 + 0x012Cu, c.A0); if (CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x012Cu, c.A0);
        // Addresses that match a label below resume at that point in this method; any other
        // address is called through the dispatcher and this method returns.
        switch (c.A3)
        {
            case 0x8003E370u: goto L_8003E370;
            case 0x8003E380u: goto L_8003E380;
            case 0x8003E39Cu: goto L_8003E39C;
            case 0x8003E3ACu: goto L_8003E3AC;
            case 0x8003E3B4u: goto L_8003E3B4;
            case 0x8003E3F4u: goto L_8003E3F4;
            case 0x8003E484u: goto L_8003E484;
            case 0x8003E488u: goto L_8003E488;
            case 0x8003E494u: goto L_8003E494;
            case 0x8003E498u: goto L_8003E498;
            case 0x8003E4C4u: goto L_8003E4C4;
            case 0x8003E500u: goto L_8003E500;
            case 0x8003E514u: goto L_8003E514;
            default: Dispatcher.Call(c, m, c.A3); return;
        }
        // Stores the constant 0x800409C8 at V1+0x134, then tail-calls func_8003D754; func_8003E39C
        // does the same.
        L_8003E39C:
        c.T8 = 0x80040000u; if (CpuTracking) PgxpCpu.Lui(24, c.T8);
        uint e0 = c.T8; c.T8 = c.T8 + 0x09C8u; if (CpuTracking) PgxpCpu.Addi(24, 24, (short)unchecked((ushort)0x09C8u), c.T8, e0);
        p.WriteU32(c.V1 + 0x0134u, c.T8); if (CpuTracking) PgxpCpu.Sw(24, c.V1 + 0x0134u, c.T8);
        func_8003D754(c, m);
        return;
        L_8003E3AC:
        if ((int)c.T7 > 0) goto L_8003E530;
        Gte.Write(1, 0u); if (CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
        func_8003D670(c, m);
        return;
        L_8003E530:
        Gte.Write(1, 0u); if (CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
        L_8003E3B4:
        c.T4 = p.ReadU32(c.SP + 0x0024u); if (CpuTracking) PgxpCpu.Lw(12, c.SP + 0x0024u, c.T4);
        Gte.Write(3, 0u); if (CpuTracking) PgxpCpu.Mtc2(3, 0, 0u);
        c.T6 = p.ReadU32(c.T4 + 0x0008u); if (CpuTracking) PgxpCpu.Lw(14, c.T4 + 0x0008u, c.T6);
        Gte.Write(5, 0u); if (CpuTracking) PgxpCpu.Mtc2(5, 0, 0u);
        c.T7 = p.ReadU32(c.SP + 0x0028u); if (CpuTracking) PgxpCpu.Lw(15, c.SP + 0x0028u, c.T7);
        c.S7 = p.ReadU32(c.V1 + 0x0014u); if (CpuTracking) PgxpCpu.Lw(23, c.V1 + 0x0014u, c.S7);
        c.T8 = p.ReadU32(c.SP + 0x002Cu); if (CpuTracking) PgxpCpu.Lw(24, c.SP + 0x002Cu, c.T8);
        c.T9 = 0x00000018u; if (CpuTracking) PgxpCpu.Const(25, c.T9);
        // The first record is at base+0xC + index*0x18*count, where the base is from SP+0x24, the
        // count is from base+8 and the index is from SP+0x2C; for index 2 and count 5 the offset
        // is 0xC+240.
        uint t1 = c.T8; uint t2 = c.T9; ulong prod = (ulong)t1 * (ulong)t2; c.LO = unchecked((uint)prod); c.HI = unchecked((uint)(prod >> 32)); if (CpuTracking) PgxpCpu.Mult(24, 25, c.HI, c.LO, t1, t2, false);
        c.T8 = c.LO; if (CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        uint t3 = c.T8; uint t4 = c.T6; ulong prod2 = (ulong)t3 * (ulong)t4; c.LO = unchecked((uint)prod2); c.HI = unchecked((uint)(prod2 >> 32)); if (CpuTracking) PgxpCpu.Mult(24, 14, c.HI, c.LO, t3, t4, false);
        c.T8 = c.LO; if (CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
        uint u1 = c.T4; c.T4 = c.T4 + 0x000Cu; if (CpuTracking) PgxpCpu.Addi(12, 12, (short)unchecked((ushort)0x000Cu), c.T4, u1);
        uint u2 = c.T4; uint u3 = c.T8; c.T4 = u2 + u3; if (CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, u2, u3);
        L_8003E3F4:
        Interrupts.Poll(c, m);
        c.T8 = p.ReadU16(c.T4 + 0x0010u); if (CpuTracking) PgxpCpu.Lh(24, c.T4 + 0x0010u, c.T8);
        c.T9 = p.ReadU16(c.T4 + 0x0012u); if (CpuTracking) PgxpCpu.Lh(25, c.T4 + 0x0012u, c.T9);
        c.A0 = p.ReadU16(c.T4 + 0x0014u); if (CpuTracking) PgxpCpu.Lh(4, c.T4 + 0x0014u, c.A0);
        c.A1 = p.ReadU16(c.T4 + 0x0016u); if (CpuTracking) PgxpCpu.Lh(5, c.T4 + 0x0016u, c.A1);
        uint u4 = c.T9; c.T9 = c.T9 << 16; if (CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, u4);
        uint u5 = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, u5);
        uint u6 = c.A1; uint u7 = c.T8; c.A2 = u6 | u7; if (CpuTracking) PgxpCpu.Bitwise(6, 5, 24, c.A2, u6, u7);
        Gte.Write(0, c.A2); if (CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
        uint u8 = c.A0; uint u9 = c.A1; c.A2 = u8 | u9; if (CpuTracking) PgxpCpu.Bitwise(6, 4, 5, c.A2, u8, u9);
        Gte.Write(2, c.A2); if (CpuTracking) PgxpCpu.Mtc2(2, 6, c.A2);
        uint ua = c.T8; uint ub = c.T9; c.A2 = ua | ub; if (CpuTracking) PgxpCpu.Bitwise(6, 24, 25, c.A2, ua, ub);
        Gte.Write(4, c.A2); if (CpuTracking) PgxpCpu.Mtc2(4, 6, c.A2);
        uint uc = c.A0; uint ud = c.T9; c.A2 = uc | ud; if (CpuTracking) PgxpCpu.Bitwise(6, 4, 25, c.A2, uc, ud);
        // RTPT projects the first three corners; their screen XY (GTE 12–14) go to packet +0x08,
        // +0x10 and +0x18, while the record words at +4/+8/+C go to +0x0C/+0x14/+0x1C.
        Gte.Rtpt(12, false);
        c.S4 = p.ReadU32(c.T4 + 0x0004u); if (CpuTracking) PgxpCpu.Lw(20, c.T4 + 0x0004u, c.S4);
        c.S5 = p.ReadU32(c.T4 + 0x0008u); if (CpuTracking) PgxpCpu.Lw(21, c.T4 + 0x0008u, c.S5);
        c.S6 = p.ReadU32(c.T4 + 0x000Cu); if (CpuTracking) PgxpCpu.Lw(22, c.T4 + 0x000Cu, c.S6);
        uint ue = Gte.Read(12); p.WriteU32(c.S7 + 0x0008u, ue); PgxpCpu.Swc2(12, c.S7 + 0x0008u, ue);
        Gte.Write(0, c.A2); if (CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
        uint uf = Gte.Read(13); p.WriteU32(c.S7 + 0x0010u, uf); PgxpCpu.Swc2(13, c.S7 + 0x0010u, uf);
        uint u10 = Gte.Read(14); p.WriteU32(c.S7 + 0x0018u, u10); PgxpCpu.Swc2(14, c.S7 + 0x0018u, u10);
        // The fourth corner is loaded and projected alone with RTPS, and its screen XY is read
        // from GTE 14 into packet +0x20; the upper half of the record word at +C goes to +0x24.
        Gte.Rtps(12, false);
        p.WriteU32(c.S7 + 0x000Cu, c.S4); if (CpuTracking) PgxpCpu.Sw(20, c.S7 + 0x000Cu, c.S4);
        p.WriteU32(c.S7 + 0x0014u, c.S5); if (CpuTracking) PgxpCpu.Sw(21, c.S7 + 0x0014u, c.S5);
        p.WriteU32(c.S7 + 0x001Cu, c.S6); if (CpuTracking) PgxpCpu.Sw(22, c.S7 + 0x001Cu, c.S6);
        uint u11 = c.S6; c.S6 = c.S6 >> 16; if (CpuTracking) PgxpCpu.Srl(22, 22, 16, c.S6, u11);
        p.WriteU32(c.S7 + 0x0024u, c.S6); if (CpuTracking) PgxpCpu.Sw(22, c.S7 + 0x0024u, c.S6);
        uint u12 = Gte.Read(14); p.WriteU32(c.S7 + 0x0020u, u12); PgxpCpu.Swc2(14, c.S7 + 0x0020u, u12);
        // AVSZ4 averages the four depths; the result is shifted right 17 and subtracted from the
        // value at V1+0xF0 to get a slot index.
        Gte.Avsz4();
        c.V0 = Gte.Read(24); if (CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
        c.T8 = p.ReadU32(c.V1 + 0x00F0u); if (CpuTracking) PgxpCpu.Lw(24, c.V1 + 0x00F0u, c.T8);
        uint u13 = c.V0; c.V0 = c.V0 >> 17; if (CpuTracking) PgxpCpu.Srl(2, 2, 17, c.V0, u13);
        uint u14 = c.T8; uint u15 = c.V0; c.V0 = u14 - u15; if (CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, u14, u15);
        // The index times 4 is a byte offset clamped to 0..0x1FFC from FP; for example, 100 minus
        // 3 gives 97 and offset 388, a negative index gives FP itself, and 3000 gives 12000, which
        // is capped at FP+0x1FFC.
        if ((int)c.V0 >= 0) { uint v16 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v16); goto L_8003E488; }
        uint u16 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, u16);
        L_8003E484:
        c.V0 = 0x00000000u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        L_8003E488:
        uint u17 = c.V0; c.T8 = c.V0 - 0x1FFCu; if (CpuTracking) PgxpCpu.Addi(24, 2, unchecked((short)(ushort)0xE004u), c.T8, u17);
        if ((int)c.T8 <= 0) { uint v18 = c.V0; uint v19 = c.FP; c.V0 = v18 + v19; if (CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, v18, v19); goto L_8003E498; }
        uint u18 = c.V0; uint u19 = c.FP; c.V0 = u18 + u19; if (CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, u18, u19);
        L_8003E494:
        uint u20 = c.FP; c.V0 = c.FP + 0x1FFCu; if (CpuTracking) PgxpCpu.Addi(2, 30, (short)unchecked((ushort)0x1FFCu), c.V0, u20);
        L_8003E498:
        c.T8 = p.ReadU32(c.V0 + 0x0020u); if (CpuTracking) PgxpCpu.Lw(24, c.V0 + 0x0020u, c.T8);
        // The new header keeps 9 in its top byte, matching the nine words after it, and takes the
        // slot's old link in its low 24 bits; the slot then gets this packet's low 24 address
        // bits, so packets in one slot chain most-recent-first.
        c.T9 = 0x09000000u; if (CpuTracking) PgxpCpu.Lui(25, c.T9);
        uint u21 = c.T9; uint u22 = c.T8; c.T9 = u21 | u22; if (CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, u21, u22);
        p.WriteU32(c.S7 + 0x0000u, c.T9); if (CpuTracking) PgxpCpu.Sw(25, c.S7 + 0x0000u, c.T9);
        uint u23 = c.S7; c.T8 = c.S7 << 8; if (CpuTracking) PgxpCpu.Sll(24, 23, 8, c.T8, u23);
        uint u24 = c.T8; c.T8 = c.T8 >> 8; if (CpuTracking) PgxpCpu.Srl(24, 24, 8, c.T8, u24);
        c.T5 = p.ReadU32(c.SP + 0x001Cu); if (CpuTracking) PgxpCpu.Lw(13, c.SP + 0x001Cu, c.T5);
        p.WriteU32(c.V0 + 0x0020u, c.T8); if (CpuTracking) PgxpCpu.Sw(24, c.V0 + 0x0020u, c.T8);
        uint u25 = c.T5; c.T8 = c.T5 & 0xFFFFu; if (CpuTracking) PgxpCpu.Andi(24, 13, (ushort)0xFFFFu, c.T8, u25);
        // With a zero low half at SP+0x1C, record word +0 is the colour word as is; otherwise it
        // is depth-cued.
        if (c.T8 == 0u) { c.T0 = p.ReadU32(c.T4 + 0x0000u); if (CpuTracking) PgxpCpu.Lw(8, c.T4 + 0x0000u, c.T0); goto L_8003E500; }
        c.T0 = p.ReadU32(c.T4 + 0x0000u); if (CpuTracking) PgxpCpu.Lw(8, c.T4 + 0x0000u, c.T0);
        L_8003E4C4:
        c.A0 = p.ReadU32(c.SP + 0x0020u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 0x0020u, c.A0);
        Gte.Write(6, c.T0); if (CpuTracking) PgxpCpu.Mtc2(6, 8, c.T0);
        Gte.Write(8, c.T8); if (CpuTracking) PgxpCpu.Mtc2(8, 24, c.T8);
        // Bits 20–27, 12–19 and 4–11 of the word at SP+0x20 become three colour components, each
        // scaled by 16 through the 0x0FF0 mask, and are written to GTE control registers 21–23;
        // DPCS blends the record colour toward them by the factor in GTE 8, and the result is read
        // from GTE 22.
        uint u26 = c.A0; c.T1 = c.A0 >> 16; if (CpuTracking) PgxpCpu.Srl(9, 4, 16, c.T1, u26);
        uint u27 = c.A0; c.T2 = c.A0 >> 8; if (CpuTracking) PgxpCpu.Srl(10, 4, 8, c.T2, u27);
        uint u28 = c.T1; c.T1 = c.T1 & 0x0FF0u; if (CpuTracking) PgxpCpu.Andi(9, 9, (ushort)0x0FF0u, c.T1, u28);
        uint u29 = c.T2; c.T2 = c.T2 & 0x0FF0u; if (CpuTracking) PgxpCpu.Andi(10, 10, (ushort)0x0FF0u, c.T2, u29);
        uint u30 = c.A0; c.T3 = c.A0 & 0x0FF0u; if (CpuTracking) PgxpCpu.Andi(11, 4, (ushort)0x0FF0u, c.T3, u30);
        Gte.WriteControl(21, c.T1);
        Gte.WriteControl(22, c.T2);
        Gte.WriteControl(23, c.T3);
        Gte.Dpcs(12, false);
        c.T0 = Gte.Read(22); if (CpuTracking) PgxpCpu.Mfc2(8, 22, c.T0);
        L_8003E500:
        uint u31 = c.S7; c.S7 = c.S7 + 0x0028u; if (CpuTracking) PgxpCpu.Addi(23, 23, (short)unchecked((ushort)0x0028u), c.S7, u31);
        p.WriteU32(c.S7 + 0xFFFFFFDCu, c.T0); if (CpuTracking) PgxpCpu.Sw(8, c.S7 + 0xFFFFFFDCu, c.T0);
        uint u32 = c.T6; c.T6 = c.T6 - 1u; if (CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)(ushort)0xFFFFu), c.T6, u32);
        // T6 counts the remaining records down, so a count of 0 or less still draws one quad
        // before the loop exits.
        if ((int)c.T6 <= 0) goto L_8003E7EC;
        uint u33 = c.T4; c.T4 = c.T4 + 0x0018u; if (CpuTracking) PgxpCpu.Addi(12, 12, (short)unchecked((ushort)0x0018u), c.T4, u33);
        goto L_8003E3F4;
        L_8003E7EC:
        uint u34 = c.T4; c.T4 = c.T4 + 0x0018u; if (CpuTracking) PgxpCpu.Addi(12, 12, (short)unchecked((ushort)0x0018u), c.T4, u34);
        // Saving the advanced S7 at V1+0x14 makes the next caller append after these packets.
        L_8003E514:
        p.WriteU32(c.V1 + 0x0014u, c.S7); if (CpuTracking) PgxpCpu.Sw(23, c.V1 + 0x0014u, c.S7);
        return;
    }

    /// <summary>
    /// Stores the constant 0x800409C8 at V1+0x134 of the object in V1, then tail-calls
    /// func_8003D754 with the registers unchanged; this is the same step as the L_8003E39C entry
    /// inside func_8003E370.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8003E39C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.T8 = 0x80040000u; if (CpuTracking) PgxpCpu.Lui(24, c.T8);
        uint c0 = c.T8; c.T8 = c.T8 + 0x09C8u; if (CpuTracking) PgxpCpu.Addi(24, 24, (short)unchecked((ushort)0x09C8u), c.T8, c0);
        p.WriteU32(c.V1 + 0x0134u, c.T8); if (CpuTracking) PgxpCpu.Sw(24, c.V1 + 0x0134u, c.T8);
        func_8003D754(c, m);
        return;
    }
}
}
