/*
 * Both methods forward a CD call to the runtime's LibCd, passing along the same CPU context and
 * memory they receive.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using System.Runtime.CompilerServices;

namespace Recompiled;

#pragma warning disable CS0219
#pragma warning disable CS0164
public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// NoInlining keeps each wrapper as its own method rather than letting it be merged into its
    /// callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_sync_main(CpuContext c, IMemory m) {
        LibCd.CdSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_ready_main(CpuContext c, IMemory m) {
        LibCd.CdReady(c, m);
    }
}
