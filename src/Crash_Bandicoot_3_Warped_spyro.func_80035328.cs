/*
 * Calls func_8004A7E4 on the block 12 bytes into the structure passed in A0, with 4096 in A1. The
 * word at offset 20 of that structure is raised by 1500 just for the duration of the call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Address: 0x80035328
    // Arity: 1
    // ABI: Ps1
    // Owner: Crash_Bandicoot_3_Warped_spyro

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80035328(CpuContext c, IMemory m)
    {
        // Ensure concrete ps logic.
        var s = (PSMemory)m;

        
        {
            uint entrySp = c.SP;
            c.SP = c.SP - 24u;
            if (CpuTracking) Addi(29, 29, (short)(-24), c.SP, entrySp);
        }
        s.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        uint oldS0 = c.S0;
        c.A0 = c.S0 + 12u;
        if (CpuTracking) Addi(4, 16, (short)12, c.A0, oldS0);
        s.WriteU32(c.SP + 20u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 20u, c.RA);
        // The field is raised in memory rather than in a register, so the callee sees the adjusted
        // value; for example, 200 becomes 1700 during the call.
        c.V0 = s.ReadU32(c.S0 + 20u);
        if (CpuTracking) Lw(2, c.S0 + 20u, c.V0);
        c.A1 = 4096u;
        if (CpuTracking) Const(5, c.A1);
        uint oldV0 = c.V0;
        c.V0 = c.V0 + 1500u;
        if (CpuTracking) Addi(2, 2, (short)1500, c.V0, oldV0);
        s.WriteU32(c.S0 + 20u, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 20u, c.V0);
        c.RA = 2147701584u;
        if (CpuTracking) Const(31, c.RA);
        func_8004A7E4(c, m);
        // The field is reread after the call instead of restored from a saved copy, so any change
        // the callee made survives. 1700 returns to 200, but if the callee left 1800 the result is
        // 300.
        c.V1 = s.ReadU32(c.S0 + 20u);
        if (CpuTracking) Lw(3, c.S0 + 20u, c.V1);
        uint oldV1 = c.V1;
        c.V1 = c.V1 - 1500u;
        if (CpuTracking) Addi(3, 3, (short)(-1500), c.V1, oldV1);
        s.WriteU32(c.S0 + 20u, c.V1);
        if (CpuTracking) Sw(3, c.S0 + 20u, c.V1);
        c.RA = s.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(31, c.SP + 20u, c.RA);
        c.S0 = s.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        uint exitSp = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) Addi(29, 29, (short)24, c.SP, exitSp);
        return;
}

}
