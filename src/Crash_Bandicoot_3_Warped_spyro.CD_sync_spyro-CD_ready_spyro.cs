/*
 * Both methods pass the caller's CPU context and memory directly to the matching CD library call
 * and add no logic of their own.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using System.Buffers.Binary;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// NoInlining keeps this a separate call frame instead of letting callers absorb it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_sync_spyro(CpuContext c, IMemory m)
        {
            LibCd.CdSync(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_ready_spyro(CpuContext c, IMemory m)
        {
            // Any results reach callers only through c and m.
            LibCd.CdReady(c, m);
        }

    }
}
