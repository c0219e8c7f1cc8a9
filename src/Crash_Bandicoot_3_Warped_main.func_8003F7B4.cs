/*
 * Chains calls that fill T0–T4 from memory, copies and scales Gte control registers between them,
 * and ends with the caller's RA reloaded. While RA holds each call's return address, the incoming
 * RA is kept at V1+92, and S1 is set from the stack before three of the calls. A nonzero shift
 * count at V1+236 selects an extra func_80041F18 call with shifted values, and the same count
 * later scales control registers 5–7. Every access after a call uses V1 or SP as its base, so both
 * must still address the same blocks when each callee returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>MIPS .text 0x8003F7B4</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F7B4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // RA is overwritten with a return address before every call below, so the incoming value
        // is parked at V1+92 until it is read back just before the final shifts.
        ram.WriteU32(c.V1 + 92, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)CpuGpr.RA, c.V1 + 92, c.RA); }
        c.S1 = ram.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.S1, c.SP + 104, c.S1); }
        c.RA = 0x8003F7C0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_8003F944(c, m);
        // The pointer at SP+20 is read after func_8003F944 returns, and five consecutive words at
        // its target fill T0–T4 for func_80041F18.
        c.T8 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T8, c.SP + 20, c.T8); }
        c.T0 = ram.ReadU32(c.T8 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T0, c.T8, c.T0); }
        c.T1 = ram.ReadU32(c.T8 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T1, c.T8 + 4, c.T1); }
        c.T2 = ram.ReadU32(c.T8 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T2, c.T8 + 8, c.T2); }
        c.T3 = ram.ReadU32(c.T8 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T3, c.T8 + 12, c.T3); }
        c.T4 = ram.ReadU32(c.T8 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T4, c.T8 + 16, c.T4); }
        c.RA = 0x8003F7E0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_80041F18(c, m);
        // The first func_8003F8A4 call gets S1 from SP+100, while the second one gets it from
        // SP+104.
        c.S1 = ram.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.S1, c.SP + 100, c.S1); }
        c.RA = 0x8003F7E8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_8003F8A4(c, m);
        c.A0 = ram.ReadU32(c.V1 + 236);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.A0, c.V1 + 236, c.A0); }
        // A zero count skips the second func_80041F18 call entirely. Otherwise 0x1000 is shifted
        // right by the count modulo 32 into T0, T2 and T4, with T1 and T3 zeroed. A count of 2
        // gives 0x400 in each, and a count of 33 behaves like 1, giving 0x800.
        if (c.A0 == 0) {
            c.T0 = 0x00001000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.T0, c.T0); }
        } else {
            c.T0 = 0x00001000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.T0, c.T0); }
            var a0_0043 = c.A0;
            var t0_0044 = c.T0;
            c.T0 = unchecked((uint)((int)t0_0044 >> ((int)a0_0043 & 31)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.T0, (int)CpuGpr.T0, (int)a0_0043 & 31, c.T0, t0_0044); }
            c.T1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.T1, c.T1); }
            c.T2 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)CpuGpr.T2, (int)CpuGpr.T0, c.T2); }
            c.T3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.T3, c.T3); }
            c.T4 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)CpuGpr.T4, (int)CpuGpr.T0, c.T4); }
            c.RA = 0x8003F810u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
            func_80041F18(c, m);
        }
        // Control registers 0–4 are read into T0–T4 and written to 8–12, copying the five words.
        // The Gte reads carry no tracked value, so the tracking entry of each destination register
        // is invalidated.
        c.T0 = (uint)RecompOne.Runtime.Gte.ReadControl(0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.T0); }
        c.T1 = (uint)RecompOne.Runtime.Gte.ReadControl(1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.T1); }
        c.T2 = (uint)RecompOne.Runtime.Gte.ReadControl(2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.T2); }
        c.T3 = (uint)RecompOne.Runtime.Gte.ReadControl(3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.T3); }
        c.T4 = (uint)RecompOne.Runtime.Gte.ReadControl(4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.T4); }
        RecompOne.Runtime.Gte.WriteControl(8, c.T0);
        RecompOne.Runtime.Gte.WriteControl(9, c.T1);
        RecompOne.Runtime.Gte.WriteControl(10, c.T2);
        // The loads are interleaved with the remaining control writes. T8 first takes the word at
        // V1+96, then the word 16 bytes into the block it addresses, and T0–T4 get the five words
        // at that second address for func_80041FBC.
        c.T8 = ram.ReadU32(c.V1 + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T8, c.V1 + 96, c.T8); }
        RecompOne.Runtime.Gte.WriteControl(11, c.T3);
        c.T8 = ram.ReadU32(c.T8 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T8, c.T8 + 16, c.T8); }
        RecompOne.Runtime.Gte.WriteControl(12, c.T4);
        c.T0 = ram.ReadU32(c.T8 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T0, c.T8, c.T0); }
        c.T1 = ram.ReadU32(c.T8 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T1, c.T8 + 4, c.T1); }
        c.T2 = ram.ReadU32(c.T8 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T2, c.T8 + 8, c.T2); }
        c.T3 = ram.ReadU32(c.T8 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T3, c.T8 + 12, c.T3); }
        c.T4 = ram.ReadU32(c.T8 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.T4, c.T8 + 16, c.T4); }
        c.RA = 0x8003F858u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_80041FBC(c, m);
        c.S1 = ram.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.S1, c.SP + 104, c.S1); }
        c.RA = 0x8003F860u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_8003F8A4(c, m);
        c.RA = 0x8003F868u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_80041FD8(c, m);
        // A0 is passed as the address V1+32 itself, not as a value loaded from it.
        var v1_008F = c.V1;
        c.A0 = unchecked(c.V1 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)CpuGpr.A0, (int)CpuGpr.V1, 32, c.A0, v1_008F); }
        c.RA = 0x8003F874u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const((int)CpuGpr.RA, c.RA); }
        func_80042058(c, m);
        // The shift count at V1+236 is reloaded here, after the calls, so if they changed it, the
        // new value is the one used for the final shifts.
        c.A0 = ram.ReadU32(c.V1 + 236);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.A0, c.V1 + 236, c.A0); }
        c.RA = ram.ReadU32(c.V1 + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)CpuGpr.RA, c.V1 + 92, c.RA); }
        c.T8 = (uint)RecompOne.Runtime.Gte.ReadControl(5);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.T8); }
        c.A1 = (uint)RecompOne.Runtime.Gte.ReadControl(6);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.A1); }
        c.A2 = (uint)RecompOne.Runtime.Gte.ReadControl(7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)CpuGpr.A2); }
        var a0_0092 = c.A0;
        var t8_0093 = c.T8;
        // Control registers 5–7 are shifted right arithmetically by the count modulo 32 and
        // written back. A count of 1 turns -100 into -50 and 7 into 3, and a count of 0 writes
        // them back unchanged.
        c.T8 = unchecked((uint)((int)t8_0093 >> ((int)a0_0092 & 31)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.T8, (int)CpuGpr.T8, (int)a0_0092 & 31, c.T8, t8_0093); }
        var a0_0096 = c.A0;
        var a1_0097 = c.A1;
        c.A1 = unchecked((uint)((int)a1_0097 >> ((int)a0_0096 & 31)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.A1, (int)CpuGpr.A1, (int)a0_0096 & 31, c.A1, a1_0097); }
        var a0_009A = c.A0;
        var a2_009B = c.A2;
        c.A2 = unchecked((uint)((int)a2_009B >> ((int)a0_009A & 31)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra((int)CpuGpr.A2, (int)CpuGpr.A2, (int)a0_009A & 31, c.A2, a2_009B); }
        RecompOne.Runtime.Gte.WriteControl(5, c.T8);
        RecompOne.Runtime.Gte.WriteControl(6, c.A1);
        RecompOne.Runtime.Gte.WriteControl(7, c.A2);
    }
}
