/*
 * Sets up a block at 0x80073060. It calls func_80016CFC with that address and with the address 12
 * bytes into it. It then clears the words at 0x800730FC and 0x80073100 and sets the words at
 * 0x80073104 and GP+1636 to 1. Next it calls func_80030EF0 with the block address and stores the
 * returned V0 at 0x80073120. S0 and RA are kept in a 24-byte stack frame and restored before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031C6C(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint spBefore;
            spBefore = c.SP;
            // The frame holds S0 at SP+16 and RA at SP+20, and the same 24 bytes are released at
            // the end.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore);
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint s0Before;
            s0Before = c.S0;
            // S0 becomes 0x80070000 + 0x3060 = 0x80073060 and is still intact after the first
            // call, so it supplies A0 again for the second.
            c.S0 = c.S0 + 12384u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)12384, c.S0, s0Before);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            uint s0Base;
            s0Base = c.S0;
            c.A1 = c.S0 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)12, c.A1, s0Base);
            // Like a MIPS jal, RA gets the address after the call site, 0x80031C8C.
            c.RA = 2147687564u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            // Setting V0 to 1 discards whatever func_80016CFC returned.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At + 12540u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12540u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At + 12544u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12544u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At + 12548u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12548u, c.V0);
            ram.WriteU32(c.GP + 1636u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 1636u, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147687604u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80030EF0(c, m);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At + 12576u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12576u, c.V0);
            // RA and S0 are reloaded from the frame before SP is released, so the caller gets its
            // S0 back.
            c.RA = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spRestore;
            spRestore = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spRestore);
        }
    }
}
