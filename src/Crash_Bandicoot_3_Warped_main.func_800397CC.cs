/*
 * Maps the low 12 bits of A0 to a signed 16-bit value from a halfword table at 0x8005C91C, using
 * quarter-range symmetry. Bit 11 decides whether the result is negated. Bit 10 decides whether the
 * table is read forward at entry (A0 & 0x3FF) or mirrored at entry 0x800 - (A0 & 0x3FF). Bits
 * above 11 are ignored, and the result is returned sign-extended in A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800397CC(CpuContext c, IMemory m) // Crash_Bandicoot_3_Warped_main
    {
        var mem = (PSMemory)m;
        uint old;

        c.A2 = 0x80060000; if(Pgxp.CpuTracking){ PgxpCpu.Lui(6, c.A2); }
        old = c.A2; c.A2 = old - 0x36E4; if(Pgxp.CpuTracking){ PgxpCpu.Addi(6, 6, unchecked((short)0xC91C), c.A2, old); }
        // Shifting left by 20 drops every bit above bit 11 and moves bit 11 into the sign bit; one
        // more shift brings bit 10 there.
        c.A3 = c.A0 << 20; if(Pgxp.CpuTracking){ PgxpCpu.Sll(7, 4, 20, c.A3, c.A0); }
        if ((int)c.A3 >= 0)
        {
            old = c.A3; c.A3 = old << 1; if(Pgxp.CpuTracking){ PgxpCpu.Sll(7, 7, 1, c.A3, old); }
            if ((int)c.A3 >= 0)
            {
                // After 21 bits of left shift in total, shifting right by 20 yields (A0 & 0x3FF) *
                // 2, the byte offset of a halfword entry.
                old = c.A3; c.A3 = old >> 20; if(Pgxp.CpuTracking){ PgxpCpu.Srl(7, 7, 20, c.A3, old); }
                old = c.A3; c.A3 = old + c.A2; if(Pgxp.CpuTracking){ PgxpCpu.Add(7, 7, 6, c.A3, old, c.A2); }
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.A3)); if(Pgxp.CpuTracking){ PgxpCpu.Lh(4, c.A3, c.A0); }
                return;
            }
            old = c.A3; c.A3 = old >> 20; if(Pgxp.CpuTracking){ PgxpCpu.Srl(7, 7, 20, c.A3, old); }
            // Mirrored read: base + 0x1000 - offset. For example, A0 = 0x401 reads offset 2 back
            // from base + 0x1000, which is entry 0x7FF.
            old = c.A3; c.A3 = c.A2 - old; if(Pgxp.CpuTracking){ PgxpCpu.Sub(7, 6, 7, c.A3, c.A2, old); }
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.A3 + 0x1000)); if(Pgxp.CpuTracking){ PgxpCpu.Lh(4, c.A3 + 0x1000, c.A0); }
            return;
        }
        old = c.A3; c.A3 = old << 1; if(Pgxp.CpuTracking){ PgxpCpu.Sll(7, 7, 1, c.A3, old); }
        if ((int)c.A3 >= 0)
        {
            old = c.A3; c.A3 = old >> 20; if(Pgxp.CpuTracking){ PgxpCpu.Srl(7, 7, 20, c.A3, old); }
            old = c.A3; c.A3 = old + c.A2; if(Pgxp.CpuTracking){ PgxpCpu.Add(7, 7, 6, c.A3, old, c.A2); }
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.A3)); if(Pgxp.CpuTracking){ PgxpCpu.Lh(4, c.A3, c.A0); }
            // With bit 11 set, the same lookup is done and its result is negated.
            old = c.A0; c.A0 = 0 - old; if(Pgxp.CpuTracking){ PgxpCpu.Sub(4, 0, 4, c.A0, 0, old); }
            return;
        }
        old = c.A3; c.A3 = old >> 20; if(Pgxp.CpuTracking){ PgxpCpu.Srl(7, 7, 20, c.A3, old); }
        old = c.A3; c.A3 = c.A2 - old; if(Pgxp.CpuTracking){ PgxpCpu.Sub(7, 6, 7, c.A3, c.A2, old); }
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.A3 + 0x1000)); if(Pgxp.CpuTracking){ PgxpCpu.Lh(4, c.A3 + 0x1000, c.A0); }
        old = c.A0; c.A0 = 0 - old; if(Pgxp.CpuTracking){ PgxpCpu.Sub(4, 0, 4, c.A0, 0, old); }
    }
}
