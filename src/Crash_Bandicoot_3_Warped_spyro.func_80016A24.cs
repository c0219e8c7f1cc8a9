/*
 * Reflects a vector across a plane through the origin whose normal is another vector, using the
 * GTE for the dot products and the scaling, and reports whether it reflected. A1 points to the
 * normal and A0 to the vector to reflect, each three 32-bit words. The three words at A2 receive
 * the result and V0 is the return value. If the vector's dot with the normal is above zero it is
 * copied out unchanged with V0 = 0; otherwise the result is a − 2(a·n/|n|²)n with V0 = 1. Each
 * guarded PgxpCpu call reports the step just done to PGXP tracking.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Both paths change At, V1, A3 and T0–T3 as well as the GTE registers used; the reflecting
    /// path also changes T4, T5, LO and HI.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016A24(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.At = mem.ReadU32(c.A1 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A1 + 0, c.At);
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
        {
            // The arithmetic shift by 4 keeps each sign and puts smaller values into the GTE. The
            // scale cancels in the projection, because the normal appears squared in the divisor
            // and twice in the product.
            uint old = c.At;
            c.At = (uint)((int)c.At >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 4, c.At, old);
        }
        {
            uint old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old);
        }
        {
            uint old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, old);
        }
        // The vector is negated here, and the later At − A3 steps rely on A3, T0 and T1 holding
        // these negated components.
        c.A3 = mem.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 0, c.A3);
        c.T0 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 4, c.T0);
        c.T1 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 8, c.T1);
        {
            uint old = c.A3;
            c.A3 = 0 - c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, 0, old);
        }
        {
            uint old = c.T0;
            c.T0 = 0 - c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, 0, old);
        }
        {
            uint old = c.T1;
            c.T1 = 0 - c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, 0, old);
        }
        // Packs −x into the low half and −y into the high half of control register 0, and puts −z
        // in control register 1, so the rotation matrix's first row is the negated vector. Only
        // the low 16 bits of each component count, and the adds can't carry because T3's low half
        // is zero.
        c.T2 = c.A3 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 7, 0xFFFF, c.T2, c.A3);
        c.T3 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 8, 16, c.T3, c.T0);
        {
            uint old = c.T2;
            c.T2 = c.T2 + c.T3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 11, c.T2, old, c.T3);
        }
        Gte.WriteControl(0 + 0, c.T2);
        Gte.WriteControl(0 + 1, c.T1);
        Gte.Write(0 + 9, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 1, c.At);
        Gte.Write(0 + 10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 2, c.V0);
        Gte.Write(0 + 11, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 3, c.V1);
        // The matrix-vector multiply leaves row one times IR1–IR3 in MAC1 (register 25), which is
        // the dot of the negated vector with the shifted normal; the other rows are never read.
        Gte.MvmvaOp(0, false, 0, 3, 3);
        c.T2 = Gte.Read(0 + 25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 25, c.T2);
        Gte.Write(0 + 9, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 1, c.At);
        Gte.Write(0 + 10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 2, c.V0);
        Gte.Write(0 + 11, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 3, c.V1);
        // A non-negative dot means the point lies on or behind the plane side being tested and the
        // projection continues; V0 is set to 1 only on success.
        if ((int)c.T2 >= 0)
        {
            // V0 still holds the normal's Y, which the multiply below writes to the GTE again.
        }
        else
        {
            // Negating A3, T0 and T1 a second time restores the original vector, which is stored
            // unchanged at A2.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint old = c.A3;
                c.A3 = 0 - c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, 0, old);
            }
            {
                uint old = c.T0;
                c.T0 = 0 - c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, 0, old);
            }
            {
                uint old = c.T1;
                c.T1 = 0 - c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, 0, old);
            }
            mem.WriteU32(c.A2 + 0, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A2 + 0, c.A3);
            mem.WriteU32(c.A2 + 4, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A2 + 4, c.T0);
            mem.WriteU32(c.A2 + 8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A2 + 8, c.T1);
            return;
        }
        // SQR squares IR1–IR3 into MAC1–MAC3, so their sum in T3 is the squared length of the
        // shifted normal; a normal of (0, 4096, 0) gives (0, 256, 0) and T3 = 65536.
        Gte.Sqr(0, true);
        c.T3 = Gte.Read(0 + 25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 25, c.T3);
        c.T4 = Gte.Read(0 + 26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 26, c.T4);
        c.T5 = Gte.Read(0 + 27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 27, c.T5);
        {
            uint old = c.T3;
            c.T3 = c.T3 + c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 12, c.T3, old, c.T4);
        }
        {
            uint old = c.T3;
            c.T3 = c.T3 + c.T5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 13, c.T3, old, c.T5);
        }
        {
            // Shifting the dot by 6 gives the quotient fixed-point room; with a divisor of zero LO
            // gets all ones (1 for a negative dot) and HI the dot, as on the hardware.
            uint old = c.T2;
            c.T2 = c.T2 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 6, c.T2, old);
        }
        {
            // A zero normal gives a dot of 0, so this path runs with a zero divisor. The quotient
            // then becomes all ones, and multiplying it by the zero normal leaves the output equal
            // to the input vector, with V0 = 1.
            uint d = c.T3, n = c.T2;
            if (d != 0)
            {
                // In C#, int.MinValue / −1 throws OverflowException, so that pair is given the
                // hardware result directly.
                if (n == 0x80000000u && d == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)n / (int)d);
                    c.HI = (uint)((int)n % (int)d);
                }
            }
            else
            {
                c.LO = (int)n < 0 ? 1u : 0xFFFFFFFFu;
                c.HI = n;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(10, 11, c.HI, c.LO, n, d, true);
        }
        // IR1–IR3 get the shifted normal again and MAC1–MAC3 are cleared, so GPL's multiply-add
        // with IR0 set to the quotient gives the quotient times each component.
        Gte.Write(0 + 9, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 1, c.At);
        Gte.Write(0 + 10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 2, c.V0);
        Gte.Write(0 + 11, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 3, c.V1);
        Gte.Write(0 + 25, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(25, 0, 0);
        Gte.Write(0 + 26, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(26, 0, 0);
        Gte.Write(0 + 27, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(27, 0, 0);
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
        Gte.Write(0 + 8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 10, c.T2);
        Gte.Gpl(0, false);
        c.At = Gte.Read(0 + 25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = Gte.Read(0 + 26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = Gte.Read(0 + 27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
        {
            // Shifting right by 6 undoes the dot's scaling and leaves p, the projection of the
            // negated vector onto the normal. Take normal (0, 4096, 0) and vector (100, −200, 0):
            // the dot is 51200, 51200·64/65536 = 50, MAC2 = 12800 and p = (0, 200, 0).
            uint old = c.At;
            c.At = (uint)((int)c.At >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 6, c.At, old);
        }
        {
            uint old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old);
        }
        {
            uint old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 6, c.V1, old);
        }
        {
            // A3, T0 and T1 become p minus the negated vector, that is p + a, and adding p once
            // more gives a + 2p. In the example this is (100, 0, 0) and then (100, 200, 0), the
            // vector mirrored across y = 0.
            uint old = c.A3;
            c.A3 = c.At - c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 1, 7, c.A3, c.At, old);
        }
        {
            uint old = c.T0;
            c.T0 = c.V0 - c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 8, c.T0, c.V0, old);
        }
        {
            uint old = c.T1;
            c.T1 = c.V1 - c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 3, 9, c.T1, c.V1, old);
        }
        {
            uint old = c.At;
            c.At = c.At + c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 7, c.At, old, c.A3);
        }
        {
            uint old = c.V0;
            c.V0 = c.V0 + c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, old, c.T0);
        }
        {
            uint old = c.V1;
            c.V1 = c.V1 + c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, old, c.T1);
        }
        mem.WriteU32(c.A2 + 0, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A2 + 0, c.At);
        mem.WriteU32(c.A2 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4, c.V0);
        mem.WriteU32(c.A2 + 8, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 8, c.V1);
        // V0 = 1 tells the caller that the reflected vector was written.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
}
