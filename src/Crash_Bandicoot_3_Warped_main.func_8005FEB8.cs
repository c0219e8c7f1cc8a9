/*
 * Routes control by the GP register read as a signed 32-bit value. When it is positive, the shared
 * CPU context and memory go through the dispatcher to the routine at 0x80066EC0. When it is zero
 * or negative, control reaches the final dispatch.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005FEB8(CpuContext c, IMemory m)
    {
        // The cast makes the test signed, so 0x80000000 counts as negative and skips this branch.
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x80066EC0u);
            // Returning here stops any later dispatch in this method from running after the call.
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x800641C4u);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x800641D8u);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x800641ECu);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x80064290u);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x80063F24u);
            return;
        }
        Dispatcher.Call(c, m, 0u);
    }
}
