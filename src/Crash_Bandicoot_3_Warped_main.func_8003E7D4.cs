/*
 * Reads three 32-bit values from the block at S2, optionally scales each by the matching word of
 * the block at S3 in 12-bit fixed point, and stores the results at S0+20, +24 and +28. It then
 * checks whether the low halves of the first two results, ORed with the third, equal 4096. If they
 * do, it copies GTE control registers 0–4 into S0+0..16; otherwise it calls func_80041F18 and
 * stores what that leaves in T0–T4 there. Both exits reload S0–S3 and RA from the stack and
 * release a 20-byte frame; PgxpCpu mirrors each step by MIPS register number (8 = T0) when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E7D4(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory cs = (PSMemory)m;
        c.T0 = cs.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 0, c.T0);
        c.T2 = cs.ReadU32(c.S2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S2 + 4, c.T2);
        c.T4 = cs.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S2 + 8, c.T4);
        // A zero S3 means no scale block, so the three loaded values pass through unchanged.
        if (c.S3 == (0u)) {
            c.T1 = (uint)(0);
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        } else {
        // T1 is zero on both branches before the later test.
        c.T1 = (uint)(0);
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.T9 = cs.ReadU32(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.S3 + 0, c.T9);
        {
            uint __m0 = c.T9;
            uint __m1 = c.T0;
            // Only the low 32 bits are kept in LO, where signed and unsigned products agree; the
            // arithmetic shift below then reads them as a signed 20.12 value, e.g. 8192 * 2048 =
            // 16777216, and 16777216 >> 12 = 4096.
            ulong __m = ((ulong)__m0) * ((ulong)__m1);
            c.LO = (uint)__m;
            c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 8, c.HI, c.LO, __m0, __m1, false);
        }
        c.T9 = cs.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.S3 + 4, c.T9);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        {
            uint __old = c.T0;
            // Shifting right by 12 divides by 4096, rounding toward negative infinity, so -1 stays
            // -1 rather than becoming 0.
            c.T0 = (uint)unchecked((int)c.T0 >> (int)(12 % 32));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 12, c.T0, __old);
        }
        {
            uint __m0 = c.T9;
            uint __m1 = c.T2;
            ulong __m = ((ulong)__m0) * ((ulong)__m1);
            c.LO = (uint)__m;
            c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 10, c.HI, c.LO, __m0, __m1, false);
        }
        c.T9 = cs.ReadU32(c.S3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.S3 + 8, c.T9);
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
        {
            uint __old = c.T2;
            c.T2 = (uint)unchecked((int)c.T2 >> (int)(12 % 32));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, 12, c.T2, __old);
        }
        {
            uint __m0 = c.T9;
            uint __m1 = c.T4;
            ulong __m = ((ulong)__m0) * ((ulong)__m1);
            c.LO = (uint)__m;
            c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 12, c.HI, c.LO, __m0, __m1, false);
        }
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
        {
            uint __old = c.T4;
            c.T4 = (uint)unchecked((int)c.T4 >> (int)(12 % 32));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 12, 12, c.T4, __old);
        }
        }
        // The values are stored whole, before the masking below.
        cs.WriteU32(c.S0 + 20, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 20, c.T0);
        cs.WriteU32(c.S0 + 24, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 24, c.T2);
        cs.WriteU32(c.S0 + 28, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S0 + 28, c.T4);
        {
            uint __s = c.T0;
            // Only the low 16 bits of T0 and T2 take part in the test, while T4 is used whole.
            c.T0 = c.T0 & unchecked((uint)(65535));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, unchecked((ushort)65535), c.T0, __s);
        }
        {
            uint __s = c.T2;
            c.T2 = c.T2 & unchecked((uint)(65535));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, unchecked((ushort)65535), c.T2, __s);
        }
        {
        uint __a = c.T0;
        uint __b = c.T2;
        c.T8 = __a | __b;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 8, 10, c.T8, __a, __b);
        }
        {
        uint __a = c.T8;
        uint __b = c.T4;
        c.T8 = __a | __b;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 12, c.T8, __a, __b);
        }
        c.T9 = (uint)(4096);
        if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
        // The test passes only when each masked value is 0 or 4096 and at least one is 4096. For
        // example, 4096, 4096, 4096 gives 4096 and reads the GTE, while 8192, 4096, 4096 gives
        // 0x3000 and takes the call path.
        if (c.T8 == (c.T9)) {
            c.T3 = (uint)(0);
            if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        } else {
        c.T3 = (uint)(0);
        if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        // RA is set to the return address before the call, as a MIPS jal would set it.
        c.RA = 2147739732;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80041F18(c, m);
        // These stores take whatever func_80041F18 leaves in T0–T4; T1 and T3 are still zero only
        // if that call does not write them.
        cs.WriteU32(c.S0, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 0, c.T0);
        cs.WriteU32(c.S0 + 4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 4, c.T1);
        cs.WriteU32(c.S0 + 8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 8, c.T2);
        cs.WriteU32(c.S0 + 12, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0 + 12, c.T3);
        cs.WriteU32(c.S0 + 16, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S0 + 16, c.T4);
        // Stack slots 0–12 hold S0–S3 and slot 16 holds RA, and adding 20 to SP releases the
        // frame. The stores through S0 above must come first, because S0 is reloaded here.
        c.RA = cs.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        c.S0 = cs.ReadU32(c.SP + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0, c.S0);
        c.S1 = cs.ReadU32(c.SP + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 4, c.S1);
        c.S2 = cs.ReadU32(c.SP + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 8, c.S2);
        c.S3 = cs.ReadU32(c.SP + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 12, c.S3);
        {
            uint __s = c.SP;
            c.SP = (uint)(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 20, c.SP, __s);
        }
        return;
        }
        // These values come from the GTE rather than from tracked CPU registers, so PGXP drops its
        // data for T0–T4 instead of recording a load.
        c.T0 = Gte.ReadControl(0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = Gte.ReadControl(1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = Gte.ReadControl(2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = Gte.ReadControl(3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = Gte.ReadControl(4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // The layout at S0+0..16 matches the call path, so later readers see the same five words
        // either way.
        cs.WriteU32(c.S0, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 0, c.T0);
        cs.WriteU32(c.S0 + 4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 4, c.T1);
        cs.WriteU32(c.S0 + 8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 8, c.T2);
        cs.WriteU32(c.S0 + 12, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0 + 12, c.T3);
        cs.WriteU32(c.S0 + 16, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S0 + 16, c.T4);
        // This is the same epilogue as the call path, run after the S0 stores for the same reason.
        c.RA = cs.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        c.S0 = cs.ReadU32(c.SP + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0, c.S0);
        c.S1 = cs.ReadU32(c.SP + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 4, c.S1);
        c.S2 = cs.ReadU32(c.SP + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 8, c.S2);
        c.S3 = cs.ReadU32(c.SP + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 12, c.S3);
        {
            uint __s = c.SP;
            c.SP = (uint)(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 20, c.SP, __s);
        }
        return;
    }
}
