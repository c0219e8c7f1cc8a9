/*
 * Averages two records field by field, then passes control to the routine whose address is in T8.
 * Pointers to the two records come from the stack at SP+48 and SP+52. For each record, the signed
 * halfwords at offsets 0 and 2 and the word at offset 4 are paired with the other record's field,
 * summed and halved. The three results go to V1+280, V1+282 and V1+284. T1 and T2 are filled with
 * fixed masks before the indirect call, and T9 and A0 are left holding the last intermediate
 * values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F6D4 - 0x8003F72C (88 bytes)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F6D4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.S4 = ram.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.S4, c.SP + 48, c.S4); }
        c.S5 = ram.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.S5, c.SP + 52, c.S5); }
        // Sign-extending the halfwords means the sum of two of them always fits in 32 bits, and
        // halving brings it back into 16-bit range before the halfword store.
        c.T9 = unchecked((uint)(short)ram.ReadU16(c.S4 + 0));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh((int)CpuGpr.T9, c.S4, c.T9); }
        c.A0 = unchecked((uint)(short)ram.ReadU16(c.S5 + 0));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh((int)CpuGpr.A0, c.S5, c.A0); }
        c.T2 = 0xFFFE0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)CpuGpr.T2, c.T2); }
        var t9_0012 = c.T9;
        var a0_0013 = c.A0;
        c.T9 = unchecked(t9_0012 + a0_0013);
        if (Pgxp.CpuTracking) { PgxpCpu.Add((int)CpuGpr.T9, (int)CpuGpr.T9, (int)CpuGpr.A0, c.T9, t9_0012, a0_0013); }
        var t9_0015 = c.T9;
        // The arithmetic shift rounds toward negative infinity: 100 and -50 give 25, while -3 and
        // 0 give -2 rather than -1.
        c.T9 = unchecked((uint)((int)c.T9 >> 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.T9, (int)CpuGpr.T9, 1, c.T9, t9_0015); }
        ram.WriteU16(c.V1 + 280, unchecked((ushort)c.T9));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh((int)CpuGpr.T9, c.V1 + 280, c.T9); }
        c.T9 = unchecked((uint)(short)ram.ReadU16(c.S4 + 2));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh((int)CpuGpr.T9, c.S4 + 2, c.T9); }
        c.A0 = unchecked((uint)(short)ram.ReadU16(c.S5 + 2));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh((int)CpuGpr.A0, c.S5 + 2, c.A0); }
        var t2_0041 = c.T2;
        // T2 got its upper half earlier, and ORing in the low half here leaves 0xFFFEFFFF.
        c.T2 = unchecked(c.T2 | 0xFFFF);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori((int)CpuGpr.T2, (int)CpuGpr.T2, 0xFFFF, c.T2, t2_0041); }
        var t9_0048 = c.T9;
        var a0_0049 = c.A0;
        c.T9 = unchecked(t9_0048 + a0_0049);
        if (Pgxp.CpuTracking) { PgxpCpu.Add((int)CpuGpr.T9, (int)CpuGpr.T9, (int)CpuGpr.A0, c.T9, t9_0048, a0_0049); }
        var t9_0051 = c.T9;
        c.T9 = unchecked((uint)((int)c.T9 >> 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.T9, (int)CpuGpr.T9, 1, c.T9, t9_0051); }
        ram.WriteU16(c.V1 + 282, unchecked((ushort)c.T9));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh((int)CpuGpr.T9, c.V1 + 282, c.T9); }
        c.T9 = ram.ReadU32(c.S4 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T9, c.S4 + 4, c.T9); }
        c.A0 = ram.ReadU32(c.S5 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.A0, c.S5 + 4, c.A0); }
        c.T1 = 0x00FF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)CpuGpr.T1, c.T1); }
        var t1_0078 = c.T1;
        c.T1 = unchecked(c.T1 | 0x000000FF);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori((int)CpuGpr.T1, (int)CpuGpr.T1, 0x000000FF, c.T1, t1_0078); }
        var t9_0081 = c.T9;
        var a0_0082 = c.A0;
        // Unlike the halfword fields, this 32-bit sum is unchecked and can wrap: 0x7FFFFFFF plus 1
        // becomes 0x80000000, which halves to 0xC0000000.
        c.T9 = unchecked(t9_0081 + a0_0082);
        if (Pgxp.CpuTracking) { PgxpCpu.Add((int)CpuGpr.T9, (int)CpuGpr.T9, (int)CpuGpr.A0, c.T9, t9_0081, a0_0082); }
        var t9_0084 = c.T9;
        c.T9 = unchecked((uint)((int)c.T9 >> 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.T9, (int)CpuGpr.T9, 1, c.T9, t9_0084); }
        ram.WriteU32(c.V1 + 284, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)CpuGpr.T9, c.V1 + 284, c.T9); }
        // T8 is not modified above, so control leaves through the address it held on entry, with
        // the averages already stored and T1 = 0x00FF00FF, T2 = 0xFFFEFFFF in place.
        Dispatcher.Call(c, m, c.T8);
    }
}
