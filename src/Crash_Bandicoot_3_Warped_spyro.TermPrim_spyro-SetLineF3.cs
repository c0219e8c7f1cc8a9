using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Stores 0x00FFFFFF into the low 24 bits of the first word at A0 and keeps its top byte, so
    /// whatever already sits in bits 24..31 survives. Example: 0x05123456 becomes 0x05FFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TermPrim_spyro(CpuContext c, IMemory m)
    {
        // Every routine casts the IMemory argument to PSMemory, so any other IMemory
        // implementation throws InvalidCastException here.
        var mem = (PSMemory)m;
        // [10309c] lui v1, 0x00ff
        c.V1 = 0x00FF0000u;
        // Each Pgxp tracking call mirrors the instruction just emulated and runs only when
        // CpuTracking is on. It never changes the values written to memory or registers.
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        // [1030a0] lw v0, 0x000(a0)
        c.V0 = mem.ReadU32(c.A0 + 0x000);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, (uint)(c.A0 + 0x000), c.V0);
        // [1030a4] ori v1, v1, 0xffff
        var _ori_prev = c.V1;
        // V1 must hold 0x00FFFFFF before the OR, so the lui has to come before this ori. Without
        // the lui half the OR would only set the low 16 bits.
        c.V1 = c.V1 | 0xFFFFu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, _ori_prev);
        // [1030a8] or v0, v0, v1
        var _and_old0 = c.V0;
        var _and_old1 = c.V1;
        // OR rather than a store means existing set bits in the low 24 bits cannot be cleared, and
        // all of them end up set.
        c.V0 = c.V0 | c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, _and_old0, _and_old1);
        // [1030ac] sw v0, 0x000(a0)
        mem.WriteU32((uint)(c.A0 + 0x000), c.V0);
        // The tracker is told about a 32-bit store from register 2, matching the word just
        // written.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, (uint)(c.A0 + 0x000), c.V0);
        // [1030b0] jr ra
        // [1030b4] nop
        return;
    }

    /// <summary>
    /// A1 works as a flag: any nonzero value sets bit 1 of the byte at A0+7, and zero clears it.
    /// Only that bit changes; the other seven bits of the byte are kept by the read-modify-write.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSemiTrans_spyro(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [1030b8] beq a1, zero, 0x1030cc
        if (c.A1 != 0)
        {
            // [1030bc] lbu v0, 0x07(a0)
            c.V0 = mem.ReadU8(c.A0 + 0x07);
            // The byte load zero-extends into V0, and the tracker drops any value it held for
            // register 2 because a byte carries no tracked vertex data.
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // [1030c0] ori v0, v0, 0x0002
            var _ori_prev = c.V0;
            // Example: a code byte of 0x24 becomes 0x26. A byte that already has bit 1 set stays
            // unchanged.
            c.V0 = c.V0 | 0x0002u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 0x0002, c.V0, _ori_prev);
            //   [1030c4] jr ra
            //   [1030c8] sb v0, 0x07(a0)
            mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
            // This return keeps the clear path below from running after the set path.
            return;
        }

        // [1030cc] lbu v0, 0x07(a0)
        c.V0 = mem.ReadU8(c.A0 + 0x07);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        // [1030d0] andi v0, v0, 0x00fd
        var _pre_andi = c.V0;
        // 0xFD masks off bit 1 only. Example: 0x26 becomes 0x24.
        c.V0 = c.V0 & 0xFDu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 0x00FD, c.V0, _pre_andi);
        // [1030d4] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [1030d8] jr ra
        // [1030dc] nop
        return;
    }

    /// <summary>
    /// Same shape as SetSemiTrans_spyro but for bit 0 of the byte at A0+7: nonzero A1 sets it and
    /// zero clears it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetShadeTex(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [1030e0] beq a1, zero, 0x1030f4
        if (c.A1 != 0)
        {
            // [1030e4] lbu v0, 0x07(a0)
            c.V0 = mem.ReadU8(c.A0 + 0x07);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // [1030e8] ori v0, v0, 0x0001
            var _ori_prev = c.V0;
            // Example: 0x24 becomes 0x25.
            c.V0 = c.V0 | 0x0001u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 0x0001, c.V0, _ori_prev);
            //   [1030ec] jr ra
            //   [1030f0] sb v0, 0x07(a0)
            mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
            // Early return keeps the clear path below from undoing the set.
            return;
        }

        // [1030f4] lbu v0, 0x07(a0)
        c.V0 = mem.ReadU8(c.A0 + 0x07);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        // [1030f8] andi v0, v0, 0x00fe
        var _pre_andi = c.V0;
        // 0xFE masks off bit 0 only. Example: 0x25 becomes 0x24.
        c.V0 = c.V0 & 0xFEu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 0x00FE, c.V0, _pre_andi);
        // [1030fc] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [103100] jr ra
        // [103104] nop
        return;
    }

    /// <summary>
    /// Every SetXxx routine below writes two bytes: the word count at A0+3 and the command code at
    /// A0+7. It touches nothing else in the packet and assumes A0 points at writable packet memory.
    /// Calling one again simply rewrites both bytes, so any semi-transparency or shading bit set
    /// earlier is lost. Set the type first, then the flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyF3(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [103094] ori v0, zero, 0x0004
        c.V0 = 0x0004u;
        // The length byte counts the 32-bit words that follow the header word. Here that is 4, and
        // 0x20 is written as the command code.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103098] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [10309c] ori v0, zero, 0x0020
        c.V0 = 0x0020u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [1030a0] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [1030a4] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyFT3(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [10305c] ori v0, zero, 0x0007
        c.V0 = 0x0007u;
        // The 7-word length and code 0x24 differ from SetPolyF3's 4 and 0x20, so each routine's
        // pair has to be changed together.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103060] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [103064] ori v0, zero, 0x0024
        c.V0 = 0x0024u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103068] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [10306c] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyG3(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [103038] ori v0, zero, 0x0006
        c.V0 = 0x0006u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [10303c] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [103040] ori v0, zero, 0x0030
        c.V0 = 0x0030u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103044] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [103048] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyGT3(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [10300c] ori v0, zero, 0x0009
        c.V0 = 0x0009u;
        // SetPolyGT3 and SetPolyFT4_spyro both use length 9 but write different codes, 0x34 and
        // 0x2C.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103010] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [103014] ori v0, zero, 0x0034
        c.V0 = 0x0034u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103018] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [10301c] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyF4_spyro(CpuContext c, IMemory m)
    {
        // Within this family, the four-point variants take one more word than the three-point flat
        // shape (5 vs 4) and use code 0x28.
        var mem = (PSMemory)m;
        // [10301c] ori v0, zero, 0x0005
        c.V0 = 0x0005u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103020] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [103024] ori v0, zero, 0x0028
        c.V0 = 0x0028u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103028] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [10302c] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyFT4_spyro(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102ffc] ori v0, zero, 0x0009
        c.V0 = 0x0009u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103000] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [103004] ori v0, zero, 0x002c
        c.V0 = 0x002Cu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103008] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyG4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102fc0] ori v0, zero, 0x0008
        c.V0 = 0x0008u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102fc4] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102fc8] ori v0, zero, 0x0038
        c.V0 = 0x0038u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102fcc] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyGT4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102f48] ori v0, zero, 0x000c
        c.V0 = 0x000Cu;
        // 12 words make this the longest header in the file, with code 0x3C.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f4c] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102f50] ori v0, zero, 0x003c
        c.V0 = 0x003Cu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f54] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt8(CpuContext c, IMemory m)
    {
        // SetSprt8, SetSprt16 and SetSprt share length 3 or 4 and differ in the code byte: 0x74,
        // 0x7C, 0x64.
        var mem = (PSMemory)m;
        // [103280] ori v0, zero, 0x0003
        c.V0 = 0x0003u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [103284] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [103288] ori v0, zero, 0x0074
        c.V0 = 0x0074u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [10328c] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [103290] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt16(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102e5c] ori v0, zero, 0x0003
        c.V0 = 0x0003u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e60] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102e64] ori v0, zero, 0x007c
        c.V0 = 0x007Cu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e68] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [102e6c] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102e74] ori v0, zero, 0x0004
        c.V0 = 0x0004u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e78] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102e7c] ori v0, zero, 0x0064
        c.V0 = 0x0064u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e80] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [102e84] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile1(CpuContext c, IMemory m)
    {
        // SetTile1, SetTile8 and SetTile16 write the same length, 2, and differ only in the code:
        // 0x68, 0x70, 0x78. SetTile uses 3 words with code 0x60.
        var mem = (PSMemory)m;
        // [102ec4] ori v0, zero, 0x0002
        c.V0 = 0x0002u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102ec8] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102ecc] ori v0, zero, 0x0068
        c.V0 = 0x0068u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102ed0] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [102ed4] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102edc] ori v0, zero, 0x0002
        c.V0 = 0x0002u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102ee0] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102ee4] ori v0, zero, 0x0070
        c.V0 = 0x0070u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102ee8] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [102eec] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile16(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102ef4] ori v0, zero, 0x0002
        c.V0 = 0x0002u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102ef8] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102efc] ori v0, zero, 0x0078
        c.V0 = 0x0078u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f00] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [102f04] jr ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102f10] ori v0, zero, 0x0003
        c.V0 = 0x0003u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f14] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102f18] ori v0, zero, 0x0060
        c.V0 = 0x0060u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f1c] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF2(CpuContext c, IMemory m)
    {
        // SetLineF2 writes length 3 with code 0x40, and SetLineG2 writes length 4 with code 0x50.
        var mem = (PSMemory)m;
        // [102f28] ori v0, zero, 0x0003
        c.V0 = 0x0003u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f2c] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102f30] ori v0, zero, 0x0040
        c.V0 = 0x0040u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102f34] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG2(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102df4] ori v0, zero, 0x0004
        c.V0 = 0x0004u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102df8] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102dfc] ori v0, zero, 0x0050
        c.V0 = 0x0050u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e00] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF3(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // [102e14] lui v1, 0x5555
        c.V1 = 0x55550000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        // [102e18] ori v1, v1, 0x5555
        var _ori_prev = c.V1;
        c.V1 = c.V1 | 0x5555u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, 0x5555, c.V1, _ori_prev);
        // [102e1c] ori v0, zero, 0x0005
        c.V0 = 0x0005u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e20] sb v0, 0x03(a0)
        mem.WriteU8((uint)(c.A0 + 0x03), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x03), c.V0);
        // [102e24] ori v0, zero, 0x0048
        c.V0 = 0x0048u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // [102e28] sb v0, 0x07(a0)
        mem.WriteU8((uint)(c.A0 + 0x07), (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.A0 + 0x07), c.V0);
        // [102e2c] sw v1, 0x014(a0)
        mem.WriteU32((uint)(c.A0 + 0x014), c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, (uint)(c.A0 + 0x014), c.V1);
        // [102e30] jr ra
        // [102e34] nop
        return;
    }
}
