/*
 * Restores a saved CPU register set from emulated memory. RA and SP come from a block that V1
 * points to. FP, GP, T9, T8 and S7 through S0 are then reloaded from the 64-byte frame at the new
 * SP, and that frame is popped. When Pgxp.CpuTracking is on, each memory access and the final SP
 * add is reported to PgxpCpu with the MIPS register number.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#nullable disable

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043760(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory.
            PSMemory ps = (PSMemory)m;
            uint addr_0 = c.V1 + 888u;
            c.RA = ps.ReadU32(c.V1 + 888u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, addr_0, c.RA);
            uint addr_1 = c.V1;
            // SP is replaced here, so every frame offset below is relative to this loaded value,
            // not the incoming SP.
            c.SP = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(29, addr_1, c.SP);
            // This store must come before FP and S7 are reloaded below, because it uses the old FP
            // as the base and the old S7 as the value.
            ps.WriteU32(c.FP + 8u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.FP + 8u, c.S7);
            uint addr_2 = c.SP + 60u;
            c.FP = ps.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, addr_2, c.FP);
            uint addr_3 = c.SP + 56u;
            c.GP = ps.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(28, addr_3, c.GP);
            uint addr_4 = c.SP + 52u;
            c.T9 = ps.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, addr_4, c.T9);
            uint addr_5 = c.SP + 48u;
            c.T8 = ps.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, addr_5, c.T8);
            uint addr_6 = c.SP + 44u;
            c.S7 = ps.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, addr_6, c.S7);
            uint addr_7 = c.SP + 40u;
            c.S6 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, addr_7, c.S6);
            uint addr_8 = c.SP + 36u;
            c.S5 = ps.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, addr_8, c.S5);
            uint addr_9 = c.SP + 32u;
            c.S4 = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, addr_9, c.S4);
            uint addr_10 = c.SP + 28u;
            c.S3 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, addr_10, c.S3);
            uint addr_11 = c.SP + 24u;
            c.S2 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, addr_11, c.S2);
            uint addr_12 = c.SP + 20u;
            c.S1 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, addr_12, c.S1);
            uint addr_13 = c.SP + 16u;
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, addr_13, c.S0);
            uint by = c.SP;
            // Pops the frame. For example, a loaded SP of 0x801FFF00 becomes 0x801FFF40, just past
            // the highest slot read at +60.
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, by);
        }
    }
}
