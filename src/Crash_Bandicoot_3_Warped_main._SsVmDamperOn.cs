/*
 * Stores the value 2 into the 16-bit global at base minus 6120, the same cell func_80057650 clears
 * to zero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsVmDamperOn(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // The store itself is a single halfword write, and it is mirrored to PgxpCpu when
            // tracking is on.
            c.V0 = 2U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, 2U);
            }
            c.At = 2147942400U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, (uint)c.At);
            }
            ps.WriteU16(c.At - 6120U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.At - 6120U, (uint)c.V0);
            }
        }
    }
}
