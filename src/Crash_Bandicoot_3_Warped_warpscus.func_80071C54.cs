/*
 * Returns at once without touching any register or memory, so the A0 to A3 values its callers load
 * have no effect.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    /// <summary>
    /// V0 therefore comes back unchanged to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071C54(CpuContext c, IMemory m)
    {
        // @80071C54: jr $ra
        // @80071C58: nop

        return;
    }
}
