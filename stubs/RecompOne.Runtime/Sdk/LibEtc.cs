// Stand-in for the SDK's vertical-blank library: counts the console's 60 Hz vertical blanks from a
// stopwatch and waits for them in real time.
using System.Diagnostics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibEtc
{
    const long VblanksPerSecond = 60, HsyncsPerVblank = 263;
    static readonly Stopwatch Clock = Stopwatch.StartNew();
    static long _lastVblank, _lastHsync;

    static long Hsyncs => Clock.ElapsedTicks * VblanksPerSecond * HsyncsPerVblank / Stopwatch.Frequency;

    /// <summary>
    /// VSync(mode): mode &lt; 0 returns the vertical blanks since start; 1 returns the horizontal syncs
    /// since the last vertical blank; 0 waits for the next vertical blank and n &gt; 1 for the n-th
    /// after the previous call, both returning the horizontal syncs since the previous call.
    /// </summary>
    public static void VSync(CpuContext c, IMemory m)
    {
        int mode = (int)c.A0;
        long now = Hsyncs;
        if (mode < 0) { c.V0 = (uint)(now / HsyncsPerVblank); return; }
        if (mode == 1) { c.V0 = (uint)(now % HsyncsPerVblank); return; }

        long target = Math.Max(now / HsyncsPerVblank + 1, _lastVblank + Math.Max(mode, 1));
        while ((now = Hsyncs) / HsyncsPerVblank < target)
        {
            long ms = (target * HsyncsPerVblank - now) * 1000 / (VblanksPerSecond * HsyncsPerVblank);
            if (ms > 1) Thread.Sleep((int)ms - 1);
            else Thread.SpinWait(100);
        }
        _lastVblank = now / HsyncsPerVblank;
        c.V0 = (uint)(now - _lastHsync);
        _lastHsync = now;
    }
}
