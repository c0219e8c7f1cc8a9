/*
 * Clears the 16-bit global at base minus 6120 to zero, the same cell _SsVmDamperOn sets to 2.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057650(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.At = 2147942400U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, (uint)c.At);
            }
            // The value written is a literal zero, which PGXP records as a store from register 0.
            ps.WriteU16(c.At - 6120U, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.At - 6120U, 0U);
            }
        }
    }
}
