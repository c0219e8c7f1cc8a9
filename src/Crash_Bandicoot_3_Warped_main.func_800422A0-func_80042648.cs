/*
 * Two routines that work on CpuContext registers and memory. func_800422A0 folds the low 12 bits
 * of A0 into a signed-halfword table at 0x8005C91C and returns two sign-corrected table entries in
 * V0 and A1. func_80042648 tests three per-vertex values in At, A3 and T0, and may depth-cue the
 * colours in T5, T6 and T7 with the GTE. If any of the three values has bit 18 set, the cue factor
 * comes from V1 + 0x84. Otherwise, if At has bit 19 set, a factor is computed for each vertex from
 * GTE data registers 17 to 19. It then tail-calls func_80041768 or func_800414AC. When
 * Pgxp.CpuTracking is on, each register operation is mirrored into PgxpCpu using MIPS register
 * numbers, such as 4 for A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Only bits 0 to 11 of A0 matter: bit 10 selects the mirrored index and bit 11 selects which
    /// result is negated, and A0 and A2 are left clobbered. Let entry n be the halfword at base +
    /// 2n. Then A0 = 0x100 gives V0 = entry 0x300 and A1 = entry 0x100, while A0 = 0x500 gives V0 =
    /// minus entry 0x100 and A1 = entry 0x300.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800422A0(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
// A2 ends as 0x80060000 plus sign-extended 0xC91C, which is 0x8005C91C, the base used by every
// load below.
c.A2 = 0x80060000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
{
    uint _pgxpTmp543 = c.A2;
    c.A2 = c.A2 + unchecked((uint)(short)0xC91C);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)0xC91C), c.A2, _pgxpTmp543); }
}
{
    uint _pgxpTmp544 = c.A0;
    // The left shift by 21 keeps bits 0 to 10 and puts bit 10 in the sign position. Shifting back
    // right by 20 then yields the byte offset (A0 & 0x7FF) * 2.
    c.A1 = c.A0 << 21;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 4, 21, c.A1, _pgxpTmp544); }
}
// When bit 10 is set, control jumps past this block to the mirrored-index path. Both arms still
// perform the shift.
if (((int)(c.A1)) < 0) {
    {
        uint _pgxpTmp545 = c.A1;
        c.A1 = c.A1 >> 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 20, c.A1, _pgxpTmp545); }
    }
} else {
    {
        uint _pgxpTmp546 = c.A1;
        c.A1 = c.A1 >> 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 20, c.A1, _pgxpTmp546); }
    }
    {
        uint _pgxpTmp547 = c.A2;
        uint _pgxpTmp548 = c.A1;
        c.V0 = _pgxpTmp547 - _pgxpTmp548;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 6, 5, c.V0, _pgxpTmp547, _pgxpTmp548); }
    }
    // Loads entry 0x400 - i (byte offset 0x800 - 2i), where i is the low 10 bits of A0, so the
    // table must hold entries 0 to 0x400.
    c.V0 = (uint)(short)psm.ReadU16((uint)(c.V0 + 2048u));
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 2048u, c.V0); }
    {
        uint _pgxpTmp549 = c.A0;
        // The shift by 20 moves bit 11 of the original A0 into the sign bit.
        c.A0 = c.A0 << 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 20, c.A0, _pgxpTmp549); }
    }
    if (((int)(c.A0)) < 0) {
        {
            uint _pgxpTmp550 = c.A2;
            uint _pgxpTmp551 = c.A1;
            c.A1 = _pgxpTmp550 + _pgxpTmp551;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 6, 5, c.A1, _pgxpTmp550, _pgxpTmp551); }
        }
    } else {
        {
            uint _pgxpTmp552 = c.A2;
            uint _pgxpTmp553 = c.A1;
            c.A1 = _pgxpTmp552 + _pgxpTmp553;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 6, 5, c.A1, _pgxpTmp552, _pgxpTmp553); }
        }
        // With bit 11 clear, A1 becomes entry i and V0 stays sign-extended. The routine returns
        // before the 16-bit masks below are applied.
        c.A1 = (uint)(short)psm.ReadU16((uint)(c.A1));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A1, c.A1); }
        return;
    }
    {
        uint _pgxpTmp554 = 0u;
        uint _pgxpTmp555 = c.V0;
        // With bit 11 set, both results are negated and masked to 16 bits, so an entry of 0x0100
        // becomes 0xFF00.
        c.V0 = _pgxpTmp554 - _pgxpTmp555;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _pgxpTmp554, _pgxpTmp555); }
    }
    c.A1 = (uint)(short)psm.ReadU16((uint)(c.A1));
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A1, c.A1); }
    {
        uint _pgxpTmp556 = c.V0;
        c.V0 = c.V0 & 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFFu), c.V0, _pgxpTmp556); }
    }
    {
        uint _pgxpTmp557 = 0u;
        uint _pgxpTmp558 = c.A1;
        c.A1 = _pgxpTmp557 - _pgxpTmp558;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, _pgxpTmp557, _pgxpTmp558); }
    }
    {
        uint _pgxpTmp559 = c.A1;
        c.A1 = c.A1 & 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)0xFFFFu), c.A1, _pgxpTmp559); }
    }
    return;
}
{
    uint _pgxpTmp560 = c.A0;
    c.A0 = c.A0 << 20;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 20, c.A0, _pgxpTmp560); }
}
// A1 now holds 2i + 0x800, so base - A1 + 0x1000 addresses entry 0x400 - i and base + A1 - 0x800
// addresses entry i.
if (((int)(c.A0)) < 0) {
    {
        uint _pgxpTmp561 = c.A2;
        uint _pgxpTmp562 = c.A1;
        c.A0 = _pgxpTmp561 - _pgxpTmp562;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 5, c.A0, _pgxpTmp561, _pgxpTmp562); }
    }
} else {
    {
        uint _pgxpTmp563 = c.A2;
        uint _pgxpTmp564 = c.A1;
        c.A0 = _pgxpTmp563 - _pgxpTmp564;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 5, c.A0, _pgxpTmp563, _pgxpTmp564); }
    }
    {
        uint _pgxpTmp565 = c.A2;
        uint _pgxpTmp566 = c.A1;
        c.A2 = _pgxpTmp565 + _pgxpTmp566;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 5, c.A2, _pgxpTmp565, _pgxpTmp566); }
    }
    // V0 takes entry i and A1 takes entry 0x400 - i, the reverse of the pairing used when bit 10
    // is clear.
    c.V0 = (uint)(short)psm.ReadU16((uint)(c.A2 - 2048u));
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 - 2048u, c.V0); }
    c.A1 = (uint)(short)psm.ReadU16((uint)(c.A0 + 4096u));
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A0 + 4096u, c.A1); }
    {
        uint _pgxpTmp567 = 0u;
        uint _pgxpTmp568 = c.V0;
        // On this path (bit 11 clear), only V0 is negated and masked to 16 bits; A1 stays
        // sign-extended.
        c.V0 = _pgxpTmp567 - _pgxpTmp568;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _pgxpTmp567, _pgxpTmp568); }
    }
    {
        uint _pgxpTmp569 = c.V0;
        c.V0 = c.V0 & 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFFu), c.V0, _pgxpTmp569); }
    }
    return;
}
{
    uint _pgxpTmp570 = c.A2;
    uint _pgxpTmp571 = c.A1;
    c.A2 = _pgxpTmp570 + _pgxpTmp571;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 5, c.A2, _pgxpTmp570, _pgxpTmp571); }
}
// With bits 10 and 11 both set, the same two loads run, but A1 is negated and masked while V0
// stays sign-extended.
c.A1 = (uint)(short)psm.ReadU16((uint)(c.A0 + 4096u));
if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A0 + 4096u, c.A1); }
c.V0 = (uint)(short)psm.ReadU16((uint)(c.A2 - 2048u));
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 - 2048u, c.V0); }
{
    uint _pgxpTmp572 = 0u;
    uint _pgxpTmp573 = c.A1;
    c.A1 = _pgxpTmp572 - _pgxpTmp573;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, _pgxpTmp572, _pgxpTmp573); }
}
{
    uint _pgxpTmp574 = c.A1;
    c.A1 = c.A1 & 0xFFFFu;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)0xFFFFu), c.A1, _pgxpTmp574); }
}
}
/// <summary>
/// At, A3 and T0 are tested and may be overwritten, and T5, T6 and T7 may be replaced by GTE
/// results before a callee runs on the same context.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80042648(CpuContext c, IMemory m) {
    var psm = (PSMemory)m;
{
    uint _pgxpTmp575 = c.At;
    uint _pgxpTmp576 = c.A3;
    // ORing the three values and shifting left by 13 tests whether any of them has bit 18 set.
    c.T8 = _pgxpTmp575 | _pgxpTmp576;
    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 1, 7, c.T8, _pgxpTmp575, _pgxpTmp576); }
}
{
    uint _pgxpTmp577 = c.T8;
    uint _pgxpTmp578 = c.T0;
    c.T8 = _pgxpTmp577 | _pgxpTmp578;
    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 8, c.T8, _pgxpTmp577, _pgxpTmp578); }
}
{
    uint _pgxpTmp579 = c.T8;
    c.T8 = c.T8 << 13;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 13, c.T8, _pgxpTmp579); }
}
// If any value has bit 18 set, control goes to the fixed-factor path after this block. T8 keeps At
// << 12 but is not read again.
if (((int)(c.T8)) < 0) {
    {
        uint _pgxpTmp580 = c.At;
        c.T8 = c.At << 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 1, 12, c.T8, _pgxpTmp580); }
    }
} else {
    {
        uint _pgxpTmp581 = c.At;
        c.T8 = c.At << 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 1, 12, c.T8, _pgxpTmp581); }
    }
    // The shift by 12 puts bit 19 of At in the sign. If that bit is clear, no cueing happens and
    // func_80041768 runs with T9 = 0xB6.
    if (((int)(c.T8)) >= 0) {
        c.T9 = 0xB6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(25, c.T9); }
        func_80041768(c, m);
        return;
    }
    c.T9 = 0xB6u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(25, c.T9); }
    // From here on, At, A3 and T0 are replaced by GTE data registers 17, 18 and 19, so their flag
    // bits are lost.
    c.At = Gte.Read(17);
    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 17, c.At); }
    c.A3 = Gte.Read(18);
    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(7, 18, c.A3); }
    {
        uint _pgxpTmp582 = c.At;
        // Adding sign-extended 0xFF6A subtracts 150, and T8 becomes 182 - At, which equals 332 -
        // value. For example, 240 gives At = 90, T8 = 92, and a factor of 2944 after the shift by
        // 5.
        c.At = c.At + unchecked((uint)(short)0xFF6A);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, unchecked((short)0xFF6A), c.At, _pgxpTmp582); }
    }
    {
        uint _pgxpTmp583 = c.T9;
        uint _pgxpTmp584 = c.At;
        c.T8 = _pgxpTmp583 - _pgxpTmp584;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 25, 1, c.T8, _pgxpTmp583, _pgxpTmp584); }
    }
    // A value above 332 makes T8 negative, which leaves T5 unchanged and skips the GTE work.
    if (((int)(c.T8)) < 0) {
        {
            uint _pgxpTmp585 = c.T8;
            c.T8 = c.T8 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 5, c.T8, _pgxpTmp585); }
        }
    } else {
        {
            uint _pgxpTmp586 = c.T8;
            c.T8 = c.T8 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 5, c.T8, _pgxpTmp586); }
        }
        // The colour must be in GTE register 6 and the factor in register 8 before Dpcs runs. The
        // cued result is read back from register 22.
        Gte.Write(6, c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 13, c.T5); }
        // A value of 150 or less clears T5 to 0 instead of cueing it.
        if (((int)(c.At)) <= 0) {
            c.T5 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(13, c.T5); }
        } else {
            c.T5 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(13, c.T5); }
            Gte.Write(8, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 24, c.T8); }
            Gte.Dpcs(12, false);
            c.T5 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 22, c.T5); }
        }
    }
    // Register 19 is read only after the first vertex's GTE work, and it is adjusted by -150 in
    // the same way as At.
    c.T0 = Gte.Read(19);
    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(8, 19, c.T0); }
    {
        uint _pgxpTmp587 = c.A3;
        // The second vertex repeats these steps with A3 and colour T6, and the third repeats them
        // with T0 and T7.
        c.A3 = c.A3 + unchecked((uint)(short)0xFF6A);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)0xFF6A), c.A3, _pgxpTmp587); }
    }
    {
        uint _pgxpTmp588 = c.T9;
        uint _pgxpTmp589 = c.A3;
        c.T8 = _pgxpTmp588 - _pgxpTmp589;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 25, 7, c.T8, _pgxpTmp588, _pgxpTmp589); }
    }
    if (((int)(c.T8)) < 0) {
        {
            uint _pgxpTmp590 = c.T8;
            c.T8 = c.T8 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 5, c.T8, _pgxpTmp590); }
        }
    } else {
        {
            uint _pgxpTmp591 = c.T8;
            c.T8 = c.T8 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 5, c.T8, _pgxpTmp591); }
        }
        Gte.Write(6, c.T6);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 14, c.T6); }
        if (((int)(c.A3)) <= 0) {
            c.T6 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(14, c.T6); }
        } else {
            c.T6 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(14, c.T6); }
            Gte.Write(8, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 24, c.T8); }
            Gte.Dpcs(12, false);
            c.T6 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 22, c.T6); }
        }
    }
    {
        uint _pgxpTmp592 = c.T0;
        c.T0 = c.T0 + unchecked((uint)(short)0xFF6A);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)0xFF6A), c.T0, _pgxpTmp592); }
    }
    {
        uint _pgxpTmp593 = c.T9;
        uint _pgxpTmp594 = c.T0;
        c.T8 = _pgxpTmp593 - _pgxpTmp594;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 25, 8, c.T8, _pgxpTmp593, _pgxpTmp594); }
    }
    if (((int)(c.T8)) < 0) {
        {
            uint _pgxpTmp595 = c.T8;
            c.T8 = c.T8 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 5, c.T8, _pgxpTmp595); }
        }
    } else {
        {
            uint _pgxpTmp596 = c.T8;
            c.T8 = c.T8 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 5, c.T8, _pgxpTmp596); }
        }
        Gte.Write(6, c.T7);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 15, c.T7); }
        if (((int)(c.T0)) <= 0) {
            c.T7 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(15, c.T7); }
        } else {
            c.T7 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(15, c.T7); }
            Gte.Write(8, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 24, c.T8); }
            Gte.Dpcs(12, false);
            c.T7 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(15, 22, c.T7); }
        }
    }
    {
        uint _pgxpTmp597 = c.T5;
        uint _pgxpTmp598 = c.T6;
        c.T9 = _pgxpTmp597 | _pgxpTmp598;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 13, 14, c.T9, _pgxpTmp597, _pgxpTmp598); }
    }
    {
        uint _pgxpTmp599 = c.T9;
        uint _pgxpTmp600 = c.T7;
        c.T9 = _pgxpTmp599 | _pgxpTmp600;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 15, c.T9, _pgxpTmp599, _pgxpTmp600); }
    }
    // T9 is zero only when all three colours ended as zero, for example when all three values are
    // 150 or less. In that case func_800414AC runs instead.
    if (c.T9 != 0u) {
        func_80041768(c, m);
        return;
    }
    func_800414AC(c, m);
    return;
}
// On this path, one word loaded from V1 + 0x84 is the factor for every Dpcs below.
uint lwc2Value = psm.ReadU32((uint)(c.V1 + 0x84));
Gte.Write(8, lwc2Value);
PgxpCpu.Lwc2(8, c.V1 + 0x84, lwc2Value);
{
    uint _pgxpTmp601 = c.At;
    // Each of At, A3 and T0 is shifted left by 13 so that its bit 18 decides whether its colour is
    // cued. A clear bit leaves the colour unchanged.
    c.At = c.At << 13;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 13, c.At, _pgxpTmp601); }
}
// Register 6 is loaded before each test, so the colour is in place whether or not Dpcs runs.
Gte.Write(6, c.T5);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 13, c.T5); }
if (((int)(c.At)) >= 0) {
    {
        uint _pgxpTmp602 = c.A3;
        c.A3 = c.A3 << 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 13, c.A3, _pgxpTmp602); }
    }
} else {
    {
        uint _pgxpTmp603 = c.A3;
        c.A3 = c.A3 << 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 13, c.A3, _pgxpTmp603); }
    }
    Gte.Dpcs(12, false);
    c.T5 = Gte.Read(22);
    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 22, c.T5); }
}
Gte.Write(6, c.T6);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 14, c.T6); }
if (((int)(c.A3)) >= 0) {
    {
        uint _pgxpTmp604 = c.T0;
        c.T0 = c.T0 << 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 13, c.T0, _pgxpTmp604); }
    }
} else {
    {
        uint _pgxpTmp605 = c.T0;
        c.T0 = c.T0 << 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 13, c.T0, _pgxpTmp605); }
    }
    Gte.Dpcs(12, false);
    c.T6 = Gte.Read(22);
    if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 22, c.T6); }
}
Gte.Write(6, c.T7);
if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 15, c.T7); }
// Every outcome of this path ends in func_80041768, and T7 is cued first only when bit 18 of T0 is
// set.
if (((int)(c.T0)) >= 0) {
    func_80041768(c, m);
    return;
}
Gte.Dpcs(12, false);
c.T7 = Gte.Read(22);
if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(15, 22, c.T7); }
func_80041768(c, m);
return;
    }
}
