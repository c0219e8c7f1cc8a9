/*
 * Walks a list of packed records and finds the entries whose coordinates fall inside a box. For
 * each such entry it counts it, adds its second coordinate to a running sum and tracks the
 * minimum, then returns that minimum, the signed average, or a caller-supplied stack value when
 * nothing matched. The loop uses nearly every register, including SP, FP, RA, GP, K0 and K1, as
 * working storage. So it first copies sixteen registers into the 64 bytes at 0x1F800000 and
 * reloads them on both exit paths, and nothing else may use that area in between. A2 supplies
 * three base values, A3 six bounds and A1 the record stream, while a pointer from the caller's
 * stack slot SP+0x10 holds a value that can only be lowered and is written back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C04C(CpuContext c, IMemory m) {
PSMemory psm = (PSMemory)m;
// The save block at 0x1F800000 holds S0–S7, T8, T9, K0, K1, GP, SP, FP and RA at offsets 0x00 to
// 0x3C in that order, and both restore sequences read the same offsets back.
c.At = 0x1F800000;
// Each PgxpCpu call repeats the preceding operation with MIPS register numbers (1 = At, 16 = S0,
// 29 = SP, 31 = RA) and runs only while Pgxp.CpuTracking is set.
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
psm.WriteU32(c.At + (0x0000), c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + (0x0000), c.S0);
psm.WriteU32(c.At + (0x0004), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + (0x0004), c.S1);
psm.WriteU32(c.At + (0x0008), c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + (0x0008), c.S2);
psm.WriteU32(c.At + (0x000C), c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + (0x000C), c.S3);
psm.WriteU32(c.At + (0x0010), c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + (0x0010), c.S4);
psm.WriteU32(c.At + (0x0014), c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + (0x0014), c.S5);
psm.WriteU32(c.At + (0x0018), c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + (0x0018), c.S6);
psm.WriteU32(c.At + (0x001C), c.S7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + (0x001C), c.S7);
psm.WriteU32(c.At + (0x0020), c.T8);
if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.At + (0x0020), c.T8);
psm.WriteU32(c.At + (0x0024), c.T9);
if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.At + (0x0024), c.T9);
psm.WriteU32(c.At + (0x0028), c.K0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(26, c.At + (0x0028), c.K0);
psm.WriteU32(c.At + (0x002C), c.K1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(27, c.At + (0x002C), c.K1);
psm.WriteU32(c.At + (0x0030), c.GP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + (0x0030), c.GP);
psm.WriteU32(c.At + (0x0034), c.SP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + (0x0034), c.SP);
psm.WriteU32(c.At + (0x0038), c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + (0x0038), c.FP);
psm.WriteU32(c.At + (0x003C), c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + (0x003C), c.RA);
// A0 must be read through the caller's SP before SP is overwritten on the next load; it addresses
// the value that T0 starts from and that is stored back after the loop.
c.A0 = psm.ReadU32(c.SP + (0x0010));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + (0x0010), c.A0);
// SP, FP and RA now hold the three base values A2[0..2], which is only recoverable because of the
// saved copies.
c.SP = psm.ReadU32(c.A2 + (0x0000));
if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.A2 + (0x0000), c.SP);
c.FP = psm.ReadU32(c.A2 + (0x0004));
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.A2 + (0x0004), c.FP);
c.RA = psm.ReadU32(c.A2 + (0x0008));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.A2 + (0x0008), c.RA);
c.T0 = psm.ReadU32(c.A0 + (0x0000));
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + (0x0000), c.T0);
// A3[0..2] go to T6, T7 and S0 as lower bounds, checked after the header offset is added. A3[3..5]
// go to S1, S2 and S3 as upper bounds, checked before it. Every comparison is signed and
// inclusive.
c.T6 = psm.ReadU32(c.A3 + (0x0000));
if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A3 + (0x0000), c.T6);
c.T7 = psm.ReadU32(c.A3 + (0x0004));
if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A3 + (0x0004), c.T7);
c.S0 = psm.ReadU32(c.A3 + (0x0008));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A3 + (0x0008), c.S0);
c.S1 = psm.ReadU32(c.A3 + (0x000C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A3 + (0x000C), c.S1);
c.S2 = psm.ReadU32(c.A3 + (0x0010));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A3 + (0x0010), c.S2);
c.S3 = psm.ReadU32(c.A3 + (0x0014));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.A3 + (0x0014), c.S3);
// A3 becomes the running sum and A2 the count of accepted entries; both can be cleared now that
// the bounds have been read out of A3.
c.A3 = unchecked(0U + 0);
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
c.A2 = unchecked(0U + 0);
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
// T2 starts at 0x7FFFFFFF, the largest signed value, so the first accepted coordinate always
// becomes the minimum.
c.T2 = 0x7FFF0000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
var _bp0 = c.T2;
c.T2 = c.T2 | 65535;
if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 65535, c.T2, _bp0);
while (true) {
// Interrupts are polled once per record, before the record is read.
RecompOne.Runtime.Interrupts.Poll(c, m);
c.At = psm.ReadU32(c.A1 + (0x0000));
if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1 + (0x0000), c.At);
c.V0 = psm.ReadU32(c.A1 + (0x0004));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + (0x0004), c.V0);
var _bp1 = unchecked(0U + 0);
// A first word whose low half equals 0xFFFF ends the list, a low half of zero marks a 16-byte
// header, and anything else is an 8-byte entry.
c.T1 = unchecked(_bp1 | 65535);
if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 0, 65535, c.T1, _bp1);
var _bp2 = c.At;
var _bp3 = c.T1;
c.V1 = unchecked(_bp2 & _bp3);
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 1, 9, c.V1, _bp2, _bp3);
if (c.V1 == c.T1) {
    break;
}
if (c.V1 == 0) {
var _bp4 = c.At;
// Header words 0 and 1 hold three 16-bit offsets, which are zero-extended and multiplied by 256
// into S4, S5 and S6, so a field of 3 gives 768. Words 2 and 3 hold three shift amounts in S7, T8
// and T9. These apply to every later entry until the next header, and entries before any header
// use whatever those registers held on entry.
c.S4 = c.At >> 16;
if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 1, 16, c.S4, _bp4);
var _bp5 = c.S4;
c.S4 = c.S4 << 8;
if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 8, c.S4, _bp5);
var _bp6 = c.V0;
c.S5 = unchecked(c.V0 & 65535);
if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 2, 65535, c.S5, _bp6);
var _bp7 = c.S5;
c.S5 = c.S5 << 8;
if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, 8, c.S5, _bp7);
var _bp8 = c.V0;
c.S6 = c.V0 >> 16;
if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 2, 16, c.S6, _bp8);
var _bp9 = c.S6;
c.S6 = c.S6 << 8;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 8, c.S6, _bp9);
c.At = psm.ReadU32(c.A1 + (0x0008));
if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1 + (0x0008), c.At);
c.V0 = psm.ReadU32(c.A1 + (0x000C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + (0x000C), c.V0);
var _bp10 = c.At;
c.S7 = c.At >> 16;
if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 1, 16, c.S7, _bp10);
var _bp11 = c.V0;
c.T8 = unchecked(c.V0 & 65535);
if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 2, 65535, c.T8, _bp11);
var _bp12 = c.V0;
c.T9 = c.V0 >> 16;
if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 2, 16, c.T9, _bp12);
var _bp13 = c.A1;
c.A1 = c.A1 + 16;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, _bp13);
} else {
var _bp14 = c.At;
// Bits 3–5 of the first word end up doubled in T1 (0..14). For example, At = 0x0028 masks to 0x28,
// shifts to 0xA, ors to 0xB and ands to T1 = 10, which is field 5.
c.V1 = unchecked(c.At & 65528);
if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 1, 65528, c.V1, _bp14);
var _bp15 = c.V1;
c.V1 = c.V1 >> 2;
if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, _bp15);
var _bp16 = c.V1;
c.V1 = c.V1 | 1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, _bp16);
var _bp17 = c.V1;
c.T1 = unchecked(c.V1 & 14);
if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 3, 14, c.T1, _bp17);
c.GP = unchecked(0U + 1);
if (Pgxp.CpuTracking) PgxpCpu.Const(28, c.GP);
var _bp18 = c.T1;
var _bp19 = c.GP;
// 1 << T1 masked with 5125 (bits 0, 2, 10 and 12) is nonzero only for T1 of 0, 2, 10 or 12; any
// other entry goes straight to the 8-byte advance.
c.GP = unchecked(_bp19 << (((int)(_bp18)) & 31));
if (Pgxp.CpuTracking) PgxpCpu.Sll(28, 28, (((int)(_bp18)) & 31), c.GP, _bp19);
var _bp20 = c.GP;
c.GP = unchecked(c.GP & 5125);
if (Pgxp.CpuTracking) PgxpCpu.Andi(28, 28, 5125, c.GP, _bp20);
if (c.GP != 0) {
var _bp21 = c.At;
// GP is reused as this entry's shift cap, the low three bits of the first word (0..7).
c.GP = unchecked(c.At & 7);
if (Pgxp.CpuTracking) PgxpCpu.Andi(28, 1, 7, c.GP, _bp21);
var _bp22 = c.At;
c.T3 = c.At >> 16;
if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 1, 16, c.T3, _bp22);
var _bp23 = c.V0;
c.T4 = unchecked(c.V0 & 65535);
if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 2, 65535, c.T4, _bp23);
var _bp24 = c.V0;
c.T5 = c.V0 >> 16;
if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 2, 16, c.T5, _bp24);
var _bp25 = c.T3;
// Shifting left 16 and then arithmetically right 12 sign-extends each 16-bit field and multiplies
// it by 16, so 0xFFFF becomes -16 and 0x0002 becomes 32.
c.T3 = c.T3 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 16, c.T3, _bp25);
var _bp26 = c.T3;
c.T3 = unchecked((uint)(((int)c.T3) >> 12));
if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 11, 12, c.T3, _bp26);
var _bp27 = c.T4;
c.T4 = c.T4 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, _bp27);
var _bp28 = c.T4;
c.T4 = unchecked((uint)(((int)c.T4) >> 12));
if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 12, 12, c.T4, _bp28);
var _bp29 = c.T5;
c.T5 = c.T5 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 16, c.T5, _bp29);
var _bp30 = c.T5;
c.T5 = unchecked((uint)(((int)c.T5) >> 12));
if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 12, c.T5, _bp30);
var _bp31 = c.SP;
var _bp32 = c.T3;
// The scaled fields are offsets from the bases held in SP, FP and RA.
c.T3 = unchecked(_bp31 + _bp32);
if (Pgxp.CpuTracking) PgxpCpu.Add(11, 29, 11, c.T3, _bp31, _bp32);
var _bp33 = c.FP;
var _bp34 = c.T4;
c.T4 = unchecked(_bp33 + _bp34);
if (Pgxp.CpuTracking) PgxpCpu.Add(12, 30, 12, c.T4, _bp33, _bp34);
var _bp35 = c.RA;
var _bp36 = c.T5;
c.T5 = unchecked(_bp35 + _bp36);
if (Pgxp.CpuTracking) PgxpCpu.Add(13, 31, 13, c.T5, _bp35, _bp36);
// V0 keeps the second coordinate before the header offset is added, and that value, not the final
// T4, is the one summed and minimised.
c.V0 = c.T4;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 12, c.V0);
var _bp37 = c.S1;
var _bp38 = c.T3;
// Upper-bound tests: in each nested test both arms start with the same next comparison, but only
// the else arms continue. So S1 < T3, S2 < T4 or S3 < T5 rejects the entry.
c.At = unchecked(((int)_bp37 < (int)_bp38) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 17, 11, c.At, _bp37, _bp38);
if (c.At != 0) {
var _bp39 = c.S2;
var _bp40 = c.T4;
c.At = unchecked(((int)_bp39 < (int)_bp40) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 18, 12, c.At, _bp39, _bp40);
} else {
var _bp41 = c.S2;
var _bp42 = c.T4;
c.At = unchecked(((int)_bp41 < (int)_bp42) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 18, 12, c.At, _bp41, _bp42);
if (c.At != 0) {
var _bp43 = c.S3;
var _bp44 = c.T5;
c.At = unchecked(((int)_bp43 < (int)_bp44) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 19, 13, c.At, _bp43, _bp44);
} else {
var _bp45 = c.S3;
var _bp46 = c.T5;
c.At = unchecked(((int)_bp45 < (int)_bp46) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 19, 13, c.At, _bp45, _bp46);
if (c.At != 0) {
var _bp47 = c.S7;
var _bp48 = c.GP;
c.At = unchecked(((int)_bp47 < (int)_bp48) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 23, 28, c.At, _bp47, _bp48);
} else {
var _bp49 = c.S7;
var _bp50 = c.GP;
c.At = unchecked(((int)_bp49 < (int)_bp50) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 23, 28, c.At, _bp49, _bp50);
// Adds the header offset shifted right by the smaller, under a signed comparison, of the header
// shift S7 and the cap GP. For example, S4 = 768, S7 = 5 and GP = 2 add 768 >> 2 = 192 to T3.
if (c.At != 0) {
var _bp51 = c.S7;
var _bp52 = c.S4;
c.At = _bp52 >> (((int)(_bp51)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 20, (((int)(_bp51)) & 31), c.At, _bp52);
} else {
var _bp53 = c.S7;
var _bp54 = c.S4;
c.At = _bp54 >> (((int)(_bp53)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 20, (((int)(_bp53)) & 31), c.At, _bp54);
var _bp55 = c.GP;
var _bp56 = c.S4;
c.At = _bp56 >> (((int)(_bp55)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 20, (((int)(_bp55)) & 31), c.At, _bp56);
}
var _bp57 = c.T3;
var _bp58 = c.At;
c.T3 = unchecked(_bp57 + _bp58);
if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 1, c.T3, _bp57, _bp58);
var _bp59 = c.T8;
var _bp60 = c.GP;
c.At = unchecked(((int)_bp59 < (int)_bp60) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 24, 28, c.At, _bp59, _bp60);
// Same rounding step for the second coordinate, using shift T8 and offset S5.
if (c.At != 0) {
var _bp61 = c.T8;
var _bp62 = c.S5;
c.At = _bp62 >> (((int)(_bp61)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 21, (((int)(_bp61)) & 31), c.At, _bp62);
} else {
var _bp63 = c.T8;
var _bp64 = c.S5;
c.At = _bp64 >> (((int)(_bp63)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 21, (((int)(_bp63)) & 31), c.At, _bp64);
var _bp65 = c.GP;
var _bp66 = c.S5;
c.At = _bp66 >> (((int)(_bp65)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 21, (((int)(_bp65)) & 31), c.At, _bp66);
}
var _bp67 = c.T4;
var _bp68 = c.At;
c.T4 = unchecked(_bp67 + _bp68);
if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 1, c.T4, _bp67, _bp68);
var _bp69 = c.T9;
var _bp70 = c.GP;
c.At = unchecked(((int)_bp69 < (int)_bp70) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 25, 28, c.At, _bp69, _bp70);
// Same rounding step for the third coordinate, using shift T9 and offset S6.
if (c.At != 0) {
var _bp71 = c.T9;
var _bp72 = c.S6;
c.At = _bp72 >> (((int)(_bp71)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 22, (((int)(_bp71)) & 31), c.At, _bp72);
} else {
var _bp73 = c.T9;
var _bp74 = c.S6;
c.At = _bp74 >> (((int)(_bp73)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 22, (((int)(_bp73)) & 31), c.At, _bp74);
var _bp75 = c.GP;
var _bp76 = c.S6;
c.At = _bp76 >> (((int)(_bp75)) & 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 22, (((int)(_bp75)) & 31), c.At, _bp76);
}
var _bp77 = c.T5;
var _bp78 = c.At;
c.T5 = unchecked(_bp77 + _bp78);
if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 1, c.T5, _bp77, _bp78);
// Lower-bound tests after the offsets: T3 < T6, T4 < T7 or T5 < S0 rejects the entry, and only
// when all three fail is it accepted.
var _bp79 = c.T3;
var _bp80 = c.T6;
c.At = unchecked(((int)_bp79 < (int)_bp80) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 11, 14, c.At, _bp79, _bp80);
if (c.At != 0) {
var _bp81 = c.T4;
var _bp82 = c.T7;
c.At = unchecked(((int)_bp81 < (int)_bp82) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 12, 15, c.At, _bp81, _bp82);
} else {
var _bp83 = c.T4;
var _bp84 = c.T7;
c.At = unchecked(((int)_bp83 < (int)_bp84) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 12, 15, c.At, _bp83, _bp84);
if (c.At != 0) {
var _bp85 = c.T5;
var _bp86 = c.S0;
c.At = unchecked(((int)_bp85 < (int)_bp86) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 13, 16, c.At, _bp85, _bp86);
} else {
var _bp87 = c.T5;
var _bp88 = c.S0;
c.At = unchecked(((int)_bp87 < (int)_bp88) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 13, 16, c.At, _bp87, _bp88);
if (c.At == 0) {
var _bp89 = c.A2;
// An accepted entry is counted and its unrounded second coordinate added to the sum; the addition
// is unchecked and wraps on overflow.
c.A2 = unchecked(c.A2 + 1);
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _bp89);
var _bp90 = c.A3;
var _bp91 = c.V0;
c.A3 = unchecked(_bp90 + _bp91);
if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, _bp90, _bp91);
var _bp92 = c.V0;
var _bp93 = c.T2;
// A smaller V0 replaces the minimum in T2, and only in that case is T0 considered.
c.At = unchecked(((int)_bp92 < (int)_bp93) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 2, 10, c.At, _bp92, _bp93);
if (c.At != 0) {
c.T2 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
var _bp94 = c.T1;
// T1 - 12 is zero only for type field 6; for those entries T0 drops to V0 if V0 is smaller, while
// other types leave T0 unchanged.
c.GP = unchecked(c.T1 - 12u);
if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 9, -12, c.GP, _bp94);
if (c.GP != 0) {
var _bp95 = c.V0;
var _bp96 = c.T0;
c.At = unchecked(((int)_bp95 < (int)_bp96) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 2, 8, c.At, _bp95, _bp96);
} else {
var _bp97 = c.V0;
var _bp98 = c.T0;
c.At = unchecked(((int)_bp97 < (int)_bp98) ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 2, 8, c.At, _bp97, _bp98);
if (c.At != 0) {
c.T0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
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
var _bp99 = c.A1;
// Entries advance 8 bytes whether accepted, rejected or of an unaccepted type; headers advance 16
// inside their own branch.
c.A1 = c.A1 + 8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, _bp99);
}
}
if (c.A2 == 0) {
// T0 is stored back on both paths, so the slot at A0 keeps or lowers its starting value and never
// rises.
psm.WriteU32(c.A0 + (0x0000), c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + (0x0000), c.T0);
} else {
psm.WriteU32(c.A0 + (0x0000), c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + (0x0000), c.T0);
// Every saved register is reloaded, SP included, before the caller's stack is read again.
c.At = 0x1F800000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
c.S0 = psm.ReadU32(c.At + (0x0000));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At + (0x0000), c.S0);
c.S1 = psm.ReadU32(c.At + (0x0004));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + (0x0004), c.S1);
c.S2 = psm.ReadU32(c.At + (0x0008));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + (0x0008), c.S2);
c.S3 = psm.ReadU32(c.At + (0x000C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + (0x000C), c.S3);
c.S4 = psm.ReadU32(c.At + (0x0010));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + (0x0010), c.S4);
c.S5 = psm.ReadU32(c.At + (0x0014));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + (0x0014), c.S5);
c.S6 = psm.ReadU32(c.At + (0x0018));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + (0x0018), c.S6);
c.S7 = psm.ReadU32(c.At + (0x001C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + (0x001C), c.S7);
c.T8 = psm.ReadU32(c.At + (0x0020));
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.At + (0x0020), c.T8);
c.T9 = psm.ReadU32(c.At + (0x0024));
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.At + (0x0024), c.T9);
c.K0 = psm.ReadU32(c.At + (0x0028));
if (Pgxp.CpuTracking) PgxpCpu.Lw(26, c.At + (0x0028), c.K0);
c.K1 = psm.ReadU32(c.At + (0x002C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(27, c.At + (0x002C), c.K1);
c.GP = psm.ReadU32(c.At + (0x0030));
if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + (0x0030), c.GP);
c.SP = psm.ReadU32(c.At + (0x0034));
if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + (0x0034), c.SP);
c.RA = psm.ReadU32(c.At + (0x003C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + (0x003C), c.RA);
c.FP = psm.ReadU32(c.At + (0x0038));
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + (0x0038), c.FP);
// The caller's stack word at SP+0x18 picks the result: nonzero returns the minimum from T2, while
// zero goes on to return the average.
c.At = psm.ReadU32(c.SP + (0x0018));
if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.SP + (0x0018), c.At);
if (c.At == 0) {
c.V0 = c.T2;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 10, c.V0);
} else {
c.V0 = c.T2;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 10, c.V0);
return;
}
var _bp100 = c.A3;
var _bp101 = c.A2;
// A2 is at least 1 here, and the quotient truncates toward zero, so a sum of -7 over 2 entries
// gives -3.
if (_bp101 != 0) {
// This pair is set directly because C# integer division of int.MinValue by -1 throws
// OverflowException; LO becomes 0x80000000 and HI becomes 0.
if (_bp100 == 2147483648 && _bp101 == 4294967295) {
    c.LO = 2147483648;
    c.HI = 0;
} else {
    c.LO = unchecked((uint)(((int)_bp100) / ((int)_bp101)));
    c.HI = unchecked((uint)(((int)_bp100) % ((int)_bp101)));
}
}
if (Pgxp.CpuTracking) PgxpCpu.Div(7, 6, c.HI, c.LO, unchecked(_bp100), unchecked(_bp101), true);
c.V0 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
return;
}
// With no accepted entries the registers are restored the same way, and V0 is taken from the
// caller's stack word at SP+0x14 rather than computed.
c.At = 0x1F800000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
c.S0 = psm.ReadU32(c.At + (0x0000));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At + (0x0000), c.S0);
c.S1 = psm.ReadU32(c.At + (0x0004));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + (0x0004), c.S1);
c.S2 = psm.ReadU32(c.At + (0x0008));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + (0x0008), c.S2);
c.S3 = psm.ReadU32(c.At + (0x000C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + (0x000C), c.S3);
c.S4 = psm.ReadU32(c.At + (0x0010));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + (0x0010), c.S4);
c.S5 = psm.ReadU32(c.At + (0x0014));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + (0x0014), c.S5);
c.S6 = psm.ReadU32(c.At + (0x0018));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + (0x0018), c.S6);
c.S7 = psm.ReadU32(c.At + (0x001C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + (0x001C), c.S7);
c.T8 = psm.ReadU32(c.At + (0x0020));
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.At + (0x0020), c.T8);
c.T9 = psm.ReadU32(c.At + (0x0024));
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.At + (0x0024), c.T9);
c.K0 = psm.ReadU32(c.At + (0x0028));
if (Pgxp.CpuTracking) PgxpCpu.Lw(26, c.At + (0x0028), c.K0);
c.K1 = psm.ReadU32(c.At + (0x002C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(27, c.At + (0x002C), c.K1);
c.GP = psm.ReadU32(c.At + (0x0030));
if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + (0x0030), c.GP);
c.SP = psm.ReadU32(c.At + (0x0034));
if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + (0x0034), c.SP);
c.RA = psm.ReadU32(c.At + (0x003C));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + (0x003C), c.RA);
c.FP = psm.ReadU32(c.At + (0x0038));
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + (0x0038), c.FP);
c.V0 = psm.ReadU32(c.SP + (0x0014));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + (0x0014), c.V0);
        }
    }
}
