/*
 * Walks a zero-terminated list of 32-bit object pointers and runs three tests on each object. Each
 * object is checked against a reference point with a per-object margin, then transformed with
 * Gte.MvmvaOp and checked again against depth and side limits. For every object that passes, it
 * writes a 56-byte record into a bounded output area at FP. The record holds a packed flags word,
 * model pointers, the transformed position and a matrix. The matrix starts as five fixed words and
 * can be turned by up to three table-driven steps, one for each nonzero byte of the object's word
 * at +68. Some objects also get an 8-byte entry in a second list whose cursor lives in LO. Callee
 * registers are saved to a fixed memory block on entry and restored from it at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using IMemory = global::RecompOne.Runtime.Memory.IMemory;
using PSMemory = global::RecompOne.Runtime.Memory.PSMemory;
using RecompOne.Runtime;
using PgxpCpu = global::RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Pgxp;
using Interrupts = global::RecompOne.Runtime.Interrupts;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001DD34(CpuContext c, IMemory m) {
    // The cast needs m to be a PSMemory at runtime. Any other IMemory implementation makes it
    // throw InvalidCastException before anything is saved.
    PSMemory PS = (PSMemory) m;
    // Twelve registers, including SP, GP, FP and RA, are parked in a fixed block at this address
    // rather than on a stack, because SP is reused below as the current object pointer and RA as
    // the list cursor. The epilogue reads the same block back, so the two offset tables must stay
    // identical.
    c.At = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400u);
    uint _before0 = c.At;
    c.At = c.At + 16448u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 16448, c.At, _before0);
    // Each Pgxp call runs only when Pgxp.CpuTracking is set. It receives the register numbers (16
    // is S0, 29 is SP, 31 is RA, and so on) and the before and after values of the step it
    // follows, so any edited step needs its matching call edited in step with it.
    PS.WriteU32(c.At, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
    PS.WriteU32(c.At + 4u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4u, c.S1);
    PS.WriteU32(c.At + 8u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8u, c.S2);
    PS.WriteU32(c.At + 12u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12u, c.S3);
    PS.WriteU32(c.At + 16u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16u, c.S4);
    PS.WriteU32(c.At + 20u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20u, c.S5);
    PS.WriteU32(c.At + 24u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24u, c.S6);
    PS.WriteU32(c.At + 28u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28u, c.S7);
    PS.WriteU32(c.At + 32u, c.GP); if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 32u, c.GP);
    PS.WriteU32(c.At + 36u, c.SP); if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 36u, c.SP);
    PS.WriteU32(c.At + 40u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 40u, c.FP);
    PS.WriteU32(c.At + 44u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 44u, c.RA);
    c.At = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400u);
    uint _before1 = c.At;
    // RA becomes the read cursor over the pointer list, which starts at the base minus 25636. FP
    // sits 5632 bytes past that start and is the record cursor. LO sits 10240 bytes past it and is
    // the cursor of the second list, kept in LO so no general register is spent on it.
    c.At = c.At - 25636u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -25636, c.At, _before1);
    uint _before2 = c.At;
    c.RA = c.At;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 1, 0, c.RA, _before2);
    uint _before3 = c.At;
    c.FP = c.At + 5632u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 1, 5632, c.FP, _before3);
    uint _before4 = c.At;
    c.At = c.At + 10240u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 10240, c.At, _before4);
    c.LO = c.At;
	if (Pgxp.CpuTracking) PgxpCpu.Mtlo(1, c.LO, c.LO);
    c.T9 = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(25, 2147942400u);
    uint _before5 = c.T9;
    // T9 points at the parameter block. Words +40, +44 and +48 become the reference coordinates
    // S2, S3 and S4. Words +0 through +16 are the five matrix words held in S5, S6, S7, T8 and T9
    // for the whole loop.
    c.T9 = c.T9 + 12344u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, 12344, c.T9, _before5);
    c.S2 = PS.ReadU32(c.T9 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.T9 + 40u, c.S2);
    c.S3 = PS.ReadU32(c.T9 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.T9 + 44u, c.S3);
    c.S4 = PS.ReadU32(c.T9 + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.T9 + 48u, c.S4);
    c.S5 = PS.ReadU32(c.T9); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T9, c.S5);
    c.S6 = PS.ReadU32(c.T9 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.T9 + 4u, c.S6);
    c.S7 = PS.ReadU32(c.T9 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.T9 + 8u, c.S7);
    c.T8 = PS.ReadU32(c.T9 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T9 + 12u, c.T8);
    // T9 is loaded last because it is also the base for all these loads. Moving this load earlier
    // would make the following loads read from the loaded value instead of the block.
    c.T9 = PS.ReadU32(c.T9 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T9 + 16u, c.T9);
    c.S0 = 2147876864u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(16, 2147876864u);
    uint _before6 = c.S0;
    // S0 and S1 are two halfword tables 128 bytes apart. The rotation steps read both at the same
    // byte index and get one value from each.
    c.S0 = c.S0 + 27272u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 27272, c.S0, _before6);
    c.S1 = 2147876864u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(17, 2147876864u);
    uint _before7 = c.S1;
    c.S1 = c.S1 + 27400u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 27400, c.S1, _before7);
    c.GP = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(28, 2147942400u);
    uint _before8 = c.GP;
    // GP is the base of a pointer table indexed by the halfword at object+54 times 4.
    c.GP = c.GP + 9760u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, 9760, c.GP, _before8);
    // One pass handles one object. A failed test just falls to the end of the body and moves on
    // with no record and no FP change. A full pass writes one record and advances FP by 56.
    while (true) {
	Interrupts.Poll(c, m);
    // SP now holds the object pointer, and RA moves by 4 so the next pass reads the next list
    // slot.
    c.SP = PS.ReadU32(c.RA); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.RA, c.SP);
    uint _before9 = c.RA;
    c.RA = c.RA + 4u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 4, c.RA, _before9);
    // A zero pointer ends the list. The exit happens before the byte at +81 or any output is
    // touched.
    if (c.SP == 0u) {
    c.A0 = PS.ReadU16(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 80u, c.A0);
    break;
    }
    c.A0 = PS.ReadU16(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 80u, c.A0);
    c.At = PS.ReadU32(c.SP + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.SP + 12u, c.At);
    // The byte at +81 is cleared before any test and set to 1 only where the record is written, so
    // objects rejected by any test end with 0 there.
    PS.WriteU8(c.SP + 81u, (byte) 0x0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 81u, 0u);
    uint _before10 = c.A0;
    // The margin T4 is the low byte of halfword +80 times 256, plus 512 when bit 8 is set. For
    // example, 0x0103 gives 3*256 + 512 = 1280.
    c.A1 = c.A0 & 0x100u;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, 256, c.A1, _before10);
    uint _before11 = c.A1;
    c.A1 = c.A1 << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, _before11);
    uint _before12 = c.A0;
    c.A0 = c.A0 << 24;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, _before12);
    uint _before13 = c.A0;
    c.A0 = c.A0 >> 16;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _before13);
    uint _before14 = c.A0;
    uint _before15 = c.A1;
    c.T4 = _before14 + _before15;
	if (Pgxp.CpuTracking) PgxpCpu.Add(12, 4, 5, c.T4, _before14, _before15);
    c.V0 = PS.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
    uint _before16 = c.At;
    uint _before17 = c.S2;
    // The x offset is (word +12 minus S2) shifted right 2 with sign, so -1001 becomes -251. The
    // object is kept only if -T4 < offset < T4, both strict. For example, 5000 - 4000 gives 250,
    // which passes with margin 1280.
    c.At = _before16 - _before17;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 18, c.At, _before16, _before17);
    uint _before18 = c.At;
    c.At = (uint)((int)c.At >> 2);
	if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 2, c.At, _before18);
    uint _before19 = c.At;
    uint _before20 = c.T4;
    c.A1 = _before19 + _before20;
	if (Pgxp.CpuTracking) PgxpCpu.Add(5, 1, 12, c.A1, _before19, _before20);
    // When offset + T4 is not positive, this branch only recomputes A1 and the body ends, so the
    // object is skipped.
    if ((int)c.A1 <= 0) {
    uint _before21 = c.At;
    uint _before22 = c.T4;
    c.A1 = _before21 - _before22;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 1, 12, c.A1, _before21, _before22);
    } else {
    uint _before23 = c.At;
    uint _before24 = c.T4;
    c.A1 = _before23 - _before24;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 1, 12, c.A1, _before23, _before24);
    if ((int)c.A1 >= 0) {
    uint _before25 = c.S3;
    uint _before26 = c.V0;
    // The y offset subtracts in the opposite order (S3 minus word +16), so its sign is flipped
    // relative to x. It goes through the same strict window of width T4.
    c.V0 = _before25 - _before26;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, _before25, _before26);
    } else {
    uint _before27 = c.S3;
    uint _before28 = c.V0;
    c.V0 = _before27 - _before28;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, _before27, _before28);
    c.V1 = PS.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
    uint _before29 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 2);
	if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _before29);
    uint _before30 = c.V0;
    uint _before31 = c.T4;
    c.A1 = _before30 + _before31;
	if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 12, c.A1, _before30, _before31);
    if ((int)c.A1 <= 0) {
    uint _before32 = c.V0;
    uint _before33 = c.T4;
    c.A1 = _before32 - _before33;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 12, c.A1, _before32, _before33);
    } else {
    uint _before34 = c.V0;
    uint _before35 = c.T4;
    c.A1 = _before34 - _before35;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 12, c.A1, _before34, _before35);
    if ((int)c.A1 >= 0) {
    uint _before36 = c.S4;
    uint _before37 = c.V1;
    // The z offset is S4 minus word +20, with the same shift and the same strict window.
    c.V1 = _before36 - _before37;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 20, 3, c.V1, _before36, _before37);
    } else {
    uint _before38 = c.S4;
    uint _before39 = c.V1;
    c.V1 = _before38 - _before39;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 20, 3, c.V1, _before38, _before39);
    uint _before40 = c.V1;
    c.V1 = (uint)((int)c.V1 >> 2);
	if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, _before40);
    uint _before41 = c.V1;
    uint _before42 = c.T4;
    c.A1 = _before41 + _before42;
	if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 12, c.A1, _before41, _before42);
    if ((int)c.A1 <= 0) {
    uint _before43 = c.V1;
    uint _before44 = c.T4;
    c.A1 = _before43 - _before44;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 12, c.A1, _before43, _before44);
    } else {
    uint _before45 = c.V1;
    uint _before46 = c.T4;
    c.A1 = _before45 - _before46;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 12, c.A1, _before45, _before46);
    if ((int)c.A1 < 0) {
    // The first model pointer T5 is found in two loads. T7 is read from the GP table at halfword
    // +54 times 4. T5 is then read at T7 + 56 + 4*(low byte of word +60).
    c.T7 = PS.ReadU16(c.SP + 54u); if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.SP + 54u, c.T7);
    c.T6 = PS.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 60u, c.T6);
    uint _before47 = c.T7;
    c.T7 = c.T7 << 2;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, 2, c.T7, _before47);
    uint _before48 = c.T7;
    uint _before49 = c.GP;
    c.T7 = _before48 + _before49;
	if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 28, c.T7, _before48, _before49);
    c.T7 = PS.ReadU32(c.T7); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
    uint _before50 = c.T6;
    c.T5 = c.T6 & 0xffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 14, 255, c.T5, _before50);
    uint _before51 = c.T5;
    c.T5 = c.T5 << 2;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 2, c.T5, _before51);
    uint _before52 = c.T5;
    uint _before53 = c.T7;
    c.T5 = _before52 + _before53;
	if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 15, c.T5, _before52, _before53);
    c.T5 = PS.ReadU32(c.T5 + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T5 + 56u, c.T5);
    // The five base words are rewritten into control registers 0-4 for every object, because the
    // rotation steps of the previous object leave their own results in those registers.
    Gte.WriteControl(0, c.S5); Gte.WriteControl(1, c.S6); Gte.WriteControl(2, c.S7); Gte.WriteControl(3, c.T8); Gte.WriteControl(4, c.T9);
    // A1 is the byte at T5+7. Shifted left 4, it sizes every tolerance that follows.
    c.A1 = PS.ReadU8(c.T5 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    // x goes to data register 11, y to 9 and z to 10. The results come back from registers 25, 26
    // and 27 only after the shift arithmetic that follows.
    Gte.Write(11, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 1, c.At);
    Gte.Write(9, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 2, c.V0);
    Gte.Write(10, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 3, c.V1);
    uint _before54 = c.A1;
    c.A1 = c.A1 << 4;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, _before54);
    uint _before55 = c.A1;
    // Each shift truncates. A2 = A1/2 + A1/4 + A1/32 and A3 = A1/2 + A1/16 + A1/32, so A1 = 160
    // gives A2 = 125 and A3 = 95.
    c.A2 = c.A1 >> 1;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 1, c.A2, _before55);
    Gte.MvmvaOp(12, false, 0, 3, 3);
    uint _before56 = c.A1;
    c.A3 = c.A1 >> 1;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 5, 1, c.A3, _before56);
    uint _before57 = c.A1;
    c.T0 = c.A1 >> 2;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 5, 2, c.T0, _before57);
    uint _before58 = c.A2;
    uint _before59 = c.T0;
    c.A2 = _before58 + _before59;
	if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, _before58, _before59);
    uint _before60 = c.A1;
    c.T0 = c.A1 >> 4;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 5, 4, c.T0, _before60);
    uint _before61 = c.A3;
    uint _before62 = c.T0;
    c.A3 = _before61 + _before62;
	if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 8, c.A3, _before61, _before62);
    uint _before63 = c.A1;
    c.T0 = c.A1 >> 5;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 5, 5, c.T0, _before63);
    uint _before64 = c.A2;
    uint _before65 = c.T0;
    c.A2 = _before64 + _before65;
	if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, _before64, _before65);
    uint _before66 = c.A3;
    uint _before67 = c.T0;
    c.A3 = _before66 + _before67;
	if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 8, c.A3, _before66, _before67);
    c.V1 = Gte.Read(27); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
    c.V0 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
    // From here on, V1 (register 27), V0 (register 26) and At (register 25) are the transformed
    // depth, y and x.
    c.At = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
    uint _before68 = c.V1;
    uint _before69 = c.T4;
    // Depth must satisfy -A1 < V1 < T4, where T4 is still the margin from +80. For example, V1 =
    // 300 passes with A1 = 160 and T4 = 1280. Either failure skips the object.
    c.T0 = _before68 - _before69;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 3, 12, c.T0, _before68, _before69);
    if ((int)c.T0 >= 0) {
    uint _before70 = c.V1;
    uint _before71 = c.A1;
    c.T0 = _before70 + _before71;
	if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 5, c.T0, _before70, _before71);
    } else {
    uint _before72 = c.V1;
    uint _before73 = c.A1;
    c.T0 = _before72 + _before73;
	if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 5, c.T0, _before72, _before73);
    if ((int)c.T0 <= 0) {
    uint _before74 = c.V1;
    // T4 keeps the depth from here on. It is later subtracted from the byte at +75 to form the
    // halfword written at record +46.
    c.T4 = c.V1;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 3, 0, c.T4, _before74);
    } else {
    uint _before75 = c.V1;
    c.T4 = c.V1;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 3, 0, c.T4, _before75);
    // T2 takes the absolute value of At through a copy and, for negatives, a negation from zero.
    // The same pattern recurs for V0 below.
    if ((int)c.At >= 0) {
    c.T2 = c.At;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 1, c.T2);
    } else {
    c.T2 = c.At;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 1, c.T2);
    uint _before76 = 0u;
    uint _before77 = c.At;
    c.T2 = _before76 - _before77;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 0, 1, c.T2, _before76, _before77);
    }
    uint _before78 = c.V1;
    uint _before79 = c.A3;
    // The outer x test requires 4*(|x| - A2) - 3*(V1 + A3) < 0, or the object is skipped. For
    // example, |x| = 200, A2 = 125, V1 = 300 and A3 = 95 give 300 - 1185 < 0, which passes.
    c.T3 = _before78 + _before79;
	if (Pgxp.CpuTracking) PgxpCpu.Add(11, 3, 7, c.T3, _before78, _before79);
    uint _before80 = c.T2;
    uint _before81 = c.A2;
    c.T2 = _before80 - _before81;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 6, c.T2, _before80, _before81);
    uint _before82 = c.T2;
    c.T2 = c.T2 << 2;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 2, c.T2, _before82);
    uint _before83 = c.T2;
    uint _before84 = c.T3;
    c.T2 = _before83 - _before84;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 11, c.T2, _before83, _before84);
    uint _before85 = c.T3;
    c.T3 = c.T3 << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 1, c.T3, _before85);
    uint _before86 = c.T2;
    uint _before87 = c.T3;
    c.T2 = _before86 - _before87;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 11, c.T2, _before86, _before87);
    if ((int)c.T2 >= 0) {
    // T3 is read in both arms, but only the passing arm uses it, as the sign of word +28.
    c.T3 = PS.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 28u, c.T3);
    } else {
    c.T3 = PS.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 28u, c.T3);
    uint _before88 = c.A1;
    c.T0 = c.A1;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 5, 0, c.T0, _before88);
    uint _before89 = c.A1;
    // T1 = A1/4 + A1/16 and T0 = A1 - A1/32 - A1/64, each shift truncating. A1 = 160 gives T1 = 50
    // and T0 = 153.
    c.T1 = c.A1 >> 2;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 5, 2, c.T1, _before89);
    uint _before90 = c.A1;
    c.T2 = c.A1 >> 4;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, 4, c.T2, _before90);
    uint _before91 = c.T1;
    uint _before92 = c.T2;
    c.T1 = _before91 + _before92;
	if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 10, c.T1, _before91, _before92);
    uint _before93 = c.A1;
    c.T2 = c.A1 >> 5;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, 5, c.T2, _before93);
    uint _before94 = c.T0;
    uint _before95 = c.T2;
    c.T0 = _before94 - _before95;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 10, c.T0, _before94, _before95);
    uint _before96 = c.A1;
    c.T2 = c.A1 >> 6;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, 6, c.T2, _before96);
    if ((int)c.T3 >= 0) {
    uint _before97 = c.T0;
    uint _before98 = c.T2;
    c.T0 = _before97 - _before98;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 10, c.T0, _before97, _before98);
    } else {
    uint _before99 = c.T0;
    uint _before100 = c.T2;
    c.T0 = _before99 - _before100;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 10, c.T0, _before99, _before100);
    uint _before101 = c.V1;
    // When word +28 is negative and depth is below 4608, an entry is added to the LO list.
    // Otherwise T3 just receives LO, which is overwritten right after.
    c.T3 = c.V1 - 4608u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, -4608, c.T3, _before101);
    if ((int)c.T3 >= 0) {
    c.T3 = c.LO;
	if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
    } else {
    c.T3 = c.LO;
	if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
    c.A0 = PS.ReadU8(c.SP + 62u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    // Each LO entry is 8 bytes: the object pointer, then the byte at T5 + 42 + 8*(byte +62). LO is
    // advanced afterwards. No upper limit is checked on this list.
    PS.WriteU32(c.T3, c.SP); if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.T3, c.SP);
    uint _before102 = c.A0;
    c.A0 = c.A0 << 3;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, _before102);
    uint _before103 = c.A0;
    uint _before104 = c.T5;
    c.A0 = _before103 + _before104;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 13, c.A0, _before103, _before104);
    uint _before105 = c.A0;
    c.A0 = c.A0 + 6u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 6, c.A0, _before105);
    c.A0 = PS.ReadU8(c.A0 + 36u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    uint _before106 = c.T3;
    c.T3 = c.T3 + 8u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 8, c.T3, _before106);
    PS.WriteU32(c.T3 - 4u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T3 - 4u, c.A0);
    c.LO = c.T3;
	if (Pgxp.CpuTracking) PgxpCpu.Mtlo(11, c.LO, c.LO);
    }
    }
    if ((int)c.V0 >= 0) {
    c.T2 = c.V0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
    } else {
    c.T2 = c.V0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
    uint _before107 = 0u;
    uint _before108 = c.V0;
    c.T2 = _before107 - _before108;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 0, 2, c.T2, _before107, _before108);
    }
    uint _before109 = c.V1;
    uint _before110 = c.T1;
    // The outer y test is (V1 + T1) - 3*(|y| - T0) > 0. Unlike the x test, failing it does not
    // skip the object; it only sets the flag to bit 31. For example, |y| = 100 gives 350 + 159 =
    // 509, so the inner tests run.
    c.T3 = _before109 + _before110;
	if (Pgxp.CpuTracking) PgxpCpu.Add(11, 3, 9, c.T3, _before109, _before110);
    uint _before111 = c.T2;
    uint _before112 = c.T0;
    c.T2 = _before111 - _before112;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 8, c.T2, _before111, _before112);
    uint _before113 = c.T3;
    uint _before114 = c.T2;
    c.T3 = _before113 - _before114;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 10, c.T3, _before113, _before114);
    uint _before115 = c.T2;
    c.T2 = c.T2 << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 1, c.T2, _before115);
    uint _before116 = c.T3;
    uint _before117 = c.T2;
    c.T3 = _before116 - _before117;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 10, c.T3, _before116, _before117);
    if ((int)c.T3 > 0) {
    if ((int)c.At >= 0) {
    c.T2 = c.At;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 1, c.T2);
    } else {
    c.T2 = c.At;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 1, c.T2);
    uint _before118 = 0u;
    uint _before119 = c.At;
    c.T2 = _before118 - _before119;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 0, 1, c.T2, _before118, _before119);
    }
    uint _before120 = c.V1;
    uint _before121 = c.A3;
    // The inner x test requires 4*(|x| + A2) - 3*(V1 - A3) < 0. With the earlier numbers it gives
    // 1300 - 615 = 685, so it fails and the flag becomes bit 31.
    c.T3 = _before120 - _before121;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 3, 7, c.T3, _before120, _before121);
    uint _before122 = c.T2;
    uint _before123 = c.A2;
    c.T2 = _before122 + _before123;
	if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, _before122, _before123);
    uint _before124 = c.T2;
    c.T2 = c.T2 << 2;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 2, c.T2, _before124);
    uint _before125 = c.T2;
    uint _before126 = c.T3;
    c.T2 = _before125 - _before126;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 11, c.T2, _before125, _before126);
    uint _before127 = c.T3;
    c.T3 = c.T3 << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 1, c.T3, _before127);
    uint _before128 = c.T2;
    uint _before129 = c.T3;
    c.T2 = _before128 - _before129;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 11, c.T2, _before128, _before129);
    if ((int)c.T2 < 0) {
    if ((int)c.V0 >= 0) {
    c.T2 = c.V0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
    } else {
    c.T2 = c.V0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
    uint _before130 = 0u;
    uint _before131 = c.V0;
    c.T2 = _before130 - _before131;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 0, 2, c.T2, _before130, _before131);
    }
    uint _before132 = c.V1;
    uint _before133 = c.T1;
    // The inner y test requires (V1 - T1) - 3*(|y| + T0) > 0. With |y| = 100 it gives 250 - 759,
    // which fails.
    c.T3 = _before132 - _before133;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 3, 9, c.T3, _before132, _before133);
    uint _before134 = c.T2;
    uint _before135 = c.T0;
    c.T2 = _before134 + _before135;
	if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 8, c.T2, _before134, _before135);
    uint _before136 = c.T3;
    uint _before137 = c.T2;
    c.T3 = _before136 - _before137;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 10, c.T3, _before136, _before137);
    uint _before138 = c.T2;
    c.T2 = c.T2 << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 1, c.T2, _before138);
    uint _before139 = c.T3;
    uint _before140 = c.T2;
    c.T3 = _before139 - _before140;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 10, c.T3, _before139, _before140);
    if ((int)c.T3 > 0) {
    // A0 starts as bit 30 only when the outer y test and both inner tests pass. Every other path
    // reaching here starts A0 as bit 31.
    c.A0 = 1073741824u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 1073741824);
    } else {
    c.A0 = 2147483648u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147483648);
}
    } else {
    c.A0 = 2147483648u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147483648);
}
    } else {
    c.A0 = 2147483648u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147483648);
}
    c.T2 = PS.ReadU8(c.SP + 75u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.A1 = PS.ReadU8(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    c.T3 = PS.ReadU32(c.SP + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 68u, c.T3);
    uint _before141 = c.T2;
    // T2 = (byte +75 AND 63) * 256 minus depth. For example, byte 0x45 and depth 300 give 1280 -
    // 300 = 980. Only the low 16 bits reach the record.
    c.T2 = c.T2 & 0x3fu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, 63, c.T2, _before141);
    uint _before142 = c.T2;
    c.T2 = c.T2 << 8;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 8, c.T2, _before142);
    uint _before143 = c.T2;
    uint _before144 = c.T4;
    c.T2 = _before143 - _before144;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 12, c.T2, _before143, _before144);
    // When byte +64 is zero, only model T5 is used. A2 stays 0, and A1 = T5 + 36 + 8*(byte 2 of
    // word +60).
    if (c.A1 == 0u) {
    uint _before145 = c.A1;
    c.A1 = c.A1 << 8;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _before145);
    c.A3 = PS.ReadU8(c.T5 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    uint _before176 = c.T6;
    c.A1 = c.T6 >> 16;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 14, 16, c.A1, _before176);
    uint _before177 = c.A1;
    c.A1 = c.A1 & 0xffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, _before177);
    uint _before178 = c.A1;
    c.A1 = c.A1 << 3;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, _before178);
    uint _before179 = c.A1;
    c.A1 = c.A1 + 36u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 36, c.A1, _before179);
    uint _before180 = c.A1;
    uint _before181 = c.T5;
    c.A1 = _before180 + _before181;
	if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 13, c.A1, _before180, _before181);
    c.T0 = PS.ReadU8(c.SP + 87u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    uint _before182 = c.T3;
    // A0 gains the top byte of word +68 in bits 16-23, the byte at T5+11 shifted to bit 24, and
    // byte +87 added at the bottom. For example, bit 30, top byte 5, byte 1 and byte 3 give
    // 0x41050003.
    c.T1 = c.T3 >> 24;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 11, 24, c.T1, _before182);
    uint _before183 = c.T1;
    c.T1 = c.T1 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, _before183);
    uint _before184 = c.A0;
    uint _before185 = c.T1;
    c.A0 = _before184 + _before185;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, _before184, _before185);
    uint _before186 = c.A3;
    c.A3 = c.A3 << 24;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, _before186);
    uint _before187 = c.A0;
    uint _before188 = c.A3;
    c.A0 = _before187 + _before188;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, _before187, _before188);
    c.A2 = 0u;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    uint _before189 = c.A0;
    uint _before190 = c.T0;
    c.A0 = _before189 + _before190;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, _before189, _before190);
    } else {
    // When byte +64 is nonzero, that byte goes into A0 bits 8-15. T4 is reused for a second model
    // pointer read at T7 + 56 + 4*(byte 1 of word +60). A2 = that model + 36 + 8*(top byte of word
    // +60).
    uint _before146 = c.A1;
    c.A1 = c.A1 << 8;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _before146);
    uint _before147 = c.A0;
    uint _before148 = c.A1;
    c.A0 = _before147 + _before148;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, _before147, _before148);
    uint _before149 = c.T6;
    c.T4 = c.T6 & 0xff00u;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 14, 65280, c.T4, _before149);
    uint _before150 = c.T4;
    c.T4 = c.T4 >> 6;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 12, 6, c.T4, _before150);
    uint _before151 = c.T4;
    uint _before152 = c.T7;
    c.T4 = _before151 + _before152;
	if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 15, c.T4, _before151, _before152);
    c.T4 = PS.ReadU32(c.T4 + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T4 + 56u, c.T4);
    uint _before153 = c.T6;
    c.A1 = c.T6 >> 16;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 14, 16, c.A1, _before153);
    uint _before154 = c.A1;
    c.A1 = c.A1 & 0xffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, _before154);
    uint _before155 = c.A1;
    c.A1 = c.A1 << 3;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, _before155);
    uint _before156 = c.A1;
    c.A1 = c.A1 + 36u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 36, c.A1, _before156);
    uint _before157 = c.A1;
    uint _before158 = c.T5;
    c.A1 = _before157 + _before158;
	if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 13, c.A1, _before157, _before158);
    c.A3 = PS.ReadU8(c.T5 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    uint _before159 = c.T6;
    c.A2 = c.T6 >> 24;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 14, 24, c.A2, _before159);
    uint _before160 = c.A2;
    c.A2 = c.A2 << 3;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, _before160);
    uint _before161 = c.A2;
    c.A2 = c.A2 + 36u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 36, c.A2, _before161);
    uint _before162 = c.A2;
    uint _before163 = c.T4;
    c.A2 = _before162 + _before163;
	if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 12, c.A2, _before162, _before163);
    c.T0 = PS.ReadU8(c.T4 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    uint _before164 = c.T3;
    c.T1 = c.T3 >> 24;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 11, 24, c.T1, _before164);
    uint _before165 = c.T1;
    c.T1 = c.T1 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, _before165);
    uint _before166 = c.A0;
    uint _before167 = c.T1;
    c.A0 = _before166 + _before167;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, _before166, _before167);
    // Keeps the larger of the two models' +11 bytes for bits 24-31 of the flags word.
    uint _before168 = c.A3;
    uint _before169 = c.T0;
    c.T1 = _before168 - _before169;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 7, 8, c.T1, _before168, _before169);
    if ((int)c.T1 >= 0) {
    // Byte +87 is loaded in both arms. Only the second arm also replaces A3 with the larger byte.
    c.T1 = PS.ReadU8(c.SP + 87u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    } else {
    c.T1 = PS.ReadU8(c.SP + 87u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    uint _before170 = c.T0;
    c.A3 = c.T0;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 8, 0, c.A3, _before170);
}
    uint _before171 = c.A3;
    c.A3 = c.A3 << 24;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, _before171);
    uint _before172 = c.A0;
    uint _before173 = c.A3;
    c.A0 = _before172 + _before173;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, _before172, _before173);
    uint _before174 = c.A0;
    uint _before175 = c.T1;
    c.A0 = _before174 + _before175;
	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, _before174, _before175);
    }
    c.A3 = 1u;
	if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    // Setting +81 to 1 marks the object as recorded. The record holds the flags at +0, T5 at +4,
    // A1 and A2 at +8 and +12, the transformed x, y and depth at +16 to +24, the halfword T2 at
    // +46 and the object pointer at +52.
    PS.WriteU8(c.SP + 81u, (byte) c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 81u, c.A3);
    PS.WriteU32(c.FP, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP, c.A0);
    PS.WriteU32(c.FP + 4u, c.T5); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.FP + 4u, c.T5);
    PS.WriteU32(c.FP + 8u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.FP + 8u, c.A1);
    PS.WriteU32(c.FP + 12u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.FP + 12u, c.A2);
    PS.WriteU32(c.FP + 16u, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 16u, c.At);
    PS.WriteU32(c.FP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 20u, c.V0);
    PS.WriteU32(c.FP + 24u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 24u, c.V1);
    PS.WriteU16(c.FP + 46u, (ushort) c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.FP + 46u, c.T2);
    PS.WriteU32(c.FP + 52u, c.SP); if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.FP + 52u, c.SP);
    uint _before191 = c.T3;
    // T4 now holds word +68. Its bytes 2, 1 and 0 each select one rotation step, and a zero byte
    // skips that step. A3 through T3 start as copies of the five base words.
    c.T4 = c.T3;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 11, 0, c.T4, _before191);
    uint _before192 = c.S5;
    c.A3 = c.S5;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 21, 0, c.A3, _before192);
    uint _before193 = c.S6;
    c.T0 = c.S6;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 22, 0, c.T0, _before193);
    uint _before194 = c.S7;
    c.T1 = c.S7;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 23, 0, c.T1, _before194);
    uint _before195 = c.T8;
    c.T2 = c.T8;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 24, 0, c.T2, _before195);
    uint _before196 = c.T9;
    c.T3 = c.T9;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 25, 0, c.T3, _before196);
    uint _before197 = c.T4;
    // After shifting right 15 and masking 0x1FE, At is byte 2 times 2, a byte offset into the
    // halfword tables. For example, byte 0x10 gives 32, which reads S1+32 and S0+32.
    c.At = c.T4 >> 15;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 12, 15, c.At, _before197);
    uint _before198 = c.At;
    c.At = c.At & 0x1feu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 510, c.At, _before198);
    if (c.At == 0u) {
    uint _before199 = c.At;
    uint _before200 = c.S1;
    c.V0 = _before199 + _before200;
	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 1, 17, c.V0, _before199, _before200);
    } else {
    uint _before201 = c.At;
    uint _before202 = c.S1;
    c.V0 = _before201 + _before202;
	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 1, 17, c.V0, _before201, _before202);
    uint _before203 = c.At;
    uint _before204 = c.S0;
    c.At = _before203 + _before204;
	if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, _before203, _before204);
    c.V0 = PS.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
    c.At = PS.ReadU16(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.At, c.At);
    uint _before205 = c.V0;
    c.V0 = c.V0 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _before205);
    // The first product uses register 0 with the S1 value in the low half and zero in the high
    // half, and register 1 holding the S0 value. The second uses the negated S0 value in the low
    // half and the S1 value in register 1. Both products use the matrix currently in control
    // registers 0-4.
    Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
    Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
    Gte.MvmvaOp(12, false, 0, 0, 3);
    uint _before206 = 0u;
    uint _before207 = c.At;
    c.At = _before206 - _before207;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 0, 1, c.At, _before206, _before207);
    uint _before208 = c.At;
    c.At = c.At & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, _before208);
    c.A0 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 9, c.A0);
    c.A1 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 10, c.A1);
    c.A2 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 11, c.A2);
    Gte.Write(0, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 1, c.At);
    Gte.Write(1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
    c.V1 = 4294901760u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 4294901760);
    Gte.MvmvaOp(12, false, 0, 0, 3);
    // The repacking goes as follows. A3 and T2 keep their high halves and take the low halves of
    // the first products from registers 9 and 11. T0 combines the second product's register 9 with
    // the first product's register 10 shifted up. T1 keeps its low half under the second product's
    // register 10. T3 becomes the low half of the second product's register 11.
    uint _before209 = c.A3;
    uint _before210 = c.V1;
    c.A3 = _before209 & _before210;
	if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 3, c.A3, _before209, _before210);
    uint _before211 = c.A0;
    c.A0 = c.A0 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _before211);
    uint _before212 = c.A3;
    uint _before213 = c.A0;
    c.A3 = _before212 + _before213;
	if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 4, c.A3, _before212, _before213);
    uint _before214 = c.T2;
    uint _before215 = c.V1;
    c.T2 = _before214 & _before215;
	if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 3, c.T2, _before214, _before215);
    uint _before216 = c.A2;
    c.A2 = c.A2 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, _before216);
    uint _before217 = c.T2;
    uint _before218 = c.A2;
    c.T2 = _before217 + _before218;
	if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, _before217, _before218);
    uint _before219 = c.A1;
    c.A1 = c.A1 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _before219);
    uint _before220 = c.T1;
    c.T1 = c.T1 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, 65535, c.T1, _before220);
    c.At = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 9, c.At);
    c.V0 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 10, c.V0);
    c.V1 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 11, c.V1);
    uint _before221 = c.At;
    c.At = c.At & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, _before221);
    uint _before222 = c.At;
    uint _before223 = c.A1;
    c.T0 = _before222 + _before223;
	if (Pgxp.CpuTracking) PgxpCpu.Add(8, 1, 5, c.T0, _before222, _before223);
    uint _before224 = c.V0;
    c.V0 = c.V0 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _before224);
    uint _before225 = c.T1;
    uint _before226 = c.V0;
    c.T1 = _before225 + _before226;
	if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, _before225, _before226);
    uint _before227 = c.V1;
    c.T3 = c.V1 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 3, 65535, c.T3, _before227);
    // The new words go back into the control registers so the next step multiplies this result
    // rather than the base words. The steps therefore compose in the order byte 2, byte 1, byte 0.
    Gte.WriteControl(0, c.A3); Gte.WriteControl(1, c.T0); Gte.WriteControl(2, c.T1); Gte.WriteControl(3, c.T2); Gte.WriteControl(4, c.T3);
    }
    uint _before228 = c.T4;
    // Masking 0xFF00 and shifting right 7 turns byte 1 directly into a halfword offset. For
    // example, 0x0300 gives 6.
    c.At = c.T4 & 0xff00u;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 12, 65280, c.At, _before228);
    if (c.At == 0u) {
    uint _before229 = c.At;
    c.At = c.At >> 7;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 7, c.At, _before229);
    } else {
    uint _before230 = c.At;
    c.At = c.At >> 7;
	if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 7, c.At, _before230);
    uint _before231 = c.At;
    uint _before232 = c.S1;
    c.V0 = _before231 + _before232;
	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 1, 17, c.V0, _before231, _before232);
    uint _before233 = c.At;
    uint _before234 = c.S0;
    c.At = _before233 + _before234;
	if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, _before233, _before234);
    c.V0 = PS.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
    c.At = PS.ReadU16(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.At, c.At);
    uint _before235 = c.V0;
    // Here the S1 value sits in the high half of register 0 with a zero low half, and register 1
    // holds the S0 value. The second vector puts the negated S0 value in the high half and the S1
    // value in register 1.
    c.V1 = c.V0 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 16, c.V1, _before235);
    Gte.Write(0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
    Gte.Write(1, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
    Gte.MvmvaOp(12, false, 0, 0, 3);
    uint _before236 = c.At;
    c.V1 = c.At << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 1, 16, c.V1, _before236);
    uint _before237 = 0u;
    uint _before238 = c.V1;
    c.V1 = _before237 - _before238;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _before237, _before238);
    c.A0 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 9, c.A0);
    c.A1 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 10, c.A1);
    c.A2 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 11, c.A2);
    Gte.Write(0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
    Gte.Write(1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
    c.V1 = 4294901760u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 4294901760);
    Gte.MvmvaOp(12, false, 0, 0, 3);
    // The repacking is the mirror of the first step. A3 and T2 keep their low halves and gain the
    // first products in their high halves. T0 keeps its high half and takes the second product's
    // register 9 low. T1 combines the second product's register 10 high with the first product's
    // register 10 low. T3 becomes the low half of the second product's register 11.
    uint _before239 = c.A3;
    c.A3 = c.A3 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 65535, c.A3, _before239);
    uint _before240 = c.A0;
    c.A0 = c.A0 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _before240);
    uint _before241 = c.A3;
    uint _before242 = c.A0;
    c.A3 = _before241 + _before242;
	if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 4, c.A3, _before241, _before242);
    uint _before243 = c.T2;
    c.T2 = c.T2 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, 65535, c.T2, _before243);
    uint _before244 = c.A2;
    c.A2 = c.A2 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, _before244);
    uint _before245 = c.T2;
    uint _before246 = c.A2;
    c.T2 = _before245 + _before246;
	if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, _before245, _before246);
    uint _before247 = c.A1;
    c.A1 = c.A1 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 65535, c.A1, _before247);
    uint _before248 = c.T0;
    uint _before249 = c.V1;
    c.T0 = _before248 & _before249;
	if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 3, c.T0, _before248, _before249);
    c.At = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 9, c.At);
    c.V0 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 10, c.V0);
    c.V1 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 11, c.V1);
    uint _before250 = c.At;
    c.At = c.At & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, _before250);
    uint _before251 = c.T0;
    uint _before252 = c.At;
    c.T0 = _before251 + _before252;
	if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 1, c.T0, _before251, _before252);
    uint _before253 = c.V0;
    c.V0 = c.V0 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _before253);
    uint _before254 = c.V0;
    uint _before255 = c.A1;
    c.T1 = _before254 + _before255;
	if (Pgxp.CpuTracking) PgxpCpu.Add(9, 2, 5, c.T1, _before254, _before255);
    uint _before256 = c.V1;
    c.T3 = c.V1 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 3, 65535, c.T3, _before256);
    Gte.WriteControl(0, c.A3); Gte.WriteControl(1, c.T0); Gte.WriteControl(2, c.T1); Gte.WriteControl(3, c.T2); Gte.WriteControl(4, c.T3);
    }
    uint _before257 = c.T4;
    c.At = c.T4 & 0xffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 12, 255, c.At, _before257);
    // Byte 0 times 2 is the offset for the last step. Its results go straight into the record, so
    // the control registers are not rewritten after it.
    if (c.At == 0u) {
    uint _before258 = c.At;
    c.At = c.At << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, _before258);
    } else {
    uint _before259 = c.At;
    c.At = c.At << 1;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, _before259);
    uint _before260 = c.At;
    uint _before261 = c.S1;
    c.V0 = _before260 + _before261;
	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 1, 17, c.V0, _before260, _before261);
    uint _before262 = c.At;
    uint _before263 = c.S0;
    c.At = _before262 + _before263;
	if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, _before262, _before263);
    c.V0 = PS.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
    c.At = PS.ReadU16(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.At, c.At);
    Gte.Write(1, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
    uint _before264 = c.At;
    c.V1 = c.At << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 1, 16, c.V1, _before264);
    uint _before265 = c.V1;
    uint _before266 = c.V0;
    c.V1 = _before265 + _before266;
	if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _before265, _before266);
    // The first vector packs the S1 value low and the S0 value high into register 0, with register
    // 1 zero. The second packs the negated S0 value low and the S1 value high.
    Gte.Write(0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
    Gte.MvmvaOp(12, false, 0, 0, 3);
    uint _before267 = 0u;
    uint _before268 = c.At;
    c.At = _before267 - _before268;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 0, 1, c.At, _before267, _before268);
    uint _before269 = c.At;
    c.At = c.At & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, 65535, c.At, _before269);
    uint _before270 = c.V0;
    c.V0 = c.V0 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _before270);
    uint _before271 = c.At;
    uint _before272 = c.V0;
    c.At = _before271 + _before272;
	if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _before271, _before272);
    c.A0 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 9, c.A0);
    c.A1 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 10, c.A1);
    c.A2 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 11, c.A2);
    Gte.Write(0, c.At); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 1, c.At);
    Gte.Write(1, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
    c.V1 = 4294901760u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 4294901760);
    Gte.MvmvaOp(12, false, 0, 0, 3);
    uint _before273 = c.A1;
    // T0 keeps its low half under the first product's register 10. T1 keeps its high half and
    // takes the second product's register 10 low. A3 and T2 are built whole from the two products'
    // registers 9 and 11.
    c.A1 = c.A1 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _before273);
    uint _before274 = c.T0;
    c.T0 = c.T0 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, _before274);
    uint _before275 = c.T0;
    uint _before276 = c.A1;
    c.T0 = _before275 + _before276;
	if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 5, c.T0, _before275, _before276);
    uint _before277 = c.A0;
    c.A0 = c.A0 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _before277);
    uint _before278 = c.A2;
    c.A2 = c.A2 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, _before278);
    uint _before279 = c.T1;
    uint _before280 = c.V1;
    c.T1 = _before279 & _before280;
	if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 3, c.T1, _before279, _before280);
    c.At = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 9, c.At);
    c.V0 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 10, c.V0);
    c.V1 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 11, c.V1);
    uint _before281 = c.At;
    c.At = c.At << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 16, c.At, _before281);
    uint _before282 = c.At;
    uint _before283 = c.A0;
    c.A3 = _before282 + _before283;
	if (Pgxp.CpuTracking) PgxpCpu.Add(7, 1, 4, c.A3, _before282, _before283);
    uint _before284 = c.V1;
    c.V1 = c.V1 << 16;
	if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _before284);
    uint _before285 = c.V1;
    uint _before286 = c.A2;
    c.T2 = _before285 + _before286;
	if (Pgxp.CpuTracking) PgxpCpu.Add(10, 3, 6, c.T2, _before285, _before286);
    uint _before287 = c.V0;
    c.V0 = c.V0 & 0xffffu;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _before287);
    uint _before288 = c.T1;
    uint _before289 = c.V0;
    c.T1 = _before288 + _before289;
	if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, _before288, _before289);
    }
    // The matrix goes to the record as four words at +28 to +40 and only the low half of T3 at
    // +44. When all three bytes are zero, the base words are stored unchanged.
    PS.WriteU32(c.FP + 28u, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.FP + 28u, c.A3);
    PS.WriteU32(c.FP + 32u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.FP + 32u, c.T0);
    PS.WriteU32(c.FP + 36u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.FP + 36u, c.T1);
    PS.WriteU32(c.FP + 40u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.FP + 40u, c.T2);
    uint _before290 = c.FP;
    c.At = c.FP + 56u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 30, 56, c.At, _before290);
    uint _before291 = c.At;
    c.At = c.At + 56u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 56, c.At, _before291);
    c.V0 = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400);
    uint _before292 = c.V0;
    c.V0 = c.V0 - 25636u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -25636, c.V0, _before292);
    uint _before293 = c.V0;
    c.V0 = c.V0 + 8704u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8704, c.V0, _before293);
    uint _before294 = c.V0;
    uint _before295 = c.At;
    // The loop stops once the next record would end past the list start plus 8704. For example,
    // the 54th record sits at start+8600, and 8600 + 112 > 8704, so at most 54 records are written
    // and 4 bytes remain free for the terminator.
    c.At = _before294 - _before295;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 2, 1, c.At, _before294, _before295);
    PS.WriteU16(c.FP + 44u, (ushort) c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.FP + 44u, c.T3);
    // Both arms advance FP by 56, so after the loop FP always points just past the last record
    // written.
    if ((int)c.At < 0) {
    uint _before296 = c.FP;
    c.FP = c.FP + 56u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 56, c.FP, _before296);
    break;
    }
    uint _before297 = c.FP;
    c.FP = c.FP + 56u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 56, c.FP, _before297);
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
    // A zero word ends the record list. If no object passed, it lands at the start of the record
    // area, list start plus 5632.
    PS.WriteU32(c.FP, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.FP, 0u);
    c.At = c.LO;
	if (Pgxp.CpuTracking) PgxpCpu.Mflo(1, c.At, c.LO);
    c.V0 = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400);
    uint _before298 = c.V0;
    c.V0 = c.V0 + 8608u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8608, c.V0, _before298);
    // The final LO cursor, the end of the 8-byte entry list, is stored 8 bytes past this address
    // for whatever reads that list.
    PS.WriteU32(c.V0 + 8u, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V0 + 8u, c.At);
    c.At = 2147942400u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400);
    uint _before299 = c.At;
    c.At = c.At + 16448u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 16448, c.At, _before299);
    // Every saved register, including SP and RA, is reloaded from the block filled on entry, which
    // undoes their reuse as object pointer and list cursor.
    c.RA = PS.ReadU32(c.At + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 44u, c.RA);
    c.FP = PS.ReadU32(c.At + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 40u, c.FP);
    c.SP = PS.ReadU32(c.At + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 36u, c.SP);
    c.GP = PS.ReadU32(c.At + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 32u, c.GP);
    c.S7 = PS.ReadU32(c.At + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 28u, c.S7);
    c.S6 = PS.ReadU32(c.At + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 24u, c.S6);
    c.S5 = PS.ReadU32(c.At + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 20u, c.S5);
    c.S4 = PS.ReadU32(c.At + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 16u, c.S4);
    c.S3 = PS.ReadU32(c.At + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 12u, c.S3);
    c.S2 = PS.ReadU32(c.At + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 8u, c.S2);
    c.S1 = PS.ReadU32(c.At + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 4u, c.S1);
    c.S0 = PS.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
}

}
