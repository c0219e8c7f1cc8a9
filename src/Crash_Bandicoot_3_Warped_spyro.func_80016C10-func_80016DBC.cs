/*
 * Helpers for three-component vectors of 32-bit words at consecutive addresses (offsets 0, 4 and
 * 8), with addresses and scalars passed in the argument registers A0 to A2 of the CPU context.
 * They clear, copy, compare, add, subtract and shift such vectors. Two of them scale a vector by a
 * scalar on the GTE: the vector goes into data registers 9 to 11, the scalar into register 8 and
 * the accumulators 25 to 27 are zeroed, then Gpl leaves the products in 25 to 27. Results are
 * written to memory at A0, except for the comparison, which returns 1 or 0 in V0. When
 * Pgxp.CpuTracking is set, each CPU step is followed by a matching Pgxp call, so precision
 * tracking sees the same registers and addresses.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Gte;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Scales the vector at A0 in place by the scalar in A1, then divides each product by a power
    /// of two given in A2, rounding toward zero. The multiply runs on the GTE and the shifts run on
    /// the CPU. On return At, V0 and V1 hold the three results, and A1 has been overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016C10(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory, and every method below does
        // the same.
        PSMemory mem = (PSMemory)m;
        uint value = mem.ReadU32(c.A0);
        Write(9, value);
        // Lwc2 records the GTE load for precision tracking and runs whether or not
        // Pgxp.CpuTracking is set, unlike the guarded CPU-side calls.
        Lwc2(9, c.A0, value);
        uint value2 = mem.ReadU32(c.A0 + 4);
        Write(10, value2);
        Lwc2(10, c.A0 + 4, value2);
        uint value3 = mem.ReadU32(c.A0 + 8);
        Write(11, value3);
        Lwc2(11, c.A0 + 8, value3);
        // The accumulators are cleared first because Gpl adds the products to their current
        // contents, and values left by an earlier GTE operation would otherwise end up in the
        // result.
        Write(25, 0);
        if (Pgxp.CpuTracking)
            Mtc2(25, 0, 0);
        Write(26, 0);
        if (Pgxp.CpuTracking)
            Mtc2(26, 0, 0);
        Write(27, 0);
        if (Pgxp.CpuTracking)
            Mtc2(27, 0, 0);
        Write(8, c.A1);
        if (Pgxp.CpuTracking)
            Mtc2(8, 5, c.A1);
        // With its shift flag false, Gpl sets registers 25 to 27 to register 8 times registers 9
        // to 11.
        Gpl(0, false);
        c.At = Read(25);
        if (Pgxp.CpuTracking)
            Mfc2(1, 25, c.At);
        c.V0 = Read(26);
        if (Pgxp.CpuTracking)
            Mfc2(2, 26, c.V0);
        c.V1 = Read(27);
        if (Pgxp.CpuTracking)
            Mfc2(3, 27, c.V1);
        // A negative product is negated, shifted logically and negated back, so it rounds toward
        // zero like a positive one. With A2 = 1, 5 gives 2 and -5 gives -2, where an arithmetic
        // shift would give -3. Only the low five bits of A2 count as the shift amount.
        if ((int)c.At >= 0) {
            uint rt = 0;
            uint rt2 = c.At;
            // A1 receives the negated value on this path too; the shift below does not read it,
            // and the next component overwrites it.
            c.A1 = rt - rt2;
            if (Pgxp.CpuTracking)
                Sub(5, 0, 1, c.A1, rt, rt2);
            uint rt3 = c.A2;
            uint rt4 = c.At;
            c.At = rt4 >> (int)(rt3 & 0x1F);
            if (Pgxp.CpuTracking)
                Srl(1, 1, (int)(rt3 & 0x1F), c.At, rt4);
        } else {
            uint rt5 = 0;
            uint rt6 = c.At;
            c.A1 = rt5 - rt6;
            if (Pgxp.CpuTracking)
                Sub(5, 0, 1, c.A1, rt5, rt6);
            uint rt7 = c.A2;
            uint rt8 = c.A1;
            c.A1 = rt8 >> (int)(rt7 & 0x1F);
            if (Pgxp.CpuTracking)
                Srl(5, 5, (int)(rt7 & 0x1F), c.A1, rt8);
            uint rt9 = 0;
            uint rt10 = c.A1;
            c.At = rt9 - rt10;
            if (Pgxp.CpuTracking)
                Sub(1, 0, 5, c.At, rt9, rt10);
        }
        if ((int)c.V0 >= 0) {
            uint rt11 = 0;
            uint rt12 = c.V0;
            c.A1 = rt11 - rt12;
            if (Pgxp.CpuTracking)
                Sub(5, 0, 2, c.A1, rt11, rt12);
            uint rt13 = c.A2;
            uint rt14 = c.V0;
            c.V0 = rt14 >> (int)(rt13 & 0x1F);
            if (Pgxp.CpuTracking)
                Srl(2, 2, (int)(rt13 & 0x1F), c.V0, rt14);
        } else {
            uint rt15 = 0;
            uint rt16 = c.V0;
            c.A1 = rt15 - rt16;
            if (Pgxp.CpuTracking)
                Sub(5, 0, 2, c.A1, rt15, rt16);
            uint rt17 = c.A2;
            uint rt18 = c.A1;
            c.A1 = rt18 >> (int)(rt17 & 0x1F);
            if (Pgxp.CpuTracking)
                Srl(5, 5, (int)(rt17 & 0x1F), c.A1, rt18);
            uint rt19 = 0;
            uint rt20 = c.A1;
            c.V0 = rt19 - rt20;
            if (Pgxp.CpuTracking)
                Sub(2, 0, 5, c.V0, rt19, rt20);
        }
        // After the third component, A1 is left holding -V1 when V1 was non-negative, or the
        // shifted magnitude when it was negative, and callers see that value.
        if ((int)c.V1 >= 0) {
            uint rt21 = 0;
            uint rt22 = c.V1;
            c.A1 = rt21 - rt22;
            if (Pgxp.CpuTracking)
                Sub(5, 0, 3, c.A1, rt21, rt22);
            uint rt23 = c.A2;
            uint rt24 = c.V1;
            c.V1 = rt24 >> (int)(rt23 & 0x1F);
            if (Pgxp.CpuTracking)
                Srl(3, 3, (int)(rt23 & 0x1F), c.V1, rt24);
        } else {
            uint rt25 = 0;
            uint rt26 = c.V1;
            c.A1 = rt25 - rt26;
            if (Pgxp.CpuTracking)
                Sub(5, 0, 3, c.A1, rt25, rt26);
            uint rt27 = c.A2;
            uint rt28 = c.A1;
            c.A1 = rt28 >> (int)(rt27 & 0x1F);
            if (Pgxp.CpuTracking)
                Srl(5, 5, (int)(rt27 & 0x1F), c.A1, rt28);
            uint rt29 = 0;
            uint rt30 = c.A1;
            c.V1 = rt29 - rt30;
            if (Pgxp.CpuTracking)
                Sub(3, 0, 5, c.V1, rt29, rt30);
        }
        // Nothing is stored until all three results exist, so the source words have been read
        // before they are replaced.
        mem.WriteU32(c.A0, c.At);
        if (Pgxp.CpuTracking)
            Sw(1, c.A0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            Sw(3, c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Shifts each of the three words at A0 left by A1, in place, using only the low five bits of
    /// A1, so A1 = 33 shifts by 1. Bits pushed past bit 31 are lost, which makes this
    /// multiplication by a power of two modulo 2^32. At, V0 and V1 keep the results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016C9C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            Lw(1, c.A0, c.At);
        c.V0 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking)
            Lw(2, c.A0 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking)
            Lw(3, c.A0 + 8, c.V1);
        uint rt = c.A1;
        uint rt2 = c.At;
        c.At = rt2 << (int)(rt & 0x1F);
        if (Pgxp.CpuTracking)
            Sll(1, 1, (int)(rt & 0x1F), c.At, rt2);
        uint rt3 = c.A1;
        uint rt4 = c.V0;
        c.V0 = rt4 << (int)(rt3 & 0x1F);
        if (Pgxp.CpuTracking)
            Sll(2, 2, (int)(rt3 & 0x1F), c.V0, rt4);
        uint rt5 = c.A1;
        uint rt6 = c.V1;
        c.V1 = rt6 << (int)(rt5 & 0x1F);
        if (Pgxp.CpuTracking)
            Sll(3, 3, (int)(rt5 & 0x1F), c.V1, rt6);
        mem.WriteU32(c.A0, c.At);
        if (Pgxp.CpuTracking)
            Sw(1, c.A0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            Sw(3, c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Shifts each of the three words at A0 arithmetically right by the low five bits of A1, in
    /// place. Negative values round toward minus infinity, so -5 shifted by 1 gives -3;
    /// func_80016C10 rounds the same input toward zero instead. At, V0 and V1 keep the results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016CC4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            Lw(1, c.A0, c.At);
        c.V0 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking)
            Lw(2, c.A0 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking)
            Lw(3, c.A0 + 8, c.V1);
        uint rt = c.A1;
        uint rt2 = c.At;
        c.At = (uint)((int)rt2 >> (int)(rt & 0x1F));
        if (Pgxp.CpuTracking)
            Sra(1, 1, (int)(rt & 0x1F), c.At, rt2);
        uint rt3 = c.A1;
        uint rt4 = c.V0;
        c.V0 = (uint)((int)rt4 >> (int)(rt3 & 0x1F));
        if (Pgxp.CpuTracking)
            Sra(2, 2, (int)(rt3 & 0x1F), c.V0, rt4);
        uint rt5 = c.A1;
        uint rt6 = c.V1;
        c.V1 = (uint)((int)rt6 >> (int)(rt5 & 0x1F));
        if (Pgxp.CpuTracking)
            Sra(3, 3, (int)(rt5 & 0x1F), c.V1, rt6);
        mem.WriteU32(c.A0, c.At);
        if (Pgxp.CpuTracking)
            Sw(1, c.A0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            Sw(3, c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Sets the three words at A0 to zero and leaves every register unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016CEC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        mem.WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking)
            Sw(0, c.A0, 0);
        mem.WriteU32(c.A0 + 4, 0);
        if (Pgxp.CpuTracking)
            Sw(0, c.A0 + 4, 0);
        mem.WriteU32(c.A0 + 8, 0);
        if (Pgxp.CpuTracking)
            Sw(0, c.A0 + 8, 0);
    }

    /// <summary>
    /// Copies the three words at A1 to A0. All three loads finish before the first store, so an
    /// overlap such as A0 = A1 + 4 still copies the original values. At, V0 and V1 keep the copied
    /// words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016CFC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            Lw(1, c.A1, c.At);
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking)
            Lw(2, c.A1 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking)
            Lw(3, c.A1 + 8, c.V1);
        mem.WriteU32(c.A0, c.At);
        if (Pgxp.CpuTracking)
            Sw(1, c.A0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            Sw(3, c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Sets V0 to 1 when all three words at A0 equal those at A1, and to 0 otherwise. Components
    /// are compared in order, and the first mismatch ends the comparison. At and V1 are left
    /// holding words from the two vectors, and A1 + 4 is read even when the first words differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D18(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            Lw(1, c.A0, c.At);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            Lw(2, c.A1, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking)
            Lw(3, c.A0 + 4, c.V1);
        // At is reloaded in both branches, because the first comparison is finished and the second
        // one needs the second word of A1.
        if (c.At != c.V0) {
            c.At = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking)
                Lw(1, c.A1 + 4, c.At);
        } else {
            c.At = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking)
                Lw(1, c.A1 + 4, c.At);
            // V0 is reused for the third word of A0, since the first comparison no longer needs
            // it.
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking)
                Lw(2, c.A0 + 8, c.V0);
            if (c.V1 != c.At) {
                c.At = mem.ReadU32(c.A1 + 8);
                if (Pgxp.CpuTracking)
                    Lw(1, c.A1 + 8, c.At);
            } else {
                c.At = mem.ReadU32(c.A1 + 8);
                if (Pgxp.CpuTracking)
                    Lw(1, c.A1 + 8, c.At);
                // Equality is reached only after all three comparisons match; for example (1, 2,
                // 3) against (1, 2, 3) returns 1, and (1, 2, 4) returns 0.
                if (c.At == c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        Const(2, c.V0);
                    return;
                }
            }
        }
        // Every mismatch path ends here.
        c.V0 = 0;
        if (Pgxp.CpuTracking)
            Const(2, c.V0);
    }

    /// <summary>
    /// Stores the component-by-component sum of the vectors at A1 and A2 into A0. The addition
    /// wraps modulo 2^32 without raising an exception, so 0xFFFFFFFF + 1 gives 0. All six words are
    /// read before any store, so A0 may equal A1 or A2. At, V0, V1, A3, T0 and T1 are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D54(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            Lw(1, c.A1, c.At);
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking)
            Lw(2, c.A1 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking)
            Lw(3, c.A1 + 8, c.V1);
        c.A3 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            Lw(7, c.A2, c.A3);
        c.T0 = mem.ReadU32(c.A2 + 4);
        if (Pgxp.CpuTracking)
            Lw(8, c.A2 + 4, c.T0);
        c.T1 = mem.ReadU32(c.A2 + 8);
        if (Pgxp.CpuTracking)
            Lw(9, c.A2 + 8, c.T1);
        uint rt = c.At;
        uint rt2 = c.A3;
        c.At = rt + rt2;
        if (Pgxp.CpuTracking)
            Add(1, 1, 7, c.At, rt, rt2);
        uint rt3 = c.V0;
        uint rt4 = c.T0;
        c.V0 = rt3 + rt4;
        if (Pgxp.CpuTracking)
            Add(2, 2, 8, c.V0, rt3, rt4);
        uint rt5 = c.V1;
        uint rt6 = c.T1;
        c.V1 = rt5 + rt6;
        if (Pgxp.CpuTracking)
            Add(3, 3, 9, c.V1, rt5, rt6);
        mem.WriteU32(c.A0, c.At);
        if (Pgxp.CpuTracking)
            Sw(1, c.A0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            Sw(3, c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Stores A1 minus A2 into A0, component by component, wrapping modulo 2^32 so that 0 - 1 gives
    /// 0xFFFFFFFF. It allows the same aliasing and overwrites the same registers as func_80016D54.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D88(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
            Lw(1, c.A1, c.At);
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking)
            Lw(2, c.A1 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking)
            Lw(3, c.A1 + 8, c.V1);
        c.A3 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            Lw(7, c.A2, c.A3);
        c.T0 = mem.ReadU32(c.A2 + 4);
        if (Pgxp.CpuTracking)
            Lw(8, c.A2 + 4, c.T0);
        c.T1 = mem.ReadU32(c.A2 + 8);
        if (Pgxp.CpuTracking)
            Lw(9, c.A2 + 8, c.T1);
        uint rt = c.At;
        uint rt2 = c.A3;
        c.At = rt - rt2;
        if (Pgxp.CpuTracking)
            Sub(1, 1, 7, c.At, rt, rt2);
        uint rt3 = c.V0;
        uint rt4 = c.T0;
        c.V0 = rt3 - rt4;
        if (Pgxp.CpuTracking)
            Sub(2, 2, 8, c.V0, rt3, rt4);
        uint rt5 = c.V1;
        uint rt6 = c.T1;
        c.V1 = rt5 - rt6;
        if (Pgxp.CpuTracking)
            Sub(3, 3, 9, c.V1, rt5, rt6);
        mem.WriteU32(c.A0, c.At);
        if (Pgxp.CpuTracking)
            Sw(1, c.A0, c.At);
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            Sw(2, c.A0 + 4, c.V0);
        mem.WriteU32(c.A0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            Sw(3, c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Multiplies the vector at A1 by the scalar in A2 on the GTE and stores the three unshifted
    /// products at A0. Unlike func_80016C10, it neither shifts the results nor passes them through
    /// CPU registers; each one goes from registers 25 to 27 straight to memory. Because all three
    /// loads come before any store, A0 may equal A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016DBC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint value = mem.ReadU32(c.A1);
        Write(9, value);
        Lwc2(9, c.A1, value);
        uint value2 = mem.ReadU32(c.A1 + 4);
        Write(10, value2);
        Lwc2(10, c.A1 + 4, value2);
        uint value3 = mem.ReadU32(c.A1 + 8);
        Write(11, value3);
        Lwc2(11, c.A1 + 8, value3);
        Write(25, 0);
        if (Pgxp.CpuTracking)
            Mtc2(25, 0, 0);
        Write(26, 0);
        if (Pgxp.CpuTracking)
            Mtc2(26, 0, 0);
        Write(27, 0);
        if (Pgxp.CpuTracking)
            Mtc2(27, 0, 0);
        Write(8, c.A2);
        if (Pgxp.CpuTracking)
            Mtc2(8, 6, c.A2);
        Gpl(0, false);
        uint rt = Read(25);
        mem.WriteU32(c.A0, rt);
        // Swc2 records the store for precision tracking and, like Lwc2, runs whether or not
        // Pgxp.CpuTracking is set.
        Swc2(25, c.A0, rt);
        uint rt2 = Read(26);
        mem.WriteU32(c.A0 + 4, rt2);
        Swc2(26, c.A0 + 4, rt2);
        uint rt3 = Read(27);
        mem.WriteU32(c.A0 + 8, rt3);
        Swc2(27, c.A0 + 8, rt3);
    }
}
