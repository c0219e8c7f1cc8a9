/*
 * Computes a distance-based weight from a position held in three words at GP+96, GP+100 and
 * GP+104, and loads GTE translation registers from that same position. func_8003E520 shifts the
 * position right by 8 and subtracts a reference point read through V1. It then measures a clipped
 * Manhattan-style distance to two points read through A2 and adds the resulting weight into a
 * capped halfword at SP+28. func_8003E68C reads the word at SP+28 and picks a shift of 4 or 8 from
 * its bit 30. It then writes GTE control registers 5–7 from the GP words and the projection
 * distance H. func_8003E67C calls func_80041FD8 first and then runs the same steps as
 * func_8003E68C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Callers must set SP, GP, V1 and A2 beforehand. The net effect is that the halfword at SP+28
    /// becomes min(cap, old + max(0, 4096 - w1 - w2)), where w1 and w2 are the budgets worked out
    /// below and cap is 4096 or 3072; the word at SP+32 is also zeroed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E520(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // 8003E524	sw           $zero, 0x20($sp)
        mem.WriteU32(c.SP + 32, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
        // GTE control registers 21–23 are cleared; nothing in this method reads them back.
        Gte.WriteControl(21, 0); 
        Gte.WriteControl(22, 0); 
        Gte.WriteControl(23, 0); 
        // 8003E534	lw           $a1, 0x60($gp)
        c.A1 = mem.ReadU32(c.GP + 96);
        // The first argument of each PgxpCpu call is the MIPS register index (4 = A0, 5 = A1, 7 =
        // A3, 24 = T8, 25 = T9, 2 = V0), so the precision shadow follows every register write.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 96, c.A1);
        // 8003E538	lw           $t8, 0x64($gp)
        c.T8 = mem.ReadU32(c.GP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.GP + 100, c.T8);
        // 8003E53C	lw           $a0, 0x68($gp)
        c.A0 = mem.ReadU32(c.GP + 104);
        // Each of the three words is arithmetic-shifted right by 8, keeping the sign, so 0x12300
        // becomes 0x123; the words at V1+52, V1+56 and V1+60 are then subtracted to give the
        // deltas A1, T8 and A0.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 104, c.A0);
        // 8003E540	sra          $a1, $a1, 8
        { uint __prev = c.A1; c.A1 = (uint)((int)c.A1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, __prev); }
        // 8003E544	sra          $t8, $t8, 8
        { uint __prev = c.T8; c.T8 = (uint)((int)c.T8 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 8, c.T8, __prev); }
        // 8003E548	sra          $a0, $a0, 8
        { uint __prev = c.A0; c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, __prev); }
        // 8003E54C	lw           $t9, 0x34($v1)
        c.T9 = mem.ReadU32(c.V1 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 52, c.T9);
        // 8003E550	lw           $a3, 0x38($v1)
        c.A3 = mem.ReadU32(c.V1 + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 56, c.A3);
        // 8003E554	subu         $a1, $a1, $t9
        { uint __a = c.A1, __b = c.T9; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 25, c.A1, __a, __b); }
        // 8003E558	lw           $t9, 0x3C($v1)
        c.T9 = mem.ReadU32(c.V1 + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 60, c.T9);
        // 8003E55C	subu         $t8, $t8, $a3
        { uint __a = c.T8, __b = c.A3; c.T8 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 7, c.T8, __a, __b); }
        // 8003E560	subu         $a0, $a0, $t9
        { uint __a = c.A0, __b = c.T9; c.A0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 25, c.A0, __a, __b); }
        // 8003E564	sll          $t8, $t8, 16
        { uint __prev = c.T8; c.T8 = c.T8 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, __prev); }
        // 8003E568	andi         $a1, $a1, 0xFFFF
        { uint __prev = c.A1; c.A1 = c.A1 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0xFFFF, c.A1, __prev); }
        // 8003E56C	or           $t8, $t8, $a1
        { uint __a = c.T8, __b = c.A1; c.T8 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, __a, __b); }
        // 8003E570	lw           $t9, 0x50($a2)
        c.T9 = mem.ReadU32(c.A2 + 80);
        // T8 now packs the second delta in its upper halfword and the low 16 bits of the first
        // delta below it. Subtracting the packed word at A2+80 in one step makes T9's high half
        // that axis's difference, one lower when the low halves borrow.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 80, c.T9);
        // 8003E574	lw           $a1, 0x54($a2)
        c.A1 = mem.ReadU32(c.A2 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 84, c.A1);
        // 8003E578	li           $a3, 9200
        c.A3 = 9200; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // 8003E57C	subu         $a1, $a0, $a1
        { uint __a = c.A0, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 5, c.A1, __a, __b); }
        { uint __a = c.T8, __b = c.T9; c.T9 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, __a, __b); }
        // A1 becomes the absolute value of (A0 minus the word at A2+84), and the budget in A3
        // starts at 9200 and loses it.
        if ((int)c.A1 < 0) {
            uint __a = 0U, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __a, __b);
        }
        { uint __a = c.A3, __b = c.A1; c.A3 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 5, c.A3, __a, __b); }
        { uint __prev = c.T9; c.A1 = (uint)((int)c.T9 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 25, 16, c.A1, __prev); }
        // Each axis is subtracted only while the budget is still non-negative, and the 800 penalty
        // is taken only after two axes fit. Example: deltas 1000, 2000 and 3000 give 9200 - 1000 -
        // 2000 - 800 - 3000 = 2400.
        if ((int)c.A3 >= 0) {
            { uint __prev = c.T9; c.T9 = c.T9 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, __prev); }
            // The upper halfword was already taken into A1; shifting T9 left 16 lets the next sra
            // 16 pull out the sign-extended low-halfword difference.
            if ((int)c.A1 < 0) {
                uint __a = 0U, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __a, __b);
            }
            { uint __a = c.A3, __b = c.A1; c.A3 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 5, c.A3, __a, __b); }
            { uint __prev = c.T9; c.A1 = (uint)((int)c.T9 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 25, 16, c.A1, __prev); }
            if ((int)c.A3 >= 0) {
                { uint __prev = c.A3; c.A3 = c.A3 - 800; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -800, c.A3, __prev); }
                if ((int)c.A1 < 0) {
                    uint __a = 0U, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __a, __b);
                }
                { uint __a = c.A3, __b = c.A1; c.A3 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 5, c.A3, __a, __b); }
            }
        }
        // An early exit leaves the budget negative, so it is clamped to 0 and a far point
        // contributes nothing.
        if ((int)c.A3 < 0) {
            c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        // The same budget computation runs against the second point, packed at A2+88 with its
        // third axis at A2+92, using V0 as the budget.
        c.T9 = mem.ReadU32(c.A2 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 88, c.T9);
        c.A1 = mem.ReadU32(c.A2 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 92, c.A1);
        c.V0 = 9200; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        { uint __a = c.A0, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 5, c.A1, __a, __b); }
        { uint __a = c.T8, __b = c.T9; c.T9 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, __a, __b); }
        if ((int)c.A1 < 0) {
            uint __a = 0U, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __a, __b);
        }
        { uint __a = c.V0, __b = c.A1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __a, __b); }
        { uint __prev = c.T9; c.A1 = (uint)((int)c.T9 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 25, 16, c.A1, __prev); }
        if ((int)c.V0 >= 0) {
            { uint __prev = c.T9; c.T9 = c.T9 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, __prev); }
            if ((int)c.A1 < 0) {
                uint __a = 0U, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __a, __b);
            }
            { uint __a = c.V0, __b = c.A1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __a, __b); }
            { uint __prev = c.T9; c.A1 = (uint)((int)c.T9 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 25, 16, c.A1, __prev); }
            if ((int)c.V0 >= 0) {
                { uint __prev = c.V0; c.V0 = c.V0 - 800; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -800, c.V0, __prev); }
                if ((int)c.A1 < 0) {
                    uint __a = 0U, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __a, __b);
                }
                { uint __a = c.V0, __b = c.A1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __a, __b); }
            }
        }
        if ((int)c.V0 < 0) {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        { uint __a = c.A3, __b = c.V0; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 2, c.A1, __a, __b); }
        // The two budgets are summed, subtracted from 4096 and floored at 0; budgets 2400 and 0
        // give 1696.
        c.T9 = 4096; if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
        { uint __a = c.T9, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 25, 5, c.A1, __a, __b); }
        if ((int)c.A1 < 0) {
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // That amount is added to the signed halfword at SP+28, so 2000 + 1696 = 3696.
        c.T9 = (uint)(short)mem.ReadU16(c.SP + 28); 
        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.SP + 28, c.T9);
        // A0 is built as a fixed global address, and the word loaded from it is compared with GP
        // below.
        c.A0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __prev = c.A0; c.A0 = c.A0 + 2704; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2704, c.A0, __prev); }
        { uint __a = c.A1, __b = c.T9; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, __a, __b); }
        { uint __prev = c.A1; c.T9 = c.A1 - 4096; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 5, -4096, c.T9, __prev); }
        c.A0 = mem.ReadU32(c.A0); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
        // The 4096 cap is applied first. The 3072 cap applies only when that global word equals
        // GP, so 3696 would become 3072 there and stay 3696 otherwise.
        if ((int)c.T9 > 0) {
            c.A1 = 4096; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        { uint __prev = c.A1; c.T9 = c.A1 - 3072; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 5, -3072, c.T9, __prev); }
        if (c.A0 == c.GP && (int)c.T9 > 0) {
            c.A1 = 3072; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // Only the low 16 bits of A1 are stored back to SP+28.
        mem.WriteU16(c.SP + 28, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 28, c.A1);
    }

    /// <summary>
    /// RA is saved at V1+100 and set to the guest return address of the jal before func_80041FD8
    /// runs, then reloaded from V1+100. V1 must therefore point to the same record after the call.
    /// The remaining steps match func_8003E68C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E67C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // 8003E67C	sw           $ra, 0x64($v1)
        mem.WriteU32(c.V1 + 100, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100, c.RA);
        c.RA = 2147739272; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // 8003E684	jal          func_80041FD8
        func_80041FD8(c, m);
        // 8003E688	lw           $ra, 0x64($v1)
        c.RA = mem.ReadU32(c.V1 + 100); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100, c.RA);
        // 8003E68C	lw           $t8, 0x1C($sp)
        c.T8 = mem.ReadU32(c.SP + 28); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 28, c.T8);
        // 8003E690	lw           $t5, 0x60($gp)
        c.T5 = mem.ReadU32(c.GP + 96); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.GP + 96, c.T5);
        // 8003E694	lw           $t6, 0x64($gp)
        c.T6 = mem.ReadU32(c.GP + 100); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.GP + 100, c.T6);
        // 8003E698	sll          $t8, $t8, 1
        { uint __prev = c.T8; c.T8 = c.T8 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, __prev); }
        // 8003E69C	bltz         $t8, .L8003E6B4
        if ((int)c.T8 < 0) {
            // The shift moved bit 30 of the SP+28 word into the sign bit. When it is set, the two
            // GP words keep 4 more low bits (shift 4 instead of 8) and H is multiplied by 16 to
            // match; a word of 4096 gives 256 instead of 16.
            c.T7 = Gte.ReadControl(26); 
            // T7 came from a GTE read rather than CPU arithmetic, so its PGXP shadow is
            // invalidated instead of tracked.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
            // 8003E6B4	sra          $t5, $t5, 4
            { uint __prev = c.T5; c.T5 = (uint)((int)c.T5 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 4, c.T5, __prev); }
            // 8003E6B0	sra          $t6, $t6, 4
            { uint __prev = c.T6; c.T6 = (uint)((int)c.T6 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 4, c.T6, __prev); }
            // 8003E6BC	sll          $t7, $t7, 4
            { uint __prev = c.T7; c.T7 = c.T7 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 4, c.T7, __prev); }
        } else {
            // 8003E6A0	cfc2         $t7, $ProjectionPlaneDistanceH
            c.T7 = Gte.ReadControl(26); 
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
            // 8003E6A4	sra          $t5, $t5, 8
            { uint __prev = c.T5; c.T5 = (uint)((int)c.T5 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 8, c.T5, __prev); }
            // 8003E6A8	sra          $t6, $t6, 8
            { uint __prev = c.T6; c.T6 = (uint)((int)c.T6 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 8, c.T6, __prev); }
        }
        // 8003E6C8	negu         $t6, $t6
        { uint __a = 0U, __b = c.T6; c.T6 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 0, 14, c.T6, __a, __b); }
        // Control registers 5, 6 and 7 receive the first value, the negated second value and H;
        // the negation applies after either branch.
        Gte.WriteControl(5, c.T5);
        Gte.WriteControl(6, c.T6);
        Gte.WriteControl(7, c.T7);
        // 8003E6D8	jr           $ra
        return;
    }

    /// <summary>
    /// Reads the words at SP+28, GP+96 and GP+100 and writes only GTE control registers 5–7, not
    /// memory. func_8003E67C performs the same steps after its call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E68C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // 8003E68C	lw           $t8, 0x1C($sp)
        c.T8 = mem.ReadU32(c.SP + 28); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 28, c.T8);
        // 8003E690	lw           $t5, 0x60($gp)
        c.T5 = mem.ReadU32(c.GP + 96); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.GP + 96, c.T5);
        // 8003E694	lw           $t6, 0x64($gp)
        c.T6 = mem.ReadU32(c.GP + 100); 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.GP + 100, c.T6);
        // 8003E698	sll          $t8, $t8, 1
        { uint __prev = c.T8; c.T8 = c.T8 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, __prev); }
        // 8003E69C	bltz         $t8, .L8003E6B4
        if ((int)c.T8 < 0) {
            // With bit 30 set, H from control register 26 is shifted left 4, so 256 becomes 4096.
            c.T7 = Gte.ReadControl(26); 
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
            // 8003E6B4	sra          $t5, $t5, 4
            { uint __prev = c.T5; c.T5 = (uint)((int)c.T5 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 4, c.T5, __prev); }
            // 8003E6B0	sra          $t6, $t6, 4
            { uint __prev = c.T6; c.T6 = (uint)((int)c.T6 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 4, c.T6, __prev); }
            // 8003E6BC	sll          $t7, $t7, 4
            { uint __prev = c.T7; c.T7 = c.T7 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 4, c.T7, __prev); }
        } else {
            // 8003E6A0	cfc2         $t7, $ProjectionPlaneDistanceH
            c.T7 = Gte.ReadControl(26); 
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
            // 8003E6A4	sra          $t5, $t5, 8
            { uint __prev = c.T5; c.T5 = (uint)((int)c.T5 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 8, c.T5, __prev); }
            // 8003E6A8	sra          $t6, $t6, 8
            { uint __prev = c.T6; c.T6 = (uint)((int)c.T6 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 8, c.T6, __prev); }
        }
        // 8003E6C8	negu         $t6, $t6
        { uint __a = 0U, __b = c.T6; c.T6 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 0, 14, c.T6, __a, __b); }
        // In the shift-8 path a word of 0x800 at GP+100 gives -8 in register 6.
        Gte.WriteControl(5, c.T5);
        Gte.WriteControl(6, c.T6);
        Gte.WriteControl(7, c.T7);
        // 8003E6D8	jr           $ra
        return;
    }
}
