/*
 * Turns the signed pair in A0 and A1 into a value from 0 to 256. It divides the smaller magnitude
 * by the larger, scaled by 64, and uses the quotient to index a byte table. That byte is then
 * added to or subtracted from a base chosen by the signs and relative sizes of the inputs. Work
 * passes through CpuContext registers, and each write is mirrored to PgxpCpu when Pgxp.CpuTracking
 * is set. The result is returned in V0; At, V1, A0, A1, HI and LO are also overwritten.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015FA8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            // At takes the magnitude of A0; negation is done as 0u - value, so it wraps instead of
            // throwing.
            if (unchecked((int)c.A0 >= 0)) {
                c.At = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 4, (short)0, c.At, c.A0);
            } else {
                c.At = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 4, (short)0, c.At, c.A0);
                uint prev = c.At;
                c.At = unchecked(0u - prev);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 0, 1, c.At, 0u, prev);
            }
            // V0 takes the magnitude of A1 in the same way.
            if (unchecked((int)c.A1 >= 0)) {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)0, c.V0, c.A1);
            } else {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)0, c.V0, c.A1);
                uint prev = c.V0;
                c.V0 = unchecked(0u - prev);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
            }
            // When |A0| is not larger, At already holds the smaller magnitude; otherwise the two
            // are swapped, so At ends as the minimum and V0 as the maximum. The V1 left here is
            // overwritten before it is read.
            c.V1 = unchecked(c.At - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 1, 2, c.V1, c.At, c.V0);
            if (unchecked((int)c.V1 <= 0)) {
                c.V1 = c.At;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 1, (short)0, c.V1, c.At);
            } else {
                c.V1 = c.At;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 1, (short)0, c.V1, c.At);
                c.At = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 2, (short)0, c.At, c.V0);
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0, c.V0, c.V1);
            }
            // The smaller magnitude is scaled by 64 on both paths. When the larger magnitude is
            // zero (both inputs zero), V0 is forced to 1 so the division is defined and yields 0.
            if (c.V0 != 0) {
                uint prev = c.At;
                c.At = unchecked((uint)(prev << 6));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 6, c.At, prev);
            } else {
                uint prev = c.At;
                c.At = unchecked((uint)(prev << 6));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 6, c.At, prev);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Because At is at most V0 before scaling, LO falls in 0..64 for magnitudes below
            // 2^25, and HI gets the remainder. The int.MinValue / -1 case is handled explicitly
            // because C# would throw there.
            if (c.V0 != 0u) {
                if (c.At == 0x80000000u && c.V0 == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = unchecked((uint)((int)c.At / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.At % (int)c.V0));
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(1, 2, c.HI, c.LO, c.At, c.V0, true);
            // Each sign case, split by which magnitude is larger, sets a base in V0 (0, 64, 128,
            // 192 or 256) and a flag in At. A flag of 0 adds the table byte and 1 subtracts it; of
            // the paired writes to At, only the second counts.
            if (unchecked((int)c.A0 >= 0)) {
                if (unchecked((int)c.A1 >= 0)) {
                    c.V1 = unchecked(c.A0 - c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
                    // Both inputs nonnegative: 64 - byte when A0 < A1, else 0 + byte.
                    if (unchecked((int)c.V1 < 0)) {
                        c.At = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        c.At = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.At = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    // Example: A0 = 3, A1 = -4 gives LO = 192 / 4 = 48. Since 3 - 4 < 0, base 192
                    // is added, giving 192 + table[48]. Otherwise the result is 256 - byte.
                    uint prev = c.A1;
                    c.A1 = unchecked(0u - prev);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, prev);
                    c.V1 = unchecked(c.A0 - c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
                    if (unchecked((int)c.V1 < 0)) {
                        c.At = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        c.At = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        c.V0 = 192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.At = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        c.V0 = 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            } else if (unchecked((int)c.A1 >= 0)) {
                // A0 negative, A1 nonnegative: 64 + byte when |A0| < A1, else 128 - byte.
                uint prev = c.A0;
                c.A0 = unchecked(0u - prev);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, prev);
                c.V1 = unchecked(c.A0 - c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
                if (unchecked((int)c.V1 < 0)) {
                    c.At = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.At = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            } else {
                // Both negative: 192 - byte when |A0| < |A1|, else 128 + byte.
                uint prevA0 = c.A0;
                c.A0 = unchecked(0u - prevA0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, prevA0);
                uint prevA1 = c.A1;
                c.A1 = unchecked(0u - prevA1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, prevA1);
                c.V1 = unchecked(c.A0 - c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
                if (unchecked((int)c.V1 < 0)) {
                    c.At = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.At = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // The table starts at 0x80060000 + 30616, and LO is added as a byte index, so indices
            // up to 64 are read.
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tableBase = c.V1;
            c.V1 = unchecked(tableBase + 30616u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)30616, c.V1, tableBase);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            uint tableOffset = c.V1;
            c.V1 = unchecked(tableOffset + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, tableOffset, c.A0);
            // ReadU8 zero-extends the entry, so V1 lies in 0..255.
            c.V1 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // When the flag is set, the sum is computed first and then replaced by V0 - V1, so
            // only the difference survives.
            if (c.At == 0) {
                c.At = unchecked(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 2, 3, c.At, c.V0, c.V1);
            } else {
                c.At = unchecked(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 2, 3, c.At, c.V0, c.V1);
                c.At = unchecked(c.V0 - c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 2, 3, c.At, c.V0, c.V1);
            }
            // V0 carries the result back; A0 keeps the quotient and V1 the table byte.
            c.V0 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 1, (short)0, c.V0, c.At);
            return;
        }
    }
}
