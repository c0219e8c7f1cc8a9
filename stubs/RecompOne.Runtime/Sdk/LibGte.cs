// Stand-in for the SDK's geometry library: RotTransPers through the geometry coprocessor stand-in.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibGte
{
    /// <summary>
    /// RotTransPers(SVECTOR* v0, long* sxy, long* p, long* flag): one vertex through RTPS; stores the
    /// screen position, the depth-cue factor and the flags, and returns SZ3 / 4.
    /// </summary>
    public static void RotTransPers(CpuContext c, IMemory m)
    {
        Gte.Write(0, m.ReadU32(c.A0));                        // VXY0
        Gte.Write(1, (uint)(short)m.ReadU16(c.A0 + 4));       // VZ0
        Gte.Rtps(12, false);
        m.WriteU32(c.A1, Gte.Read(14));                       // SXY2
        m.WriteU32(c.A2, Gte.Read(8));                        // IR0
        m.WriteU32(c.A3, Gte.ReadControl(31));                // FLAG
        c.V0 = Gte.Read(19) >> 2;                             // SZ3 / 4
    }
}
