/*
 * Counts down the byte at A0+0xE and, on each decrement, passes the same A0 to func_80013E64 so
 * the +0xF counter ticks as well; a zero byte leaves everything as it is.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013ECC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        c.SP = (c.SP -24u) & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, oldSp); }
        mem.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.V0 = (uint)((sbyte)(mem.ReadU8(c.A0 + 0xE)));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = mem.ReadU8(c.A0 + 0xE);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // This tests only for zero, unlike func_80013E64, so a byte with its high bit set is still
        // decremented: 0x80 becomes 0x7F.
        if (c.V0 == 0x0)
        {
            var counter = c.V1;
            c.V0 = c.V1 - 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, counter); }
        }
        else
        {
            var counterValue = c.V1;
            c.V0 = c.V1 - 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, counterValue); }
            mem.WriteU8(c.A0 + 0xE, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 14u, c.V0); }
            c.RA = 0x80013EEC & 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 has not changed since entry, so func_80013E64 works on the same record.
            func_80013E64(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        var frameSp = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, frameSp); }
    }
}
