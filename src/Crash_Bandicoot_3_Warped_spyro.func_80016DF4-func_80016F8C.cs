/*
 * Fixed-point vector and wrapped-value helpers that read their arguments from A0-A3 in the shared
 * CpuContext and, where they return a value, leave it in V0. Three routines stage three-word
 * vectors in global GTE registers, run GTE commands (gpl, gpf then gpl, or Cross), read registers
 * 25-27 back and store them as three words at A0, so each step depends on the one before it
 * leaving GTE state in place. Four routines reduce the difference of two values on a circle of 256
 * or 4096 units to an unsigned or signed shortest distance, and the last estimates a 2D distance
 * between two points. Most register and memory updates are followed by a Pgxp call that mirrors
 * the operation with MIPS register numbers (1 = $at, 2 = $v0, 4 = $a0, 6 = $a2, 8 = $t0); the lwc2
 * and swc2 ones run unconditionally, the rest only under CpuTracking, and a changed operation
 * needs its Pgxp call changed with it.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Divides each of the three words at A1 by A2 and stores the quotients at A0: it forms the
    /// reciprocal 0x10000 / A2, multiplies the vector by it in the GTE and shifts the products back
    /// down by 16. All three inputs are read before the first store, so A0 may equal A1. At, V0,
    /// V1, HI, LO and GTE registers 8-11 and 25-27 are left changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016DF4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory; the routines that touch no
        // memory skip it.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // 80016DF4: lui $at,0x1
        c.At = 0x10000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        // 80016DF8: div $zero,$at,$a2
        {
            // 0x10000 is 1.0 with 16 fraction bits, so the signed quotient in LO is 1/A2 on that
            // scale; e.g. A2 = 4 gives 0x4000 and A2 = -2 gives 0xFFFF8000.
            var n = c.At;
            var d = c.A2;
            // A zero divisor sets LO to all ones for a non-negative dividend (1 for a negative
            // one) and HI to the dividend, matching the MIPS hardware, so the mflo below reads
            // a defined value.
            if (d != 0) {
                // C# throws on int.MinValue / -1, so that pair is given its result explicitly;
                // with the dividend fixed at 0x10000 here it cannot occur.
                if (n == 0x80000000u && d == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)n / (int)d); c.HI = (uint)((int)n % (int)d); }
            } else { c.LO = (int)n < 0 ? 1u : 0xFFFFFFFFu; c.HI = n; }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(1, 6, c.HI, c.LO, c.At, c.A2, true);
        // 80016DFC: lwc2 $9,0($a1)
        var t = mem.ReadU32(c.A1);
        // Registers 9-11 take the input vector; registers 25-27 are cleared next because gpl adds
        // its products onto them instead of replacing them.
        RecompOne.Runtime.Gte.Write(9, t);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(9, (uint)(c.A1 + 0), t);
        // 80016E00: lwc2 $10,4($a1)
        var u0 = mem.ReadU32(c.A1 + 4);
        RecompOne.Runtime.Gte.Write(10, u0);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(10, (uint)(c.A1 + 4), u0);
        // 80016E04: lwc2 $11,8($a1)
        var v = mem.ReadU32(c.A1 + 8);
        RecompOne.Runtime.Gte.Write(11, v);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(11, (uint)(c.A1 + 8), v);
        // 80016E08: mtc2 $zero,$25
        RecompOne.Runtime.Gte.Write(25, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(25, 0, 0u);
        // 80016E0C: mtc2 $zero,$26
        RecompOne.Runtime.Gte.Write(26, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(26, 0, 0u);
        // 80016E10: mtc2 $zero,$27
        RecompOne.Runtime.Gte.Write(27, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(27, 0, 0u);
        // 80016E14: mflo $at
        c.At = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(1, c.At, c.LO);  // $at
        // 80016E18: mtc2 $at,$8
        RecompOne.Runtime.Gte.Write(8, c.At);
        // Only now does the quotient reach register 8, the multiplier gpl uses; it waited in LO
        // across the GTE loads. Since registers 25-27 start at zero, gpl leaves each one equal to
        // the matching input word times the quotient.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(8, 1, c.At);  // $at
        // 80016E1C: gpl
        RecompOne.Runtime.Gte.Gpl(0);
        // 80016E20: mfc2 $at,$25
        c.At = RecompOne.Runtime.Gte.Read(25);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(1, 25, c.At);  // $at
        // 80016E24: mfc2 $v0,$26
        c.V0 = RecompOne.Runtime.Gte.Read(26);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(2, 26, c.V0);  // $v0
        // 80016E28: mfc2 $v1,$27
        c.V1 = RecompOne.Runtime.Gte.Read(27);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(3, 27, c.V1);  // $v1
        // 80016E2C: sra $at,$at,0x10
        {
            // The arithmetic shift drops the 16 fraction bits and rounds toward minus infinity;
            // e.g. input 100 with A2 = 4 gives 100 × 0x4000 = 1638400 and 1638400 >> 16 = 25,
            // while -101 gives -1654784 >> 16 = -26.
            var rt = c.At;
            c.At = (uint)((int)rt >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(1, 1, 16, c.At, rt);  // $at
        }
        // 80016E30: sra $v0,$v0,0x10
        {
            var rt = c.V0;
            c.V0 = (uint)((int)rt >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, rt);  // $v0
        }
        // 80016E34: sra $v1,$v1,0x10
        {
            var rt = c.V1;
            c.V1 = (uint)((int)rt >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, rt);  // $v1
        }
        // 80016E38: sw $at,0($a0)
        mem.WriteU32(c.A0, c.At);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(1, (uint)(c.A0 + 0), c.At);
        // 80016E3C: sw $v0,4($a0)
        mem.WriteU32(c.A0 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);
        // 80016E40: sw $v1,8($a0)
        mem.WriteU32(c.A0 + 8, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)(c.A0 + 8), c.V1);
    }

    /// <summary>
    /// Loads three words from A1 into GTE control registers 0, 2 and 4 and three words from A2 into
    /// data registers 9-11, runs Gte.Cross, and stores data registers 25-27 as three words at A0.
    /// Both inputs are fully read before any store, so A0 may alias A1 or A2. At, V0 and V1 are
    /// left holding the A1 words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E50(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // 80016E50: lw $at,0($a1)
        c.At = mem.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, (uint)(c.A1 + 0), c.At);
        // 80016E54: lw $v0,4($a1)
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.A1 + 4), c.V0);
        // 80016E58: lw $v1,8($a1)
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.A1 + 8), c.V1);
        // 80016E5C: ctc2 $at,$0
        RecompOne.Runtime.Gte.WriteControl(0, c.At);
        // 80016E60: ctc2 $v0,$2
        RecompOne.Runtime.Gte.WriteControl(2, c.V0);
        // 80016E64: ctc2 $v1,$4
        RecompOne.Runtime.Gte.WriteControl(4, c.V1);
        // 80016E68: lwc2 $9,0($a2)
        var t = mem.ReadU32(c.A2);
        RecompOne.Runtime.Gte.Write(9, t);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(9, (uint)(c.A2 + 0), t);
        // 80016E6C: lwc2 $10,4($a2)
        var u0 = mem.ReadU32(c.A2 + 4);
        RecompOne.Runtime.Gte.Write(10, u0);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(10, (uint)(c.A2 + 4), u0);
        // 80016E70: lwc2 $11,8($a2)
        var v = mem.ReadU32(c.A2 + 8);
        RecompOne.Runtime.Gte.Write(11, v);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(11, (uint)(c.A2 + 8), v);
        // 80016E74: cc
        RecompOne.Runtime.Gte.Cross(0);
        // 80016E78: swc2 $25,0($a0)
        var w = RecompOne.Runtime.Gte.Read(25);
        // Registers 25-27 are stored exactly as Cross left them; no shift is applied here, unlike
        // the other two GTE routines.
        mem.WriteU32(c.A0, w);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(25, (uint)(c.A0 + 0), w);
        // 80016E7C: swc2 $26,4($a0)
        var x = RecompOne.Runtime.Gte.Read(26);
        mem.WriteU32(c.A0 + 4, x);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(26, (uint)(c.A0 + 4), x);
        // 80016E80: swc2 $27,8($a0)
        var y = RecompOne.Runtime.Gte.Read(27);
        mem.WriteU32(c.A0 + 8, y);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(27, (uint)(c.A0 + 8), y);
    }

    /// <summary>
    /// Blends the three-word vectors at A1 and A2 with weight A3, where 0x1000 stands for 1.0: each
    /// output word is (A2 word × A3 + A1 word × (0x1000 − A3)) &gt;&gt; 12, stored at A0. The A2
    /// term is formed by gpf and the A1 term added by gpl, so the two commands must stay in this
    /// order with nothing writing registers 25-27 between them. Both vectors are read before the
    /// stores, so A0 may alias either; A3 returns as 0x1000 minus its input.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E90(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // 80016E90: mtc2 $a3,$8
        RecompOne.Runtime.Gte.Write(8, c.A3);
        // Register 8 takes the weight before gpf, which multiplies registers 9-11 by it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(8, 7, c.A3);
        // 80016E94: lwc2 $9,0($a2)
        var u0 = mem.ReadU32(c.A2);
        // gpf replaces registers 25-27 with the products rather than adding to them, so no
        // clearing is needed first, unlike the single gpl in func_80016DF4.
        RecompOne.Runtime.Gte.Write(9, u0);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(9, (uint)(c.A2 + 0), u0);
        // 80016E98: lwc2 $10,4($a2)
        var v = mem.ReadU32(c.A2 + 4);
        RecompOne.Runtime.Gte.Write(10, v);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(10, (uint)(c.A2 + 4), v);
        // 80016E9C: lwc2 $11,8($a2)
        var w = mem.ReadU32(c.A2 + 8);
        RecompOne.Runtime.Gte.Write(11, w);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(11, (uint)(c.A2 + 8), w);
        // 80016EA0: gpf
        RecompOne.Runtime.Gte.Gpf(0);
        // 80016EA4: lw $at,0($a1)
        c.At = mem.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, (uint)(c.A1 + 0), c.At);
        // 80016EA8: lw $v0,4($a1)
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.A1 + 4), c.V0);
        // 80016EAC: lw $v1,8($a1)
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.A1 + 8), c.V1);
        // 80016EB0: li $t0,0x1000
        c.T0 = 0x1000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
        // 80016EB4: subu $a3,$t0,$a3
        {
            // A3 becomes the complementary weight for the A1 vector; e.g. A3 = 0x400, one quarter,
            // gives 0xC00.
            var rs = c.T0;
            var rt = c.A3;
            c.A3 = rs - rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 8, 7, c.A3, rs, rt);
        }
        // 80016EB8: mtc2 $at,$9
        RecompOne.Runtime.Gte.Write(9, c.At);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(9, 1, c.At);
        // 80016EBC: mtc2 $v0,$10
        RecompOne.Runtime.Gte.Write(10, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(10, 2, c.V0);
        // 80016EC0: mtc2 $v1,$11
        RecompOne.Runtime.Gte.Write(11, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(11, 3, c.V1);
        // 80016EC4: mtc2 $a3,$8
        RecompOne.Runtime.Gte.Write(8, c.A3);
        // With register 8 now holding the complement, gpl adds the A1 vector times it onto the A2
        // products that gpf left in registers 25-27.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(8, 7, c.A3);
        // 80016EC8: gpl
        RecompOne.Runtime.Gte.Gpl(0);
        // 80016ECC: mfc2 $at,$25
        c.At = RecompOne.Runtime.Gte.Read(25);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(1, 25, c.At);  // $at
        // 80016ED0: mfc2 $v0,$26
        c.V0 = RecompOne.Runtime.Gte.Read(26);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(2, 26, c.V0);  // $v0
        // 80016ED4: mfc2 $v1,$27
        c.V1 = RecompOne.Runtime.Gte.Read(27);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(3, 27, c.V1);  // $v1
        // 80016ED8: sra $at,$at,0xC
        {
            // Shifting by 12 removes the weight scale; e.g. A3 = 0x400, A1 word 100, A2 word 200:
            // 200 × 1024 + 100 × 3072 = 512000, and 512000 >> 12 = 125, a quarter of the way from
            // 100 to 200.
            var rt = c.At;
            c.At = (uint)((int)rt >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(1, 1, 12, c.At, rt);  // $at
        }
        // 80016EDC: sra $v0,$v0,0xC
        {
            var rt = c.V0;
            c.V0 = (uint)((int)rt >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, rt);  // $v0
        }
        // 80016EE0: sra $v1,$v1,0xC
        {
            var rt = c.V1;
            c.V1 = (uint)((int)rt >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 12, c.V1, rt);  // $v1
        }
        // 80016EE4: sw $at,0($a0)
        mem.WriteU32(c.A0, c.At);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(1, (uint)(c.A0 + 0), c.At);
        // 80016EE8: sw $v0,4($a0)
        mem.WriteU32(c.A0 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);
        // 80016EEC: sw $v1,8($a0)
        mem.WriteU32(c.A0 + 8, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)(c.A0 + 8), c.V1);
    }

    /// <summary>
    /// Returns in V0 the shortest distance between A0 and A1 on a circle of 256 units, from 0 to
    /// 128: the difference is wrapped to 0..255 and folded back when it reaches half the circle.
    /// Swapping A0 and A1 gives the same result, and A1 is left as 0x100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F04(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // 80016F04: subu $a0,$a0,$a1
        {
            var rs = c.A0;
            var rt = c.A1;
            c.A0 = rs - rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 5, c.A0, rs, rt);
        }
        // 80016F08: andi $a0,$a0,0xFF
        {
            // Masking keeps the difference modulo 256 even when A0 - A1 goes below zero; e.g. 10 -
            // 250 = -240 becomes 16.
            var rs = c.A0;
            c.A0 = rs & 0xFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)(0xFF), c.A0, rs);
        }
        // 80016F0C: addi $a1,$a0,-128
        c.A1 = c.A0 - 128u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)(-128), c.A1, c.A0);
        // 80016F10: bltz $a1,0x80016F1C
        if ((int)c.A1 < (int)(0u)) {
            // 80016F14: li $a1,0x100
            c.A1 = 0x100u;
            // The li appears on both paths because it sits in the branch delay slot and runs
            // whether or not the branch is taken; on this path A0 is already the answer.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        } else {
            // 80016F14: li $a1,0x100
            c.A1 = 0x100u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // 80016F18: subu $a0,$a1,$a0
            {
                // Wrapped values of 128 and more are folded: e.g. 250 - 10 = 240 gives 256 - 240 =
                // 16, the same as the swapped arguments, and exactly 128 stays 128.
                var rs = c.A1;
                var rt = c.A0;
                c.A0 = rs - rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 5, 4, c.A0, rs, rt);
            }
        }
        // 80016F1C: jr $ra
        // 80016F20: move $v0,$a0
        c.V0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(0), c.V0, c.A0);
    }

    /// <summary>
    /// Same folding as func_80016F04 on a circle of 4096 units: the wrapped difference of A0 and A1
    /// in 0..4095 is replaced by 4096 minus it when it is 2048 or more, so V0 lies in 0..2048. A1
    /// is left as 0x1000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // 80016F24: subu $a0,$a0,$a1
        {
            var rs = c.A0;
            var rt = c.A1;
            c.A0 = rs - rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 5, c.A0, rs, rt);
        }
        // 80016F28: andi $a0,$a0,0xFFF
        {
            // e.g. 100 - 4000 masks to 196, which is returned as is; 4000 - 100 = 3900 folds to
            // 4096 - 3900 = 196.
            var rs = c.A0;
            c.A0 = rs & 0xFFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)(0xFFF), c.A0, rs);
        }
        // 80016F2C: addi $a1,$a0,-2048
        c.A1 = c.A0 - 2048u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)(-2048), c.A1, c.A0);
        // 80016F30: bltz $a1,0x80016F3C
        if ((int)c.A1 < (int)(0u)) {
            // 80016F34: li $a1,0x1000
            c.A1 = 0x1000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        } else {
            // 80016F34: li $a1,0x1000
            c.A1 = 0x1000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // 80016F38: subu $a0,$a1,$a0
            {
                var rs = c.A1;
                var rt = c.A0;
                c.A0 = rs - rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 5, 4, c.A0, rs, rt);
            }
        }
        // 80016F3C: jr $ra
        // 80016F40: move $v0,$a0
        c.V0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(0), c.V0, c.A0);
    }

    /// <summary>
    /// Returns in V0 the signed difference A0 - A1 on a circle of 256 units, in -127..128: the
    /// difference is wrapped to 0..255 and values above 128 have 256 taken off. Unlike
    /// func_80016F04 the sign shows direction, and A1 is left as the wrapped difference minus 128.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F44(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // 80016F44: subu $a0,$a0,$a1
        {
            var rs = c.A0;
            var rt = c.A1;
            c.A0 = rs - rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 5, c.A0, rs, rt);
        }
        // 80016F48: andi $a0,$a0,0xFF
        {
            var rs = c.A0;
            c.A0 = rs & 0xFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)(0xFF), c.A0, rs);
        }
        // 80016F4C: addi $a1,$a0,-128
        c.A1 = c.A0 - 128u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)(-128), c.A1, c.A0);
        // 80016F50: bgtz $a1,0x80016F64
        if ((int)c.A1 > (int)(0u)) {
            // 80016F54: addiu $v0,$a0,-256
            c.V0 = c.A0 - 256u;
            // Only wrapped values 129..255 come here; e.g. 250 - 10 wraps to 240 and becomes 240 -
            // 256 = -16, that is 0xFFFFFFF0.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(-256), c.V0, c.A0);
        } else {
            // 80016F50: bgtz $a1,0x80016F64
            // 80016F58: move $v0,$a0
            c.V0 = c.A0;
            // Wrapped values 0..128 are returned unchanged, 128 included, since the branch needs
            // A1 strictly above zero; e.g. 10 - 250 wraps to 16 and returns 16.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(0), c.V0, c.A0);
            // 80016F5C: jr $ra
        }
    }

    /// <summary>
    /// Signed version for a circle of 4096 units: the wrapped difference of A0 and A1 in 0..4095 is
    /// returned as is up to 2048 and minus 4096 above it, giving -2047..2048. A1 is left as the
    /// wrapped difference minus 2048.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F68(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // 80016F68: subu $a0,$a0,$a1
        {
            var rs = c.A0;
            var rt = c.A1;
            c.A0 = rs - rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 5, c.A0, rs, rt);
        }
        // 80016F6C: andi $a0,$a0,0xFFF
        {
            var rs = c.A0;
            c.A0 = rs & 0xFFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)(0xFFF), c.A0, rs);
        }
        // 80016F70: addi $a1,$a0,-2048
        c.A1 = c.A0 - 2048u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)(-2048), c.A1, c.A0);
        // 80016F74: bgtz $a1,0x80016F88
        if ((int)c.A1 > (int)(0u)) {
            // 80016F78: addiu $v0,$a0,-4096
            c.V0 = c.A0 - 4096u;
            // e.g. A0 = 100, A1 = 4000 wraps to 196 and returns 196; swapped, 3900 returns 3900 -
            // 4096 = -196.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(-4096), c.V0, c.A0);
        } else {
            // 80016F74: bgtz $a1,0x80016F88
            // 80016F7C: move $v0,$a0
            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(0), c.V0, c.A0);
            // 80016F80: jr $ra
        }
    }

    /// <summary>
    /// Estimates the distance between two points, given as two words each at A0 and at A1, as the
    /// larger absolute coordinate difference plus 3/8 of the smaller, returned in V0. A2, A3 and At
    /// are overwritten and nothing is stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F8C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // 80016F8C: lw $at,0($a0)
        c.At = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, (uint)(c.A0 + 0), c.At);
        // 80016F90: lw $v0,4($a0)
        c.V0 = mem.ReadU32(c.A0 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.A0 + 4), c.V0);
        // 80016F94: lw $a2,0($a1)
        c.A2 = mem.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (uint)(c.A1 + 0), c.A2);
        // 80016F98: lw $a3,4($a1)
        c.A3 = mem.ReadU32(c.A1 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (uint)(c.A1 + 4), c.A3);
        // 80016F9C: subu $a2,$a2,$at
        {
            // A2 becomes the first-coordinate difference, the A1 word minus the A0 word; its sign
            // decides whether it is negated below.
            var rs = c.A2;
            var rt = c.At;
            c.A2 = rs - rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 1, c.A2, rs, rt);
        }
        // 80016FA0: bgez $a2,0x80016FB4
        if ((int)c.A2 >= (int)(0u)) {
            // 80016FA4: subu $a3,$a3,$v0
            {
                // This subtraction appears on both paths because it fills the branch delay slot,
                // so A3 is the second-coordinate difference whichever way the test goes; only the
                // negative path then negates A2.
                var rs = c.A3;
                var rt = c.V0;
                c.A3 = rs - rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 7, 2, c.A3, rs, rt);
            }
        } else {
            // 80016FA0: bgez $a2,0x80016FB4
            // 80016FA8: subu $a3,$a3,$v0
            {
                var rs = c.A3;
                var rt = c.V0;
                c.A3 = rs - rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 7, 2, c.A3, rs, rt);
            }
            // 80016FAC: negu $a2,$a2
            {
                // negu makes A2 the absolute first difference; 0x80000000 has no positive
                // counterpart and stays as it is.
                var rt = c.A2;
                c.A2 = 0 - rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 0, 6, c.A2, 0u, rt);
            }
        }
        // 80016FB0: bgez $a3,0x80016FB8
        if ((int)c.A3 >= (int)(0u)) {
            // 80016FB8: subu $at,$a2,$a3
            c.At = c.A2 - c.A3;
            // At compares the two magnitudes; a tie is not negative and takes the second path,
            // which gives the same sum.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 6, 7, c.At, c.A2, c.A3);
        } else {
            // 80016FB0: bgez $a3,0x80016FB8
            // 80016FB4: negu $a3,$a3
            {
                var rt = c.A3;
                c.A3 = 0 - rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 7, c.A3, 0u, rt);
            }
            // 80016FB8: subu $at,$a2,$a3
            c.At = c.A2 - c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(1, 6, 7, c.At, c.A2, c.A3);
        }
        // 80016FBC: bltz $at,0x80016FD8
        if ((int)c.At < (int)(0u)) {
            // 80016FC0: sll $at,$a2,0x1
            c.At = c.A2 << 1;
            // Here the first magnitude is the smaller: A2 + 2·A2 = 3·A2, and the logical shift by
            // 3 divides by 8, truncating; e.g. differences 30 and 40 give 90 >> 3 = 11, plus 40 =
            // 51, against a true distance of 50.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 6, 1, c.At, c.A2);
            // 80016FC4: addu $a2,$a2,$at
            {
                var rs = c.A2;
                var rt = c.At;
                c.A2 = rs + rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 1, c.A2, rs, rt);
            }
            // 80016FC8: srl $a2,$a2,0x3
            {
                var rt = c.A2;
                c.A2 = rt >> 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(6, 6, 3, c.A2, rt);
            }
            // 80016FCC: addu $v0,$a2,$a3
            c.V0 = c.A2 + c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 7, c.V0, c.A2, c.A3);
            // 80016FD0: jr $ra
            return;
        }
        // 80016FD4: sll $at,$a3,0x1
        c.At = c.A3 << 1;
        // Otherwise the second magnitude is the smaller and takes the 3/8 factor; e.g. differences
        // 40 and 30 give 40 + (90 >> 3) = 51, matching the swapped case.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 7, 1, c.At, c.A3);
        // 80016FD8: addu $a3,$a3,$at
        {
            var rs = c.A3;
            var rt = c.At;
            c.A3 = rs + rt;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 1, c.A3, rs, rt);
        }
        // 80016FDC: srl $a3,$a3,0x3
        {
            var rt = c.A3;
            c.A3 = rt >> 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(7, 7, 3, c.A3, rt);
        }
        // 80016FE0: addu $v0,$a2,$a3
        c.V0 = c.A2 + c.A3;
        // V0 is the larger magnitude plus 3/8 of the smaller; At is left as twice the smaller
        // magnitude.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 7, c.V0, c.A2, c.A3);
        // 80016FE4: jr $ra
    }
}
