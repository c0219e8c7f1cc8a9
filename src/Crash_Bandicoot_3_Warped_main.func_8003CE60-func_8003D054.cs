/*
 * Each method here steps through a MIPS R3000 instruction sequence against a shared CpuContext
 * register file and PlayStation memory. When Pgxp.CpuTracking is on, each register or memory
 * effect is mirrored to PgxpCpu so the precision shadow follows the same values. V1 serves as a
 * base pointer in every method: the words at V1+100 and V1+104 hold saved return addresses, and
 * V1+32 is passed in A0 to helpers. Calls load RA with the call-site return address and invoke the
 * callee directly; the saved RA is reloaded afterwards. Several steps load GTE registers from
 * stack slots and repack its outputs into GTE control registers.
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
    /// Only reloads RA from the V1+104 slot, the slot func_8003CFA8 writes on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CE60(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = mem.ReadU32(c.V1 + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 104U, c.RA);
    }

    /// <summary>
    /// Saves RA at V1+100 and reads three words at GP+116, GP+112 and GP+108 into T7, T6 and T5. It
    /// feeds values derived from them through helper pairs: func_800422A0, then func_80041FBC or
    /// func_80041F18. It then transforms four stack words on the GTE and ends with a call chain on
    /// V1+32. The helpers take inputs in T0 to T4 and their results are read from V0 and A1, so
    /// each T register set between calls is an argument, not scratch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CE70(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // RA is kept at V1+100 because every nested call below overwrites RA with a constant; it
        // is reloaded at the end.
        m.WriteU32(c.V1 + 100U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100U, c.RA);
        c.T7 = mem.ReadU32(c.GP + 116U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.GP + 116U, c.T7);
        c.T6 = mem.ReadU32(c.GP + 112U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.GP + 112U, c.T6);
        c.T5 = mem.ReadU32(c.GP + 108U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.GP + 108U, c.T5);
        {
            // Unsigned 0 - T7 wraps to two's-complement negation, so T7 = 5 gives 0xFFFFFFFB.
            var t = c.T7; c.A0 = 0U - t;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 15, c.A0, 0U, t);
        }
        c.T2 = 4096U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // RA takes the address following this call site, as a jal would set it, so any code
        // reading RA sees the call-site value.
        c.RA = 2147733132U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800422A0(c, m);
        c.T1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
        {
            var t = c.A1; c.T8 = 0U - t;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, 0U, t);
        }
        {
            // Keeps only the low 16 bits of -A1: A1 = 0x100 gives -A1 = 0xFFFFFF00 and T3 =
            // 0xFF00.
            var t = c.T8; c.T3 = c.T8 & 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 24, 65535, c.T3, t);
        }
        // V0 from func_800422A0 goes into both T0 and T4, while T1 and T3 hold A1 and the low half
        // of -A1, as inputs to func_80041FBC.
        c.T0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
        c.T4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
        c.RA = 2147733160U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FBC(c, m);
        // Both branches set A0 = -T5, which is zero when T5 is zero; only a nonzero T5 runs the
        // extra call pair, so a zero global skips it entirely.
        if (c.T5 == 0U)
        {
            {
                var t = c.T5; c.A0 = 0U - t;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 13, c.A0, 0U, t);
            }
        }
        else
        {
            {
                var t = c.T5; c.A0 = 0U - t;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 13, c.A0, 0U, t);
            }
            c.T0 = 4096U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.RA = 2147733176U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800422A0(c, m);
            c.T1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            {
                var t = c.A1; c.T8 = 0U - t;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, 0U, t);
            }
            {
                // -A1 moves to the upper half and V0 is ORed into the lower half, while T3 gets A1
                // in its upper half. For example, A1 = 1 and V0 = 0x10 give T2 = 0xFFFF0010 and T3
                // = 0x10000.
                var t = c.T8; c.T8 = c.T8 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, t);
            }
            {
                var t = c.T8; var u = c.V0; c.T2 = t | u;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 24, 2, c.T2, t, u);
            }
            {
                var t = c.A1; c.T3 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 5, 16, c.T3, t);
            }
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
            c.RA = 2147733204U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041F18(c, m);
        }
        {
            // T7 - T6 is both the input to func_800422A0 and the skip test: when the two globals
            // are equal the whole block is skipped.
            var t = c.T7; var u = c.T6; c.A0 = t - u;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 15, 14, c.A0, t, u);
        }
        if (c.A0 != 0U)
        {
            c.T2 = 4096U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.RA = 2147733224U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800422A0(c, m);
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            {
                var t = c.A1; c.T8 = 0U - t;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 5, c.T8, 0U, t);
            }
            {
                var t = c.T8; c.T3 = c.T8 & 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 24, 65535, c.T3, t);
            }
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
            c.T4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
            c.RA = 2147733252U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041F18(c, m);
        }
        {
            // The words at SP+80 and SP+84 go to GTE data registers 0 and 1; MVMVA then computes
            // from them, and its results are read back from data registers 9, 10 and 11.
            var tVal = mem.ReadU32(c.SP + 80U);
            Gte.Write(0, tVal);
            PgxpCpu.Lwc2(0, c.SP + 80U, tVal);
        }
        {
            var tVal = mem.ReadU32(c.SP + 84U);
            Gte.Write(1, tVal);
            PgxpCpu.Lwc2(1, c.SP + 84U, tVal);
        }
        Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T8 = Gte.Read(9);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 9, c.T8);
        c.T9 = Gte.Read(10);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 10, c.T9);
        c.A0 = Gte.Read(11);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 11, c.A0);
        {
            // The mask drops any sign extension so a negative low value cannot spill into the
            // upper half. For example, 0x123 and 0x45 pack to 0x00450123, which goes to control
            // register 8, with register 11 alone going to control register 9.
            var t = c.T8; c.T8 = c.T8 & 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 65535, c.T8, t);
        }
        {
            var t = c.T9; c.T9 = c.T9 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, t);
        }
        {
            var t = c.T8; var u = c.T9; c.T8 = t | u;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, t, u);
        }
        Gte.WriteControl(8, c.T8);
        Gte.WriteControl(9, c.A0);
        {
            // The same sequence runs on SP+88 and SP+92, with results going to control registers
            // 11 and 12, so the four stack words yield four control-register values.
            var tVal = mem.ReadU32(c.SP + 88U);
            Gte.Write(0, tVal);
            PgxpCpu.Lwc2(0, c.SP + 88U, tVal);
        }
        {
            var tVal = mem.ReadU32(c.SP + 92U);
            Gte.Write(1, tVal);
            PgxpCpu.Lwc2(1, c.SP + 92U, tVal);
        }
        Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T8 = Gte.Read(9);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 9, c.T8);
        c.T9 = Gte.Read(10);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 10, c.T9);
        c.A0 = Gte.Read(11);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 11, c.A0);
        {
            var t = c.T8; c.T8 = c.T8 & 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 65535, c.T8, t);
        }
        {
            var t = c.T9; c.T9 = c.T9 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, t);
        }
        {
            var t = c.T8; var u = c.T9; c.T8 = t | u;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, t, u);
        }
        Gte.WriteControl(11, c.T8);
        // SP+20 holds a pointer; five consecutive words from it become T0 to T4 for func_80041FBC,
        // the same register shape as the earlier call to it.
        c.T8 = mem.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 20U, c.T8);
        Gte.WriteControl(12, c.A0);
        c.T0 = mem.ReadU32(c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T8, c.T0);
        c.T1 = mem.ReadU32(c.T8 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T8 + 4U, c.T1);
        c.T2 = mem.ReadU32(c.T8 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T8 + 8U, c.T2);
        c.T3 = mem.ReadU32(c.T8 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T8 + 12U, c.T3);
        c.T4 = mem.ReadU32(c.T8 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 16U, c.T4);
        c.RA = 2147733384U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FBC(c, m);
        {
            // A0 is recomputed before each helper call because it is not assumed to survive the
            // previous call.
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733392U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041EF0(c, m);
        {
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733400U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042058(c, m);
        // Reloading RA from V1+100 replaces the constant RA values written for the nested calls.
        c.RA = mem.ReadU32(c.V1 + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100U, c.RA);
    }

    /// <summary>
    /// Runs func_8003D054, then subtracts the word at V1+16 from GTE control register 7. If the
    /// difference is non-negative, it is shifted left by the word at V1+8, added to the signed
    /// halfword at SP+28, capped at 4096 and written back to SP+28, and the word at V1+4 is copied
    /// to SP+32. RA lives at V1+104 because func_8003D054 itself writes only V1+100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CFA8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        m.WriteU32(c.V1 + 104U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 104U, c.RA);
        c.RA = 2147733428U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003D054(c, m);
        c.A0 = Gte.ReadControl(7);
        // The GTE control value has no PGXP shadow, so tracking for register 4 is invalidated
        // rather than copied.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.T9 = mem.ReadU32(c.V1 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 16U, c.T9);
        c.T8 = mem.ReadU32(c.V1 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 8U, c.T8);
        {
            var t = c.A0; var u = c.T9; c.A0 = t - u;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 25, c.A0, t, u);
        }
        // This is a signed test: a negative difference only shifts A0 and leaves SP+28 and SP+32
        // unchanged.
        if ((int)c.A0 >= 0)
        {
            {
                var t = c.T8; var u = c.A0;
                // Only the low five bits of T8 set the shift, so a value of 33 shifts by 1.
                c.A0 = u << ((int)t & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)t & 31, c.A0, u);
            }
            c.T9 = (uint)(short)mem.ReadU16(c.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.SP + 28U, c.T9);
            c.T8 = mem.ReadU32(c.V1 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 4U, c.T8);
            {
                var t = c.A0; var u = c.T9; c.A0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, t, u);
            }
            {
                // Example: control 7 = 300, V1+16 = 100 and V1+8 = 2 give 800. With SP+28 = 3500
                // the sum 4300 is 204 over 4096, so 4096 is stored; with SP+28 = 1000, 1800 is
                // stored. There is only an upper cap, so a negative sum is stored unchanged.
                var t = c.A0; c.T9 = c.A0 - 4096U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 4, -4096, c.T9, t);
            }
            if ((int)c.T9 <= 0)
            {
                // SP+32 is written on both paths; only the cap differs.
                m.WriteU32(c.SP + 32U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 32U, c.T8);
            }
            else
            {
                m.WriteU32(c.SP + 32U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 32U, c.T8);
                c.A0 = 4096U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // Only the low 16 bits of A0 reach SP+28.
            m.WriteU16(c.SP + 28U, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 28U, c.A0);
        }
        else
        {
            var t = c.T8; var u = c.A0;
            c.A0 = u << ((int)t & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)t & 31, c.A0, u);
        }
        c.RA = mem.ReadU32(c.V1 + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 104U, c.RA);
    }

    /// <summary>
    /// Stores the low half of A0 to SP+28 and reloads RA from V1+104, like the tail of
    /// func_8003CFA8's non-negative path but without the cap.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CFE8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        m.WriteU16(c.SP + 28U, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 28U, c.A0);
        c.RA = mem.ReadU32(c.V1 + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 104U, c.RA);
    }

    /// <summary>
    /// Only reloads RA from the V1+104 slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CFEC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = mem.ReadU32(c.V1 + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 104U, c.RA);
    }

    /// <summary>
    /// Saves RA at V1+100 and calls func_80041EF0 on V1+32. It then leaves T6 = word at GP+100 plus
    /// word at SP+80, and T5 = word at GP+96, in place for func_80042060 on V1+32, then restores
    /// RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CFFC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        m.WriteU32(c.V1 + 100U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100U, c.RA);
        {
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733512U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041EF0(c, m);
        c.T6 = mem.ReadU32(c.GP + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.GP + 100U, c.T6);
        c.T8 = mem.ReadU32(c.SP + 80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 80U, c.T8);
        c.T5 = mem.ReadU32(c.GP + 96U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.GP + 96U, c.T5);
        {
            // The addition wraps modulo 2^32 with no overflow trap.
            var t = c.T6; var u = c.T8; c.T6 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 24, c.T6, t, u);
        }
        {
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733536U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042060(c, m);
        c.RA = mem.ReadU32(c.V1 + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100U, c.RA);
    }

    /// <summary>
    /// Saves RA at V1+100, calls func_80041FD8 with the registers as they arrived, then calls
    /// func_80042058 on V1+32, and restores RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D030(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        m.WriteU32(c.V1 + 100U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100U, c.RA);
        c.RA = 2147733564U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041FD8(c, m);
        {
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733572U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042058(c, m);
        c.RA = mem.ReadU32(c.V1 + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100U, c.RA);
    }

    /// <summary>
    /// Same shape as func_8003D030, except func_80041EF0 runs first and A0 is set to V1+32 before
    /// each call. It writes only the V1+100 slot itself, which func_8003CFA8 relies on to keep
    /// V1+104 intact.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D054(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        m.WriteU32(c.V1 + 100U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100U, c.RA);
        {
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733600U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041EF0(c, m);
        {
            var t = c.V1; c.A0 = c.V1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 32, c.A0, t);
        }
        c.RA = 2147733608U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042058(c, m);
        c.RA = mem.ReadU32(c.V1 + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100U, c.RA);
    }
}
