/*
 * Walks a path of points from a fixed-point position (index above bit 8, a 0..255 fraction below)
 * to find where a signed offset between the path and an input point falls to the target in A2, and
 * writes the found position through the seventh argument. func_80032EDC's result minus one bounds
 * the index, and func_80032710 returns the halfword record for each index. Flag bits in the sixth
 * argument pick an offset from the first and third components weighted by the fourth and fifth
 * arguments, or one from the second component alone. The word at object+12 picks the direction. It
 * returns a remaining gap, 0 on an interpolated crossing, or -1 after three non-improving steps.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Arguments follow the MIPS o32 layout. A0 is the object whose words at +4, +8 and +12 give a
    /// handle, the position and the direction. A1 points to three words with 8 fractional bits. A2
    /// is the target. The fourth argument arrives in A3. The fifth to seventh arrive on the
    /// caller's stack and are read here at SP+152, SP+156 and SP+160: a second weight, the flag
    /// word, and the address that receives the result position.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Function: func_8002697C
    // Start: 0x8002697C
    public static void func_8002697C(CpuContext c, IMemory m)
    {
        // Every load and store goes through the PSMemory view. The cast throws if m is some other
        // IMemory implementation.
        var ps = (PSMemory)m;
        // The incoming SP is kept only so the PGXP tracker can record the frame allocation against
        // its old value.
        uint localStackBase = c.SP;
        // With a 136-byte frame, the caller's A3 home slot (its SP+12) shows up here at SP+148,
        // and its stack arguments (its SP+16 onward) at SP+152 onward. That is why those offsets
        // are read as arguments and never written, apart from the A3 spill.
        c.SP -= 136;
        // Each PGXP line mirrors the operation just before it into the precision tracker when
        // CpuTracking is on, naming registers by their MIPS numbers (29 SP, 16-23 S0-S7, 30 FP, 31
        // RA). Keep every one of them paired with its operation when the code is edited.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -136, c.SP, localStackBase);
        // S0-S7, FP and RA are saved at SP+96..SP+132, interleaved with the argument moves. The
        // epilogue reloads the same slots, so any new use of these registers must keep the layout.
        ps.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
    
        // S0 keeps the object pointer across both calls. V1 briefly holds the pointer to the input
        // triple, which is only needed until the three words are copied to the frame.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        ps.WriteU32(c.SP + 128, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 128, c.FP);
    
        // FP carries the target value for every comparison below. It is callee-saved, so it
        // survives the func_80032710 calls inside the loops.
        c.FP = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);
        // A1 = 639 here, with A2 = 0 and A3 = 2 set a few lines later and A0 = the handle, forms
        // the argument list for func_80032EDC.
        c.A1 = 639;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        ps.WriteU32(c.SP + 132, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
    
        ps.WriteU32(c.SP + 124, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 124, c.S7);
    
        ps.WriteU32(c.SP + 120, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 120, c.S6);
    
        ps.WriteU32(c.SP + 116, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 116, c.S5);
    
        ps.WriteU32(c.SP + 112, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 112, c.S4);
    
        ps.WriteU32(c.SP + 108, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108, c.S3);
    
        ps.WriteU32(c.SP + 104, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104, c.S2);
    
        ps.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
    
        // The fourth argument is spilled to its home slot at SP+148 because A3 is reused for call
        // arguments and for the offset value. Every weighting step reloads it from this slot.
        ps.WriteU32(c.SP + 148, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 148, c.A3);
    
        // T1 = the handle word at object+4. It is stored at SP+92 because T1 and A0 are
        // caller-saved, and the code reloads A0 from this slot before each call to func_80032710.
        c.T1 = ps.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 4, c.T1);
    
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        ps.WriteU32(c.SP + 92, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 92, c.T1);
    
        // Each word of the input triple is shifted right arithmetically by 8 to drop its fraction,
        // and the results are stored at SP+40, SP+44 and SP+48. For example 4736 (0x1280) becomes
        // 18, and -256 becomes -1; -1 also stays -1 because the shift rounds toward minus
        // infinity.
        c.V0 = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
    
        // S2 is the starting position. The bits above 8 select the point index and the low 8 bits
        // give how far the position lies toward the following point, in 1/256 steps.
        c.S2 = ps.ReadU32(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S0 + 8, c.S2);
    
        uint localV0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, localV0);
    
        ps.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
    
        c.V0 = ps.ReadU32(c.V1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
    
        c.A3 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        uint localV02 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, localV02);
    
        ps.WriteU32(c.SP + 44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
    
        c.V0 = ps.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
    
        c.A0 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 9, c.A0);
        uint localV0_3 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, localV0_3);
    
        ps.WriteU32(c.SP + 48, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
    
        // S6 = the word at offset 20 of the structure that the handle's word at +4 points to. It
        // is the base of three words that are added, component by component, to every record's
        // halfwords.
        c.V0 = ps.ReadU32(c.T1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 4, c.V0);
    
        c.S6 = ps.ReadU32(c.V0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 20, c.S6);
    
        // S3 = the integer point index. For example S2 = 832 gives S3 = 3, and the fraction S2 &
        // 255 is 64, a quarter of the way to point 4.
        uint localS2 = c.S2;
        c.S3 = (uint)((int)c.S2 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 18, 8, c.S3, localS2);
    
        // Each RA constant is the address that the check after its call compares against, written
        // in decimal; the one before func_80032710 equals 0x80026A40.
        c.RA = 2147641868;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80032EDC(handle, 639, 0, 2). Only its V0 result is used, and only to derive the
        // upper index bound.
        Crash_Bandicoot_3_Warped_main.func_80032EDC(c,m);
        // Argument setup for func_80032710: A0 = the handle reloaded from SP+92, A1 = 75, A2 = 0,
        // A3 = the point index S3, with the constant 2 staged in V1 for the stack.
        c.A1 = 75;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
        c.V1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A0 = ps.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 92, c.A0);
    
        // The bound is the returned value minus one, kept at SP+88: a result of 10 gives a last
        // index of 9. The forward search stops when its next index equals this value.
        uint localV03 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, localV03);
    
        // The fifth to ninth arguments of func_80032710 are written to the outgoing area at
        // SP+16..SP+32 as 0, 2, 0, 0, 0. The search loops rewrite the same values before each
        // later call.
        ps.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
    
        ps.WriteU32(c.SP + 20, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
    
        ps.WriteU32(c.SP + 24, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
    
        ps.WriteU32(c.SP + 28, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
    
        ps.WriteU32(c.SP + 32, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
    
        ps.WriteU32(c.SP + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
    
        c.RA = 2147641920;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80032710 returns in V0 the address of the record for index S3: three signed
        // halfwords at +0, +2 and +4.
        Crash_Bandicoot_3_Warped_main.func_80032710(c,m);
        // If RA no longer holds the return address set above, the function returns at once. The
        // saved registers are not restored and the 136-byte frame is still allocated.
        if (c.RA != 0x80026A40) return;
        c.T1 = ps.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 88, c.T1);
    
        // A1 keeps the current record pointer. T1 now holds the last index for the signed
        // comparison that follows.
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        uint localS3 = c.S3;
        uint localT1 = c.T1;
        // A signed test of whether the current index is below the bound decides whether a
        // following point exists.
        c.V0 = ((int)localS3 < (int)localT1) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 9, c.V0, localS3, localT1);

        // Below the bound, the neighbour is index S3+1, kept in S5, and its record is assumed to
        // start 6 bytes after the current one, in the same buffer.
        if (c.V0 != 0)
        {
            uint src1 = c.S3;
            c.S5 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 19, 1, c.S5, src1);
        }
        else
        {
            // At the bound the net effect is S5 = S3 and A3 = A1, so the "next" point is the
            // current one. The interpolation delta becomes 0, the next-point offset equals the
            // current one, and a forward search ends at ForwardEnd, writing back the original
            // position with the initial gap.
            uint src2 = c.S3;
            c.S5 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 19, 1, c.S5, src2);
            c.S5 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            goto PointSelected;
        }
        // A3 = A1 + 6 is used as the neighbour's record address. The loops later fetch each record
        // by index through func_80032710 instead.
        uint src3 = c.A1;
        c.A3 = c.A1 + 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, 6, c.A3, src3);

        // T1 = the flag word (sixth argument). Testing flags & 5 selects the mode: any of bits 0
        // or 2 set uses the first and third components, otherwise only the second. A2 becomes the
        // position fraction, 0..255, for the interpolation in both modes.
        PointSelected:
        c.T1 = ps.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 156, c.T1);
        uint src4 = c.T1;
        c.V0 = c.T1 & 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 5, c.V0, src4);

        // In the second-component mode this block only extracts the fraction; that mode's
        // arithmetic is the code after this if/else, ending at OffsetReady.
        if (c.V0 == 0)
        {
            uint src5 = c.S2;
            c.A2 = c.S2 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 18, 255, c.A2, src5);
        }
        else
        {
            uint src6 = c.S2;
            c.A2 = c.S2 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 18, 255, c.A2, src6);

            // The current point's first component is its sign-extended halfword plus the S6 base
            // word, saved at SP+56. The third component (halfword +4 plus base word +8) goes to
            // SP+64. The backward search reuses both.
            c.A0 = (uint)(short)ps.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1, c.A0);
            c.V0 = ps.ReadU32(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6, c.V0);
            uint lhs1 = c.A0;
            uint rhs1 = c.V0;
            c.A0 = lhs1 + rhs1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs1, rhs1);
            ps.WriteU32(c.SP + 56, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 56, c.A0);

            c.A1 = (uint)(short)ps.ReadU16(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 4, c.A1);
            c.V0 = ps.ReadU32(c.S6 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 8, c.V0);
            uint lhs2 = c.A1;
            uint rhs2 = c.V0;
            c.A1 = lhs2 + rhs2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs2, rhs2);
            ps.WriteU32(c.SP + 64, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 64, c.A1);

            // The neighbour's first component is formed the same way and saved at SP+72, and
            // (neighbour - current) * fraction is started in LO. The third component follows the
            // same steps and is saved at SP+80 for the forward search.
            c.V0 = (uint)(short)ps.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            c.V1 = ps.ReadU32(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
            uint lhs3 = c.V0;
            uint rhs3 = c.V1;
            c.V0 = lhs3 + rhs3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs3, rhs3);
            uint lhs4 = c.V0;
            uint rhs4 = c.A0;
            c.V1 = lhs4 - rhs4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, lhs4, rhs4);
            uint lhs5 = c.V1;
            uint rhs5 = c.A2;
            long product1 = (long)(int)lhs5 * (long)(int)rhs5;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 6, c.HI, c.LO, lhs5, rhs5, true);
            ps.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);

            c.V0 = (uint)(short)ps.ReadU16(c.A3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 4, c.V0);
            c.V1 = ps.ReadU32(c.S6 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 8, c.V1);
            // The first product is taken out of LO into T0 before the second multiply, because the
            // second multiply overwrites LO.
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint lhs6 = c.V0;
            uint rhs6 = c.V1;
            c.V0 = lhs6 + rhs6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs6, rhs6);
            uint lhs7 = c.V0;
            uint rhs7 = c.A1;
            c.V1 = lhs7 - rhs7;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 5, c.V1, lhs7, rhs7);
            uint lhs8 = c.V1;
            uint rhs8 = c.A2;
            long product2 = (long)(int)lhs8 * (long)(int)rhs8;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 6, c.HI, c.LO, lhs8, rhs8, true);
            ps.WriteU32(c.SP + 80, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);

            // Interpolated component = current + ((neighbour - current) * fraction >> 8). For
            // example current 100, neighbour 200 and fraction 64 give 6400 >> 8 = 25, so 125. A2
            // then holds input first component minus that value, and V1 later holds the same
            // difference for the third component.
            uint src7 = c.T0;
            c.V0 = (uint)((int)c.T0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 8, c.V0, src7);
            c.V1 = ps.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
            uint lhs9 = c.A0;
            uint rhs9 = c.V0;
            c.A0 = lhs9 + rhs9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs9, rhs9);
            uint lhs10 = c.V1;
            uint rhs10 = c.A0;
            c.A2 = lhs10 - rhs10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 4, c.A2, lhs10, rhs10);
            c.V1 = ps.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48, c.V1);
            c.T2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
            uint src8 = c.T2;
            c.V0 = (uint)((int)c.T2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 8, c.V0, src8);
            uint lhs11 = c.A1;
            uint rhs11 = c.V0;
            c.A1 = lhs11 + rhs11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs11, rhs11);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // The flag word exactly 1 gives A3 = (d3 * fifth >> 4) + (d1 * fourth >> 4); any other
            // value with bit 0 or 2 set gives A3 = (d1 * fifth >> 4) - (d3 * fourth >> 4). With d1
            // = 10, d3 = 20, fourth = 16 and fifth = 32, that is 40 + 10 = 50, or 20 - 20 = 0.
            // Each product is shifted separately, so each term rounds down on its own.
            if (c.T1 != c.V0)
            {
                uint lhs12 = c.V1;
                uint rhs12 = c.A1;
                c.V1 = lhs12 - rhs12;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, lhs12, rhs12);
            }
            else
            {
                uint lhs13 = c.V1;
                uint rhs13 = c.A1;
                c.V1 = lhs13 - rhs13;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, lhs13, rhs13);
                // Flag word 1: the third-component difference is multiplied by the fifth argument
                // and the first by the fourth, and the two scaled terms are added.
                c.T1 = ps.ReadU32(c.SP + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                uint lhs14 = c.V1;
                uint rhs14 = c.T1;
                long product3 = (long)(int)lhs14 * (long)(int)rhs14;
                c.LO = (uint)product3;
                c.HI = (uint)(product3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs14, rhs14, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.T1 = ps.ReadU32(c.SP + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                uint lhs15 = c.A2;
                uint rhs15 = c.T1;
                long product4 = (long)(int)lhs15 * (long)(int)rhs15;
                c.LO = (uint)product4;
                c.HI = (uint)(product4 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs15, rhs15, true);
                uint src9 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src9);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint src10 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src10);
                uint lhs16 = c.V1;
                uint rhs16 = c.V0;
                c.A3 = lhs16 + rhs16;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, lhs16, rhs16);
                goto OffsetReady;
            }
            // Other flag values: the roles swap and the terms are subtracted, first-component term
            // minus third-component term.
            c.T1 = ps.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
            uint lhs17 = c.V1;
            uint rhs17 = c.T1;
            long product5 = (long)(int)lhs17 * (long)(int)rhs17;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs17, rhs17, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            c.T1 = ps.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
            uint lhs18 = c.A2;
            uint rhs18 = c.T1;
            long product6 = (long)(int)lhs18 * (long)(int)rhs18;
            c.LO = (uint)product6;
            c.HI = (uint)(product6 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs18, rhs18, true);
            uint src11 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src11);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            uint src12 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src12);
            uint lhs19 = c.V0;
            uint rhs19 = c.V1;
            c.A3 = lhs19 - rhs19;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 3, c.A3, lhs19, rhs19);
            goto OffsetReady;
        }
        // Second-component mode: the current point's value (halfword +2 plus base word +4) is
        // saved at SP+60 and the neighbour's at SP+76. The offset is (interpolated - input) << 8.
        // For example current 50, neighbour 70, fraction 128 gives 60, and with input 40 the
        // offset is 20 << 8 = 5120, on the same 256-times scale the shifts imply.
        c.V0 = (uint)(short)ps.ReadU16(c.A1 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 2, c.V0);
        c.V1 = ps.ReadU32(c.S6 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 4, c.V1);
        uint lhs20 = c.V0;
        uint rhs20 = c.V1;
        c.V0 = lhs20 + rhs20;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs20, rhs20);
        ps.WriteU32(c.SP + 60, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
        c.V1 = (uint)(short)ps.ReadU16(c.A3 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 2, c.V1);
        c.A0 = ps.ReadU32(c.S6 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 4, c.A0);
        uint lhs21 = c.V1;
        uint rhs21 = c.A0;
        c.V1 = lhs21 + rhs21;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs21, rhs21);
        uint lhs22 = c.V1;
        uint rhs22 = c.V0;
        c.A0 = lhs22 - rhs22;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, lhs22, rhs22);
        uint lhs23 = c.A0;
        uint rhs23 = c.A2;
        long product7 = (long)(int)lhs23 * (long)(int)rhs23;
        c.LO = (uint)product7;
        c.HI = (uint)(product7 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 6, c.HI, c.LO, lhs23, rhs23, true);
        c.A0 = ps.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44, c.A0);
        // The neighbour's second component is stored here so the forward search can measure at the
        // neighbour without another func_80032710 call.
        ps.WriteU32(c.SP + 76, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 76, c.V1);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint src13 = c.T1;
        c.V1 = (uint)((int)c.T1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 8, c.V1, src13);
        uint lhs24 = c.V0;
        uint rhs24 = c.V1;
        c.V0 = lhs24 + rhs24;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs24, rhs24);
        uint lhs25 = c.V0;
        uint rhs25 = c.A0;
        c.V0 = lhs25 - rhs25;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs25, rhs25);
        uint src14 = c.V0;
        c.A3 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 8, c.A3, src14);

        // A3 now holds the offset at the exact starting position. Every later comparison is a
        // signed test against the target in FP.
        OffsetReady:
        uint lhs26 = c.FP;
        uint rhs26 = c.A3;
        c.V0 = ((int)lhs26 < (int)rhs26) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 7, c.V0, lhs26, rhs26);

        if (c.V0 != 0)
        {
            // S7 starts as the original position. If no point gets closer to the target, the
            // end-of-path and give-up exits write this value back unchanged.
            c.S7 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 18, c.S7);
        }
        else
        {
            c.S7 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 18, c.S7);
            // When the target is already reached (FP >= A3), the original position is written
            // through the seventh argument and the non-negative FP - A3 is returned with no
            // search.
            c.T1 = ps.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
            uint lhs27 = c.FP;
            uint rhs27 = c.A3;
            c.V0 = lhs27 - rhs27;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 30, 7, c.V0, lhs27, rhs27);
            ps.WriteU32(c.T1, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.T1, c.S2);
            goto Epilogue;
        }
        // The direction word at object+12 equal to 2 selects the forward search toward the bound;
        // any other value falls to the backward search toward index 0.
        c.V1 = ps.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.V1 != c.V0)
        {
            uint lhs28 = c.A3;
            uint rhs28 = c.FP;
            // S4 = A3 - FP is the best gap so far. It is positive on both paths, since FP < A3
            // here, and it is lowered only when a point comes closer.
            c.S4 = lhs28 - rhs28;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 7, 30, c.S4, lhs28, rhs28);
        }
        else
        {
            uint lhs29 = c.A3;
            uint rhs29 = c.FP;
            c.S4 = lhs29 - rhs29;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 7, 30, c.S4, lhs29, rhs29);
            // The forward search first measures the offset at the neighbour point, using the
            // components saved earlier at SP+72, SP+80 or SP+76. The fraction is not applied, so
            // this is the value exactly at that point.
            c.T1 = ps.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 156, c.T1);
            uint src15 = c.T1;
            c.V0 = c.T1 & 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 5, c.V0, src15);

            if (c.V0 != 0)
            {
                // The differences are input minus neighbour, the same sign as at the start, so
                // offsets at different points compare directly against FP.
                c.A1 = ps.ReadU32(c.SP + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
                c.V1 = ps.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72, c.V1);
                c.A0 = ps.ReadU32(c.SP + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48, c.A0);
                c.V0 = ps.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                uint lhs30 = c.A1;
                uint rhs30 = c.V1;
                c.A2 = lhs30 - rhs30;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 5, 3, c.A2, lhs30, rhs30);
                uint lhs31 = c.A0;
                uint rhs31 = c.V0;
                c.V1 = lhs31 - rhs31;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, lhs31, rhs31);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // These are the same weighting formulas as at the start, chosen by whether the
                // flag word equals 1. S1 receives the neighbour's offset.
                if (c.T1 == c.V0)
                {
                    c.T1 = ps.ReadU32(c.SP + 152);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                    uint lhs32 = c.V1;
                    uint rhs32 = c.T1;
                    long product8 = (long)(int)lhs32 * (long)(int)rhs32;
                    c.LO = (uint)product8;
                    c.HI = (uint)(product8 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs32, rhs32, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.T1 = ps.ReadU32(c.SP + 148);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                    uint lhs33 = c.A2;
                    uint rhs33 = c.T1;
                    long product9 = (long)(int)lhs33 * (long)(int)rhs33;
                    c.LO = (uint)product9;
                    c.HI = (uint)(product9 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs33, rhs33, true);
                    uint src16 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src16);
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    uint src17 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src17);
                    uint lhs34 = c.V1;
                    uint rhs34 = c.V0;
                    c.S1 = lhs34 + rhs34;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, lhs34, rhs34);
                }
                else
                {
                    c.T1 = ps.ReadU32(c.SP + 148);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                    uint lhs35 = c.V1;
                    uint rhs35 = c.T1;
                    long product10 = (long)(int)lhs35 * (long)(int)rhs35;
                    c.LO = (uint)product10;
                    c.HI = (uint)(product10 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs35, rhs35, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.T1 = ps.ReadU32(c.SP + 152);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                    uint lhs36 = c.A2;
                    uint rhs36 = c.T1;
                    long product11 = (long)(int)lhs36 * (long)(int)rhs36;
                    c.LO = (uint)product11;
                    c.HI = (uint)(product11 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs36, rhs36, true);
                    uint src18 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src18);
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    uint src19 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src19);
                    uint lhs37 = c.V0;
                    uint rhs37 = c.V1;
                    c.S1 = lhs37 - rhs37;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 2, 3, c.S1, lhs37, rhs37);
                }
            }
            else
            {
                // Second-component mode: S1 = (neighbour second component - input) << 8, matching
                // the scale of A3.
                c.V1 = ps.ReadU32(c.SP + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 44, c.V1);
                c.V0 = ps.ReadU32(c.SP + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 76, c.V0);
                uint lhs38 = c.V0;
                uint rhs38 = c.V1;
                c.V0 = lhs38 - rhs38;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs38, rhs38);
                uint src20 = c.V0;
                c.S1 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 8, c.S1, src20);
            }
            // If the neighbour's offset is still above the target, the search continues. Otherwise
            // the crossing lies between the start position and the neighbour.
            uint lhs39 = c.FP;
            uint rhs39 = c.S1;
            c.V0 = ((int)lhs39 < (int)rhs39) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 17, c.V0, lhs39, rhs39);

            if (c.V0 != 0)
            {
                uint lhs40 = c.S1;
                uint rhs40 = c.FP;
                c.V1 = lhs40 - rhs40;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 30, c.V1, lhs40, rhs40);
            }
            else
            {
                uint lhs41 = c.S1;
                uint rhs41 = c.FP;
                c.V1 = lhs41 - rhs41;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 30, c.V1, lhs41, rhs41);
                // Crossing fraction t = ((A3 - FP) << 8) / (A3 - S1), in 1/256 of the distance
                // from the start position to the neighbour. A3 > FP >= S1 keeps the divisor
                // positive unless the subtraction wraps. With A3 = 300, FP = 100 and S1 = -100, t
                // = 51200 / 400 = 128.
                uint lhs42 = c.A3;
                uint rhs42 = c.FP;
                c.V0 = lhs42 - rhs42;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 30, c.V0, lhs42, rhs42);
                uint src21 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src21);
                uint lhs43 = c.A3;
                uint rhs43 = c.S1;
                c.V1 = lhs43 - rhs43;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 17, c.V1, lhs43, rhs43);
                // Signed division as the CPU defines it: LO is the quotient truncated toward zero
                // and HI the remainder. A zero divisor leaves LO and HI unchanged, and 0x80000000
                // / -1 gives LO = 0x80000000 and HI = 0.
                uint dividend1 = c.V0;
                uint divisor1 = c.V1;
                if (divisor1 != 0)
                {
                    if (dividend1 == 0x80000000 && divisor1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)dividend1 / (int)divisor1);
                        c.HI = (uint)((int)dividend1 % (int)divisor1);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, dividend1, divisor1, true);
                // Both of those cases also call Bios.Break afterwards: a zero divisor
                // unconditionally, and a divisor of -1 only when the dividend is 0x80000000.
                if (c.V1 == 0) Bios.Break(c, m);
                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V1 != c.At)
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                // Result position = S2 + (((S5 << 8) - S2) * t >> 8). With S2 = 832, S5 = 4 and t
                // = 128: (1024 - 832) * 128 >> 8 = 96, so 928 is written through the seventh
                // argument.
                uint src22 = c.S5;
                c.V0 = c.S5 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 8, c.V0, src22);
                uint lhs44 = c.V0;
                uint rhs44 = c.S2;
                c.V0 = lhs44 - rhs44;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, lhs44, rhs44);
                uint lhs45 = c.V0;
                uint rhs45 = c.A2;
                long product12 = (long)(int)lhs45 * (long)(int)rhs45;
                c.LO = (uint)product12;
                c.HI = (uint)(product12 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, lhs45, rhs45, true);
                c.T1 = ps.ReadU32(c.SP + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
                // The return value is 0 for an interpolated crossing.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                uint src23 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src23);
                uint lhs46 = c.S2;
                uint rhs46 = c.V1;
                c.V1 = lhs46 + rhs46;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, lhs46, rhs46);
                ps.WriteU32(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
                goto Epilogue;
            }
            // If the neighbour's gap S1 - FP is smaller than the best gap, StepUp records it and
            // the neighbour as the best point. Otherwise the loop starts with the original
            // position still in S7.
            uint lhs47 = c.V1;
            uint rhs47 = c.S4;
            c.V0 = ((int)lhs47 < (int)rhs47) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, lhs47, rhs47);

            if (c.V0 == 0)
            {
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                goto ForwardLoop;
            }
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);

            // StepUp records a new best: S4 = the smaller gap and S7 = S5 << 8, the exact start of
            // that point with no fraction. It also resets the miss counter in S2, which from here
            // on counts steps rather than holding the position.
            StepUp:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.S4 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
            uint src24 = c.S5;
            c.S7 = c.S5 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 21, 8, c.S7, src24);
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);

            // Each pass moves S3 to the neighbour, keeps that point's offset in S0, fetches the
            // record for S5 = S3 + 1 through func_80032710, and measures its offset into S1.
            ForwardLoop:
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T1 = ps.ReadU32(c.SP + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 88, c.T1);
                // Reaching the last index ends the search at ForwardEnd, which writes the best
                // position and returns the best gap.
                if (c.S5 == c.T1)
                {
                    c.S3 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                    goto ForwardEnd;
                }
                c.S3 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                uint src25 = c.S3;
                c.S5 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 19, 1, c.S5, src25);
                c.A1 = 75;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                uint src26 = c.S5;
                // Shifting left then arithmetically right by 8 sign-extends the low 24 bits of the
                // index: 5 stays 5, while 0x800000 would become -8388608.
                c.A3 = c.S5 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 21, 8, c.A3, src26);
                uint src27 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, src27);
                c.A0 = ps.ReadU32(c.SP + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 92, c.A0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The same constant stack arguments, 0, 2, 0, 0, 0, are rewritten before every
                // call, since the callee may use the area.
                ps.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                ps.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                ps.WriteU32(c.SP + 24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
                ps.WriteU32(c.SP + 28, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
                ps.WriteU32(c.SP + 32, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
                c.RA = 2147642704;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Crash_Bandicoot_3_Warped_main.func_80032710(c,m);
                // The same return-address check as for the first call: any other RA leaves the
                // function immediately.
                if (c.RA != 0x80026D50) return;
                c.T1 = ps.ReadU32(c.SP + 156);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 156, c.T1);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                uint src28 = c.T1;
                c.V0 = c.T1 & 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 5, c.V0, src28);

                // The new point's offset is measured without interpolation, using the same mode
                // test on the flag word and the same formulas as before.
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)ps.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                    c.V1 = ps.ReadU32(c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
                    c.A0 = ps.ReadU32(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40, c.A0);
                    uint lhs48 = c.V0;
                    uint rhs48 = c.V1;
                    c.V0 = lhs48 + rhs48;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs48, rhs48);
                    uint lhs49 = c.A0;
                    uint rhs49 = c.V0;
                    c.A2 = lhs49 - rhs49;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 2, c.A2, lhs49, rhs49);
                    c.V0 = (uint)(short)ps.ReadU16(c.A1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4, c.V0);
                    c.V1 = ps.ReadU32(c.S6 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 8, c.V1);
                    c.A0 = ps.ReadU32(c.SP + 48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48, c.A0);
                    uint lhs50 = c.V0;
                    uint rhs50 = c.V1;
                    c.V0 = lhs50 + rhs50;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs50, rhs50);
                    uint lhs51 = c.A0;
                    uint rhs51 = c.V0;
                    c.V1 = lhs51 - rhs51;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, lhs51, rhs51);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    if (c.T1 == c.V0)
                    {
                        c.T1 = ps.ReadU32(c.SP + 152);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                        uint lhs52 = c.V1;
                        uint rhs52 = c.T1;
                        long product13 = (long)(int)lhs52 * (long)(int)rhs52;
                        c.LO = (uint)product13;
                        c.HI = (uint)(product13 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs52, rhs52, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        c.T1 = ps.ReadU32(c.SP + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                        uint lhs53 = c.A2;
                        uint rhs53 = c.T1;
                        long product14 = (long)(int)lhs53 * (long)(int)rhs53;
                        c.LO = (uint)product14;
                        c.HI = (uint)(product14 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs53, rhs53, true);
                        uint src29 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src29);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        uint src30 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src30);
                        uint lhs54 = c.V1;
                        uint rhs54 = c.V0;
                        c.S1 = lhs54 + rhs54;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, lhs54, rhs54);
                    }
                    else
                    {
                        c.T1 = ps.ReadU32(c.SP + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                        uint lhs55 = c.V1;
                        uint rhs55 = c.T1;
                        long product15 = (long)(int)lhs55 * (long)(int)rhs55;
                        c.LO = (uint)product15;
                        c.HI = (uint)(product15 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs55, rhs55, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        c.T1 = ps.ReadU32(c.SP + 152);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                        uint lhs56 = c.A2;
                        uint rhs56 = c.T1;
                        long product16 = (long)(int)lhs56 * (long)(int)rhs56;
                        c.LO = (uint)product16;
                        c.HI = (uint)(product16 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs56, rhs56, true);
                        uint src31 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src31);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        uint src32 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src32);
                        uint lhs57 = c.V0;
                        uint rhs57 = c.V1;
                        c.S1 = lhs57 - rhs57;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 2, 3, c.S1, lhs57, rhs57);
                    }
                }
                else
                {
                    c.V0 = (uint)(short)ps.ReadU16(c.A1 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 2, c.V0);
                    c.V1 = ps.ReadU32(c.S6 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 4, c.V1);
                    c.A0 = ps.ReadU32(c.SP + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44, c.A0);
                    uint lhs58 = c.V0;
                    uint rhs58 = c.V1;
                    c.V0 = lhs58 + rhs58;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs58, rhs58);
                    uint lhs59 = c.V0;
                    uint rhs59 = c.A0;
                    c.V0 = lhs59 - rhs59;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs59, rhs59);
                    uint src33 = c.V0;
                    c.S1 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 8, c.S1, src33);
                }
                // A target at or above the new offset means the crossing lies between S3 and S5,
                // so ForwardInterpolate runs. Otherwise the gap S1 - FP is compared with the best
                // gap.
                uint lhs60 = c.FP;
                uint rhs60 = c.S1;
                c.V0 = ((int)lhs60 < (int)rhs60) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 17, c.V0, lhs60, rhs60);
                if (c.V0 == 0)
                {
                    uint lhs61 = c.S1;
                    uint rhs61 = c.FP;
                    c.V1 = lhs61 - rhs61;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 30, c.V1, lhs61, rhs61);
                    goto ForwardInterpolate;
                }
                uint lhs62 = c.S1;
                uint rhs62 = c.FP;
                c.V1 = lhs62 - rhs62;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 30, c.V1, lhs62, rhs62);
                uint lhs63 = c.V1;
                uint rhs63 = c.S4;
                c.V0 = ((int)lhs63 < (int)rhs63) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, lhs63, rhs63);
                // A smaller gap counts as an improvement: the counter is incremented here, then
                // reset to 0 by StepUp.
                if (c.V0 != 0)
                {
                    uint src34 = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src34);
                    goto StepUp;
                }
                // A gap that is not smaller raises the miss counter. The loop goes on while fewer
                // than 3 misses in a row have occurred, then falls to NotFound.
                uint src35 = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src35);
                uint src36 = c.S2;
                c.V0 = (int)src36 < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 3, c.V0, src36);
            }
            while (c.V0 != 0);
            goto NotFound;
        }

        // Backward search: the offset at the current point itself, without the fraction, goes into
        // S0, using the components saved at SP+56, SP+64 or SP+60.
        c.T1 = ps.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 156, c.T1);
        uint src37 = c.T1;
        c.V0 = c.T1 & 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 5, c.V0, src37);

        if (c.V0 != 0)
        {
            c.A1 = ps.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
            c.V1 = ps.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
            c.A0 = ps.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48, c.A0);
            c.V0 = ps.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
            uint lhs64 = c.A1;
            uint rhs64 = c.V1;
            c.A2 = lhs64 - rhs64;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 5, 3, c.A2, lhs64, rhs64);
            uint lhs65 = c.A0;
            uint rhs65 = c.V0;
            c.V1 = lhs65 - rhs65;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, lhs65, rhs65);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            if (c.T1 == c.V0)
            {
                c.T1 = ps.ReadU32(c.SP + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                uint lhs66 = c.V1;
                uint rhs66 = c.T1;
                long product17 = (long)(int)lhs66 * (long)(int)rhs66;
                c.LO = (uint)product17;
                c.HI = (uint)(product17 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs66, rhs66, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.T1 = ps.ReadU32(c.SP + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                uint lhs67 = c.A2;
                uint rhs67 = c.T1;
                long product18 = (long)(int)lhs67 * (long)(int)rhs67;
                c.LO = (uint)product18;
                c.HI = (uint)(product18 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs67, rhs67, true);
                uint src38 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src38);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint src39 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src39);
                uint lhs68 = c.V1;
                uint rhs68 = c.V0;
                c.S0 = lhs68 + rhs68;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs68, rhs68);
            }
            else
            {
                c.T1 = ps.ReadU32(c.SP + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                uint lhs69 = c.V1;
                uint rhs69 = c.T1;
                long product19 = (long)(int)lhs69 * (long)(int)rhs69;
                c.LO = (uint)product19;
                c.HI = (uint)(product19 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs69, rhs69, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.T1 = ps.ReadU32(c.SP + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                uint lhs70 = c.A2;
                uint rhs70 = c.T1;
                long product20 = (long)(int)lhs70 * (long)(int)rhs70;
                c.LO = (uint)product20;
                c.HI = (uint)(product20 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs70, rhs70, true);
                uint src40 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src40);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint src41 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src41);
                uint lhs71 = c.V0;
                uint rhs71 = c.V1;
                c.S0 = lhs71 - rhs71;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, lhs71, rhs71);
            }
        }
        else
        {
            c.V1 = ps.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 44, c.V1);
            c.V0 = ps.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60, c.V0);
            uint lhs72 = c.V0;
            uint rhs72 = c.V1;
            c.V0 = lhs72 - rhs72;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs72, rhs72);
            uint src42 = c.V0;
            c.S0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 8, c.S0, src42);
        }
        // If this offset is still above the target, the search steps down. Otherwise the crossing
        // lies between point S3 and the start position.
        uint lhs73 = c.FP;
        uint rhs73 = c.S0;
        c.V0 = ((int)lhs73 < (int)rhs73) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 16, c.V0, lhs73, rhs73);

        if (c.V0 != 0)
        {
            uint lhs74 = c.S0;
            uint rhs74 = c.FP;
            c.V1 = lhs74 - rhs74;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 30, c.V1, lhs74, rhs74);
        }
        else
        {
            uint lhs75 = c.S0;
            uint rhs75 = c.FP;
            c.V1 = lhs75 - rhs75;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 30, c.V1, lhs75, rhs75);
            // t = ((A3 - FP) << 8) / (A3 - S0), with a positive divisor because A3 > FP >= S0. The
            // result is S2 - ((S2 - (S3 << 8)) * t >> 8). For A3 = 300, FP = 100, S0 = -100, t =
            // 128; with S2 = 832 and S3 = 3: 64 * 128 >> 8 = 32, giving 800.
            uint lhs76 = c.A3;
            uint rhs76 = c.FP;
            c.V0 = lhs76 - rhs76;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 30, c.V0, lhs76, rhs76);
            uint src43 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src43);
            uint lhs77 = c.A3;
            uint rhs77 = c.S0;
            c.V1 = lhs77 - rhs77;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 16, c.V1, lhs77, rhs77);
            uint dividend2 = c.V0;
            uint divisor2 = c.V1;
            if (divisor2 != 0)
            {
                if (dividend2 == 0x80000000 && divisor2 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)dividend2 / (int)divisor2);
                    c.HI = (uint)((int)dividend2 % (int)divisor2);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, dividend2, divisor2, true);
            // The same divide-by-zero and overflow breaks as the forward division.
            if (c.V1 == 0) Bios.Break(c, m);
            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V1 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) Bios.Break(c, m);
            }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            // V0 is the fractional part of the start position, S2 minus the start of point S3, so
            // a position exactly on a point moves by 0.
            uint src44 = c.S3;
            c.V0 = c.S3 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 8, c.V0, src44);
            uint lhs78 = c.S2;
            uint rhs78 = c.V0;
            c.V0 = lhs78 - rhs78;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, lhs78, rhs78);
            uint lhs79 = c.V0;
            uint rhs79 = c.A2;
            long product21 = (long)(int)lhs79 * (long)(int)rhs79;
            c.LO = (uint)product21;
            c.HI = (uint)(product21 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, lhs79, rhs79, true);
            c.T1 = ps.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            uint src45 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src45);
            uint lhs80 = c.S2;
            uint rhs80 = c.V1;
            c.V1 = lhs80 - rhs80;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 18, 3, c.V1, lhs80, rhs80);
            ps.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
            goto Epilogue;
        }
        // The initial gap S0 - FP is compared with the best gap, A3 - FP. A smaller one is
        // recorded and point S3 becomes the best position through StepDown.
        uint lhs81 = c.V1;
        uint rhs81 = c.S4;
        c.V0 = ((int)lhs81 < (int)rhs81) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, lhs81, rhs81);

        if (c.V0 == 0)
        {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            goto BackwardLoop;
        }
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.S4 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);

        // StepDown records S7 = S3 << 8, the exact start of the best point so far, and clears the
        // miss counter.
        StepDown:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        uint src46 = c.S3;
        c.S7 = c.S3 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 19, 8, c.S7, src46);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);

        // Each pass keeps the previous point's offset in S1, decrements S3, fetches that record,
        // and measures its offset into S0.
        BackwardLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // At index 0 there is no lower point: the best position is written and the best gap
        // returned, as ForwardEnd does for the upper bound.
        if (c.S3 != 0)
        {
            c.S5 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
        }
        else
        {
            c.S5 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
            c.T1 = ps.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
            ps.WriteU32(c.T1, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.T1, c.S7);
            c.V0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            goto Epilogue;
        }
        // S5 keeps the index before the decrement, so a crossing found after the next fetch lies
        // between S3 and S5 = S3 + 1.
        c.S1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
        uint src47 = c.S3;
        c.S3 = c.S3 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, -1, c.S3, src47);
        c.A1 = 75;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        uint src48 = c.S3;
        // The same 24-bit sign extension as in the forward loop is applied to the decremented
        // index before the call.
        c.A3 = c.S3 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 19, 8, c.A3, src48);
        uint src49 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, src49);
        c.A0 = ps.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 92, c.A0);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
        ps.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        ps.WriteU32(c.SP + 24, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
        ps.WriteU32(c.SP + 28, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
        ps.WriteU32(c.SP + 32, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
        c.RA = 2147643328;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80032710(c,m);
        if (c.RA != 0x80026FC0) return;
        c.T1 = ps.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 156, c.T1);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        uint src50 = c.T1;
        c.V0 = c.T1 & 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 5, c.V0, src50);

        // The new point's offset is measured with the same flag-selected formulas as every other
        // measurement.
        if (c.V0 != 0)
        {
            c.V0 = (uint)(short)ps.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
            c.V1 = ps.ReadU32(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
            c.A0 = ps.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40, c.A0);
            uint lhs82 = c.V0;
            uint rhs82 = c.V1;
            c.V0 = lhs82 + rhs82;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs82, rhs82);
            uint lhs83 = c.A0;
            uint rhs83 = c.V0;
            c.A2 = lhs83 - rhs83;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 2, c.A2, lhs83, rhs83);
            c.V0 = (uint)(short)ps.ReadU16(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4, c.V0);
            c.V1 = ps.ReadU32(c.S6 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 8, c.V1);
            c.A0 = ps.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48, c.A0);
            uint lhs84 = c.V0;
            uint rhs84 = c.V1;
            c.V0 = lhs84 + rhs84;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs84, rhs84);
            uint lhs85 = c.A0;
            uint rhs85 = c.V0;
            c.V1 = lhs85 - rhs85;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, lhs85, rhs85);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            if (c.T1 == c.V0)
            {
                c.T1 = ps.ReadU32(c.SP + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                uint lhs86 = c.V1;
                uint rhs86 = c.T1;
                long product22 = (long)(int)lhs86 * (long)(int)rhs86;
                c.LO = (uint)product22;
                c.HI = (uint)(product22 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs86, rhs86, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.T1 = ps.ReadU32(c.SP + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                uint lhs87 = c.A2;
                uint rhs87 = c.T1;
                long product23 = (long)(int)lhs87 * (long)(int)rhs87;
                c.LO = (uint)product23;
                c.HI = (uint)(product23 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs87, rhs87, true);
                uint src51 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src51);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint src52 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src52);
                uint lhs88 = c.V1;
                uint rhs88 = c.V0;
                c.S0 = lhs88 + rhs88;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs88, rhs88);
            }
            else
            {
                c.T1 = ps.ReadU32(c.SP + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 148, c.T1);
                uint lhs89 = c.V1;
                uint rhs89 = c.T1;
                long product24 = (long)(int)lhs89 * (long)(int)rhs89;
                c.LO = (uint)product24;
                c.HI = (uint)(product24 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 9, c.HI, c.LO, lhs89, rhs89, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.T1 = ps.ReadU32(c.SP + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 152, c.T1);
                uint lhs90 = c.A2;
                uint rhs90 = c.T1;
                long product25 = (long)(int)lhs90 * (long)(int)rhs90;
                c.LO = (uint)product25;
                c.HI = (uint)(product25 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs90, rhs90, true);
                uint src53 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, src53);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint src54 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, src54);
                uint lhs91 = c.V0;
                uint rhs91 = c.V1;
                c.S0 = lhs91 - rhs91;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, lhs91, rhs91);
            }
        }
        else
        {
            c.V0 = (uint)(short)ps.ReadU16(c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 2, c.V0);
            c.V1 = ps.ReadU32(c.S6 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 4, c.V1);
            c.A0 = ps.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44, c.A0);
            uint lhs92 = c.V0;
            uint rhs92 = c.V1;
            c.V0 = lhs92 + rhs92;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs92, rhs92);
            uint lhs93 = c.V0;
            uint rhs93 = c.A0;
            c.V0 = lhs93 - rhs93;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs93, rhs93);
            uint src55 = c.V0;
            c.S0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 8, c.S0, src55);
        }
        uint lhs94 = c.FP;
        uint rhs94 = c.S0;
        c.V0 = ((int)lhs94 < (int)rhs94) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 16, c.V0, lhs94, rhs94);

        // Offset still above the target means the gap is compared with the best gap. Otherwise the
        // crossing lies between S3 and S5.
        if (c.V0 != 0)
        {
            uint lhs95 = c.S0;
            uint rhs95 = c.FP;
            c.V1 = lhs95 - rhs95;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 30, c.V1, lhs95, rhs95);
        }
        else
        {
            uint lhs96 = c.S0;
            uint rhs96 = c.FP;
            c.V1 = lhs96 - rhs96;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 30, c.V1, lhs96, rhs96);
            // t = ((S1 - FP) << 8) / (S1 - S0), with S1 > FP >= S0, and the position is (S5 << 8)
            // - t, measured back from the upper point. With S1 = 300, FP = 100, S0 = -100 and S5 =
            // 4: t = 128 and the result is 896.
            uint lhs97 = c.S1;
            uint rhs97 = c.FP;
            c.V1 = lhs97 - rhs97;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 30, c.V1, lhs97, rhs97);
            uint src56 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, src56);
            uint lhs98 = c.S1;
            uint rhs98 = c.S0;
            c.V0 = lhs98 - rhs98;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 16, c.V0, lhs98, rhs98);
            uint dividend3 = c.V1;
            uint divisor3 = c.V0;
            if (divisor3 != 0)
            {
                if (dividend3 == 0x80000000 && divisor3 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)dividend3 / (int)divisor3);
                    c.HI = (uint)((int)dividend3 % (int)divisor3);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, dividend3, divisor3, true);
            // This division tests the divisor in V0 and the dividend in V1, the reverse of the
            // earlier ones, because the operands sit in swapped registers.
            if (c.V0 == 0) Bios.Break(c, m);
            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At) Bios.Break(c, m);
            }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            uint src57 = c.S5;
            // A whole-point step spans 256, so t is subtracted directly without the extra multiply
            // used when starting from a fractional position.
            c.V1 = c.S5 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 8, c.V1, src57);
            c.T1 = ps.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
            uint lhs99 = c.V1;
            uint rhs99 = c.A2;
            c.V1 = lhs99 - rhs99;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, lhs99, rhs99);
            ps.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
            goto Epilogue;
        }
        // A smaller gap resets the counter through StepDown. Otherwise BackwardNext allows up to 3
        // consecutive misses before giving up.
        uint lhs100 = c.V1;
        uint rhs100 = c.S4;
        c.V0 = ((int)lhs100 < (int)rhs100) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, lhs100, rhs100);

        if (c.V0 == 0)
        {
            uint src58 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src58);
            goto BackwardNext;
        }
        uint src59 = c.S2;
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src59);
        c.S4 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
        goto StepDown;

        // ForwardEnd is reached at the upper bound. It writes the best position S7 and returns the
        // best gap S4, which is always positive here.
        ForwardEnd:
        c.T1 = ps.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
        c.V0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        ps.WriteU32(c.T1, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.T1, c.S7);
        goto Epilogue;

        // t = ((S0 - FP) << 8) / (S0 - S1); S0 > FP holds because the previous point did not end
        // the search. The position is (S3 << 8) + t: with S0 = 300, FP = 100, S1 = -100 and S3 =
        // 5, t = 128 and the result is 1408.
        ForwardInterpolate:
        uint lhs101 = c.S0;
        uint rhs101 = c.FP;
        c.V1 = lhs101 - rhs101;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 30, c.V1, lhs101, rhs101);
        uint src60 = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, src60);
        uint lhs102 = c.S0;
        uint rhs102 = c.S1;
        c.V0 = lhs102 - rhs102;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 17, c.V0, lhs102, rhs102);
        uint dividend4 = c.V1;
        uint divisor4 = c.V0;
        if (divisor4 != 0)
        {
            if (dividend4 == 0x80000000 && divisor4 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)dividend4 / (int)divisor4);
                c.HI = (uint)((int)dividend4 % (int)divisor4);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, dividend4, divisor4, true);
        if (c.V0 == 0) Bios.Break(c, m);
        c.At = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.V0 != c.At)
        {
            c.At = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V1 == c.At) Bios.Break(c, m);
        }
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        uint src61 = c.S3;
        c.V1 = c.S3 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 8, c.V1, src61);
        c.T1 = ps.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
        uint lhs103 = c.V1;
        uint rhs103 = c.A2;
        c.V1 = lhs103 + rhs103;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs103, rhs103);
        ps.WriteU32(c.T1, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
        goto Epilogue;

        // The backward search continues while the miss counter in S2 is below 3.
        BackwardNext:
        uint src62 = c.S2;
        c.V0 = (int)src62 < 3 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 3, c.V0, src62);
        if (c.V0 != 0) goto BackwardLoop;

        // NotFound runs after three consecutive points fail to come closer. It still writes the
        // best position found, which may be the original one, and returns -1.
        NotFound:
        c.T1 = ps.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 160, c.T1);
        ps.WriteU32(c.T1, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.T1, c.S7);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Every normal exit arrives here with V0 set and the result already stored. The saved
        // registers are reloaded from the slots used at entry.
        Epilogue:
        c.RA = ps.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
        c.FP = ps.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 128, c.FP);
        c.S7 = ps.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 124, c.S7);
        c.S6 = ps.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 120, c.S6);
        c.S5 = ps.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116, c.S5);
        c.S4 = ps.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112, c.S4);
        c.S3 = ps.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, c.S3);
        c.S2 = ps.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104, c.S2);
        c.S1 = ps.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = ps.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        uint src63 = c.SP;
        // Releasing the 136-byte frame returns SP to its value at entry, as the caller's own
        // offsets expect.
        c.SP += 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 136, c.SP, src63);
    }

}
