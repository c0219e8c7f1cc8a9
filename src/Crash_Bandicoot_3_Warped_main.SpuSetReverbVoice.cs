/*
 * Forwards the caller's A0 and A1 unchanged to _SpuSetAnyVoice, with A2 and A3 set to 204 and 205,
 * inside a 24-byte stack frame that keeps RA across the call; each register or memory write is
 * mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class Crash_Bandicoot_3_Warped_main {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SpuSetReverbVoice(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            uint sp15 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, sp15);
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A2 = 204;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.A3 = 205;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(7, c.A3);
            c.RA = 2147816072;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            _SpuSetAnyVoice(c, m);
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint sp16 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, sp16);
        }
    }
}
