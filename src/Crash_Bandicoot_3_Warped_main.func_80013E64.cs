/*
 * Decrements the byte counter at A0+0xF when it is positive as a signed byte. When the counter
 * reaches zero and the signed halfword at A0+6 is zero, it calls func_80013F74 with the same A0
 * and then lowers the word at 0x80061A58 by one. A counter that is zero or has its high bit set is
 * left unchanged. func_80013ECC calls this after ticking its own counter at +0xE.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013E64(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        // The 24-byte frame stores only RA, which the nested call overwrites.
        c.SP = (c.SP -24u) & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, oldSp); }
        mem.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        // The byte is read twice: sign-extended for the positive test and zero-extended for the
        // decrement.
        c.V0 = (uint)((sbyte)(mem.ReadU8(c.A0 + 0xF)));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = mem.ReadU8(c.A0 + 0xF);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        if ((int)(c.V0) <= 0)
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
            mem.WriteU8(c.A0 + 0xF, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15u, c.V0); }
            var decremented = c.V0;
            // Shifting the new byte into the top bits makes the signed test treat it as an 8-bit
            // value. Since the old byte was 1 to 127, only a result of 0 passes: 1 becomes 0 and
            // runs the checks, while 5 becomes 4 and stops.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, decremented); }
            if ((int)(c.V0) <= 0)
            {
                c.V0 = (uint)((short)(mem.ReadU16(c.A0 + 0x6)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 6u, c.V0); }
                if (c.V0 == 0x0)
                {
                    c.RA = 0x80013EA4 & 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80013F74(c, m);
                    c.V1 = 0x80060000 & 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    var upperBase = c.V1;
                    c.V1 = c.V1 + 0x1030;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4144, c.V1, upperBase); }
                    // 0x80061030 + 0xA28 = 0x80061A58; this word drops by one for each counter
                    // that expires with halfword +6 at zero.
                    c.V0 = mem.ReadU32(c.V1 + 0xA28);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 2600u, c.V0); }
                    var refCount = c.V0;
                    c.V0 = c.V0 - 0x1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, refCount); }
                    mem.WriteU32(c.V1 + 0xA28, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 2600u, c.V0); }
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        var frameSp = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, frameSp); }
    }
}
