/*
 * Resets the record addressed by A0: zeroes the bytes at offsets 75 and 65 and the word at 8, then
 * fills the halfword at 52 with ones.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FBD8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            mem.WriteU8(c.A0 + 75u, 0);
            // When tracking is on, each store also updates PGXP's shadow for that address.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 75u, 0u);
            mem.WriteU8(c.A0 + 65u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 65u, 0u);
            mem.WriteU32(c.A0 + 8u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8u, 0u);
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            // At 0xFFFFFFFF truncates to 0xFFFF here.
            mem.WriteU16(c.A0 + 52u, (ushort)c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(1, c.A0 + 52u, c.At);
        }
    }
}
