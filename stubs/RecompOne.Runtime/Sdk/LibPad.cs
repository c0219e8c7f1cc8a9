// Stand-in for the SDK's controller library: a plain stand-in with one ordinary digital pad in each
// port and no button pressed. The receive buffers read "ok, digital pad, all buttons up" (0xFF).
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibPad
{
    static uint _buffer1, _buffer2;

    // Status 0 (received), id 0x41 (digital pad, one halfword of buttons), buttons 0xFFFF (none pressed).
    static void Fill(IMemory m)
    {
        foreach (uint b in new[] { _buffer1, _buffer2 })
        {
            if (b == 0) continue;
            m.WriteU8(b, 0x00);
            m.WriteU8(b + 1, 0x41);
            m.WriteU8(b + 2, 0xFF);
            m.WriteU8(b + 3, 0xFF);
        }
    }

    /// <summary>PadInitDirect(buffer1, buffer2): the library receives into the game's buffers.</summary>
    public static void PadInitDirect(CpuContext c, IMemory m)
    {
        _buffer1 = c.A0;
        _buffer2 = c.A1;
        Fill(m);
    }

    public static void PadStartCom(CpuContext c, IMemory m) => Fill(m);

    public static void PadStopCom(CpuContext c, IMemory m) { }

    public static void PadEnableCom(CpuContext c, IMemory m) { }

    /// <summary>PadGetState(port): 2 (PadStateFindCTP1), a connected pad without extended modes.</summary>
    public static void PadGetState(CpuContext c, IMemory m)
    {
        Fill(m);
        c.V0 = 2;
    }

    /// <summary>PadInfoMode(port, term, offset): 4 (digital pad) for the current id, 0 for everything else.</summary>
    public static void PadInfoMode(CpuContext c, IMemory m) => c.V0 = c.A1 == 1 ? 4u : 0u;

    /// <summary>PadInfoAct(port, actuator, term): no actuators.</summary>
    public static void PadInfoAct(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>PadInfoComb(port, term, offset): no combinations.</summary>
    public static void PadInfoComb(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>PadSetActAlign(port, table): a digital pad takes none.</summary>
    public static void PadSetActAlign(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>PadSetMainMode(port, mode, lock): a digital pad has no other mode.</summary>
    public static void PadSetMainMode(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>PadSetAct(port, data, length): nothing to drive.</summary>
    public static void PadSetAct(CpuContext c, IMemory m) { }

    /// <summary>PadChkVsync(): no exchange is in progress.</summary>
    public static void PadChkVsync(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>PadChkMtap(port): no multitap.</summary>
    public static void PadChkMtap(CpuContext c, IMemory m) => c.V0 = 0;
}
