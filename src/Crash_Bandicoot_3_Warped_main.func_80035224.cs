/*
 * Fills a record passed in A0 and hands it, with the signed halfword at GP+678, to func_80056DAC.
 * Offsets 16 and 18 receive the high and low halves of A1. The exception is when the halfword at
 * GP+644 is 2 or more and A2 is 1; then both take the halfword at GP+656. Offset 0 receives the
 * low half of A2, and offset 4 is set to -1 before the call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035224(CpuContext c, IMemory m) {
        var rdram = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP -= 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, oldSp);
        c.V0 = (uint)(short)rdram.ReadU16(c.GP + 644U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.GP + 644U, c.V0);
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        uint value = c.V0;
        // Values below 2, negative ones included, skip the A2 check and always take the split of
        // A1.
        c.V0 = (int)c.V0 < 2 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, value);
        if (c.V0 != 0U) {
            goto L_800352A4;
        }
        rdram.WriteU32(c.SP + 16U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
        c.V0 = (uint)1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A2 != c.V0) {
            goto L_80035280;
        }
        uint a13 = c.A1;
        c.V0 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 16, c.V0, a13);
        // Offsets 16 and 18 both get the same halfword from GP+656, ignoring A1.
        c.V0 = rdram.ReadU16(c.GP + 656U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.GP + 656U, c.V0);
        rdram.WriteU16(c.V1 + 18U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 18U, c.V0);
        rdram.WriteU16(c.V1 + 16U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 16U, c.V0);
        goto L_800352CC;
    L_80035280:
        uint a12 = c.A1;
        c.V0 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 16, c.V0, a12);
        goto L_800352C4;
    L_800352A4:
        rdram.WriteU32(c.SP + 16U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
        uint value5 = c.A1;
        c.V0 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 16, c.V0, value5);
    L_800352C4:
        rdram.WriteU16(c.V1 + 16U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 16U, c.V0);
        rdram.WriteU16(c.V1 + 18U, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 18U, c.A1);
    L_800352CC:
        c.V0 = 4294967295U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = (uint)(short)rdram.ReadU16(c.GP + 678U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.GP + 678U, c.A0);
        uint value6 = c.A2;
        // For the call, A2 becomes a sign-extended halfword by shifting left 16 and then
        // arithmetic right 16, matching the halfword stored at offset 0.
        c.A1 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 16, c.A1, value6);
        rdram.WriteU16(c.V1 + 0U, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 0U, c.A2);
        // Offsets 16 and 18 are reread as signed halfwords, so func_80056DAC gets the values
        // stored on whichever path ran.
        c.A2 = (uint)(short)rdram.ReadU16(c.V1 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 16U, c.A2);
        c.A3 = (uint)(short)rdram.ReadU16(c.V1 + 18U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 18U, c.A3);
        uint value7 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, value7);
        rdram.WriteU32(c.V1 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4U, c.V0);
        c.RA = 2147701388U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80056DAC(c, m);
        c.RA = rdram.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
        uint oldSp2 = c.SP;
        c.SP = c.SP + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, oldSp2);
        return;
    }
}
