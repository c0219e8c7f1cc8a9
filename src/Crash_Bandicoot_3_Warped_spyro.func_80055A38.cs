/*
 * Scans a fixed table of eight 24-byte records in emulated memory for the first record whose byte
 * at offset 12 is zero. It returns that record's index in V0, or uint.MaxValue (-1) when every
 * record's byte is nonzero. At walks the records, V0 first holds the end address, and A0 counts
 * the index. Each register update is mirrored to Pgxp tracking when it is enabled.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80055A38(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint pgxp_anchor_1 = c.At;
        c.At = unchecked(c.At + (uint)13168);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)13168, c.At, pgxp_anchor_1);
        uint pgxp_anchor_2 = c.At;
        // The end address is the base plus 192, which is 8 records of 24 bytes; the loop stops
        // when At reaches it.
        c.V0 = unchecked(c.At + (uint)192u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 1, (short)192, c.V0, pgxp_anchor_2);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V1 = psm.ReadU8(unchecked(c.At + (uint)12u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // A zero byte marks the match, and A0 still holds its index, e.g. 2 when the third
            // record matched.
            if (c.V1 == 0u)
            {
                uint pgxp_anchor_4 = c.At;
                c.At = unchecked(c.At + (uint)24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)24, c.At, pgxp_anchor_4);
                uint pgxp_anchor_5 = c.A0;
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)0, c.V0, pgxp_anchor_5);
                return;
            }
            uint pgxp_anchor_6 = c.At;
            c.At = unchecked(c.At + (uint)24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)24, c.At, pgxp_anchor_6);
            // Reaching the end address means all eight records had a nonzero byte.
            if (c.At == c.V0)
            {
                uint pgxp_anchor_7 = c.A0;
                c.A0 = unchecked(c.A0 + (uint)1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, pgxp_anchor_7);
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            uint pgxp_anchor_3 = c.A0;
            c.A0 = unchecked(c.A0 + (uint)1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, pgxp_anchor_3);
        }
    }
}
