/*
 * Rewinds the object at p (A0) to its start. It clears the index word at p+20, sets the word at p
 * to -256 (whole part -1), has func_8006EE04 step one unit from there, and then forces the word at
 * p to 0. V0 is returned as func_8006EE04 left it, since nothing after that call writes V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_warpscus {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006EDCC(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory) m;
            uint t_0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) -24, c.SP, t_0);
            }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // -256 is one unit below zero, so a counted step in func_8006EE04, which adds 256,
            // lands exactly on 0.
            c.V0 = 4294967040u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.A1 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            ram.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            // Setting the index to zero makes the step start from the first table entry.
            ram.WriteU32(c.S0 + 20u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 20u, 0u);
            }
            c.RA = 2147937776u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8006EE04(c, m);
            // The word at p ends as 0 even when the step reached the table's end without finding a
            // counted entry.
            ram.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            c.RA = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint t_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) 24, c.SP, t_1);
            }
        }

    }
}
