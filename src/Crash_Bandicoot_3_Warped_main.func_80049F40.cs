/*
 * Dispatches on the state byte at A0+70 to one of four handlers and passes A0 through unchanged.
 * States 2 and 3 call their handler with the byte at +71 in A1. State 4 chooses between two
 * handlers by whether the byte at +72 is zero. Any other state calls nothing, including the 1 that
 * _padLoadActInfo_main writes, and simply returns. RA is kept on a 24-byte frame because each call
 * overwrites it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049F40(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint addr;
            addr = c.SP;
            c.SP -= 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addr);
            mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.V1 = mem.ReadU8(c.A0 + 70u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // State 3 is tested first, and calls func_8004A554 with A1 set to the byte at +71.
            if (c.V1 == c.V0)
            {
                addr = c.V1;
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, addr);
                c.A1 = mem.ReadU8(c.A0 + 71u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.RA = 0x80049FA4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004A554(c, m);
            }
            else
            {
                addr = c.V1;
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, addr);
                // States of 4 or more come here, but only 4 leads to a call. A state of 5 or above
                // returns at once.
                if (c.V0 == 0u)
                {
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = mem.ReadU8(c.A0 + 72u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0u)
                        {
                            c.A1 = mem.ReadU8(c.A0 + 71u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.RA = 0x80049FC8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8004A574(c, m);
                        }
                        else
                        {
                            // A non-zero byte at +72 calls func_8004A594 without reloading A1, so
                            // that handler receives the caller's A1.
                            c.RA = 0x80049FD8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8004A594(c, m);
                        }
                    }
                }
                else
                {
                    // Below 4, only state 2 does any work. States 0 and 1 return without a call.
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.A1 = mem.ReadU8(c.A0 + 71u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        c.RA = 0x80049F90u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8004A534(c, m);
                    }
                }
            }
            // Restores RA and pops the 24-byte frame. V0 is left as the handler or the comparisons
            // set it.
            c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint addr0 = c.SP;
            c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addr0);
        }
    }
}
