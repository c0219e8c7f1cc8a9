/*
 * Register-level routines that work on a CpuContext and PSMemory: arguments arrive in A0/A1,
 * results leave in V0, and register writes are mirrored into PgxpCpu when Pgxp.CpuTracking is on,
 * using MIPS register numbers (2 = V0, 4 = A0, 16 = S0, 29 = SP, 31 = RA). SpuGetKeyStatus finds
 * the lowest set bit of a 24-bit mask and turns a global mask bit and a table halfword into a
 * code. Two wrappers clamp a length to 0x7EFF0 around calls to _spu_Fr_spyro or _spu_Fw_spyro.
 * SpuSetTransferStartAddr_spyro range-checks an address before calling _spu_FsetRXXa_spyro and
 * caching its result, and SpuSetTransferMode_spyro stores a mode and its 0/1 flag in globals.
 * Routines with a prologue reserve 0x18 stack bytes, save RA (and S0) there and restore them
 * before releasing the frame, so callees may overwrite those registers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Returns -1 in V0 when bits 0–23 of A0 are all clear. Otherwise, for the lowest set bit n: 1
    /// or 3 when bit n of the word at 0x8007CF18 is set, and 2 or 0 when it is clear. The larger
    /// value of each pair (2, or 1 when the bit is set) is chosen when the halfword at table + n*16
    /// + 0xC is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuGetKeyStatus(CpuContext c, IMemory m)
    {
        // SpuGetKeyStatus
        // (no prologue)
        var ms = (PSMemory)m;
        // A1 holds the found index; it starts at -1 so a scan with no hit falls through to the -1
        // result.
        c.A1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // V1 is the bit index n, A2 the constant 1, and V0 the probe mask 1<<n, starting at 1<<0.
        c.V1 = 0u; // $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint t4 = unchecked(c.V1 & 31);
        uint t5 = c.A2;
        c.V0 = unchecked(t5 << (int)(t4 & 31));
        if (Pgxp.CpuTracking)PgxpCpu.Sll(2, 6, (int)(t4 & 31), c.V0, t5);

        while (true)
        {
            // Interrupts.Poll runs on every pass and once more after the loop.
            Interrupts.Poll(c, m);
            uint t4_cmp = c.A0;
            uint t5_cmp = c.V0;
            // V0 holds the probe mask before this line and the test result after it; it is rebuilt
            // from V1 at the end of each pass.
            c.V0 = unchecked(t4_cmp & t5_cmp);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, t4_cmp, t5_cmp);
            if (c.V0 != 0u)
            {
                // Example: A0 = 0x28 has bits 0–2 clear, so the hit comes at n = 3 and A1 = 3.
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                break;
            }

            { uint _pgxpOldV1_ = c.V1;
            c.V1 = unchecked(c.V1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0001, c.V1, _pgxpOldV1_); }
            uint t1_slti = c.V1;
            // This is a signed compare that stops the scan after n = 23, so bits 24–31 are never
            // examined and A0 = 0x01000000 yields -1.
            c.V0 = (int)(c.V1) < 24 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x0018, c.V0, t1_slti);
            bool cond = c.V0 != 0u;
            if (!cond)
            {
                uint tC = c.V1;
                uint tD = c.A2;
                c.V0 = unchecked(tD << (int)(tC & 31));
                if (Pgxp.CpuTracking)PgxpCpu.Sll(2, 6, (int)(tC & 31), c.V0, tD);
                break;
            }
            uint tA = c.V1;
            uint tB = c.A2;
            c.V0 = unchecked(tB << (int)(tA & 31));
            if (Pgxp.CpuTracking)PgxpCpu.Sll(2, 6, (int)(tA & 31), c.V0, tB);
        }

        Interrupts.Poll(c, m);
        // V0 serves both as the -1 sentinel for the comparison and as the return value on the miss
        // path.
        c.V0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A1 == c.V0)
        {
            uint _pgxpRT_19248_A_ = c.A1;
            // On the miss path A0 ends as 0xFFFFFFF0; only V0 carries the result.
            c.A0 = unchecked(c.A1 << 4);
            if (Pgxp.CpuTracking)PgxpCpu.Sll(4, 5, 4, c.A0, _pgxpRT_19248_A_);
            return;
        }
        uint _pgxpRT_19248_B_ = c.A1;
        // Each index owns a 16-byte slot, so n = 3 gives byte offset 0x30.
        c.A0 = unchecked(c.A1 << 4);
        if (Pgxp.CpuTracking)PgxpCpu.Sll(4, 5, 4, c.A0, _pgxpRT_19248_B_);

        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80080000 - 0x2C80 = 0x8007D380 holds the table base pointer, which is added to n*16.
        c.V0 = ms.ReadU32(unchecked(c.V0 - 0x2C80u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x2C80u), c.V0);
        c.V1 = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x8007CF18 is a bit mask, tested below against 1<<n.
        c.V1 = ms.ReadU32(unchecked(c.V1 - 0x30E8u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 0x30E8u), c.V1);
        uint tE = c.A0;
        uint tF = c.V0;
        c.A0 = unchecked(tE + tF);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tE, tF);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint t1 = c.A1;
        uint t2 = c.V0;
        c.V0 = unchecked(t2 << (int)(t1 & 31));
        if (Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, (int)(t1 & 31), c.V0, t2);
        uint t3 = c.V1;
        uint t6 = c.V0;
        c.V1 = unchecked(t3 & t6);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t3, t6);
        // ReadU16 zero-extends, so any nonzero 16-bit pattern counts as nonzero in the tests
        // below.
        c.A0 = ms.ReadU16(c.A0 + 0x000Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked(c.A0 + 0x000Cu), c.A0);
        if (c.V1 != 0u)
        {
            // When the bit is set, a zero halfword returns 3; otherwise the 3 written first is
            // replaced by 1.
            if (c.A0 == 0u) { c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); return; }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
        }
        else
        {
            uint tA = 0u;
            uint tB = c.A0;
            // When the bit is clear, (0 < halfword) gives 0 or 1, and shifting left once turns
            // that into 0 or 2.
            c.V0 = tA < tB ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 4, c.V0, tA, tB); // $zero
            uint tC = c.V0;
            c.V0 = unchecked(c.V0 << 1);
            if (Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 1, c.V0, tC);
        }
    }

    /// <summary>
    /// Clamps the length in A1 to at most 0x7EFF0 and calls _spu_Fr_spyro with the caller's A0 and
    /// the clamped length. It returns the clamped length in V0. If the word at 0x8007D3B8 is zero
    /// after the call, the word at 0x8007D3B4 is cleared too.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058C24(CpuContext c, IMemory m)
    {
        // func_80058C24
        // prologue: addiu SP, SP, -0x18
        var ms = (PSMemory)m;
        uint _pgxpOldSP_1 = c.SP;
        // The frame keeps S0 at SP+0x10 and RA at SP+0x14, and both are reloaded before SP is
        // restored.
        c.SP = unchecked(c.SP - 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, _pgxpOldSP_1);
        ms.WriteU32(c.SP + 0x0010, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x0010, c.S0);
        // The length is kept in S0 because S0 is saved here and restored at the end, so it
        // survives the call and becomes the return value.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 0x00070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t1 = c.V0;
        c.V0 = unchecked(c.V0 | 0xEFF0u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xEFF0, c.V0, t1);
        uint tB = c.V0;
        uint tC = c.S0;
        // This is an unsigned compare: 0x80000 exceeds 0x7EFF0 and is clamped, while 0x1000 passes
        // through unchanged.
        c.V0 = tB < tC ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 16, c.V0, tB, tC);
        if (c.V0 == 0u)
        {
            // RA is stored on both branches; only the else branch also replaces S0 with the limit.
            ms.WriteU32(c.SP + 0x0014, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0014, c.RA);
        }
        else
        {
            ms.WriteU32(c.SP + 0x0014, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0014, c.RA);
            c.S0 = 0x00070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint tD = c.S0;
            c.S0 = unchecked(c.S0 | 0xEFF0u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 0xEFF0, c.S0, tD);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // RA is set to the address after the call site before the callee runs, mirroring a
        // jump-and-link.
        c.RA = 0x80058C54u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_Fr_spyro(c, m);
        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This is read only after the callee returns, from 0x80080000 - 0x2C48 = 0x8007D3B8.
        c.V0 = ms.ReadU32(unchecked(c.V0 - 0x2C48u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x2C48u), c.V0);
        // V0 = S0 on both paths, so the clamped length is returned whether or not the clear
        // happens.
        if (c.V0 != 0u) { c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0); }
        else
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(unchecked(c.At - 0x2C4Cu), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At - 0x2C4Cu), 0u);
        }
        c.RA = ms.ReadU32(c.SP + 0x0014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0014, c.RA);
        c.S0 = ms.ReadU32(c.SP + 0x0010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010, c.S0);
        uint _pgxpOldSP_7 = c.SP;
        c.SP = unchecked(c.SP + 0x0018u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0018, c.SP, _pgxpOldSP_7);
    }

    /// <summary>
    /// Follows the same clamp, call and return sequence as func_80058C24 and reads and clears the
    /// same globals afterwards, but calls _spu_Fw_spyro with return address 0x80058CB4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058C84(CpuContext c, IMemory m)
    {
        // func_80058C84
        // prologue: addiu SP, SP, -0x18
        var ms = (PSMemory)m;
        uint _pgxpOldSP_1 = c.SP;
        c.SP = unchecked(c.SP - 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, _pgxpOldSP_1);
        ms.WriteU32(c.SP + 0x0010, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x0010, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 0x00070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t1 = c.V0;
        c.V0 = unchecked(c.V0 | 0xEFF0u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xEFF0, c.V0, t1);
        uint tB = c.V0;
        uint tC = c.S0;
        c.V0 = tB < tC ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 16, c.V0, tB, tC);
        if (c.V0 == 0u)
        {
            ms.WriteU32(c.SP + 0x0014, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0014, c.RA);
        }
        else
        {
            ms.WriteU32(c.SP + 0x0014, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0014, c.RA);
            c.S0 = 0x00070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint tD = c.S0;
            c.S0 = unchecked(c.S0 | 0xEFF0u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 0xEFF0, c.S0, tD);
        }
        // A0 is untouched, so the callee receives this routine's A0 together with the clamped
        // length in A1.
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80058CB4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _spu_Fw_spyro(c, m);
        c.V0 = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(unchecked(c.V0 - 0x2C48u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x2C48u), c.V0);
        if (c.V0 != 0u) { c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0); }
        else
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(unchecked(c.At - 0x2C4Cu), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At - 0x2C4Cu), 0u);
        }
        c.RA = ms.ReadU32(c.SP + 0x0014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0014, c.RA);
        c.S0 = ms.ReadU32(c.SP + 0x0010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010, c.S0);
        uint _pgxpOldSP_7 = c.SP;
        c.SP = unchecked(c.SP + 0x0018u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0018, c.SP, _pgxpOldSP_7);
    }

    /// <summary>
    /// Accepts A0 only in [0x1010, 0x7FFF8] and returns 0 for anything else, with no call or store.
    /// An accepted address goes to _spu_FsetRXXa_spyro in A1, with A0 = -1. The callee's low 16
    /// bits are stored at 0x8007D398 and returned shifted left by the word at 0x8007D3A8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetTransferStartAddr_spyro(CpuContext c, IMemory m)
    {
        // SpuSetTransferStartAddr
        // prologue: addiu SP, SP, -0x18
        var ms = (PSMemory)m;
        uint _pgxpOldSP_1 = c.SP;
        c.SP = unchecked(c.SP - 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, _pgxpOldSP_1);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.V0 = 0x00070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t1 = c.V0;
        c.V0 = unchecked(c.V0 | 0xEFE8u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xEFE8, c.V0, t1);
        uint t2 = c.A1;
        // Subtracting 0x1010 before the unsigned compare checks both ends at once. For example, A0
        // = 0x1000 wraps to 0xFFFFFFF0 and is rejected, while A0 = 0x7FFF8 gives exactly 0x7EFE8
        // and is accepted.
        c.V1 = unchecked(c.A1 - 0x1010u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, unchecked((short)0xEFF0), c.V1, t2);
        uint t3 = c.V0;
        uint t4 = c.V1;
        c.V0 = t3 < t4 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t3, t4);
        if (c.V0 != 0u)
        {
            ms.WriteU32(c.SP + 0x0010, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0010, c.RA);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            ms.WriteU32(c.SP + 0x0010, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0010, c.RA);
            // A0 = -1 is the callee's first argument, and A1 still holds the address.
            c.A0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80058D0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_FsetRXXa_spyro(c, m);
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The shift count is loaded after the callee returns, from 0x80080000 - 0x2C58 =
            // 0x8007D3A8.
            c.V1 = ms.ReadU32(unchecked(c.V1 - 0x2C58u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 0x2C58u), c.V1);
            c.At = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Only the low 16 bits of the callee's V0 are stored, and the mask below makes the
            // return value use the same bits. Example: 0x1234 with a shift word of 3 returns
            // 0x91A0.
            ms.WriteU16(unchecked(c.At - 0x2C68u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.At - 0x2C68u), c.V0);
            uint on = c.V0;
            c.V0 = unchecked(c.V0 & 0xFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, on);
            { uint _pgxpRT_19830_A_ = c.V0;
            // Only the low 5 bits of the loaded word act as the shift amount.
            c.V0 = unchecked(c.V0 << (int)(c.V1 & 31));
            if (Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, (int)(c.V1 & 31), c.V0, _pgxpRT_19830_A_); }
        }
        c.RA = ms.ReadU32(c.SP + 0x0010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0010, c.RA);
        uint _pgxpOldSP_14 = c.SP;
        c.SP = unchecked(c.SP + 0x0018u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0018, c.SP, _pgxpOldSP_14);
    }

    /// <summary>
    /// Turns A0 into a flag that is 1 only when A0 is exactly 1 and 0 for any other value, so A0 =
    /// 2 gives 0. The raw A0 is stored at 0x8007CF1C and the flag at 0x8007D39C, and the flag is
    /// also left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetTransferMode_spyro(CpuContext c, IMemory m)
    {
        // SpuSetTransferMode
        // (no prologue)
        var ms = (PSMemory)m;
        if (c.A0 == 0u)
        {
            // The 1 written first is overwritten; only the last assignment in each branch takes
            // effect.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 != c.V0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // This store is unconditional, so a value such as 2 is kept as given even though its flag
        // is 0.
        ms.WriteU32(unchecked(c.At - 0x30E4u), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.At - 0x30E4u), c.A0);
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(unchecked(c.At - 0x2C64u), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 0x2C64u), c.V0);
    }
}
