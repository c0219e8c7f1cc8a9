/*
 * Copies GTE data registers 12–14 and 17–19 (the screen XY FIFO and SZ1–SZ3 on PlayStation
 * hardware) and some CPU registers into a block addressed by V1. It then blends two records at T9
 * and A0 into a record at T8. The point of the blend is where the upper halfword reaches the
 * halfword stored at V1+292. func_800407B8 fills the V1 block. func_8004081C and func_80040840
 * each save RA at V1+92, call func_800408BC and then finish bytes 8–10 of the output.
 * func_800408BC leaves a 16.16 fraction in A3 for those callers and blends the other output fields
 * with it. It compares the word func_800407B8 stores at V1+88 with S1 to decide whether bytes 12
 * and 13 are blended. Each step is mirrored to the Pgxp tracker so precision data follows the
 * values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using Pgxp = RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // ============================================================
    // Function: func_800407B8
    // ============================================================
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800407B8(CpuContext c, IMemory m64) {
        // The cast requires the memory object to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        var m = (PSMemory)m64;
        // GTE values are stored in pairs 28 bytes apart: SXY0 with SZ1 at 132/136, SXY1 with SZ2
        // at 160/164, SXY2 with SZ3 at 188/192.
        var w_c12 = Gte.Read(12);
        m.WriteU32(c.V1 + 132u, w_c12);
        // Unlike the CPU stores below, the Swc2 shadow call is not guarded by CpuTracking, so the
        // tracker is told of every GTE store.
        Pgxp.PgxpCpu.Swc2(12, c.V1 + 132u, w_c12);
        var w_c17 = Gte.Read(17);
        m.WriteU32(c.V1 + 136u, w_c17);
        Pgxp.PgxpCpu.Swc2(17, c.V1 + 136u, w_c17);
        var w_c13 = Gte.Read(13);
        m.WriteU32(c.V1 + 160u, w_c13);
        Pgxp.PgxpCpu.Swc2(13, c.V1 + 160u, w_c13);
        var w_c18 = Gte.Read(18);
        m.WriteU32(c.V1 + 164u, w_c18);
        Pgxp.PgxpCpu.Swc2(18, c.V1 + 164u, w_c18);
        var w_c14 = Gte.Read(14);
        m.WriteU32(c.V1 + 188u, w_c14);
        Pgxp.PgxpCpu.Swc2(14, c.V1 + 188u, w_c14);
        var w_c19 = Gte.Read(19);
        m.WriteU32(c.V1 + 192u, w_c19);
        Pgxp.PgxpCpu.Swc2(19, c.V1 + 192u, w_c19);
        // T5, T6 and T7 go to 120, 148 and 176, the same 28-byte stride as the GTE pairs. The
        // first Pgxp argument is the MIPS register number: 13, 14 and 15 are T5–T7, and 0 is the
        // zero register.
        m.WriteU32(c.V1 + 120u, c.T5);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(13, c.V1 + 120u, c.T5);
        m.WriteU32(c.V1 + 148u, c.T6);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(14, c.V1 + 148u, c.T6);
        m.WriteU32(c.V1 + 176u, c.T7);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(15, c.V1 + 176u, c.T7);
        // Words at 204 and 220 are cleared on every call, before the branch.
        m.WriteU32(c.V1 + 204u, 0x0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(0, c.V1 + 204u, 0x0);
        m.WriteU32(c.V1 + 220u, 0x0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(0, c.V1 + 220u, 0x0);
        // Both branches store A2 at V1+88, which func_800408BC later loads and compares with S1.
        // Only when A2 differs from S1 are the three words before A2 copied.
        if (c.A2 == c.S1) {
            m.WriteU32(c.V1 + 88u, c.A2);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(6, c.V1 + 88u, c.A2);
        } else {
            m.WriteU32(c.V1 + 88u, c.A2);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(6, c.V1 + 88u, c.A2);
            // The words at A2-12, A2-8 and A2-4 go to 256, 260 and 264. The low halfword of each
            // also goes to 124, 152 and 180, one per 28-byte slot.
            c.A1 = m.ReadU32(c.A2 - 12u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(5, c.A2 - 12u, c.A1);
            c.A3 = m.ReadU32(c.A2 - 8u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(7, c.A2 - 8u, c.A3);
            m.WriteU32(c.V1 + 256u, c.A1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(5, c.V1 + 256u, c.A1);
            m.WriteU16(c.V1 + 124u, (ushort)c.A1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sh(5, c.V1 + 124u, c.A1);
            m.WriteU32(c.V1 + 260u, c.A3);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(7, c.V1 + 260u, c.A3);
            // A1 is reused for the third word only after the first word's stores at 256 and 124,
            // so these loads and stores cannot be reordered freely.
            c.A1 = m.ReadU32(c.A2 - 4u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(5, c.A2 - 4u, c.A1);
            m.WriteU16(c.V1 + 152u, (ushort)c.A3);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sh(7, c.V1 + 152u, c.A3);
            m.WriteU32(c.V1 + 264u, c.A1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(5, c.V1 + 264u, c.A1);
            m.WriteU16(c.V1 + 180u, (ushort)c.A1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sh(5, c.V1 + 180u, c.A1);
            // old_s2 keeps the pre-add V1 for the tracker. On this path A2 ends pointing at
            // V1+268; on the equal path A2 keeps its value.
            var old_s2 = c.V1;
            c.A2 = c.V1 + 268u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(6, 3, 268, c.A2, old_s2);
        }
    }

    // ============================================================
    // Function: func_8004081C
    // ============================================================
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004081C(CpuContext c, IMemory m64) {
        var m = (PSMemory)m64;
        // V1+92 serves as the RA save slot. func_800408BC reads only offsets 88 and 292 of the V1
        // block, so the saved RA survives the call.
        m.WriteU32(c.V1 + 92u, c.RA);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(31, c.V1 + 92u, c.RA);
        // RA gets the constant return address a jump-and-link would leave; the saved caller RA is
        // reloaded right after the call.
        c.RA = 0x80040828;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(31, c.RA);
        func_800408BC(c, m64);
        c.RA = m.ReadU32(c.V1 + 92u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(31, c.V1 + 92u, c.RA);
        // Instead of blending bytes 8–10 as func_80040840 does, this path sets them to 0xFF.
        // InvalidateMem drops any tracked precision for those bytes.
        c.V0 = 0xFF;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU8(c.T8 + 8u, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.InvalidateMem(c.T8 + 8u, c.V0);
        m.WriteU8(c.T8 + 9u, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.InvalidateMem(c.T8 + 9u, c.V0);
        m.WriteU8(c.T8 + 10u, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.InvalidateMem(c.T8 + 10u, c.V0);
    }

    // ============================================================
    // Function: func_80040840
    // ============================================================
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040840(CpuContext c, IMemory m64) {
        var m = (PSMemory)m64;
        // Same RA save and call as func_8004081C. The call leaves the 16.16 fraction in A3, which
        // the three byte blends below use.
        m.WriteU32(c.V1 + 92u, c.RA);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(31, c.V1 + 92u, c.RA);
        c.RA = 0x8004084C;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(31, c.RA);
        func_800408BC(c, m64);
        // Each of bytes 8, 9 and 10 becomes a + ((b - a) * A3 >> 16), with a from T9 and b from
        // A0. Example: a = 100, b = 200, A3 = 0x8000 gives 100 * 0x8000 = 0x320000, >> 16 = 50, so
        // 150 is stored.
        c.A1 = m.ReadU8(c.T9 + 8u);
        // Byte loads carry no tracked precision, so the tracker just invalidates the destination
        // register (5 is A1, 2 is V0).
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Invalidate(5);
        c.V0 = m.ReadU8(c.A0 + 8u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Invalidate(2);
        // The RA reload sits between the loads and the arithmetic but does not feed into it.
        c.RA = m.ReadU32(c.V1 + 92u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(31, c.V1 + 92u, c.RA);
        var s_c0040894 = c.V0;
        var t_c0040894 = c.A1;
        // Byte loads are zero-extended, so b - a lies in -255..255 and the signed multiply handles
        // a negative difference. Only the low byte of the sum is stored.
        c.V0 = s_c0040894 - t_c0040894;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c0040894, t_c0040894);
        var buf = c.V0;
        // The cast leaves A3 unchanged. The multiply treats both operands as signed int and fills
        // HI:LO, but only LO is used, so a product beyond 32 bits is truncated before the shift.
        c.A3 = (uint)c.A3;
        var p = (long)(int)buf * (long)(int)c.A3;
        c.LO = (uint)p;
        c.HI = (uint)(p >> 32);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf, c.A3, true);
        c.V0 = c.LO;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
        var s_c00408a0 = c.V0;
        // The arithmetic shift by 16 drops the fraction bits of the 16.16 product and keeps its
        // sign.
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c00408a0);
        var s_c00408a4 = c.V0;
        var t_c00408a4 = c.A1;
        c.V0 = s_c00408a4 + t_c00408a4;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c00408a4, t_c00408a4);
        m.WriteU8(c.T8 + 8u, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.InvalidateMem(c.T8 + 8u, c.V0);
        c.A1 = m.ReadU8(c.T9 + 9u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Invalidate(5);
        c.V0 = m.ReadU8(c.A0 + 9u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Invalidate(2);
        var s_c00408b4 = c.V0;
        var t_c00408b4 = c.A1;
        c.V0 = s_c00408b4 - t_c00408b4;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c00408b4, t_c00408b4);
        var buf_1 = c.V0;
        c.A3 = (uint)c.A3;
        var p_1 = (long)(int)buf_1 * (long)(int)c.A3;
        c.LO = (uint)p_1;
        c.HI = (uint)(p_1 >> 32);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf_1, c.A3, true);
        c.V0 = c.LO;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
        var s_c00408c0 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c00408c0);
        var s_c00408c4 = c.V0;
        var t_c00408c4 = c.A1;
        c.V0 = s_c00408c4 + t_c00408c4;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c00408c4, t_c00408c4);
        m.WriteU8(c.T8 + 9u, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.InvalidateMem(c.T8 + 9u, c.V0);
        c.A1 = m.ReadU8(c.T9 + 10u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Invalidate(5);
        c.V0 = m.ReadU8(c.A0 + 10u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Invalidate(2);
        var s_c00408d4 = c.V0;
        var t_c00408d4 = c.A1;
        c.V0 = s_c00408d4 - t_c00408d4;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c00408d4, t_c00408d4);
        var buf_2 = c.V0;
        c.A3 = (uint)c.A3;
        var p_2 = (long)(int)buf_2 * (long)(int)c.A3;
        c.LO = (uint)p_2;
        c.HI = (uint)(p_2 >> 32);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf_2, c.A3, true);
        c.V0 = c.LO;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
        var s_c00408e0 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c00408e0);
        var s_c00408e4 = c.V0;
        var t_c00408e4 = c.A1;
        c.V0 = s_c00408e4 + t_c00408e4;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c00408e4, t_c00408e4);
        m.WriteU8(c.T8 + 10u, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.InvalidateMem(c.T8 + 10u, c.V0);
    }

    // ============================================================
    // Function: func_800408BC
    // ============================================================
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800408BC(CpuContext c, IMemory m64) {
        var m = (PSMemory)m64;
        // A1 keeps only the upper halfword of the word at T9, still in the high bits. The
        // subtraction then has no borrow from the low half, and (V0 - A1) >> 16 is the difference
        // of the two upper halfwords, wrapped to 16 bits and sign-extended.
        c.A1 = m.ReadU32(c.T9);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(5, c.T9, c.A1);
        c.V0 = m.ReadU32(c.A0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
        // The Lui constant serves only as the mask; A3 is reloaded from V1+292 right after.
        c.A3 = 0xFFFF0000u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(7, c.A3);
        var s_c00408dc = c.A1;
        var t_c00408dc = c.A3;
        c.A1 = s_c00408dc & t_c00408dc;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Bitwise(5, 5, 7, c.A1, s_c00408dc, t_c00408dc);
        c.A3 = m.ReadU32(c.V1 + 292u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(7, c.V1 + 292u, c.A3);
        var s_c00408ec = c.V0;
        var t_c00408ec = c.A1;
        c.V0 = s_c00408ec - t_c00408ec;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c00408ec, t_c00408ec);
        var s_c00408f0 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c00408f0);
        // The low halfword of the V1+292 word is written to T8+2 unchanged, so the output's upper
        // halfword is exactly that target.
        m.WriteU16(c.T8 + 2u, (ushort)c.A3);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sh(7, c.T8 + 2u, c.A3);
        var s_c00408f8 = c.A3;
        // A3 becomes (target - T9 upper half) << 16, the 16.16 numerator. Example: upper halves 10
        // at T9 and 30 at A0 with target 15 give divisor 20 and numerator 5 << 16 = 327680. The
        // quotient is 16384 = 0x4000, a quarter.
        c.A3 = c.A3 << 16;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sll(7, 7, 16, c.A3, s_c00408f8);
        var s_c00408fc = c.A3;
        var t_c00408ec_1 = c.A1;
        c.A3 = s_c00408fc - t_c00408ec_1;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(7, 7, 5, c.A3, s_c00408fc, t_c00408ec_1);
        // A1 is loaded before the divide; it is compared with S1 only after the divide completes.
        c.A1 = m.ReadU32(c.V1 + 88u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(5, c.V1 + 88u, c.A1);
        var s_900 = c.A3;
        var s_904 = c.V0;
        var d_904 = (uint)(int)(int)s_904;
        // When h0 equals h1 the divisor is zero and LO and HI get the hardware's result: LO all
        // ones (1 for a negative dividend) and HI the dividend.
        if (d_904 != 0u) {
            // Dividing 0x80000000 by -1 is the single overflowing case. It is given the fixed
            // hardware result here because C# would throw OverflowException.
            if (s_900 == 0x80000000u && d_904 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
            else { c.LO = (uint)((int)s_900 / (int)d_904); c.HI = (uint)((int)s_900 % (int)d_904); }
        } else { c.LO = (int)s_900 < 0 ? 1u : 0xFFFFFFFFu; c.HI = s_900; }
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Div(7, 2, c.HI, c.LO, c.A3, c.V0, true);
        // Both branches move the quotient into A3. Bytes 12 and 13 are blended only when the word
        // at V1+88 differs from S1; otherwise T8+12 and T8+13 are left untouched.
        if (c.A1 == c.S1) {
            c.A3 = c.LO;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
        } else {
            c.A3 = c.LO;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
            // Same byte blend as in func_80040840, with the fresh quotient in A3 as the fraction.
            c.A1 = m.ReadU8(c.T9 + 12u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Invalidate(5);
            c.V0 = m.ReadU8(c.A0 + 12u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Invalidate(2);
            var s_c004008ac = c.V0;
            var t_c004008ac = c.A1;
            c.V0 = s_c004008ac - t_c004008ac;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c004008ac, t_c004008ac);
            var buf = c.V0;
            c.A3 = (uint)c.A3;
            var p = (long)(int)buf * (long)(int)c.A3;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf, c.A3, true);
            c.V0 = c.LO;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
            var s_c004008b8 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 16);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c004008b8);
            var s_c004008bc = c.V0;
            var t_c004008bc = c.A1;
            c.V0 = s_c004008bc + t_c004008bc;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c004008bc, t_c004008bc);
            m.WriteU8(c.T8 + 12u, (byte)c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.InvalidateMem(c.T8 + 12u, c.V0);
            c.A1 = m.ReadU8(c.T9 + 13u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Invalidate(5);
            c.V0 = m.ReadU8(c.A0 + 13u);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Invalidate(2);
            var s_c004008cc = c.V0;
            var t_c004008cc = c.A1;
            c.V0 = s_c004008cc - t_c004008cc;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c004008cc, t_c004008cc);
            var buf_1 = c.V0;
            c.A3 = (uint)c.A3;
            var p_1 = (long)(int)buf_1 * (long)(int)c.A3;
            c.LO = (uint)p_1;
            c.HI = (uint)(p_1 >> 32);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf_1, c.A3, true);
            c.V0 = c.LO;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
            var s_c004008d8 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 16);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c004008d8);
            var s_c004008dc = c.V0;
            var t_c004008dc = c.A1;
            c.V0 = s_c004008dc + t_c004008dc;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c004008dc, t_c004008dc);
            m.WriteU8(c.T8 + 13u, (byte)c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.InvalidateMem(c.T8 + 13u, c.V0);
        }
        // The lower halfwords are loaded sign-extended, so the difference is signed and the
        // blended value is stored back as a halfword at T8+0.
        c.A1 = (uint)(short)m.ReadU16(c.T9);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lh(5, c.T9, c.A1);
        c.V0 = (uint)(short)m.ReadU16(c.A0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lh(2, c.A0, c.V0);
        var s_c004014c8 = c.V0;
        var t_c004014c8 = c.A1;
        c.V0 = s_c004014c8 - t_c004014c8;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c004014c8, t_c004014c8);
        var buf_2 = c.V0;
        c.A3 = (uint)c.A3;
        var p_2 = (long)(int)buf_2 * (long)(int)c.A3;
        c.LO = (uint)p_2;
        c.HI = (uint)(p_2 >> 32);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf_2, c.A3, true);
        c.V0 = c.LO;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
        var s_c004000d4 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c004000d4);
        var s_c004000d8 = c.V0;
        var t_c004000d8 = c.A1;
        c.V0 = s_c004000d8 + t_c004000d8;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c004000d8, t_c004000d8);
        m.WriteU16(c.T8 + 0u, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sh(2, c.T8 + 0u, c.V0);
        // The words at +4 are blended with full 32-bit operands. The product is kept only to 32
        // bits, so a large difference wraps before the shift. For example, 0x40000 times A3 =
        // 0x4000 is 0x100000000, and LO is 0.
        c.A1 = m.ReadU32(c.T9 + 4u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(5, c.T9 + 4u, c.A1);
        c.V0 = m.ReadU32(c.A0 + 4u);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
        var s_c004000e8 = c.V0;
        var t_c004000e8 = c.A1;
        c.V0 = s_c004000e8 - t_c004000e8;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, s_c004000e8, t_c004000e8);
        var buf_3 = c.V0;
        c.A3 = (uint)c.A3;
        var p_3 = (long)(int)buf_3 * (long)(int)c.A3;
        c.LO = (uint)p_3;
        c.HI = (uint)(p_3 >> 32);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mult(2, 7, c.HI, c.LO, buf_3, c.A3, true);
        c.V0 = c.LO;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
        var s_c004000f4 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, s_c004000f4);
        var s_c004000f8 = c.V0;
        var t_c004000f8 = c.A1;
        c.V0 = s_c004000f8 + t_c004000f8;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, s_c004000f8, t_c004000f8);
        // Unlike the other blended fields, this result is stored as a full word.
        m.WriteU32(c.T8 + 4u, c.V0);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(2, c.T8 + 4u, c.V0);
    }
}
