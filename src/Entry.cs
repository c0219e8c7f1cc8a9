/*
 * Boots the game under the runtime. It initializes the runtime and waits for a valid disc, then
 * attaches a CD controller over the opened image to memory. It registers the dispatch tables and
 * mods, loads the executable into memory, sets up the CPU context and BIOS, and calls the entry
 * address.
 */
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static class Entry
{
    public static void Run(IMemory m, string? cuePath = null, string? title = null)
    {
        RecompOne.Runtime.Runtime.Initialize(title ?? "Crash_Bandicoot_3_Warped");
        RecompOne.Runtime.Runtime.WaitForValidDisc();

        // The disc image stays open only while the dispatched call runs, and is disposed once that
        // call returns.
        using (var _disc = DiscFs.Open(cuePath ?? RecompOne.Runtime.Runtime.CdPath))
        {
            var cd = new CdController(_disc, m);
            m.SetCd(cd);

            Dispatcher.Register("main", new MainDispatchTable());
            Dispatcher.Register("spyro", new SpyroDispatchTable());
            Dispatcher.Register("warpscus", new WarpscusDispatchTable());
            ModLoader.LoadAll();

            cd.LoadToMemory("SCUS_942.44", 2147549184, 2048, 331776);

            Dispatcher.Load("main");

            var c = new CpuContext { GP = 0, SP = 2149580784 };
            c.FP = c.SP;
            c.RA = 0;
            Runtime.SetContext(c, m);
            Bios.Init(m);
            Dispatcher.Call(c, m, 2147781112);
        }
    }
}
