/*
 * Finds where a four-vertex outline crosses a level and returns an interpolated value there, for a
 * recompiled PlayStation routine that keeps all its state in the CPU registers of `c`. A2 points
 * at four 12-byte records, each with words at offsets 0, 4 and 8. A1 is a threshold compared
 * against the offset-8 word, and A0 is a query value matched against the offset-0 word. The loop
 * walks the edges 0→1, 1→2, 2→3 and 3→0, and the first edge that reaches the threshold is stored
 * in T3, T7, T5 and T6. On the second such edge the routine interpolates both crossing points,
 * then interpolates between them at the query and returns the offset-4 result in V0. When
 * Pgxp.CpuTracking is on, each register operation is mirrored to the PGXP tracker, and the integer
 * arguments are register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Sets up four registers before the loop. The query from A0 is saved in T8 so A0 can serve
        /// as the edge counter, which starts at 0. T4 starts at 0 and means no crossing has been
        /// found yet. T2 starts at A2, so record 0 is the first previous vertex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80030F88(CpuContext c, IMemory m) { PSMemory @as = (PSMemory)m; c.T8 = c.A0; if(Pgxp.CpuTracking) PgxpCpu.Move(24, 4, c.T8); c.T4 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4); c.T2 = c.A2; if(Pgxp.CpuTracking) PgxpCpu.Move(10, 6, c.T2); c.A0 = c.T4; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 12, c.A0);
    // These locals are snapshots of operands taken before a register is overwritten, kept for the
    // Pgxp calls. The loop body runs once per edge and polls interrupts at the start of each pass.
    uint by, @do, @if, @in, @is, on, @or, @add, @and, bvg, bvh, bvi, bvj, bvk, bvl, bvm, bvn, bvo, bvp, bvq, bvr, bvs, bvt, bvu; long bvv; uint bvw, bvx, bvy, bvz; long bwa; uint bwb, bwc, bwd, bwe, bwf, bwg, bwh, bwi, bwj, bwk, bwl, bwm, bwn, bwo, bwp, bwq, bwr; long bws; uint bwt, bwu, bwv, bww; long bwx; uint bwy, bwz, bxa, bxb, bxc, bxd, bxe, bxf, bxg, bxh, bxi, bxj, bxk, bxl, bxm, bxn, bxo, bxp, bxq; long bxr; uint bxs, bxt, bxu, bxv, bxw; while(true) { Interrupts.Poll(c, m);
        // addiu $v1, $a0, 1
        by = c.A0; c.V1 = c.A0 + (uint)((short)1UL); if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 0x1, c.V1, by); @do = c.V1;
        // andi $v1, $v1, 3
        c.V1 = c.V1 & (uint)3UL; if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x3, c.V1, @do); @if = c.V1;
        // sll $v0, $v1, 1
        c.V0 = c.V1 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, @if); @in = c.V0;
        // Turns the next index (A0+1)&3 into a byte offset of 12 times that index, because V1*2 +
        // V1 gives V1*3 and the following shift by 2 multiplies by 4. For example, A0=1 gives
        // index 2 and offset 24, while A0=3 wraps to offset 0, which closes the outline with edge
        // 3→0.
        @is = c.V1;
        // addu $v0, $v0, $v1
        c.V0 = @in + @is; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, @in, @is); on = c.V0;
        // sll $v0, $v0, 2
        c.V0 = c.V0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, on); @or = c.A2;
        @add = c.V0;
        // addu $t1, $a2, $v0
        c.T1 = @or + @add; if(Pgxp.CpuTracking) PgxpCpu.Add(9, 6, 2, c.T1, @or, @add);
        // lw $v0, 8($t1)
        c.V0 = @as.ReadU32(c.T1 + 8U); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 8U, c.V0);
        // lw $v1, 8($t2)
        c.V1 = @as.ReadU32(c.T2 + 8U); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 8U, c.V1);
        // V0 holds the offset-8 word of the current vertex (T1) and V1 the same word of the
        // previous vertex (T2). T0 is the threshold minus the previous value, and A3 below is the
        // current value minus the threshold.
        @and = c.A1;
        bvg = c.V1;
        // subu $t0, $a1, $v1
        c.T0 = @and - bvg; if(Pgxp.CpuTracking) PgxpCpu.Sub(8, 5, 3, c.T0, @and, bvg);
        bool skip;
        // An edge is skipped only when both ends lie strictly on the same side of A1. That means
        // both ends below, with T0 greater than 0 and A3 less than 0, or both ends above, with T0
        // less than 0 and A3 greater than 0.
        if((int)(c.T0) > 0)
        {
            bvh = c.V0;
            bvi = c.A1;
            // subu $a3, $v0, $a1
            c.A3 = bvh - bvi; if(Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 5, c.A3, bvh, bvi);
            skip = (int)(c.A3) < 0;
        }
        else
        {
            bvj = c.V0;
            bvk = c.A1;
            // subu $a3, $v0, $a1
            c.A3 = bvj - bvk; if(Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 5, c.A3, bvj, bvk);
            // If T0 is 0, meaning the previous vertex sits exactly at the threshold, the edge is
            // kept. A vertex lying exactly on the threshold therefore counts for both of its edges
            // and can supply both crossings.
            skip = (int)(c.A3) > 0 && (int)(c.T0) < 0;
        }
        if(!skip)
        {
            // A nonzero T4 means this is the second edge that reaches the threshold, so
            // interpolation starts. Otherwise the block at the end of this branch records the
            // first edge and sets T4.
            if(c.T4 != 0)
            {
                // li $t4, 1
                c.T4 = 1U; if(Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                // T3 + T7 is the first edge's (threshold − previous) + (current − threshold),
                // which equals current − previous along offset 8.
                bvl = c.T3;
                bvm = c.T7;
                // addu $a1, $t3, $t7
                c.A1 = bvl + bvm; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 11, 15, c.A1, bvl, bvm);
                // A span of 0, when both ends sit on the threshold, is replaced by 1 so the divide
                // has a nonzero divisor.
                if(c.A1 != 0)
                {
                    // sll $v0, $t3, 0xc
                    bvn = c.T3;
                    c.V0 = c.T3 << 12; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 12, c.V0, bvn);
                }
                else
                {
                    // sll $v0, $t3, 0xc
                    bvo = c.T3;
                    c.V0 = c.T3 << 12; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 12, c.V0, bvo);
                    // li $a1, 1
                    c.A1 = 1U; if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                // Performs a signed divide to get the fraction T3·4096/span in 4.12 fixed point.
                // For example, previous 0, current 8 and threshold 2 give T3=2 and span 8, so the
                // fraction is 1024, one quarter. The special case mirrors the MIPS result for
                // 0x80000000 divided by −1.
                bvp = c.V0;
                bvq = c.A1;
                if(bvq != 0U)
                {
                    if(bvp == 0x80000000U && bvq == 0xFFFFFFFFU) { c.LO = 0x80000000U; c.HI = 0; }
                    else { c.LO = (uint)((int)bvp / (int)bvq); c.HI = (uint)((int)bvp % (int)bvq); }
                }
                if(Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, bvp, bvq, true);
                // teq $a1, $zero, 0x7
                if(c.A1 == 0U) { Bios.Break(c, m); }
                // li $at, 0xFFFFFFFF
                c.At = 0xFFFFFFFFU; if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                // Reproduces the compiler's overflow trap, which calls Bios.Break only when the
                // divisor is −1 and the dividend is 0x80000000.
                if(c.A1 != c.At)
                {
                    // lui $at, 0x8000
                    c.At = 0x80000000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    // lui $at, 0x8000
                    c.At = 0x80000000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if(c.V0 == c.At) { Bios.Break(c, m); }
                }
                // mflo $a1
                c.A1 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                // lw $v0, 0($t5)
                c.V0 = @as.ReadU32(c.T5); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5, c.V0);
                // lw $a0, 0($t6)
                c.A0 = @as.ReadU32(c.T6); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T6, c.A0);
                // Computes the offset-0 difference along the first edge (T5 minus T6) and
                // multiplies it by the fraction. With offset-0 values 100 and 140 and fraction
                // 1024, the product 40960 shifted right by 12 gives 10, so the crossing lies at
                // 110.
                bvr = c.V0;
                bvs = c.A0;
                // subu $v0, $v0, $a0
                c.V0 = bvr - bvs; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, bvr, bvs);
                bvt = c.A1;
                bvu = c.V0;
                // Forms the full 64-bit signed product as MULT does, although only LO is read
                // back, so results larger than 32 bits wrap.
                bvv = (long)(int)bvt * (int)bvu;
                // mult $a1, $v0
                c.LO = (uint)bvv;
                c.HI = (uint)(bvv >> 32); if(Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bvt, bvu, true);
                // lw $v1, 4($t6)
                c.V1 = @as.ReadU32(c.T6 + 4U); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T6 + 4U, c.V1);
                // lw $v0, 4($t5)
                c.V0 = @as.ReadU32(c.T5 + 4U); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5 + 4U, c.V0);
                // mflo $a2
                c.A2 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                bvw = c.V0;
                bvx = c.V1;
                // subu $v0, $v0, $v1
                c.V0 = bvw - bvx; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bvw, bvx);
                bvy = c.A1;
                bvz = c.V0;
                bwa = (long)(int)bvy * (int)bvz;
                // mult $a1, $v0
                c.LO = (uint)bwa;
                c.HI = (uint)(bwa >> 32); if(Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bvy, bvz, true);
                // A1 becomes the span of the current, second edge, ready for the next divide. A3
                // gets the first crossing's offset-0 value, previous plus scaled difference,
                // computed through an arithmetic shift.
                bwb = c.T0;
                bwc = c.A3;
                // addu $a1, $t0, $a3
                c.A1 = bwb + bwc; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 8, 7, c.A1, bwb, bwc); bwd = c.A2;
                // sra $v0, $a2, 0xc
                c.V0 = (uint)((int)c.A2 >> 12); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 12, c.V0, bwd); bwe = c.V0;
                bwf = c.A0;
                // addu $a3, $v0, $a0
                c.A3 = bwe + bwf; if(Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 4, c.A3, bwe, bwf);
                // mflo $t3
                c.T3 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO); bwg = c.T3;
                // sra $v0, $t3, 0xc
                c.V0 = (uint)((int)c.T3 >> 12); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 11, 12, c.V0, bwg);
                // T3 becomes the first crossing's offset-4 value, the previous vertex's word plus
                // the scaled difference. A zero span for the second edge is again replaced by 1.
                if(c.A1 != 0)
                {
                    // addu $t3, $v0, $v1
                    bwh = c.V0;
                    bwi = c.V1;
                    c.T3 = bwh + bwi; if(Pgxp.CpuTracking) PgxpCpu.Add(11, 2, 3, c.T3, bwh, bwi);
                }
                else
                {
                    // addu $t3, $v0, $v1
                    bwj = c.V0;
                    bwk = c.V1;
                    c.T3 = bwj + bwk; if(Pgxp.CpuTracking) PgxpCpu.Add(11, 2, 3, c.T3, bwj, bwk);
                    // li $a1, 1
                    c.A1 = 1U; if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                // sll $v0, $t0, 0xc
                bwl = c.T0;
                // The second edge's fraction is T0 (threshold minus T2's value) shifted left by 12
                // and divided by that edge's span, with the same overflow trap after it.
                c.V0 = c.T0 << 12; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 12, c.V0, bwl); bwm = c.V0;
                bwn = c.A1;
                if(bwn != 0U)
                {
                    if(bwm == 0x80000000U && bwn == 0xFFFFFFFFU) { c.LO = 0x80000000U; c.HI = 0; }
                    else { c.LO = (uint)((int)bwm / (int)bwn); c.HI = (uint)((int)bwm % (int)bwn); }
                }
                if(Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, bwm, bwn, true);
                // teq $a1, $zero, 0x7
                if(c.A1 == 0U) { Bios.Break(c, m); }
                // li $at, 0xFFFFFFFF
                c.At = 0xFFFFFFFFU; if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if(c.A1 != c.At)
                {
                    // lui $at, 0x8000
                    c.At = 0x80000000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    // lui $at, 0x8000
                    c.At = 0x80000000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if(c.V0 == c.At) { Bios.Break(c, m); }
                }
                // mflo $a1
                c.A1 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                // lw $v0, 0($t1)
                c.V0 = @as.ReadU32(c.T1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
                // lw $a0, 0($t2)
                c.A0 = @as.ReadU32(c.T2); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
                // Interpolates offset 0 along the second edge, from T2 to T1, using the new
                // fraction.
                bwo = c.V0;
                bwp = c.A0;
                // subu $v0, $v0, $a0
                c.V0 = bwo - bwp; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, bwo, bwp);
                bwq = c.A1;
                bwr = c.V0;
                bws = (long)(int)bwq * (int)bwr;
                // mult $a1, $v0
                c.LO = (uint)bws;
                c.HI = (uint)(bws >> 32); if(Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bwq, bwr, true);
                // lw $v1, 4($t2)
                c.V1 = @as.ReadU32(c.T2 + 4U); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 4U, c.V1);
                // lw $v0, 4($t1)
                c.V0 = @as.ReadU32(c.T1 + 4U); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 4U, c.V0);
                // mflo $a2
                c.A2 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                bwt = c.V0;
                bwu = c.V1;
                // subu $v0, $v0, $v1
                c.V0 = bwt - bwu; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bwt, bwu);
                bwv = c.A1;
                bww = c.V0;
                bwx = (long)(int)bwv * (int)bww;
                // mult $a1, $v0
                c.LO = (uint)bwx;
                c.HI = (uint)(bwx >> 32); if(Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bwv, bww, true); bwy = c.A2;
                // sra $v0, $a2, 0xc
                c.V0 = (uint)((int)c.A2 >> 12); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 12, c.V0, bwy); bwz = c.V0;
                bxa = c.A0;
                // addu $v0, $v0, $a0
                c.V0 = bwz + bxa; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, bwz, bxa); bxb = c.V0;
                // A1 is the second crossing's offset-0 value minus the first crossing's, which is
                // the divisor for the last interpolation.
                bxc = c.A3;
                // subu $a1, $v0, $a3
                c.A1 = bxb - bxc; if(Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 7, c.A1, bxb, bxc);
                // mflo $t0
                c.T0 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO); bxd = c.T0;
                // sra $v0, $t0, 0xc
                c.V0 = (uint)((int)c.T0 >> 12); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, bxd);
                // V1 becomes the second crossing's offset-4 value. A zero gap between the two
                // offset-0 values is replaced by 1.
                if(c.A1 != 0)
                {
                    // addu $v1, $v0, $v1
                    bxe = c.V0;
                    bxf = c.V1;
                    c.V1 = bxe + bxf; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, bxe, bxf);
                }
                else
                {
                    // addu $v1, $v0, $v1
                    bxg = c.V0;
                    bxh = c.V1;
                    c.V1 = bxg + bxh; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, bxg, bxh);
                    // li $a1, 1
                    c.A1 = 1U; if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                // Computes the query's position between the two crossings, (T8 − first x) shifted
                // left by 12 and divided by the gap, in 4.12 fixed point. For example, crossings
                // at 110 and 150 with a query of 120 give 40960/40 = 1024.
                bxi = c.T8;
                bxj = c.A3;
                // subu $v0, $t8, $a3
                c.V0 = bxi - bxj; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 7, c.V0, bxi, bxj); bxk = c.V0;
                // sll $v0, $v0, 0xc
                c.V0 = c.V0 << 12; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, bxk); bxl = c.V0;
                bxm = c.A1;
                if(bxm != 0U)
                {
                    if(bxl == 0x80000000U && bxm == 0xFFFFFFFFU) { c.LO = 0x80000000U; c.HI = 0; }
                    else { c.LO = (uint)((int)bxl / (int)bxm); c.HI = (uint)((int)bxl % (int)bxm); }
                }
                if(Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, bxl, bxm, true);
                // teq $a1, $zero, 0x7
                if(c.A1 == 0U) { Bios.Break(c, m); }
                // li $at, 0xFFFFFFFF
                c.At = 0xFFFFFFFFU; if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if(c.A1 != c.At)
                {
                    // lui $at, 0x8000
                    c.At = 0x80000000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    // lui $at, 0x8000
                    c.At = 0x80000000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if(c.V0 == c.At) { Bios.Break(c, m); }
                }
                // mflo $a1
                c.A1 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO); bxn = c.V1;
                bxo = c.T3;
                // subu $v0, $v1, $t3
                c.V0 = bxn - bxo; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 11, c.V0, bxn, bxo);
                // Scales the difference between the second and first crossings' offset-4 values by
                // that position. V0 ends up as first + difference·fraction>>12, which is the value
                // returned.
                bxp = c.A1;
                bxq = c.V0;
                bxr = (long)(int)bxp * (int)bxq;
                // mult $a1, $v0
                c.LO = (uint)bxr;
                c.HI = (uint)(bxr >> 32); if(Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bxp, bxq, true);
                // mflo $v1
                c.V1 = c.LO; if(Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO); bxs = c.V1;
                // sra $v0, $v1, 0xc
                c.V0 = (uint)((int)c.V1 >> 12); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, bxs); bxt = c.V0;
                bxu = c.T3;
                // addu $v0, $v0, $t3
                c.V0 = bxt + bxu; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, bxt, bxu);
                // jr $ra
                return;
            }
            // li $t4, 1
            c.T4 = 1U; if(Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
            // move $t3, $t0
            c.T3 = c.T0; if(Pgxp.CpuTracking) PgxpCpu.Move(11, 8, c.T3);
            // move $t7, $a3
            c.T7 = c.A3; if(Pgxp.CpuTracking) PgxpCpu.Move(15, 7, c.T7);
            // move $t6, $t2
            c.T6 = c.T2; if(Pgxp.CpuTracking) PgxpCpu.Move(14, 10, c.T6);
            // move $t5, $t1
            c.T5 = c.T1; if(Pgxp.CpuTracking) PgxpCpu.Move(13, 9, c.T5);
        }
        // Advances the edge counter. After the test below, the current record becomes the previous
        // one through T2 = T1.
        bxv = c.A0;
        // addiu $a0, $a0, 1
        c.A0 = c.A0 + (uint)((short)1UL); if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1, c.A0, bxv); bxw = c.A0;
        // slti $v0, $a0, 4
        c.V0 = (uint)(((int)c.A0 < (int)((short)4UL)) ? 1 : 0); if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x4, c.V0, bxw);
        // The loop exits after four edges. Reaching the code below means fewer than two edges met
        // the threshold, and the routine then returns the fixed constant that lui/ori build in V0.
        if(c.V0 == 0) { break; }
        // move $t2, $t1
        c.T2 = c.T1; if(Pgxp.CpuTracking) PgxpCpu.Move(10, 9, c.T2); }
        // move $t2, $t1
        c.T2 = c.T1; if(Pgxp.CpuTracking) PgxpCpu.Move(10, 9, c.T2);
        // lui $v0, 0xC410
        c.V0 = 0xC4100000U; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); uint bxx = c.V0;
        // ori $v0, $v0, 0x3601
        c.V0 = c.V0 | (uint)((uint)13825UL); if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x3601, c.V0, bxx);
        // jr $ra
        return; } }
}
