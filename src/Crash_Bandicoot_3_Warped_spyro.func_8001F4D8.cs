/*
 * Walks a zero-terminated list of object pointers and, for each object near a reference point,
 * builds a 0x38-byte draw record in a buffer. The reference position and a 3×3 matrix come from a
 * block at 0x80113038. Each object's offset from that position is first range-checked, then
 * rotated on the geometry coprocessor (Gte) and tested against depth and side limits that grow
 * with the object's size byte. Objects that pass get byte 0x51 set to 1, a packed flag word, two
 * sub-record pointers and a matrix turned by up to three per-object angles. Some objects are also
 * added as 8-byte entries to a second list whose cursor is kept at 0x80112188. All saved registers
 * are put back from a fixed save area before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {

        /// <summary>
        /// Uses the CPU context registers both as MIPS registers and as scratch. Each operation is
        /// followed by a PgxpCpu call when Pgxp.CpuTracking is on, so that tracker stays in step
        /// with the value just produced. Those calls never change c or memory themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001F4D8(CpuContext c, IMemory m) {
            // The body needs PSMemory-only members such as ReadU8 and WriteU16, so this cast
            // throws if another IMemory is passed.
            PSMemory mem = (PSMemory)m;
// Twelve registers (S0–S7, GP, SP, FP, RA) are stored at 0x801142C0..0x801142EC because the loop
// below uses all of them as scratch. The block at the end reloads them from the same offsets.
c.At = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
uint ab_1 = c.At; c.At = c.At + 0x42C0; if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)0x42C0), c.At, ab_1); }
mem.WriteU32(c.At, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At, c.S0); }
mem.WriteU32(c.At + 0x4, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.At + 0x4, c.S1); }
mem.WriteU32(c.At + 0x8, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.At + 0x8, c.S2); }
mem.WriteU32(c.At + 0xC, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.At + 0xC, c.S3); }
mem.WriteU32(c.At + 0x10, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.At + 0x10, c.S4); }
mem.WriteU32(c.At + 0x14, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.At + 0x14, c.S5); }
mem.WriteU32(c.At + 0x18, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.At + 0x18, c.S6); }
mem.WriteU32(c.At + 0x1C, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.At + 0x1C, c.S7); }
mem.WriteU32(c.At + 0x20, c.GP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(28, c.At + 0x20, c.GP); }
mem.WriteU32(c.At + 0x24, c.SP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(29, c.At + 0x24, c.SP); }
mem.WriteU32(c.At + 0x28, c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.At + 0x28, c.FP); }
mem.WriteU32(c.At + 0x2C, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.At + 0x2C, c.RA); }
// Loads the word at 0x80112188 into LO. It is the write cursor of the second list: each appended
// entry moves it on by 8, and it is stored back after the loop.
c.At = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
uint ac_2 = c.At; c.At = c.At + 0x2180; if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)0x2180), c.At, ac_2); }
c.At = mem.ReadU32(c.At + 0x8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.At + 0x8, c.At); }
// FP ends up at 0x80109BDC + 0x1600 = 0x8010B1DC, the first output record. RA is set to 0x80109BDC
// + 0x2200 = 0x8010BDDC before FP moves, and walks the pointer list. The order matters because RA
// is derived from FP's intermediate value.
c.FP = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(30, c.FP); }
uint ad_3 = c.FP; c.FP = c.FP - 0x6424; if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, unchecked((short)-25636), c.FP, ad_3); }
uint ae_4 = c.FP; c.RA = c.FP + 0x2200; if (Pgxp.CpuTracking) { PgxpCpu.Addi(31, 30, unchecked((short)8704), c.RA, ae_4); }
uint af_5 = c.FP; c.FP = c.FP + 0x1600; if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, unchecked((short)5632), c.FP, af_5); }
c.LO = c.At; if (Pgxp.CpuTracking) { PgxpCpu.Mtlo(1, c.LO, c.LO); }
// T9 points at 0x80113038. S2, S3 and S4 get the reference x, y, z from +0x28..+0x30, and S5–S7,
// T8, T9 get the five packed matrix words from +0x0..+0x10. T9 is read last because it is also the
// base register.
c.T9 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
uint ag_6 = c.T9; c.T9 = c.T9 + 0x3038; if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, unchecked((short)12344), c.T9, ag_6); }
c.S2 = mem.ReadU32(c.T9 + 0x28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.T9 + 0x28, c.S2); }
c.S3 = mem.ReadU32(c.T9 + 0x2C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.T9 + 0x2C, c.S3); }
c.S4 = mem.ReadU32(c.T9 + 0x30); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.T9 + 0x30, c.S4); }
c.S5 = mem.ReadU32(c.T9); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.T9, c.S5); }
c.S6 = mem.ReadU32(c.T9 + 0x4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.T9 + 0x4, c.S6); }
c.S7 = mem.ReadU32(c.T9 + 0x8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.T9 + 0x8, c.S7); }
c.T8 = mem.ReadU32(c.T9 + 0xC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.T9 + 0xC, c.T8); }
c.T9 = mem.ReadU32(c.T9 + 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.T9 + 0x10, c.T9); }
// S0 = 0x80106A88 and S1 = 0x80106B08 are two halfword tables. The rotation blocks below index
// both with the same even byte offset.
c.S0 = 0x80100000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
uint ah_7 = c.S0; c.S0 = c.S0 + 0x6A88; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)27272), c.S0, ah_7); }
c.S1 = 0x80100000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
uint ai_8 = c.S1; c.S1 = c.S1 + 0x6B08; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)27400), c.S1, ai_8); }
// GP = 0x80112620 is a table of words indexed by 4 × the halfword at object+0x36.
c.GP = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(28, c.GP); }
uint aj_9 = c.GP; c.GP = c.GP + 0x2620; if (Pgxp.CpuTracking) { PgxpCpu.Addi(28, 28, unchecked((short)9760), c.GP, aj_9); }
// One pass per list entry. Interrupts are polled first in every pass, including the one that ends
// the loop.
while (true) {
    Interrupts.Poll(c, m);
    // SP holds the current object pointer, and RA moves to the next slot. A zero entry ends the
    // list.
    c.SP = mem.ReadU32(c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Lw(29, c.RA, c.SP); }
uint ak_10 = c.RA; c.RA = c.RA + 0x4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(31, 31, 0x4, c.RA, ak_10); }
    if (c.SP == 0x0) {
        c.A0 = mem.ReadU16(c.SP + 0x50); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 0x50, c.A0); }
        break;
    }

// Reads the object's size halfword and x. It also clears byte 0x51, which is set back to 1 only
// when a record is written for this object.
c.A0 = mem.ReadU16(c.SP + 0x50); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 0x50, c.A0); }
c.At = mem.ReadU32(c.SP + 0xC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.SP + 0xC, c.At); }
mem.WriteU8(c.SP + 0x51, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x51, 0); }
// T4 = (low byte << 8) + (bit 8 ? 0x200 : 0). Example: halfword 0x0112 gives 0x1200 + 0x200 =
// 0x1400. T4 is the half-width of the box test and the far limit of the depth test.
uint al_11 = c.A0; c.A1 = c.A0 & 0x100; if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 4, unchecked((ushort)0x100), c.A1, al_11); }
uint am_12 = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 1, c.A1, am_12); }
uint an_13 = c.A0; c.A0 = c.A0 & 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)0xFF), c.A0, an_13); }
uint ao_14 = c.A0; c.A0 = c.A0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 8, c.A0, ao_14); }
uint ap_15 = c.A0; uint aq_16 = c.A1; c.T4 = ap_15 + aq_16; if (Pgxp.CpuTracking) { PgxpCpu.Add(12, 4, 5, c.T4, ap_15, aq_16); }
c.V0 = mem.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x10, c.V0); }
// dx = (object x − reference x) >> 2. The shift is arithmetic, so the sign survives.
uint ar_17 = c.At; uint as_18 = c.S2; c.At = ar_17 - as_18; if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 1, 18, c.At, ar_17, as_18); }
uint at_19 = c.At; c.At = (uint)((int)c.At >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(1, 1, 2, c.At, at_19); }
uint au_20 = c.At; uint av_21 = c.T4; c.A1 = au_20 + av_21; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 1, 12, c.A1, au_20, av_21); }
    // The object goes on only when −T4 < dx < T4. Both branches compute At − T4 because the MIPS
    // delay slot ran it either way. A dx of exactly ±T4 is rejected.
    if ((int)c.A1 <= 0) {
uint aw_22 = c.At; uint ax_23 = c.T4; c.A1 = aw_22 - ax_23; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 1, 12, c.A1, aw_22, ax_23); }
    }
 else {
uint ay_24 = c.At; uint az_25 = c.T4; c.A1 = ay_24 - az_25; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 1, 12, c.A1, ay_24, az_25); }
    if ((int)c.A1 >= 0) {
// For y and z the subtraction is reversed (reference − object) before the same >> 2 and the same
// ±T4 window.
uint ba_26 = c.S3; uint bb_27 = c.V0; c.V0 = ba_26 - bb_27; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 19, 2, c.V0, ba_26, bb_27); }
    }
 else {
uint bc_28 = c.S3; uint bd_29 = c.V0; c.V0 = bc_28 - bd_29; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 19, 2, c.V0, bc_28, bd_29); }
c.V1 = mem.ReadU32(c.SP + 0x14); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x14, c.V1); }
uint be_30 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, be_30); }
uint bf_31 = c.V0; uint bg_32 = c.T4; c.A1 = bf_31 + bg_32; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 2, 12, c.A1, bf_31, bg_32); }
    if ((int)c.A1 <= 0) {
uint bh_33 = c.V0; uint bi_34 = c.T4; c.A1 = bh_33 - bi_34; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 12, c.A1, bh_33, bi_34); }
    }
 else {
uint bj_35 = c.V0; uint bk_36 = c.T4; c.A1 = bj_35 - bk_36; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 12, c.A1, bj_35, bk_36); }
    if ((int)c.A1 >= 0) {
uint bl_37 = c.S4; uint bm_38 = c.V1; c.V1 = bl_37 - bm_38; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 20, 3, c.V1, bl_37, bm_38); }
    }
 else {
uint bn_39 = c.S4; uint bo_40 = c.V1; c.V1 = bn_39 - bo_40; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 20, 3, c.V1, bn_39, bo_40); }
uint bp_41 = c.V1; c.V1 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 2, c.V1, bp_41); }
uint bq_42 = c.V1; uint br_43 = c.T4; c.A1 = bq_42 + br_43; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 12, c.A1, bq_42, br_43); }
    if ((int)c.A1 <= 0) {
uint bs_44 = c.V1; uint bt_45 = c.T4; c.A1 = bs_44 - bt_45; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 12, c.A1, bs_44, bt_45); }
    }
 else {
uint bu_46 = c.V1; uint bv_47 = c.T4; c.A1 = bu_46 - bv_47; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 12, c.A1, bu_46, bv_47); }
    // Only an object whose offset lies inside the box on all three axes reaches the lookups and
    // the coprocessor work.
    if ((int)c.A1 < 0) {
// T7 = word at GP + 4 × halfword(obj+0x36). T5 = word at T7 + 0x38 + 4 × low byte of obj+0x3C. T6
// keeps the whole obj+0x3C word for the second and third byte lookups later on.
c.T7 = mem.ReadU16(c.SP + 0x36); if (Pgxp.CpuTracking) { PgxpCpu.Lh(15, c.SP + 0x36, c.T7); }
c.T6 = mem.ReadU32(c.SP + 0x3C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.SP + 0x3C, c.T6); }
uint bw_48 = c.T7; c.T7 = c.T7 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(15, 15, 2, c.T7, bw_48); }
uint bx_49 = c.T7; uint by_50 = c.GP; c.T7 = bx_49 + by_50; if (Pgxp.CpuTracking) { PgxpCpu.Add(15, 15, 28, c.T7, bx_49, by_50); }
c.T7 = mem.ReadU32(c.T7); if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.T7, c.T7); }
uint bz_51 = c.T6; c.T5 = c.T6 & 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(13, 14, unchecked((ushort)0xFF), c.T5, bz_51); }
uint ca_52 = c.T5; c.T5 = c.T5 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(13, 13, 2, c.T5, ca_52); }
uint cb_53 = c.T5; uint cc_54 = c.T7; c.T5 = cb_53 + cc_54; if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 13, 15, c.T5, cb_53, cc_54); }
c.T5 = mem.ReadU32(c.T5 + 0x38); if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.T5 + 0x38, c.T5); }
// Loads the five packed matrix words into Gte control registers 0–4, two 16-bit entries per word
// and one in the last. This happens per object because the rotation blocks below overwrite them.
Gte.WriteControl(0, c.S5);
Gte.WriteControl(1, c.S6);
Gte.WriteControl(2, c.S7);
Gte.WriteControl(3, c.T8);
Gte.WriteControl(4, c.T9);
// Size byte at T5+7; the shift by 4 gives A1 = byte × 16.
c.A1 = mem.ReadU8(c.T5 + 0x7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
// Puts the three offsets in data registers 9–11 and multiplies them by the matrix. The rotated x,
// y, z come back from data registers 25–27.
Gte.Write(11, c.At); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 1, c.At); }
Gte.Write(9, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 2, c.V0); }
Gte.Write(10, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 3, c.V1); }
uint cd_55 = c.A1; c.A1 = c.A1 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 4, c.A1, cd_55); }
// A2 = A1/2 + A1/4 + A1/32 ≈ 25/32·A1 and A3 = A1/2 + A1/16 + A1/32 ≈ 19/32·A1. Each shift
// truncates. Example: A1 = 256 gives A2 = 200 and A3 = 152. These margins are interleaved with the
// multiply so they run while the coprocessor works.
uint ce_56 = c.A1; c.A2 = c.A1 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 5, 1, c.A2, ce_56); }
Gte.MvmvaOp(12, false, 0, 3, 3);
uint cf_57 = c.A1; c.A3 = c.A1 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 5, 1, c.A3, cf_57); }
uint cg_58 = c.A1; c.T0 = c.A1 >> 2; if (Pgxp.CpuTracking) { PgxpCpu.Srl(8, 5, 2, c.T0, cg_58); }
uint ch_59 = c.A2; uint ci_60 = c.T0; c.A2 = ch_59 + ci_60; if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 8, c.A2, ch_59, ci_60); }
uint cj_61 = c.A1; c.T0 = c.A1 >> 4; if (Pgxp.CpuTracking) { PgxpCpu.Srl(8, 5, 4, c.T0, cj_61); }
uint ck_62 = c.A3; uint cl_63 = c.T0; c.A3 = ck_62 + cl_63; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 8, c.A3, ck_62, cl_63); }
uint cm_64 = c.A1; c.T0 = c.A1 >> 5; if (Pgxp.CpuTracking) { PgxpCpu.Srl(8, 5, 5, c.T0, cm_64); }
uint cn_65 = c.A2; uint co_66 = c.T0; c.A2 = cn_65 + co_66; if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 8, c.A2, cn_65, co_66); }
uint cp_67 = c.A3; uint cq_68 = c.T0; c.A3 = cp_67 + cq_68; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 8, c.A3, cp_67, cq_68); }
c.V1 = Gte.Read(27); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 27, c.V1); }
c.V0 = Gte.Read(26); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 26, c.V0); }
c.At = Gte.Read(25); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 25, c.At); }
// The rotated depth V1 must satisfy −A1 < V1 < T4, where T4 is still the size from the object's
// halfword. An object exactly at either limit is dropped.
uint cr_69 = c.V1; uint cs_70 = c.T4; c.T0 = cr_69 - cs_70; if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 3, 12, c.T0, cr_69, cs_70); }
    if ((int)c.T0 >= 0) {
uint ct_71 = c.V1; uint cu_72 = c.A1; c.T0 = ct_71 + cu_72; if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 3, 5, c.T0, ct_71, cu_72); }
    }
 else {
uint cv_73 = c.V1; uint cw_74 = c.A1; c.T0 = cv_73 + cw_74; if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 3, 5, c.T0, cv_73, cw_74); }
    if ((int)c.T0 <= 0) {
uint cx_75 = c.V1; c.T4 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 3, 0x0, c.T4, cx_75); }
    }
 else {
// From here T4 is the rotated depth, not the size.
uint cy_76 = c.V1; c.T4 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 3, 0x0, c.T4, cy_76); }
    // First side test on x: the object goes on only if 4·(|x| − A2) < 3·(V1 + A3). Example: |x| =
    // 1000, A2 = 200, V1 = 900, A3 = 152 gives 3200 − 3156 = 44 ≥ 0, so the object is skipped.
    if ((int)c.At >= 0) {
c.T2 = c.At; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 1, c.T2); }
    }
 else {
c.T2 = c.At; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 1, c.T2); }
uint cz_77 = 0x0; uint da_78 = c.At; c.T2 = cz_77 - da_78; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 0, 1, c.T2, cz_77, da_78); }
    }
uint db_79 = c.V1; uint dc_80 = c.A3; c.T3 = db_79 + dc_80; if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 3, 7, c.T3, db_79, dc_80); }
uint dd_81 = c.T2; uint de_82 = c.A2; c.T2 = dd_81 - de_82; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 6, c.T2, dd_81, de_82); }
uint df_83 = c.T2; c.T2 = c.T2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(10, 10, 2, c.T2, df_83); }
uint dg_84 = c.T2; uint dh_85 = c.T3; c.T2 = dg_84 - dh_85; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 11, c.T2, dg_84, dh_85); }
uint di_86 = c.T3; c.T3 = c.T3 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 11, 1, c.T3, di_86); }
uint dj_87 = c.T2; uint dk_88 = c.T3; c.T2 = dj_87 - dk_88; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 11, c.T2, dj_87, dk_88); }
    if ((int)c.T2 >= 0) {
// T0 = A1 − A1/32 − A1/64 and T1 = A1/4 + A1/16 are the y-axis margins. With A1 = 256 they are 244
// and 80.
c.T3 = mem.ReadU32(c.SP + 0x1C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 0x1C, c.T3); }
    }
 else {
c.T3 = mem.ReadU32(c.SP + 0x1C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 0x1C, c.T3); }
uint dl_89 = c.A1; c.T0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 5, 0x0, c.T0, dl_89); }
uint dm_90 = c.A1; c.T1 = c.A1 >> 2; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 5, 2, c.T1, dm_90); }
uint dn_91 = c.A1; c.T2 = c.A1 >> 4; if (Pgxp.CpuTracking) { PgxpCpu.Srl(10, 5, 4, c.T2, dn_91); }
uint do_92 = c.T1; uint dp_93 = c.T2; c.T1 = do_92 + dp_93; if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 10, c.T1, do_92, dp_93); }
uint dq_94 = c.A1; c.T2 = c.A1 >> 5; if (Pgxp.CpuTracking) { PgxpCpu.Srl(10, 5, 5, c.T2, dq_94); }
uint dr_95 = c.T0; uint ds_96 = c.T2; c.T0 = dr_95 - ds_96; if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 10, c.T0, dr_95, ds_96); }
uint dt_97 = c.A1; c.T2 = c.A1 >> 6; if (Pgxp.CpuTracking) { PgxpCpu.Srl(10, 5, 6, c.T2, dt_97); }
    // Whatever the sign of the word at obj+0x1C and whatever the depth, processing falls through
    // to the y test. The object is added to the second list only when that word is negative and V1
    // < 0x1200.
    if ((int)c.T3 >= 0) {
uint du_98 = c.T0; uint dv_99 = c.T2; c.T0 = du_98 - dv_99; if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 10, c.T0, du_98, dv_99); }
    }
 else {
uint dw_100 = c.T0; uint dx_101 = c.T2; c.T0 = dw_100 - dx_101; if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 10, c.T0, dw_100, dx_101); }
uint dy_102 = c.V1; c.T3 = c.V1 - 0x1200; if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 3, -0x1200, c.T3, dy_102); }
    if ((int)c.T3 >= 0) {
c.T3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
    }
 else {
c.T3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
// Appends an 8-byte entry at the cursor: the object pointer, then the byte at T5 + 0x2A + 8 ×
// byte(obj+0x3E). The cursor is advanced and parked in LO again.
c.A0 = mem.ReadU8(c.SP + 0x3E); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
mem.WriteU32(c.T3, c.SP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(29, c.T3, c.SP); }
uint dz_103 = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, dz_103); }
uint ea_104 = c.A0; uint eb_105 = c.T5; c.A0 = ea_104 + eb_105; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 13, c.A0, ea_104, eb_105); }
uint ec_106 = c.A0; c.A0 = c.A0 + 0x6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x6, c.A0, ec_106); }
c.A0 = mem.ReadU8(c.A0 + 0x24); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
uint ed_107 = c.T3; c.T3 = c.T3 + 0x8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 11, 0x8, c.T3, ed_107); }
mem.WriteU32(c.T3 - 0x4, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.T3 - 0x4, c.A0); }
c.LO = c.T3; if (Pgxp.CpuTracking) { PgxpCpu.Mtlo(11, c.LO, c.LO); }
    }
    }
    // Side test on y: the object is kept only if 3·(|y| − T0) < V1 + T1. A difference of exactly
    // zero rejects it.
    if ((int)c.V0 >= 0) {
c.T2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
    }
 else {
c.T2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
uint ee_108 = 0x0; uint ef_109 = c.V0; c.T2 = ee_108 - ef_109; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 0, 2, c.T2, ee_108, ef_109); }
    }
uint eg_110 = c.V1; uint eh_111 = c.T1; c.T3 = eg_110 + eh_111; if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 3, 9, c.T3, eg_110, eh_111); }
uint ei_112 = c.T2; uint ej_113 = c.T0; c.T2 = ei_112 - ej_113; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 8, c.T2, ei_112, ej_113); }
uint ek_114 = c.T3; uint el_115 = c.T2; c.T3 = ek_114 - el_115; if (Pgxp.CpuTracking) { PgxpCpu.Sub(11, 11, 10, c.T3, ek_114, el_115); }
uint em_116 = c.T2; c.T2 = c.T2 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(10, 10, 1, c.T2, em_116); }
uint en_117 = c.T3; uint eo_118 = c.T2; c.T3 = en_117 - eo_118; if (Pgxp.CpuTracking) { PgxpCpu.Sub(11, 11, 10, c.T3, en_117, eo_118); }
    if ((int)c.T3 > 0x0) {
    // With the margins flipped, the x and y tests are repeated. A0 becomes 0x40000000 only if
    // 4·(|x| + A2) < 3·(V1 − A3) and 3·(|y| + T0) < V1 − T1. In every other case A0 becomes
    // 0x80000000. This word is the top of the packed flag word stored at record offset 0.
    if ((int)c.At >= 0) {
c.T2 = c.At; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 1, c.T2); }
    }
 else {
c.T2 = c.At; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 1, c.T2); }
uint ep_119 = 0x0; uint eq_120 = c.At; c.T2 = ep_119 - eq_120; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 0, 1, c.T2, ep_119, eq_120); }
    }
uint er_121 = c.V1; uint es_122 = c.A3; c.T3 = er_121 - es_122; if (Pgxp.CpuTracking) { PgxpCpu.Sub(11, 3, 7, c.T3, er_121, es_122); }
uint et_123 = c.T2; uint eu_124 = c.A2; c.T2 = et_123 + eu_124; if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 6, c.T2, et_123, eu_124); }
uint ev_125 = c.T2; c.T2 = c.T2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(10, 10, 2, c.T2, ev_125); }
uint ew_126 = c.T2; uint ex_127 = c.T3; c.T2 = ew_126 - ex_127; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 11, c.T2, ew_126, ex_127); }
uint ey_128 = c.T3; c.T3 = c.T3 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 11, 1, c.T3, ey_128); }
uint ez_129 = c.T2; uint fa_130 = c.T3; c.T2 = ez_129 - fa_130; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 11, c.T2, ez_129, fa_130); }
    if ((int)c.T2 < 0) {
    if ((int)c.V0 >= 0) {
c.T2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
    }
 else {
c.T2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 2, c.T2); }
uint fb_131 = 0x0; uint fc_132 = c.V0; c.T2 = fb_131 - fc_132; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 0, 2, c.T2, fb_131, fc_132); }
    }
uint fd_133 = c.V1; uint fe_134 = c.T1; c.T3 = fd_133 - fe_134; if (Pgxp.CpuTracking) { PgxpCpu.Sub(11, 3, 9, c.T3, fd_133, fe_134); }
uint ff_135 = c.T2; uint fg_136 = c.T0; c.T2 = ff_135 + fg_136; if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 8, c.T2, ff_135, fg_136); }
uint fh_137 = c.T3; uint fi_138 = c.T2; c.T3 = fh_137 - fi_138; if (Pgxp.CpuTracking) { PgxpCpu.Sub(11, 11, 10, c.T3, fh_137, fi_138); }
uint fj_139 = c.T2; c.T2 = c.T2 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(10, 10, 1, c.T2, fj_139); }
uint fk_140 = c.T3; uint fl_141 = c.T2; c.T3 = fk_140 - fl_141; if (Pgxp.CpuTracking) { PgxpCpu.Sub(11, 11, 10, c.T3, fk_140, fl_141); }
    if ((int)c.T3 > 0x0) {
c.A0 = 0x40000000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    }
 else {
c.A0 = 0x80000000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    }
    }
    else {
c.A0 = 0x80000000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    }
// T2 = ((byte obj+0x4B & 0x3F) << 8) − depth. For byte 0x05 that is 0x500 − V1. It is later stored
// as a halfword, so only its low 16 bits survive.
c.T2 = mem.ReadU8(c.SP + 0x4B); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
c.A1 = mem.ReadU8(c.SP + 0x40); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
c.T3 = mem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 0x44, c.T3); }
uint fm_142 = c.T2; c.T2 = c.T2 & 0x3F; if (Pgxp.CpuTracking) { PgxpCpu.Andi(10, 10, unchecked((ushort)0x3F), c.T2, fm_142); }
uint fn_143 = c.T2; c.T2 = c.T2 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(10, 10, 8, c.T2, fn_143); }
uint fo_144 = c.T2; uint fp_145 = c.T4; c.T2 = fo_144 - fp_145; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 12, c.T2, fo_144, fp_145); }
    // With byte obj+0x40 zero, the record gets one sub-record pointer, A1 = T5 + 0x24 + 8 × byte 2
    // of obj+0x3C, and A2 = 0. The flag word gains byte T5+0xB in bits 24–31, the top byte of
    // obj+0x44 in bits 16–23, and byte obj+0x57 in the low bits.
    if (c.A1 == 0x0) {
uint fq_146 = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 8, c.A1, fq_146); }
c.A3 = mem.ReadU8(c.T5 + 0xB); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
uint gv_177 = c.T6; c.A1 = c.T6 >> 16; if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 14, 16, c.A1, gv_177); }
uint gw_178 = c.A1; c.A1 = c.A1 & 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)0xFF), c.A1, gw_178); }
uint gx_179 = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 3, c.A1, gx_179); }
uint gy_180 = c.A1; c.A1 = c.A1 + 0x24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x24, c.A1, gy_180); }
uint gz_181 = c.A1; uint ha_182 = c.T5; c.A1 = gz_181 + ha_182; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 13, c.A1, gz_181, ha_182); }
c.T0 = mem.ReadU8(c.SP + 0x57); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
uint hb_183 = c.T3; c.T1 = c.T3 >> 24; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 11, 24, c.T1, hb_183); }
uint hc_184 = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, hc_184); }
uint hd_185 = c.A0; uint he_186 = c.T1; c.A0 = hd_185 + he_186; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 9, c.A0, hd_185, he_186); }
uint hf_187 = c.A3; c.A3 = c.A3 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 24, c.A3, hf_187); }
uint hg_188 = c.A0; uint hh_189 = c.A3; c.A0 = hg_188 + hh_189; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 7, c.A0, hg_188, hh_189); }
c.A2 = 0x0; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
uint hi_190 = c.A0; uint hj_191 = c.T0; c.A0 = hi_190 + hj_191; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 8, c.A0, hi_190, hj_191); }
    }
 else {
// With byte obj+0x40 non-zero, that byte goes into bits 8–15. A second entry T4 is fetched from
// the same T7 array using byte 1 of obj+0x3C, ((T6 & 0xFF00) >> 6 = byte × 4). T4's depth value is
// no longer needed because V1 still holds it.
uint fr_147 = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 8, c.A1, fr_147); }
uint fs_148 = c.A0; uint ft_149 = c.A1; c.A0 = fs_148 + ft_149; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, fs_148, ft_149); }
uint fu_150 = c.T6; c.T4 = c.T6 & 0xFF00; if (Pgxp.CpuTracking) { PgxpCpu.Andi(12, 14, unchecked((ushort)0xFF00), c.T4, fu_150); }
uint fv_151 = c.T4; c.T4 = c.T4 >> 6; if (Pgxp.CpuTracking) { PgxpCpu.Srl(12, 12, 6, c.T4, fv_151); }
uint fw_152 = c.T4; uint fx_153 = c.T7; c.T4 = fw_152 + fx_153; if (Pgxp.CpuTracking) { PgxpCpu.Add(12, 12, 15, c.T4, fw_152, fx_153); }
c.T4 = mem.ReadU32(c.T4 + 0x38); if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.T4 + 0x38, c.T4); }
uint fy_154 = c.T6; c.A1 = c.T6 >> 16; if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 14, 16, c.A1, fy_154); }
uint fz_155 = c.A1; c.A1 = c.A1 & 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)0xFF), c.A1, fz_155); }
uint ga_156 = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 3, c.A1, ga_156); }
uint gb_157 = c.A1; c.A1 = c.A1 + 0x24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x24, c.A1, gb_157); }
uint gc_158 = c.A1; uint gd_159 = c.T5; c.A1 = gc_158 + gd_159; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 13, c.A1, gc_158, gd_159); }
c.A3 = mem.ReadU8(c.T5 + 0xB); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
// A2 = T4 + 0x24 + 8 × byte 3 of obj+0x3C, the second sub-record pointer.
uint ge_160 = c.T6; c.A2 = c.T6 >> 24; if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 14, 24, c.A2, ge_160); }
uint gf_161 = c.A2; c.A2 = c.A2 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 3, c.A2, gf_161); }
uint gg_162 = c.A2; c.A2 = c.A2 + 0x24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x24, c.A2, gg_162); }
uint gh_163 = c.A2; uint gi_164 = c.T4; c.A2 = gh_163 + gi_164; if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 12, c.A2, gh_163, gi_164); }
c.T0 = mem.ReadU8(c.T4 + 0xB); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
uint gj_165 = c.T3; c.T1 = c.T3 >> 24; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 11, 24, c.T1, gj_165); }
uint gk_166 = c.T1; c.T1 = c.T1 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, gk_166); }
uint gl_167 = c.A0; uint gm_168 = c.T1; c.A0 = gl_167 + gm_168; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 9, c.A0, gl_167, gm_168); }
// A3 becomes the larger of the two unsigned bytes at +0xB of T5 and T4, and it fills bits 24–31.
// Byte obj+0x57 is loaded on both paths, from the delay slot.
uint gn_169 = c.A3; uint go_170 = c.T0; c.T1 = gn_169 - go_170; if (Pgxp.CpuTracking) { PgxpCpu.Sub(9, 7, 8, c.T1, gn_169, go_170); }
    if ((int)c.T1 >= 0) {
c.T1 = mem.ReadU8(c.SP + 0x57); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    }
 else {
c.T1 = mem.ReadU8(c.SP + 0x57); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
uint gp_171 = c.T0; c.A3 = c.T0; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 8, 0x0, c.A3, gp_171); }
    }
uint gq_172 = c.A3; c.A3 = c.A3 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 24, c.A3, gq_172); }
uint gr_173 = c.A0; uint gs_174 = c.A3; c.A0 = gr_173 + gs_174; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 7, c.A0, gr_173, gs_174); }
uint gt_175 = c.A0; uint gu_176 = c.T1; c.A0 = gt_175 + gu_176; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 9, c.A0, gt_175, gu_176); }
    }
// Marks the object as written and fills the record at FP. The layout is: packed word at 0x0, T5 at
// 0x4, the two pointers at 0x8/0xC, the rotated x, y, z at 0x10–0x18, the T2 halfword at 0x2E, the
// obj+0x4C word at 0x30 and the object pointer at 0x34.
c.A3 = mem.ReadU32(c.SP + 0x4C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 0x4C, c.A3); }
c.T0 = 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
mem.WriteU8(c.SP + 0x51, (byte)c.T0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x51, c.T0); }
mem.WriteU32(c.FP, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.FP, c.A0); }
mem.WriteU32(c.FP + 0x4, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.FP + 0x4, c.T5); }
mem.WriteU32(c.FP + 0x8, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.FP + 0x8, c.A1); }
mem.WriteU32(c.FP + 0xC, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.FP + 0xC, c.A2); }
mem.WriteU32(c.FP + 0x10, c.At); if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.FP + 0x10, c.At); }
mem.WriteU32(c.FP + 0x14, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.FP + 0x14, c.V0); }
mem.WriteU32(c.FP + 0x18, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.FP + 0x18, c.V1); }
mem.WriteU16(c.FP + 0x2E, (ushort)c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, c.FP + 0x2E, c.T2); }
mem.WriteU32(c.FP + 0x30, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.FP + 0x30, c.A3); }
mem.WriteU32(c.FP + 0x34, c.SP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(29, c.FP + 0x34, c.SP); }
// Copies the packed matrix into A3, T0, T1, T2, T3, which the three blocks below rewrite. T4 takes
// the obj+0x44 word, whose bytes 2, 1 and 0 select the three angles. A zero byte leaves that axis
// alone.
uint hk_192 = c.T3; c.T4 = c.T3; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 11, 0x0, c.T4, hk_192); }
uint hl_193 = c.S5; c.A3 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 21, 0x0, c.A3, hl_193); }
uint hm_194 = c.S6; c.T0 = c.S6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 22, 0x0, c.T0, hm_194); }
uint hn_195 = c.S7; c.T1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 23, 0x0, c.T1, hn_195); }
uint ho_196 = c.T8; c.T2 = c.T8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 24, 0x0, c.T2, ho_196); }
uint hp_197 = c.T9; c.T3 = c.T9; if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 25, 0x0, c.T3, hp_197); }
// (T4 >> 15) & 0x1FE = byte 2 × 2, an even halfword offset. Example: 0x00400000 gives 0x80, read
// from both S1+0x80 (a) and S0+0x80 (b).
uint hq_198 = c.T4; c.At = c.T4 >> 15; if (Pgxp.CpuTracking) { PgxpCpu.Srl(1, 12, 15, c.At, hq_198); }
uint hr_199 = c.At; c.At = c.At & 0x1FE; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, unchecked((ushort)0x1FE), c.At, hr_199); }
    if (c.At == 0x0) {
uint hs_200 = c.At; uint ht_201 = c.S1; c.V0 = hs_200 + ht_201; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 17, c.V0, hs_200, ht_201); }
    }
 else {
uint hu_202 = c.At; uint hv_203 = c.S1; c.V0 = hu_202 + hv_203; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 17, c.V0, hu_202, hv_203); }
uint hw_204 = c.At; uint hx_205 = c.S0; c.At = hw_204 + hx_205; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, hw_204, hx_205); }
c.V0 = mem.ReadU16(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
c.At = mem.ReadU16(c.At); if (Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
uint hy_206 = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFF), c.V0, hy_206); }
// Multiplies the matrix by the vector (a, 0, b), then by (−b, 0, a). The results replace the first
// and third matrix columns, and the middle column stays as it was.
Gte.Write(0, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 2, c.V0); }
Gte.Write(1, c.At);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 1, c.At); }
Gte.MvmvaOp(12, false, 0, 0, 3);
// Masking the negated b to 16 bits keeps it in the low half of data register 0, so the second
// vector component stays zero.
uint hz_207 = 0x0; uint ia_208 = c.At; c.At = hz_207 - ia_208; if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 0, 1, c.At, hz_207, ia_208); }
uint ib_209 = c.At; c.At = c.At & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, unchecked((ushort)0xFFFF), c.At, ib_209); }
c.A0 = Gte.Read(9); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
c.A1 = Gte.Read(10); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
c.A2 = Gte.Read(11); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
Gte.Write(0, c.At);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 1, c.At); }
Gte.Write(1, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 2, c.V0); }
c.V1 = 0xFFFF0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
Gte.MvmvaOp(12, false, 0, 0, 3);
// Repacks the words: the low halves of A3 and T2 and the high half of T0 take the first result,
// and the low half of T0, the high half of T1 and T3 take the second.
uint ic_210 = c.A3; c.A3 = ic_210 & c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 7, 3, c.A3, ic_210, c.V1); }
uint id_211 = c.A0; c.A0 = c.A0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)0xFFFF), c.A0, id_211); }
uint ie_212 = c.A3; uint if_213 = c.A0; c.A3 = ie_212 + if_213; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 4, c.A3, ie_212, if_213); }
uint ig_214 = c.T2; c.T2 = ig_214 & c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 10, 3, c.T2, ig_214, c.V1); }
uint ih_215 = c.A2; c.A2 = c.A2 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, unchecked((ushort)0xFFFF), c.A2, ih_215); }
uint ii_216 = c.T2; uint ij_217 = c.A2; c.T2 = ii_216 + ij_217; if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 6, c.T2, ii_216, ij_217); }
uint ik_218 = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, ik_218); }
uint il_219 = c.T1; c.T1 = c.T1 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, unchecked((ushort)0xFFFF), c.T1, il_219); }
c.At = Gte.Read(9); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
c.V0 = Gte.Read(10); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
c.V1 = Gte.Read(11); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
uint im_220 = c.At; c.At = c.At & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, unchecked((ushort)0xFFFF), c.At, im_220); }
uint in_221 = c.At; uint io_222 = c.A1; c.T0 = in_221 + io_222; if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 1, 5, c.T0, in_221, io_222); }
uint ip_223 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, ip_223); }
uint iq_224 = c.T1; uint ir_225 = c.V0; c.T1 = iq_224 + ir_225; if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 2, c.T1, iq_224, ir_225); }
uint is_226 = c.V1; c.T3 = c.V1 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 3, unchecked((ushort)0xFFFF), c.T3, is_226); }
// Writing the new matrix back means the next block rotates the already rotated matrix.
Gte.WriteControl(0, c.A3);
Gte.WriteControl(1, c.T0);
Gte.WriteControl(2, c.T1);
Gte.WriteControl(3, c.T2);
Gte.WriteControl(4, c.T3);
    }
// Byte 1 selects an angle the same way, via (T4 & 0xFF00) >> 7. The matrix is multiplied by (0, a,
// b) and (0, −b, a) to replace the second and third columns.
uint it_227 = c.T4; c.At = c.T4 & 0xFF00; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 12, unchecked((ushort)0xFF00), c.At, it_227); }
    if (c.At == 0x0) {
uint iu_228 = c.At; c.At = c.At >> 7; if (Pgxp.CpuTracking) { PgxpCpu.Srl(1, 1, 7, c.At, iu_228); }
    }
 else {
uint iv_229 = c.At; c.At = c.At >> 7; if (Pgxp.CpuTracking) { PgxpCpu.Srl(1, 1, 7, c.At, iv_229); }
uint iw_230 = c.At; uint ix_231 = c.S1; c.V0 = iw_230 + ix_231; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 17, c.V0, iw_230, ix_231); }
uint iy_232 = c.At; uint iz_233 = c.S0; c.At = iy_232 + iz_233; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, iy_232, iz_233); }
c.V0 = mem.ReadU16(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
c.At = mem.ReadU16(c.At); if (Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
uint ja_234 = c.V0; c.V1 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 16, c.V1, ja_234); }
Gte.Write(0, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 3, c.V1); }
Gte.Write(1, c.At);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 1, c.At); }
Gte.MvmvaOp(12, false, 0, 0, 3);
uint jb_235 = c.At; c.V1 = c.At << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 1, 16, c.V1, jb_235); }
uint jc_236 = 0x0; uint jd_237 = c.V1; c.V1 = jc_236 - jd_237; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, jc_236, jd_237); }
c.A0 = Gte.Read(9); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
c.A1 = Gte.Read(10); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
c.A2 = Gte.Read(11); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
Gte.Write(0, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 3, c.V1); }
Gte.Write(1, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 2, c.V0); }
c.V1 = 0xFFFF0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
Gte.MvmvaOp(12, false, 0, 0, 3);
uint je_238 = c.A3; c.A3 = c.A3 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, unchecked((ushort)0xFFFF), c.A3, je_238); }
uint jf_239 = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, jf_239); }
uint jg_240 = c.A3; uint jh_241 = c.A0; c.A3 = jg_240 + jh_241; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 4, c.A3, jg_240, jh_241); }
uint ji_242 = c.T2; c.T2 = c.T2 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(10, 10, unchecked((ushort)0xFFFF), c.T2, ji_242); }
uint jj_243 = c.A2; c.A2 = c.A2 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 16, c.A2, jj_243); }
uint jk_244 = c.T2; uint jl_245 = c.A2; c.T2 = jk_244 + jl_245; if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 6, c.T2, jk_244, jl_245); }
uint jm_246 = c.A1; c.A1 = c.A1 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)0xFFFF), c.A1, jm_246); }
uint jn_247 = c.T0; uint jo_248 = c.V1; c.T0 = jn_247 & jo_248; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 3, c.T0, jn_247, jo_248); }
c.At = Gte.Read(9); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
c.V0 = Gte.Read(10); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
c.V1 = Gte.Read(11); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
uint jp_249 = c.At; c.At = c.At & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, unchecked((ushort)0xFFFF), c.At, jp_249); }
uint jq_250 = c.T0; uint jr_251 = c.At; c.T0 = jq_250 + jr_251; if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 1, c.T0, jq_250, jr_251); }
uint js_252 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, js_252); }
uint jt_253 = c.V0; uint ju_254 = c.A1; c.T1 = jt_253 + ju_254; if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 2, 5, c.T1, jt_253, ju_254); }
uint jv_255 = c.V1; c.T3 = c.V1 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 3, unchecked((ushort)0xFFFF), c.T3, jv_255); }
Gte.WriteControl(0, c.A3);
Gte.WriteControl(1, c.T0);
Gte.WriteControl(2, c.T1);
Gte.WriteControl(3, c.T2);
Gte.WriteControl(4, c.T3);
    }
uint jw_256 = c.T4; c.At = c.T4 & 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 12, unchecked((ushort)0xFF), c.At, jw_256); }
    if (c.At == 0x0) {
uint jx_257 = c.At; c.At = c.At << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 1, c.At, jx_257); }
    }
 else {
uint jy_258 = c.At; c.At = c.At << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 1, c.At, jy_258); }
uint jz_259 = c.At; uint ka_260 = c.S1; c.V0 = jz_259 + ka_260; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 17, c.V0, jz_259, ka_260); }
uint kb_261 = c.At; uint kc_262 = c.S0; c.At = kb_261 + kc_262; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 16, c.At, kb_261, kc_262); }
c.V0 = mem.ReadU16(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
c.At = mem.ReadU16(c.At); if (Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
Gte.Write(1, 0x0);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 0, 0x0); }
uint kd_263 = c.At; c.V1 = c.At << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 1, 16, c.V1, kd_263); }
uint ke_264 = c.V1; uint kf_265 = c.V0; c.V1 = ke_264 + kf_265; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ke_264, kf_265); }
Gte.Write(0, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 3, c.V1); }
Gte.MvmvaOp(12, false, 0, 0, 3);
uint kg_266 = 0x0; uint kh_267 = c.At; c.At = kg_266 - kh_267; if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 0, 1, c.At, kg_266, kh_267); }
uint ki_268 = c.At; c.At = c.At & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, unchecked((ushort)0xFFFF), c.At, ki_268); }
uint kj_269 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, kj_269); }
uint kk_270 = c.At; uint kl_271 = c.V0; c.At = kk_270 + kl_271; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, kk_270, kl_271); }
c.A0 = Gte.Read(9); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
c.A1 = Gte.Read(10); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
c.A2 = Gte.Read(11); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
Gte.Write(0, c.At);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 1, c.At); }
Gte.Write(1, 0x0);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 0, 0x0); }
c.V1 = 0xFFFF0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
Gte.MvmvaOp(12, false, 0, 0, 3);
uint km_272 = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, km_272); }
uint kn_273 = c.T0; c.T0 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 8, unchecked((ushort)0xFFFF), c.T0, kn_273); }
uint ko_274 = c.T0; uint kp_275 = c.A1; c.T0 = ko_274 + kp_275; if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 5, c.T0, ko_274, kp_275); }
uint kq_276 = c.A0; c.A0 = c.A0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)0xFFFF), c.A0, kq_276); }
uint kr_277 = c.A2; c.A2 = c.A2 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, unchecked((ushort)0xFFFF), c.A2, kr_277); }
uint ks_278 = c.T1; uint kt_279 = c.V1; c.T1 = ks_278 & kt_279; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 3, c.T1, ks_278, kt_279); }
c.At = Gte.Read(9); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
c.V0 = Gte.Read(10); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
c.V1 = Gte.Read(11); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
uint ku_280 = c.At; c.At = c.At << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 16, c.At, ku_280); }
uint kv_281 = c.At; uint kw_282 = c.A0; c.A3 = kv_281 + kw_282; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 1, 4, c.A3, kv_281, kw_282); }
uint kx_283 = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, kx_283); }
uint ky_284 = c.V1; uint kz_285 = c.A2; c.T2 = ky_284 + kz_285; if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 3, 6, c.T2, ky_284, kz_285); }
uint la_286 = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFF), c.V0, la_286); }
uint lb_287 = c.T1; uint lc_288 = c.V0; c.T1 = lb_287 + lc_288; if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 2, c.T1, lb_287, lc_288); }
    }
// Stores the final matrix at record offsets 0x1C–0x2D. The last element is a halfword at 0x2C, so
// it does not overlap the T2 halfword at 0x2E.
mem.WriteU32(c.FP + 0x1C, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.FP + 0x1C, c.A3); }
mem.WriteU32(c.FP + 0x20, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.FP + 0x20, c.T0); }
mem.WriteU32(c.FP + 0x24, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.FP + 0x24, c.T1); }
mem.WriteU32(c.FP + 0x28, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.FP + 0x28, c.T2); }
mem.WriteU16(c.FP + 0x2C, (ushort)c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(11, c.FP + 0x2C, c.T3); }
// Each record is 0x38 bytes. Objects rejected by any test leave FP unchanged, so the records stay
// packed.
uint ld_289 = c.FP; c.FP = c.FP + 0x38; if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, 0x38, c.FP, ld_289); }
    }
    }
    }
    }
    }
    }
    }
    }
    }
    }
}
// A zero first word after the last record ends the buffer, even when no object passed.
mem.WriteU32(c.FP, 0x0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.FP, 0x0); }
// Saves the advanced cursor so the next call appends after the entries added here.
c.At = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(1, c.At, c.LO); }
c.V0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
uint le_290 = c.V0; c.V0 = c.V0 + 0x2180; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x2180), c.V0, le_290); }
mem.WriteU32(c.V0 + 0x8, c.At); if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.V0 + 0x8, c.At); }
c.At = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
uint lf_291 = c.At; c.At = c.At + 0x42C0; if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)0x42C0), c.At, lf_291); }
// Restores the twelve registers saved on entry, undoing every scratch use of SP, FP, RA and GP.
c.RA = mem.ReadU32(c.At + 0x2C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.At + 0x2C, c.RA); }
c.FP = mem.ReadU32(c.At + 0x28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.At + 0x28, c.FP); }
c.SP = mem.ReadU32(c.At + 0x24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(29, c.At + 0x24, c.SP); }
c.GP = mem.ReadU32(c.At + 0x20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(28, c.At + 0x20, c.GP); }
c.S7 = mem.ReadU32(c.At + 0x1C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.At + 0x1C, c.S7); }
c.S6 = mem.ReadU32(c.At + 0x18); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.At + 0x18, c.S6); }
c.S5 = mem.ReadU32(c.At + 0x14); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.At + 0x14, c.S5); }
c.S4 = mem.ReadU32(c.At + 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.At + 0x10, c.S4); }
c.S3 = mem.ReadU32(c.At + 0xC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.At + 0xC, c.S3); }
c.S2 = mem.ReadU32(c.At + 0x8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.At + 0x8, c.S2); }
c.S1 = mem.ReadU32(c.At + 0x4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.At + 0x4, c.S1); }
c.S0 = mem.ReadU32(c.At); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.At, c.S0); }
}
    }
}
