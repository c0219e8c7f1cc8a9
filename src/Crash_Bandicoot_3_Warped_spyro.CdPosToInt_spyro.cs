/*
 * Converts a three-byte position at the address in A0 into one count in V0. Each byte holds two
 * packed decimal digits, decoding to m, s and f, and the result is (m*60 + s)*75 + f - 150. Every
 * step writes the MIPS-numbered registers in the CpuContext. When Pgxp.CpuTracking is on, each
 * step is also mirrored to PgxpCpu with the same register numbers (2=V0, 3=V1, 4=A0, 5=A1, 6=A2)
 * and operand values. A0, A1, A2 and V1 are overwritten.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdPosToInt_spyro(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m; // Used for direct PS memory reads.
        c.V1 = p.ReadU8(c.A0);
        // A loaded byte has no tracked value, so each load invalidates the tracking entry of its
        // destination register.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A2 = p.ReadU8(c.A0+0x1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        // Each operand is captured in a local before its register is overwritten, so the tracker
        // receives the value the operation actually read.
        var s6 = c.V1;
        // Decodes a digit pair as high*10 + low: high*4 + high gives 5*high, doubling gives
        // 10*high, then the low nibble is added, so 0x59 becomes 59. Nibbles above 9 are not
        // rejected, so 0x1A decodes to 20.
        c.A1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 3, 4, c.A1, s6);
        var t0 = c.A1;
        c.V0 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, t0);
        var v0 = c.V0;
        var t1 = c.A1;
        c.V0 = v0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, v0, t1);
        var v0_1 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0_1);
        var s6_1 = c.V1;
        c.V1 = c.V1 & 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xF, c.V1, s6_1);
        var v0_2 = c.V0;
        var v1 = c.V1;
        c.V0 = v0_2 + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_2, v1);
        var v0_3 = c.V0;
        // Multiplies the first decoded value by 60 with shifts: m*16 - m = 15m, then shifting left
        // by 2 gives 60m.
        c.A1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 4, c.A1, v0_3);
        var a1 = c.A1;
        var v0_4 = c.V0;
        c.A1 = a1 - v0_4;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, a1, v0_4);
        var a1_1 = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, a1_1);
        var a2 = c.A2;
        c.V1 = c.A2 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 4, c.V1, a2);
        var v1_1 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_1);
        var v0_5 = c.V0;
        var v1_2 = c.V1;
        c.V0 = v0_5 + v1_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_5, v1_2);
        var v0_6 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0_6);
        var a2_1 = c.A2;
        c.A2 = c.A2 & 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xF, c.A2, a2_1);
        var v0_7 = c.V0;
        var a2_2 = c.A2;
        c.V0 = v0_7 + a2_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_7, a2_2);
        var a1_2 = c.A1;
        var v0_8 = c.V0;
        // A1 now holds m*60 + s.
        c.A1 = a1_2 + v0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, a1_2, v0_8);
        var a1_3 = c.A1;
        // Scales by 75: A1*4 + A1 = 5*A1, and that value times 16 minus itself gives 75*A1.
        c.V1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, a1_3);
        var v1_3 = c.V1;
        var a1_4 = c.A1;
        c.V1 = v1_3 + a1_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v1_3, a1_4);
        var v1_4 = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1_4);
        // The third byte must be read here, while A0 still holds the base address; the next shift
        // overwrites A0.
        c.A1 = p.ReadU8(c.A0+0x2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        var v0_9 = c.V0;
        var v1_5 = c.V1;
        c.V0 = v0_9 - v1_5;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_9, v1_5);
        var a1_5 = c.A1;
        c.A0 = c.A1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 4, c.A0, a1_5);
        var a0 = c.A0;
        c.V1 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, a0);
        var v1_6 = c.V1;
        var a0_1 = c.A0;
        c.V1 = v1_6 + a0_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, v1_6, a0_1);
        var v1_7 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v1_7);
        var a1_6 = c.A1;
        c.A1 = c.A1 & 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0xF, c.A1, a1_6);
        var v1_8 = c.V1;
        var a1_7 = c.A1;
        c.V1 = v1_8 + a1_7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v1_8, a1_7);
        var v0_10 = c.V0;
        var v1_9 = c.V1;
        // V0 now holds (m*60 + s)*75 + f.
        c.V0 = v0_10 + v1_9;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_10, v1_9);
        var v0_11 = c.V0;
        // Subtracts 150, two seconds' worth at 75 per second. For example, bytes 0x01, 0x30, 0x05
        // give (60 + 30)*75 + 5 - 150 = 6605, and bytes 0x00, 0x02, 0x00 give 0.
        c.V0 = c.V0 - 0x96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFF6A), c.V0, v0_11);
    }
}
