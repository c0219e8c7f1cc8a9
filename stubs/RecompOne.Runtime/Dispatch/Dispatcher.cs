// Stand-in for the runtime's dispatcher: it keeps the registered dispatch tables, knows which are
// loaded, and runs the routine at a guest address. The firmware's function tables (0xA0, 0xB0, 0xC0)
// go to the firmware stand-in; any other address runs through the interpreter when the dynamic-code
// fallback is on, and is an error when it is off.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public static class Dispatcher
{
    static readonly Dictionary<string, IOverlay> Registered = new();
    static readonly List<IOverlay> Loaded = new();
    static Dictionary<uint, Action<CpuContext, IMemory>> _routines = new();

    public static bool DynamicCodeFallback { get; set; }

    public static void Register(string name, IOverlay table)
    {
        if (Registered.Remove(name, out var old) && Loaded.Remove(old)) Rebuild();
        Registered[name] = table;
    }

    public static void Load(string name)
    {
        if (!Registered.TryGetValue(name, out var table))
            throw new RunEndException($"no dispatch table named '{name}' is registered");
        Activate(table);
    }

    public static void Call(CpuContext c, IMemory m, uint address)
    {
        if (_routines.TryGetValue(address, out var routine)) routine(c, m);
        else if (IsFirmwareTable(address)) Bios.CallFunction(c, m, address);
        else if (DynamicCodeFallback) Interpreter.R3000A.Run(c, m, address);
        else throw new RunEndException($"no translated routine at 0x{address:X8} and the dynamic-code fallback is off");
    }

    internal static bool Holds(uint address) => _routines.ContainsKey(address) || IsFirmwareTable(address);

    // A read of an overlay's first sector to its Base loads its table; the same Base read from
    // another sector means other code now stands there, so the table goes.
    internal static void NotifyRead(int lba, uint address)
    {
        foreach (var table in Registered.Values)
        {
            if (table.LbaStart < 0 || table.Base != address) continue;
            if (table.LbaStart == lba) Activate(table);
            else if (Loaded.Remove(table)) Rebuild();
        }
    }

    // The firmware's LoadExec: the table whose image starts at that sector takes the place of the
    // loaded tables whose addresses it overlaps.
    internal static bool SwitchTo(int lba)
    {
        var table = Registered.Values.FirstOrDefault(t => t.LbaStart >= 0 && t.LbaStart == lba);
        if (table == null) return false;
        Activate(table);
        return true;
    }

    static bool IsFirmwareTable(uint address) => address is 0xA0 or 0xB0 or 0xC0;

    static void Activate(IOverlay table)
    {
        if (Loaded.Contains(table)) return;
        var (start, end) = Range(table);
        Loaded.RemoveAll(t => { var (s, e) = Range(t); return s < end && start < e; });
        Loaded.Add(table);
        Rebuild();
    }

    // An overlay covers Base to Base + Size; a table that declares no size covers its own keys.
    static (ulong Start, ulong End) Range(IOverlay table) =>
        table.Size > 0
            ? (table.Base, (ulong)table.Base + table.Size)
            : (table.Functions.Keys.Min(), (ulong)table.Functions.Keys.Max() + 1);

    static void Rebuild()
    {
        var routines = new Dictionary<uint, Action<CpuContext, IMemory>>();
        foreach (var table in Loaded)
            foreach (var (address, routine) in table.Functions) routines[address] = routine;
        _routines = routines;
    }
}
