/*
 * Sign-extends the low A1 bits of A0 by shifting them to the top of the word and
 * arithmetic-shifting back by the same 32 - A1. The result is returned in V0, and A0 is left
 * holding the shifted value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038B2C(CpuContext c, IMemory m)
    {
        uint oldSP;
        c.V0 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        oldSP = c.V0;
        uint sub_0_0_b = c.A1;
        c.V0 = oldSP - sub_0_0_b;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, oldSP, sub_0_0_b);
        oldSP = c.V0;
        uint gpr_4_ = c.A0;
        // Both shift amounts are masked to 5 bits. A1 = 8 with A0 = 0xFF gives 0xFF000000, then
        // -1; A1 = 0 or 32 returns A0 unchanged.
        c.A0 = gpr_4_ << ((int)oldSP & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)oldSP & 31, c.A0, gpr_4_);
        oldSP = c.V0;
        uint gpr_4_0 = c.A0;
        c.V0 = (uint)((int)gpr_4_0 >> ((int)oldSP & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, (int)oldSP & 31, c.V0, gpr_4_0);
    }
}
