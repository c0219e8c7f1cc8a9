/*
 * Forwards its A0 and A1 arguments unchanged to _SpuSetAnyVoice, adding the constants 0xCA and
 * 0xCB in A2 and A3. The caller's RA is saved in a 24-byte stack frame across the call and
 * restored afterward, together with SP, so the caller sees both registers as they were.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetNoiseVoice(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint __old = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, __old);
        }
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.A2 = 0xCA;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.A3 = 0xCB;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7, c.A3);
        }
        // Sets RA as the guest call instruction would, so the callee sees the expected return
        // address.
        c.RA = 0x80057AC4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        _SpuSetAnyVoice(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint __old2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, +24, c.SP, __old2);
        }
    }
}
