/*
 * Computes an axis-aligned bounding box for a box after it is transformed. The input box is six
 * 32-bit words at A1: two corners, words 0–2 and words 3–5. The transform is a 3x3 matrix of
 * 16-bit fixed-point entries at A2 plus a three-word offset at A3, and the result is written in
 * the same six-word layout to A0. The centre is the midpoint of each word pair, divided by 16 and
 * passed to func_80018DD4 together with the matrix pointer. The three words it leaves in a stack
 * buffer are then multiplied by 16 and the offset is added. The half-size on each output axis is
 * the doubled sum of the absolute products of the quarter-spans with one matrix row, each shifted
 * down by 12 bits. S0–S3 hold the four pointers across the call and are saved in a 120-byte frame
 * and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0219

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Stops the JIT from inlining this large body into its callers, so each guest function stays a
    /// separate .NET method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003148C(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the runtime passes an IMemory that is not a
        // PSMemory.
        var mem = (PSMemory)m;
        uint _oldSP;
        // The pre-adjustment SP is kept only so the tracker call below can be given both the old
        // and the new value.
        _oldSP = c.SP;
        // Frame layout: 16–24 hold the three-word result buffer for the call, 32–40 the scaled
        // centre, 48–88 the nine absolute products (60 and 76 unused), and 96–112 the saved S0–S3
        // and RA.
        c.SP = c.SP - 120;
        // Each PgxpCpu call mirrors the preceding operation only when tracking is enabled. Its
        // numeric arguments are MIPS register numbers, as the pairs here show: 29 is SP, 31 RA,
        // 2/3 V0/V1, 4–7 A0–A3, 8 T0 and 16–19 S0–S3.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, _oldSP);
        // S3, S0, RA, S2 and S1 are saved here and reloaded just before the frame is released, so
        // the caller gets its values back.
        mem.WriteU32(c.SP + 108, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108, c.S3);
        // S3 keeps the output pointer for the whole function because argument registers do not
        // survive the call below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
        // S0 keeps the input box pointer; all six words are read again after the call.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // RA must be saved because it is overwritten with the return address for the call.
        mem.WriteU32(c.SP + 112, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112, c.RA);
        mem.WriteU32(c.SP + 104, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104, c.S2);
        mem.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
        // Centre X starts as word 0 plus word 3, added as unsigned, so a sum beyond 32 bits wraps
        // before the shift.
        c.A0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
        {
            uint _t0 = c.A0;
            uint _t1 = c.V0;
            c.A0 = _t0 + _t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _t0, _t1);
        }
        {
            uint _t2 = c.A0;
            // The arithmetic shift halves the sum rounding toward negative infinity: words -3 and
            // 0 give -3 >> 1 = -2, not -1.
            c.A0 = unchecked((uint)((int)c.A0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, _t2);
        }
        // This slot holds the unscaled centre X only briefly; it is overwritten with the divided
        // value further down.
        mem.WriteU32(c.SP + 32, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 32, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16, c.V1);
        // S1 keeps the matrix pointer; its nine 16-bit entries are read after the call.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        {
            uint _t3 = c.V0;
            uint _t4 = c.V1;
            c.V0 = _t3 + _t4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t3, _t4);
        }
        {
            uint _t5 = c.V0;
            c.A1 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, _t5);
        }
        mem.WriteU32(c.SP + 36, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 36, c.A1);
        c.V0 = mem.ReadU32(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
        // S2 keeps the offset vector pointer, which is read after the call.
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        {
            uint _t6 = c.V0;
            uint _t7 = c.V1;
            c.V0 = _t6 + _t7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t6, _t7);
        }
        {
            uint _t8 = c.V0;
            c.V1 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, _t8);
        }
        // Both arms store centre Z to SP+40; only a negative centre X also gets the +15 bias
        // before the shift.
        if (unchecked((int)c.A0) >= 0)
        {
            mem.WriteU32(c.SP + 40, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
        }
        else
        {
            mem.WriteU32(c.SP + 40, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
            {
                uint _t9 = c.A0;
                // Adding 15 before shifting right by 4 makes the division by 16 round toward zero,
                // as signed C division does. For example, -17 + 15 = -2, and -2 >> 4 = -1, whereas
                // -17 >> 4 alone gives -2.
                c.A0 = c.A0 + 15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 15, c.A0, _t9);
            }
        }
        {
            uint _t10 = c.A0;
            c.V0 = unchecked((uint)((int)c.A0 >> 4));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, _t10);
        }
        // SP+32..40 now holds the centre divided by 16, the vector whose address is passed as A0
        // to the call.
        mem.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        // Centre Y gets the same toward-zero division by 16, with the bias added only when it is
        // negative.
        if (unchecked((int)c.V0) < 0)
        {
            {
                uint _t11 = c.V0;
                c.V0 = c.V0 + 15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, _t11);
            }
        }
        {
            uint _t12 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 4));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _t12);
        }
        mem.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        // Centre Z gets the same treatment; its earlier store to SP+40 is replaced once the
        // division is done.
        if (unchecked((int)c.V0) < 0)
        {
            {
                uint _t13 = c.V0;
                c.V0 = c.V0 + 15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, _t13);
            }
        }
        {
            uint _t14 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 4));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _t14);
        }
        {
            uint _t15 = c.SP;
            // Call arguments: A0 points at the scaled centre, A1 is the matrix pointer and A2
            // points at the three-word buffer at SP+16 that is read after the call.
            c.A0 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, _t15);
        }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        {
            uint _t16 = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, _t16);
        }
        // The divided centre Z is stored before the call, so all three input words are in place
        // when func_80018DD4 runs.
        mem.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
        // RA gets the guest return address as the jump-and-link would set it, so anything reading
        // RA sees the guest value.
        c.RA = 0x80031544;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After this call the code relies on S0–S3 still holding the four pointers, following the
        // MIPS callee-saved convention. It also relies on the three result words being at
        // SP+16..24.
        func_80018DD4(c, m);
        c.A1 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16, c.A1);
        c.V1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
        c.A0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
        {
            uint _t17 = c.A1;
            // Multiplying by 16 restores the scale of the centre, but the low 4 bits removed by
            // the earlier division are not recovered. A midpoint of 200 went in as 12, so anything
            // derived from it comes back in steps of 16.
            c.A1 = c.A1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, _t17);
        }
        {
            uint _t18 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _t18);
        }
        {
            uint _t19 = c.A0;
            c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, _t19);
        }
        mem.WriteU32(c.SP + 16, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
        mem.WriteU32(c.SP + 20, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
        mem.WriteU32(c.SP + 24, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24, c.A0);
        // Offset word 0 is added to result X. Words 1 and 2 follow the same pattern for Y and Z,
        // and each sum is stored back into the buffer.
        c.V0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        {
            uint _t20 = c.A1;
            uint _t21 = c.V0;
            c.A1 = _t20 + _t21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _t20, _t21);
        }
        mem.WriteU32(c.SP + 16, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
        c.V0 = mem.ReadU32(c.S2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4, c.V0);
        {
            uint _t22 = c.V1;
            uint _t23 = c.V0;
            c.V1 = _t22 + _t23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t22, _t23);
        }
        mem.WriteU32(c.SP + 20, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
        {
            uint _t24 = c.A0;
            uint _t25 = c.V0;
            c.A0 = _t24 + _t25;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _t24, _t25);
        }
        mem.WriteU32(c.SP + 24, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24, c.A0);
        // Half-size stage: the X span is word 3 minus word 0 of the input box, which is unchanged
        // by the call because it is re-read through S0.
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        {
            uint _t26 = c.V0;
            uint _t27 = c.V1;
            c.V0 = _t26 - _t27;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t26, _t27);
        }
        // The load sign-extends the 16-bit matrix entry. Entries sit two bytes apart, with row r
        // and column c at byte 6r + 2c, so offset 0 is row 0, column 0.
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
        {
            uint _t28 = c.V0;
            // The span is divided by 4 with an arithmetic shift. This quarter-span is reused for
            // all three products in this column.
            c.A0 = unchecked((uint)((int)c.V0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, _t28);
        }
        {
            uint _t29 = c.A0;
            uint _t30 = c.V1;
            // The full 64-bit signed product is formed, but only LO is used afterwards. The result
            // wraps once |quarter-span × entry| reaches 2^31.
            long _prod = (long)(int)_t29 * (long)(int)_t30;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, _t29, _t30, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t31 = c.T0;
            // Shifting by 12 treats the entry as fixed-point with 4096 meaning 1.0. The arithmetic
            // shift rounds down, so -100 >> 12 = -1 while 100 >> 12 = 0.
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t31);
        }
        // This is an absolute value. The negative arm first stores the raw value, then overwrites
        // it with its negation, so the slot ends up holding |v|. 0x80000000 is the exception: 0u
        // minus it is unchanged.
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
            {
                uint _t32 = 0u;
                uint _t33 = c.V0;
                c.V0 = _t32 - _t33;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t32, _t33);
            }
            mem.WriteU32(c.SP + 48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
        }
        // The same X quarter-span times row 1, column 0 (offset 6) gives the X contribution to
        // output axis 1, stored at SP+52.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6, c.V0);
        {
            uint _t34 = c.A0;
            uint _t35 = c.V0;
            long _prod = (long)(int)_t34 * (long)(int)_t35;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _t34, _t35, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t36 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t36);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 52, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 52, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
            {
                uint _t37 = 0u;
                uint _t38 = c.V0;
                c.V0 = _t37 - _t38;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t37, _t38);
            }
            mem.WriteU32(c.SP + 52, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
        }
        // Row 2, column 0 (offset 12) gives the X contribution to output axis 2, stored at SP+56.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 12, c.V0);
        {
            uint _t39 = c.A0;
            uint _t40 = c.V0;
            long _prod = (long)(int)_t39 * (long)(int)_t40;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _t39, _t40, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t41 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t41);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            {
                uint _t42 = 0u;
                uint _t43 = c.V0;
                c.V0 = _t42 - _t43;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t42, _t43);
            }
            mem.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
        }
        // The Y span is word 4 minus word 1. It is paired with column 1 entries at offsets 2, 8
        // and 14, stored at SP+64, 68 and 72 for output axes 0, 1 and 2.
        c.V0 = mem.ReadU32(c.S0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
        {
            uint _t44 = c.V0;
            uint _t45 = c.V1;
            c.V0 = _t44 - _t45;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t44, _t45);
        }
        // Row 0, column 1 entry for the Y span's contribution to output axis 0.
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S1 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 2, c.V1);
        {
            uint _t46 = c.V0;
            c.A0 = unchecked((uint)((int)c.V0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, _t46);
        }
        {
            uint _t47 = c.A0;
            uint _t48 = c.V1;
            long _prod = (long)(int)_t47 * (long)(int)_t48;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, _t47, _t48, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t49 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t49);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
            {
                uint _t50 = 0u;
                uint _t51 = c.V0;
                c.V0 = _t50 - _t51;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t50, _t51);
            }
            mem.WriteU32(c.SP + 64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
        }
        // Row 1, column 1 (offset 8): the Y contribution to output axis 1.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 8, c.V0);
        {
            uint _t52 = c.A0;
            uint _t53 = c.V0;
            long _prod = (long)(int)_t52 * (long)(int)_t53;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _t52, _t53, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t54 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t54);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 68, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 68, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
            {
                uint _t55 = 0u;
                uint _t56 = c.V0;
                c.V0 = _t55 - _t56;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t55, _t56);
            }
            mem.WriteU32(c.SP + 68, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
        }
        // Row 2, column 1 (offset 14): the Y contribution to output axis 2.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 14));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 14, c.V0);
        {
            uint _t57 = c.A0;
            uint _t58 = c.V0;
            long _prod = (long)(int)_t57 * (long)(int)_t58;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _t57, _t58, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t59 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t59);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
            {
                uint _t60 = 0u;
                uint _t61 = c.V0;
                c.V0 = _t60 - _t61;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t60, _t61);
            }
            mem.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
        }
        // The Z span is word 5 minus word 2. It is paired with column 2 entries at offsets 4, 10
        // and 16, stored at SP+80, 84 and 88.
        c.V0 = mem.ReadU32(c.S0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
        {
            uint _t62 = c.V0;
            uint _t63 = c.V1;
            c.V0 = _t62 - _t63;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t62, _t63);
        }
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S1 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4, c.V1);
        {
            uint _t64 = c.V0;
            c.A0 = unchecked((uint)((int)c.V0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, _t64);
        }
        {
            uint _t65 = c.A0;
            uint _t66 = c.V1;
            long _prod = (long)(int)_t65 * (long)(int)_t66;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, _t65, _t66, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t67 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t67);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 80, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 80, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
            {
                uint _t68 = 0u;
                uint _t69 = c.V0;
                c.V0 = _t68 - _t69;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t68, _t69);
            }
            mem.WriteU32(c.SP + 80, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
        }
        // Row 1, column 2 (offset 10): the Z contribution to output axis 1.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 10));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 10, c.V0);
        {
            uint _t70 = c.A0;
            uint _t71 = c.V0;
            long _prod = (long)(int)_t70 * (long)(int)_t71;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _t70, _t71, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t72 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t72);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 84, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 84, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
            {
                uint _t73 = 0u;
                uint _t74 = c.V0;
                c.V0 = _t73 - _t74;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t73, _t74);
            }
            mem.WriteU32(c.SP + 84, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
        }
        // Row 2, column 2 (offset 16): the Z contribution to output axis 2.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 16, c.V0);
        {
            uint _t75 = c.A0;
            uint _t76 = c.V0;
            long _prod = (long)(int)_t75 * (long)(int)_t76;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _t75, _t76, true);
        }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint _t77 = c.T0;
            c.V0 = unchecked((uint)((int)c.T0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, _t77);
        }
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32(c.SP + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
            {
                uint _t78 = 0u;
                uint _t79 = c.V0;
                c.V0 = _t78 - _t79;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t78, _t79);
            }
            mem.WriteU32(c.SP + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
        }
        // Output axis 0 takes the row-0 terms: SP+48, 64 and 80, from the X, Y and Z spans.
        c.V0 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
        c.V1 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64, c.V1);
        c.A0 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80, c.A0);
        {
            uint _t80 = c.V0;
            uint _t81 = c.V1;
            c.V0 = _t80 + _t81;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t80, _t81);
        }
        {
            uint _t82 = c.V0;
            uint _t83 = c.A0;
            c.V0 = _t82 + _t83;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t82, _t83);
        }
        {
            uint _t84 = c.V0;
            // Doubling turns the quarter-span sum into a half-size. For example, with span 200 and
            // entry 4096 (others zero): 200 >> 2 = 50, 50 × 4096 >> 12 = 50, and doubled gives
            // 100. That places the corners 100 either side of the centre, keeping the full span of
            // 200.
            c.A0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, _t84);
        }
        {
            uint _t85 = c.A1;
            uint _t86 = c.A0;
            c.V0 = _t85 + _t86;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 4, c.V0, _t85, _t86);
        }
        // The high word is written first and A0 keeps the half-size for the subtraction. Every
        // read of the input box, matrix and offset is already finished, so an output buffer
        // overlapping those inputs does not change the results.
        mem.WriteU32(c.S3 + 12, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12, c.V0);
        c.V0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        {
            uint _t87 = c.V0;
            uint _t88 = c.A0;
            c.V0 = _t87 - _t88;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _t87, _t88);
        }
        // Low X is centre minus half-size. Since the half-size is a sum of non-negative terms, low
        // stays at or below high unless the arithmetic wraps.
        mem.WriteU32(c.S3, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
        // Output axis 1 sums the row-1 terms at SP+52, 68 and 84, using the same pattern as axis
        // 0.
        c.V1 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 52, c.V1);
        c.V0 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 68, c.V0);
        c.A0 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 84, c.A0);
        {
            uint _t89 = c.V1;
            uint _t90 = c.V0;
            c.V1 = _t89 + _t90;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t89, _t90);
        }
        {
            uint _t91 = c.V1;
            uint _t92 = c.A0;
            c.V1 = _t91 + _t92;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _t91, _t92);
        }
        c.V0 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
        {
            uint _t93 = c.V1;
            c.A0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, _t93);
        }
        {
            uint _t94 = c.V0;
            uint _t95 = c.A0;
            c.V0 = _t94 + _t95;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t94, _t95);
        }
        // High Y, word 4, is centre Y plus the doubled sum.
        mem.WriteU32(c.S3 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 16, c.V0);
        c.V0 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
        {
            uint _t96 = c.V0;
            uint _t97 = c.A0;
            c.V0 = _t96 - _t97;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _t96, _t97);
        }
        // Low Y, word 1, reuses the half-size still held in A0.
        mem.WriteU32(c.S3 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4, c.V0);
        // Output axis 2 sums the row-2 terms at SP+56, 72 and 88.
        c.V1 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
        c.V0 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72, c.V0);
        c.A0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88, c.A0);
        {
            uint _t98 = c.V1;
            uint _t99 = c.V0;
            c.V1 = _t98 + _t99;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t98, _t99);
        }
        {
            uint _t100 = c.V1;
            uint _t101 = c.A0;
            c.V1 = _t100 + _t101;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _t100, _t101);
        }
        c.V0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
        {
            uint _t102 = c.V1;
            c.A0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, _t102);
        }
        {
            uint _t103 = c.V0;
            uint _t104 = c.A0;
            c.V0 = _t103 + _t104;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t103, _t104);
        }
        // High Z, word 5, is centre Z plus the doubled sum.
        mem.WriteU32(c.S3 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20, c.V0);
        c.V0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
        {
            uint _t105 = c.V0;
            uint _t106 = c.A0;
            c.V0 = _t105 - _t106;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _t105, _t106);
        }
        // Low Z, word 2, completes the output box. The result is returned only through memory at
        // the original A0.
        mem.WriteU32(c.S3 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8, c.V0);
        // RA and S0–S3 are reloaded from the frame before it is released, so the caller sees its
        // own values again.
        c.RA = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112, c.RA);
        c.S3 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, c.S3);
        c.S2 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104, c.S2);
        c.S1 = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        {
            uint _t107 = c.SP;
            // Releasing the 120 bytes returns SP to its value on entry.
            c.SP = c.SP + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, _t107);
        }
        return;
    }
}
