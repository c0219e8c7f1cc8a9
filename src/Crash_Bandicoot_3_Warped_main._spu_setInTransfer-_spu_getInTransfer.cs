/*
 * Keeps a one-word flag in guest memory at 2147876864 - 272, stored inverted: _spu_setInTransfer
 * writes 0 when A0 is 1 and 1 otherwise, and _spu_getInTransfer returns 1 in V0 when the stored
 * word isn't 1. A set of 1 therefore reads back as 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_setInTransfer(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V0 was just loaded with 1, so this tests whether A0 equals 1.
            if (c.A0 == c.V0) {
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At - 272u, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 272u, 0u); }
            } else {
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At - 272u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 272u, c.V0); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_getInTransfer(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 272u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 272u, c.V0); }
            var v = c.V0;
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, v); }
            var s = 0u;
            var t = c.V0;
            // Unsigned 0 < t holds for any nonzero t, so a stored 1 yields 0 and a stored 0 yields
            // 1.
            c.V0 = s < t ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 0, 2, c.V0, s, t); }
        }
    }
}
