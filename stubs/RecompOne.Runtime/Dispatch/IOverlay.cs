// Stand-in for the runtime's dispatch-table contract. Only Functions is required: the main table
// implements nothing else, so the overlay facts have defaults that mean "not an overlay".
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public interface IOverlay
{
    IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
    string Name => "";
    int LbaStart => -1;
    uint Base => 0;
    uint Size => 0;
}
