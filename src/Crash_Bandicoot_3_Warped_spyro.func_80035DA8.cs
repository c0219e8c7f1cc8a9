/*
 * Works on a record passed in A0. It subtracts the record's words at offsets 12 and 16 from two
 * global words and passes both differences to func_800160B0. That result goes with the record's
 * byte at offset 70 into func_80016F04, and the signed smaller of that value and A1 becomes a
 * limit, with A1 first scaled by a global mode word. A second func_80016F04 result is compared
 * with A2, and depending on that test and on A3, func_80016FEC rewrites byte 70 from the limit. V0
 * returns 1 when the second result is at most A2, and 0 otherwise.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

using static Crash_Bandicoot_3_Warped_spyro;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments and result go through CpuContext registers. Each Pgxp call only mirrors the step
    /// before it while tracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035DA8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint tmp1 = c.SP;
        // The 40-byte frame holds RA and S0–S4 at offsets 16–36. They are restored from the same
        // slots at the end, so callers see them unchanged.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, tmp1);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // Arguments move into saved registers because the calls below overwrite A0–A3: S1 holds
        // the record, S0 the limit, S3 the threshold and S4 the flag.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 19648u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19648u, c.V1);
        // A2 is zeroed, so func_800160B0 receives 0 as its third argument.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.A0 = mem.ReadU32(c.S1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12u, c.A0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 19652u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19652u, c.V0);
        c.A1 = mem.ReadU32(c.S1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 16u, c.A1);
        // Both differences wrap as unsigned values, so a record word larger than its global reads
        // as negative in the signed compares later.
        tmp1 = c.V1;
        uint tmp2 = c.A0;
        c.A0 = tmp1 - tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp1, tmp2);
        tmp1 = c.V0;
        tmp2 = c.A1;
        c.A1 = tmp1 - tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmp1, tmp2);
        c.RA = 2147704316u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        // Byte 70 is reread before every call that takes it because A1 is not preserved across
        // calls.
        c.A1 = mem.ReadU8(c.S1 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2147704332u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016F04(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // This global mode word selects how the limit in S0 is scaled before the clamp.
        c.V1 = mem.ReadU32(c.V1 - 2348u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2348u, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // compareLimit stays true in modes 3 and 4, so the compare is redone against the scaled
        // S0. In any other mode the single unscaled compare stands.
        bool compareLimit = true;
        if (c.V1 != c.V0)
        {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                tmp1 = c.A0;
                tmp2 = c.S0;
                c.V0 = (uint)((int)tmp1 < (int)tmp2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 16, c.V0, tmp1, tmp2);
                compareLimit = false;
            }
            else
            {
                // In mode 4 this compare uses the unscaled S0, and it is redone after S0 is
                // doubled, so a limit of 10 becomes 20.
                tmp1 = c.A0;
                tmp2 = c.S0;
                c.V0 = (uint)((int)tmp1 < (int)tmp2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 16, c.V0, tmp1, tmp2);
                tmp1 = c.S0;
                c.S0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, tmp1);
            }
        }
        else
        {
            // Mode 3 adds half of S0 using an arithmetic shift: 10 becomes 15 and 7 becomes 10.
            // The 4 placed in V0 is overwritten at once.
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            tmp1 = c.S0;
            c.V0 = unchecked((uint)((int)c.S0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 1, c.V0, tmp1);
            tmp1 = c.S0;
            uint tmp3 = c.V0;
            c.S0 = tmp1 + tmp3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, tmp1, tmp3);
        }
        if (compareLimit)
        {
            tmp1 = c.A0;
            tmp2 = c.S0;
            c.V0 = (uint)((int)tmp1 < (int)tmp2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 16, c.V0, tmp1, tmp2);
        }
        // This keeps the signed smaller value. With a scaled limit of 15 and a func_80016F04
        // result of 12, S0 becomes 12.
        if (c.V0 != 0u)
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        }
        c.A1 = mem.ReadU8(c.S1 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2147704408u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second call repeats the first call's arguments, S2 and a fresh read of byte 70.
        func_80016F04(c, m);
        tmp1 = c.S3;
        tmp2 = c.V0;
        // V0 becomes 1 only when the threshold in S3 is signed-less-than the new result.
        c.V0 = (uint)((int)tmp1 < (int)tmp2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, tmp1, tmp2);
        // When the result is at most the threshold, byte 70 changes only if the flag in S4 is
        // nonzero, and V0 returns 1.
        if (c.V0 == 0u)
        {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            if (c.S4 == 0u)
            {
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            }
            else
            {
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                tmp1 = c.A2;
                // The fourth argument is half the limit plus one, so a limit of 12 gives 7.
                c.A3 = unchecked((uint)((int)c.A2 >> 1));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 6, 1, c.A3, tmp1);
                c.A1 = mem.ReadU8(c.S1 + 70u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                tmp1 = c.A3;
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, tmp1);
                c.RA = 2147704476u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016FEC(c, m);
                // Only the low byte of func_80016FEC's result is written back to byte 70.
                mem.WriteU8(c.S1 + 70u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 70u, c.V0);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // When the result is above the threshold, byte 70 is always rewritten from the same
            // limit-based arguments, and V0 returns 0.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            tmp1 = c.A2;
            c.A3 = unchecked((uint)((int)c.A2 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 6, 1, c.A3, tmp1);
            c.A1 = mem.ReadU8(c.S1 + 70u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            tmp1 = c.A3;
            c.A3 = c.A3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, tmp1);
            c.RA = 2147704440u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016FEC(c, m);
            mem.WriteU8(c.S1 + 70u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 70u, c.V0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // Saved registers are reloaded from their frame slots before SP is released.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        tmp1 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, tmp1);
    }
}
