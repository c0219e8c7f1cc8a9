// Stand-in for the runtime's interrupt polling, which every guest loop calls on each pass. No guest
// loop waits for an interrupt, so it delivers none; it only ends the run when Ctrl+C asked for it.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime;

public static class Interrupts
{
    public static void Poll(CpuContext c, IMemory m)
    {
        if (Runtime.StopRequested) throw new RunEndException("stopped");
    }
}
