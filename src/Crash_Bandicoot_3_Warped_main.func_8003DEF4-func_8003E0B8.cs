/*
 * Projects a small grid of GTE vertices built from one packed XY word and one Z word, and reports
 * through T8 whether any projected point falls inside fixed bounds. The same code also holds
 * helpers that load GTE control registers from stack words, and a routine that negates a
 * three-word vector before passing it on. func_8003DEF4 saves its return address at V1+0x64, runs
 * three Rtpt batches and hands each projected XY and depth pair to func_8003E000. On a point that
 * passes every test, that checker reloads RA from V1+0x64 and clears T8, so the caller sees a
 * changed RA and returns at once. While CPU tracking is on, every register change is mirrored to
 * PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Each GTE vertex takes two data registers: a packed word with low and high 16-bit halves,
    /// then Z. The grid is built from A3 and two steps. The low-half step adds 0x1FE0 and masks
    /// with T2 as the caller left it. The high-half step adds T9 = 0x1FE00000. Each vertex sits at
    /// depth V0 or V0+0x1FE0. Eight projected points are tested. T8 ends as 0 if any passes
    /// func_8003E000, or as 0xFFFFFFFF if none does. V1 must point to memory whose word at +0x64
    /// can hold RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003DEF4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // This saved word is what func_8003E000 loads into RA on a passing point, and what the end
        // of this method restores.
        mem.WriteU32(c.V1 + 0x64, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.V1 + 0x64, c.RA);
        c.A3 = mem.ReadU32(c.V1 + 0x118);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(7, c.V1 + 0x118, c.A3);
        c.V0 = mem.ReadU32(c.V1 + 0x11C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V1 + 0x11C, c.V0);
        // First batch: vertex 0 is (A3, V0), vertex 1 is the low-half-stepped word, and vertex 2
        // adds the high-half step on top of vertex 1.
        Gte.Write(0, c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(0, 7, c.A3);
        Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(1, 2, c.V0);
        { uint _pIn = c.A3; c.T8 = c.A3 + 0x1FE0; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 7, unchecked((short)0x1FE0), c.T8, _pIn); }
        { uint _pIn = c.T8; uint _rhs = c.T2; c.T8 = c.T8 & c.T2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 10, c.T8, _pIn, _rhs); }
        // T8 is (A3+0x1FE0) & T2 here; with A3 = 0x00100020 the sum before the mask is 0x00102000.
        Gte.Write(2, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(2, 24, c.T8);
        Gte.Write(3, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(3, 2, c.V0);
        // Adding this constant to a packed word moves only the high half, by 0x1FE0, unless the
        // sum wraps past bit 31. T9 keeps this value for the rest of the method.
        c.T9 = 0x1FE00000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(25, c.T9);
        { uint _pIn = c.T8; uint _rhs = c.T9; c.T8 = c.T8 + c.T9; if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, _pIn, _rhs); }
        Gte.Write(4, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(4, 24, c.T8);
        Gte.Write(5, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(5, 2, c.V0);
        { uint _pIn = c.A3; uint _rhs = c.T9; c.T8 = c.A3 + c.T9; if (Pgxp.CpuTracking) PgxpCpu.Add(24, 7, 25, c.T8, _pIn, _rhs); }
        // T8 was set to A3+T9 just before this, ready to serve as vertex 0 of the second batch.
        // Rtpt itself reads only data registers 0–5.
        Gte.Rtpt(12, false);
        // Rtpt leaves the projected XY of its three vertices in data registers 12–14 and their
        // depths in 17–19. Each pair is passed in A0 and A1.
        c.A0 = Gte.Read(12);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 12, c.A0);
        c.A1 = Gte.Read(17);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 17, c.A1);
        {
            c.RA = 0x8003DF44;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            // func_8003E000 changes RA only when the point passes. In that case RA holds the word
            // from V1+0x64 and T8 is 0, so this return hands back the hit result.
            if (c.RA != 0x8003DF44)
                return;
        }
        c.A0 = Gte.Read(13);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 13, c.A0);
        c.A1 = Gte.Read(18);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 18, c.A1);
        {
            c.RA = 0x8003DF54;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DF54)
                return;
        }
        c.A0 = Gte.Read(14);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 14, c.A0);
        c.A1 = Gte.Read(19);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 19, c.A1);
        {
            c.RA = 0x8003DF64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DF64)
                return;
        }
        // Register 1 still holds V0, so the second batch is (A3+T9, V0), (A3+T9, V0+0x1FE0) and
        // (A3, V0+0x1FE0).
        Gte.Write(0, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(0, 24, c.T8);
        Gte.Write(2, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(2, 24, c.T8);
        { uint _pIn = c.V0; c.T8 = c.V0 + 0x1FE0; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, unchecked((short)0x1FE0), c.T8, _pIn); }
        Gte.Write(3, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(3, 24, c.T8);
        Gte.Write(4, c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(4, 7, c.A3);
        Gte.Write(5, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(5, 24, c.T8);
        { uint _pIn = c.A3; c.T8 = c.A3 + 0x1FE0; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 7, unchecked((short)0x1FE0), c.T8, _pIn); }
        { uint _pIn = c.T8; uint _rhs = c.T2; c.T8 = c.T8 & c.T2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 10, c.T8, _pIn, _rhs); }
        // T8 was recomputed as the masked low-half step just before this. It only reaches register
        // 2 after this batch, so this Rtpt uses the vertices written above.
        Gte.Rtpt(12, false);
        c.A0 = Gte.Read(12);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 12, c.A0);
        c.A1 = Gte.Read(17);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 17, c.A1);
        {
            c.RA = 0x8003DF98;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DF98)
                return;
        }
        c.A0 = Gte.Read(13);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 13, c.A0);
        c.A1 = Gte.Read(18);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 18, c.A1);
        {
            c.RA = 0x8003DFA8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DFA8)
                return;
        }
        c.A0 = Gte.Read(14);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 14, c.A0);
        c.A1 = Gte.Read(19);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 19, c.A1);
        {
            c.RA = 0x8003DFB8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DFB8)
                return;
        }
        // The third batch replaces only vertices 1 and 2, and vertex 0 repeats the second batch's.
        // That is why only results 13/18 and 14/19 are tested below.
        Gte.Write(2, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(2, 24, c.T8);
        { uint _pIn = c.T8; uint _rhs = c.T9; c.T8 = c.T8 + c.T9; if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, _pIn, _rhs); }
        Gte.Write(4, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(4, 24, c.T8);
        Gte.Rtpt(12, false);
        c.A0 = Gte.Read(13);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 13, c.A0);
        c.A1 = Gte.Read(18);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 18, c.A1);
        {
            c.RA = 0x8003DFE0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DFE0)
                return;
        }
        c.A0 = Gte.Read(14);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(4, 14, c.A0);
        c.A1 = Gte.Read(19);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfc2(5, 19, c.A1);
        {
            c.RA = 0x8003DFF0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8003E000(c, m);
            if (c.RA != 0x8003DFF0)
                return;
        }
        // Reached only when none of the eight points passed. RA comes back from the slot saved on
        // entry, and T8 is set to all ones as the miss result.
        c.RA = mem.ReadU32(c.V1 + 0x64);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.V1 + 0x64, c.RA);
        c.T8 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(24, c.T8);
        func_8003DFF8(c, m);
    }

    /// <summary>
    /// The body is empty, so every branch that ends by calling it acts as a plain return with the
    /// registers as they stand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003DFF8(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Tests one projected point. A0 packs the high half in bits 16–31 and the low half in bits
    /// 0–15; A1 holds depth. The point is rejected by a plain return if the high half is negative,
    /// the low half has bit 15 set, depth is below 200, the high half is 216 or more, or the low
    /// half is 512 or more. Example: A0 = 0x00640100 and A1 = 300 give high 100, low 256 and depth
    /// 300, so the point passes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E000(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        {
            uint _pIn = c.A0;
            // The sign of the whole word is bit 31, the top bit of the high half.
            if ((int)c.A0 < 0)
            {
                c.A2 = c.A0 << (16 & 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 4, 16, c.A2, _pIn);
                func_8003DFF8(c, m);
                return;
            }
        }
        // Shifting left by 16 moves the low half's bit 15 into the sign bit, so the next test
        // rejects low halves of 0x8000 and above.
        c.A2 = c.A0 << (16 & 31);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(6, 4, 16, c.A2, c.A0);
        {
            uint _pIn = c.A0;
            if ((int)c.A2 < 0)
            {
                c.A0 = c.A0 >> (16 & 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(4, 4, 16, c.A0, _pIn);
                func_8003DFF8(c, m);
                return;
            }
        }
        { uint _pIn = c.A0; c.A0 = c.A0 >> (16 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _pIn); }
        { uint _pIn = c.A1; c.A1 = c.A1 - 0xC8; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-200), c.A1, _pIn); }
        {
            uint _pIn = c.A2;
            // Depth minus 200, taken as signed; A1 = 150 gives -50 and is rejected.
            if ((int)c.A1 < 0)
            {
                c.A2 = c.A2 >> (16 & 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(6, 6, 16, c.A2, _pIn);
                func_8003DFF8(c, m);
                return;
            }
        }
        { uint _pIn = c.A2; c.A2 = c.A2 >> (16 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 16, c.A2, _pIn); }
        { uint _pIn = c.A0; c.A0 = c.A0 - 0xD8; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-216), c.A0, _pIn); }
        uint bvg;
        // A non-negative result means the high half is 216 or more; a high half of 220 gives 4 and
        // is rejected.
        if ((int)c.A0 >= 0)
        {
            bvg = c.A2;
            c.A2 = c.A2 - 0x200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, unchecked((short)-512), c.A2, bvg);
            func_8003DFF8(c, m);
            return;
        }
        bvg = c.A2;
        c.A2 = c.A2 - 0x200;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(6, 6, unchecked((short)-512), c.A2, bvg);
        // The low half minus 512 must be negative to pass; 600 gives 88 and is rejected.
        if ((int)c.A2 >= 0)
        {
            func_8003DFF8(c, m);
            return;
        }
        // Loads the return address saved by func_8003DEF4. After this, the caller's RA comparison
        // fails and it returns with T8 = 0.
        c.RA = mem.ReadU32(c.V1 + 0x64);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.V1 + 0x64, c.RA);
        c.T8 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(24, c.T8);
    }

    /// <summary>
    /// Only clears T8, the same value func_8003E000 leaves on a passing point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E034(CpuContext c, IMemory m)
    {
        c.T8 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(24, c.T8);
    }

    /// <summary>
    /// Takes two stack words at SP+0x1C and SP+0x20. It stores the first at V1+0xE8 and zeroes GTE
    /// data register 6. It splits the second word into three values for GTE control registers 21,
    /// 22 and 23. T8 is then replaced by the word at SP+0x24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E040(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A3 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(7, c.SP + 0x1C, c.A3);
        c.T8 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.SP + 0x20, c.T8);
        mem.WriteU32(c.V1 + 0xE8, c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(7, c.V1 + 0xE8, c.A3);
        Gte.Write(6, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(6, 0, 0);
        { uint _pIn = c.T8; c.T9 = c.T8 >> (16 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 24, 16, c.T9, _pIn); }
        { uint _pIn = c.T8; c.A0 = c.T8 >> (8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 24, 8, c.A0, _pIn); }
        { uint _pIn = c.T9; c.T9 = c.T9 & 0xFF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, unchecked((ushort)0xFF0), c.T9, _pIn); }
        { uint _pIn = c.A0; c.A0 = c.A0 & 0xFF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xFF0), c.A0, _pIn); }
        { uint _pIn = c.T8; c.T8 = c.T8 & 0xFF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, unchecked((ushort)0xFF0), c.T8, _pIn); }
        // Each value is an 8-bit window shifted up by 4. For T8 = 0x00ABCDEF the writes are 0x0A0,
        // 0xBC0 and 0xDE0, taken from bits 20–27, 12–19 and 4–11.
        Gte.WriteControl(21, c.T9);
        Gte.WriteControl(22, c.A0);
        Gte.WriteControl(23, c.T8);
        c.T8 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.SP + 0x24, c.T8);
    }

    /// <summary>
    /// Works like func_8003E040, except that the GTE control writes are skipped when the low 16
    /// bits of the first stack word are zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E078(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A3 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(7, c.SP + 0x1C, c.A3);
        c.T8 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.SP + 0x20, c.T8);
        mem.WriteU32(c.V1 + 0xE8, c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(7, c.V1 + 0xE8, c.A3);
        Gte.Write(6, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(6, 0, 0);
        { uint _pIn = c.A3; c.T9 = c.A3 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 7, unchecked((ushort)0xFFFF), c.T9, _pIn); }
        // On the zero path, T9 is left as the unmasked T8 >> 16 and control registers 21–23 keep
        // their earlier values; A3 = 0x00050000 takes this path.
        if (c.T9 == 0)
        {
            { uint _pIn = c.T8; c.T9 = c.T8 >> (16 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 24, 16, c.T9, _pIn); }
        }
        else
        {
            { uint _pIn = c.T8; c.T9 = c.T8 >> (16 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 24, 16, c.T9, _pIn); }
            { uint _pIn = c.T8; c.A0 = c.T8 >> (8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 24, 8, c.A0, _pIn); }
            { uint _pIn = c.T9; c.T9 = c.T9 & 0xFF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, unchecked((ushort)0xFF0), c.T9, _pIn); }
            { uint _pIn = c.A0; c.A0 = c.A0 & 0xFF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xFF0), c.A0, _pIn); }
            { uint _pIn = c.T8; c.T8 = c.T8 & 0xFF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, unchecked((ushort)0xFF0), c.T8, _pIn); }
            Gte.WriteControl(21, c.T9);
            Gte.WriteControl(22, c.A0);
            Gte.WriteControl(23, c.T8);
        }
        // Both paths end by loading SP+0x24 into T8.
        c.T8 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.SP + 0x24, c.T8);
    }

    /// <summary>
    /// Saves S0–S3 and RA in a new 20-byte frame and copies the four arguments into S0–S3. It then
    /// reads three consecutive words at the address in A1 and passes their negations to
    /// func_8003D4A4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E0B8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        { uint _pIn = c.SP; c.SP = c.SP - 0x14; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-20), c.SP, _pIn); }
        // The slots run from SP+0 to SP+0x10, one word per saved register, which fills the 20
        // bytes exactly.
        mem.WriteU32(c.SP, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP, c.S0);
        mem.WriteU32(c.SP + 0x4, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 0x4, c.S1);
        mem.WriteU32(c.SP + 0x8, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 0x8, c.S2);
        mem.WriteU32(c.SP + 0xC, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 0xC, c.S3);
        mem.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
        { uint _pIn = c.A0; c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0); }
        { uint _pIn = c.A1; c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1); }
        { uint _pIn = c.A2; c.S2 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2); }
        { uint _pIn = c.A3; c.S3 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3); }
        c.T5 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(13, c.S1, c.T5);
        c.A0 = mem.ReadU32(c.S1 + 0x4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S1 + 0x4, c.A0);
        c.T7 = mem.ReadU32(c.S1 + 0x8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(15, c.S1 + 0x8, c.T7);
        // Negation wraps in 32 bits: a stored 5 becomes 0xFFFFFFFB, and 0 stays 0. A0 is
        // overwritten here, but the first argument survives in S0.
        uint _on = 0;
        uint _or = c.T5;
        c.T5 = _on - _or;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(13, 0, 13, c.T5, _on, _or);
        uint _an = 0;
        uint _nd = c.A0;
        c.A0 = _an - _nd;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(4, 0, 4, c.A0, _an, _nd);
        uint _nr = 0;
        uint _xr = c.T7;
        c.T7 = _nr - _xr;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(15, 0, 15, c.T7, _nr, _xr);
        // Called with the negated words in T5, A0 and T7, and with the original arguments in
        // S0–S3.
        func_8003D4A4(c, m);
    }
}
