using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Program.Tests;

// Joins the parts as src/Entry.cs does: the three tables registered, main loaded, the firmware laid
// out in memory. The dynamic-code fallback is on as src/Program.cs has it, unless a test turns it
// off to see that an address no loaded table holds is not run.
static class Machine
{
    public static PSMemory Join(PSMemory? memory = null, bool fallback = true)
    {
        var m = memory ?? new PSMemory(8388608u);
        Dispatcher.Register("main", new Recompiled.MainDispatchTable());
        Dispatcher.Register("spyro", new Recompiled.SpyroDispatchTable());
        Dispatcher.Register("warpscus", new Recompiled.WarpscusDispatchTable());
        Dispatcher.Load("main");
        Dispatcher.DynamicCodeFallback = fallback;
        Bios.Init(m);
        return m;
    }

    public static void Place(IMemory m, uint address, params uint[] words)
    {
        for (int i = 0; i < words.Length; i++) m.WriteU32(address + (uint)(i * 4), words[i]);
    }
}
