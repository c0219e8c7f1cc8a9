/*
 * Reads a 16-bit field from one 16-byte table entry and stores it at a caller-given address: A0
 * picks the entry, A1 is the destination, and the table base comes from a fixed memory word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuGetVoiceEnvelope(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 324, c.V0);
        }
        uint __old = c.A0;
        // Entry size is 16 bytes: for A0 = 3 the field is read at base + 48 + 12 = base + 60.
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 4, c.A0, __old);
        }
        uint __old2 = c.A0;
        uint __old3 = c.V0;
        c.A0 = __old2 + __old3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 4, 2, c.A0, __old2, __old3);
        }
        c.V0 = mem.ReadU16(c.A0 + 0xC);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 0xC, c.V0);
        }
        mem.WriteU16(c.A1, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1, c.V0);
        }
    }
}
