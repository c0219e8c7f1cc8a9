/*
 * Runs one recompiled MIPS routine on an emulated register context and memory, using an 88-byte
 * stack frame that holds three three-word records at SP+16, SP+32 and SP+48. The record at SP+16
 * is filled with (0, 0, constant) and passed, with the SP+48 and SP+32 records, through a fixed
 * chain of helper calls, together with global blocks near 0x80038CF4. func_80048030 then picks one
 * of two outcomes. In one, the SP+16 record is recomputed, any word smaller than 8 in magnitude is
 * zeroed, and the word at 0x80038D5C is cleared. In the other, that same word is incremented. Each
 * operation is followed by a Pgxp call, made only when CpuTracking is on, that mirrors it with
 * MIPS register numbers (16–19 are S0–S3, 29 is SP, 31 is RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interpreter;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// A0–A2 are overwritten before any read, so the routine takes no register arguments and works
    /// only from SP and fixed global addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B8E0(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the supplied IMemory is not a PSMemory.
        PSMemory mem = (PSMemory)m;
uint _t51;
uint _t52;
uint _t53;
uint _t54;
uint _t55;
uint _t56;
uint _t57;
uint _t58;
uint _t59;
uint _t60;
uint _t61;
uint _t62;
uint _at0;
uint _t64;
uint _t65;
uint _t67;
uint _t68;
uint _t69;
uint _t70;
uint _t71;
uint _t72;
uint _t73;

    // The frame is 88 bytes: S0, S1, S2, S3 and RA are saved at SP+64, 68, 72, 76 and 80, and the
    // three-word records lie below them.
    uint _tmp0 = c.SP;
    c.SP = c.SP - 88u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-88), c.SP, _tmp0); }
    _at0 = c.SP + 68u;
    mem.WriteU32(_at0, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, _at0, c.S1); }
    uint _tmp1 = c.SP;
    c.S1 = c.SP + 48u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, unchecked((short)48), c.S1, _tmp1); }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
    uint _tmp2 = c.SP;
    c.A1 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _tmp2); }
    // This constant becomes the third word of the SP+16 record; the first two words are stored as
    // zero just below.
    c.V0 = 4294966940u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    _t51 = c.SP + 80u;
    mem.WriteU32(_t51, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, _t51, c.RA); }
    _t52 = c.SP + 76u;
    mem.WriteU32(_t52, c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, _t52, c.S3); }
    _t53 = c.SP + 72u;
    mem.WriteU32(_t53, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, _t53, c.S2); }
    _t54 = c.SP + 64u;
    mem.WriteU32(_t54, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, _t54, c.S0); }
    _t55 = c.SP + 16u;
    mem.WriteU32(_t55, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, _t55, 0u); }
    _t56 = c.SP + 20u;
    mem.WriteU32(_t56, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, _t56, 0u); }
    _t57 = c.SP + 24u;
    mem.WriteU32(_t57, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, _t57, c.V0); }
    // RA receives the address after the call site, matching a jump-and-link; every call below does
    // the same.
    c.RA = 2147727640u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // First call with A0 = SP+48 and A1 = SP+16.
    func_80016CFC(c, m);
    uint _tmp3 = c.SP;
    c.S0 = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, unchecked((short)32), c.S0, _tmp3); }
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    // The third word of the SP+48 record is lowered by 128 before the second call, which again
    // reads SP+16 but writes toward SP+32.
    _t58 = c.SP + 56u;
    c.V0 = mem.ReadU32(_t58);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, _t58, c.V0); }
    uint _tmp4 = c.SP;
    c.A1 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _tmp4); }
    uint _tmp5 = c.V0;
    c.V0 = c.V0 - 128u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-128), c.V0, _tmp5); }
    _t59 = c.SP + 56u;
    mem.WriteU32(_t59, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, _t59, c.V0); }
    c.RA = 2147727668u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016CFC(c, m);
    // S3 = 0x80034000 + 19700 = 0x80038CF4; S3 survives the calls, so it is reused below both as
    // an argument and as a base for S3+104.
    c.S3 = 2147942400u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
    uint _tmp6 = c.S3;
    c.S3 = c.S3 + 19700u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)19700), c.S3, _tmp6); }
    c.A0 = c.S3;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
    c.A1 = c.S1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
    // The third word of the SP+32 record is raised by 128, mirroring the −128 applied to SP+48.
    _t60 = c.SP + 40u;
    c.V0 = mem.ReadU32(_t60);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, _t60, c.V0); }
    c.A2 = c.S1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
    uint _tmp7 = c.V0;
    c.V0 = c.V0 + 128u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, _tmp7); }
    _t61 = c.SP + 40u;
    mem.WriteU32(_t61, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, _t61, c.V0); }
    c.RA = 2147727704u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // A1 and A2 both point at the SP+48 record.
    func_80016644(c, m);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
    uint _tmp8 = c.S3;
    // S2 = 0x80038CC0, 52 bytes below S3; every func_80016D54 call here passes it as the second
    // argument.
    c.S2 = c.S3 - 52u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 19, unchecked((short)-52), c.S2, _tmp8); }
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
    c.A2 = c.S1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
    c.RA = 2147727724u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016D54(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
    c.RA = 2147727736u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // func_800166BC runs with both arguments on the same record, first on SP+32 and later on
    // SP+16, each time followed by func_80016D54 against S2.
    func_800166BC(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
    c.RA = 2147727752u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016D54(c, m);
    uint _tmp9 = c.SP;
    c.A0 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _tmp9); }
    c.A1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
    c.RA = 2147727764u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_800166BC(c, m);
    uint _tmp10 = c.SP;
    c.A0 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _tmp10); }
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
    c.A2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
    c.RA = 2147727780u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016D54(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.A1 = c.S1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
    c.RA = 2147727792u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // func_80048030 receives the SP+32 and SP+48 records; a zero V0 skips straight to the counter
    // increment.
    func_80048030(c, m);
    // Set only at the end of the full path, so the increment runs in every other case, including a
    // non-positive global at 0x800375D8.
    bool _skipCounter = false;
    if (c.V0 != 0u) {
    c.V0 = 2147942400u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    _t62 = c.V0 + 13784u;
    c.V0 = mem.ReadU32(_t62);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, _t62, c.V0); }
    // A signed value of 0 or less at 0x800375D8 only sets A0 and falls through to the increment.
    if (((int)c.V0 <= 0)) {
    uint _tmp13 = c.SP;
    c.A0 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _tmp13); }
} else {
    uint _tmp14 = c.SP;
    c.A0 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _tmp14); }
    // func_80016D88 gets SP+16 as both first and third argument and the global at 0x80036E28 as
    // the second.
    c.A1 = 2147942400u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    uint _tmp15 = c.A1;
    c.A1 = c.A1 + 11816u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)11816), c.A1, _tmp15); }
    c.A2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
    c.RA = 2147727836u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016D88(c, m);
    // Dead zone on each word of SP+16: the magnitude is taken in V0 only. For example, −5 gives 5
    // < 8, so the word is zeroed, while −8 gives 8 and the word stays −8. Negating int.MinValue
    // leaves it negative, so it is zeroed too.
    c.V0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
    if (((int)c.V0 < 0)) {
    uint _tmp16 = 0u;
    uint _tmp17 = c.V0;
    c.V0 = _tmp16 - _tmp17;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp16, _tmp17); }
}
    uint _tmp18 = c.V0;
    c.V0 = (((int)c.V0 < 8) ? 1u : 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(8)), c.V0, _tmp18); }
    if (c.V0 != 0u) {
    _t64 = c.SP + 16u;
    mem.WriteU32(_t64, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, _t64, 0u); }
}
    c.V0 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 20u, c.V0); }
    if (((int)c.V0 < 0)) {
    uint _tmp21 = 0u;
    uint _tmp22 = c.V0;
    c.V0 = _tmp21 - _tmp22;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp21, _tmp22); }
}
    uint _tmp23 = c.V0;
    c.V0 = (((int)c.V0 < 8) ? 1u : 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(8)), c.V0, _tmp23); }
    if (c.V0 != 0u) {
    _t65 = c.SP + 20u;
    mem.WriteU32(_t65, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, _t65, 0u); }
}
    c.V0 = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 24u, c.V0); }
    if (((int)c.V0 < 0)) {
    uint _tmp26 = 0u;
    uint _tmp27 = c.V0;
    c.V0 = _tmp26 - _tmp27;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp26, _tmp27); }
}
    uint _tmp28 = c.V0;
    c.V0 = (((int)c.V0 < 8) ? 1u : 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(8)), c.V0, _tmp28); }
    // Both branches set A0 = S2; only the small-magnitude branch also zeros the third word.
    if (c.V0 == 0u) {
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
} else {
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
    _t67 = c.SP + 24u;
    mem.WriteU32(_t67, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, _t67, 0u); }
}
    // func_80016D54 is called with S2 as both first and second argument and the filtered SP+16
    // record as the third.
    c.A1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
    uint _tmp30 = c.SP;
    c.A2 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, _tmp30); }
    c.RA = 2147727956u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016D54(c, m);
    // S3+104 is 0x80038D5C, the same word the other path increments, so this outcome resets it to
    // zero.
    _t68 = c.S3 + 104u;
    mem.WriteU32(_t68, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, _t68, 0u); }
    _skipCounter = true;
}
}
    // The counter at 0x80038D5C gains 1 whenever the full path is not taken.
    if (!_skipCounter) {
    c.V1 = 2147942400u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    uint _tmp31 = c.V1;
    c.V1 = c.V1 + 19804u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)19804), c.V1, _tmp31); }
    c.V0 = mem.ReadU32(c.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
    uint _tmp32 = c.V0;
    c.V0 = c.V0 + 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, _tmp32); }
    mem.WriteU32(c.V1, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
}
    // Restores RA and S0–S3 from the slots saved on entry and releases the 88-byte frame.
    _t69 = c.SP + 80u;
    c.RA = mem.ReadU32(_t69);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, _t69, c.RA); }
    _t70 = c.SP + 76u;
    c.S3 = mem.ReadU32(_t70);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, _t70, c.S3); }
    _t71 = c.SP + 72u;
    c.S2 = mem.ReadU32(_t71);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, _t71, c.S2); }
    _t72 = c.SP + 68u;
    c.S1 = mem.ReadU32(_t72);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, _t72, c.S1); }
    _t73 = c.SP + 64u;
    c.S0 = mem.ReadU32(_t73);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, _t73, c.S0); }
    uint _tmp33 = c.SP;
    c.SP = c.SP + 88u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, _tmp33); }
}
}
