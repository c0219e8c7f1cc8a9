/*
 * Computes the word at V1+292 minus 16 times the word at V1+252, then divides it by the signed
 * halfword at offset 24 of the block T8 points to. The quotient goes to LO and the remainder to
 * HI. Afterwards T8 holds the divisor, A0 the scaled value and A1 the dividend, so those registers
 * no longer hold their original inputs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F780 - 0x8003F79C (28 bytes)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F780(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = ram.ReadU32(c.V1 + 252);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.A0, c.V1 + 252, c.A0); }
        c.A1 = ram.ReadU32(c.V1 + 292);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.A1, c.V1 + 292, c.A1); }
        var t8_0018 = c.T8;
        // The old T8 is captured first because the same register receives the loaded divisor.
        c.T8 = unchecked((uint)(short)ram.ReadU16(t8_0018 + 24));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh((int)CpuGpr.T8, t8_0018 + 24, c.T8); }
        var a0_0022 = c.A0;
        c.A0 = unchecked(c.A0 << 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll((int)CpuGpr.A0, (int)CpuGpr.A0, 4, c.A0, a0_0022); }
        var a1_0025 = c.A1;
        var a0_0026 = c.A0;
        // Example: 1000 at V1+292 and 10 at V1+252 give 1000 - 160 = 840, and a divisor of 7 then
        // yields LO = 120, HI = 0.
        c.A1 = unchecked(a1_0025 - a0_0026);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub((int)CpuGpr.A1, (int)CpuGpr.A1, (int)CpuGpr.A0, c.A1, a1_0025, a0_0026); }
        var a1_0028 = c.A1;
        var t8_0029 = c.T8;
        // A zero divisor gives the hardware's result, LO all ones (1 for a negative dividend) and
        // HI the dividend, and MIN_VALUE / -1 yields MIN_VALUE with remainder 0, instead of
        // raising an exception in C#.
        if (t8_0029 != 0) {
            if (a1_0028 == 0x8000_0000u && t8_0029 == 0xFFFF_FFFFu) { c.LO = 0x8000_0000u; c.HI = 0u; }
            else { c.LO = unchecked((uint)((int)a1_0028 / (int)t8_0029)); c.HI = unchecked((uint)((int)a1_0028 % (int)t8_0029)); }
        } else { c.LO = (int)a1_0028 < 0 ? 1u : 0xFFFF_FFFFu; c.HI = a1_0028; }
        if (Pgxp.CpuTracking) { PgxpCpu.Div((int)CpuGpr.A1, (int)CpuGpr.T8, c.HI, c.LO, a1_0028, t8_0029, true); }
    }
}
