/*
 * Searches a table of up to 128 entries, each 44 bytes, starting at 0x80070104, for an entry whose
 * first word equals A0 and whose string at entry offset 8 matches the string at A1 through strcmp.
 * It returns the matching index plus one in V0, or -1 when no entry matches, the limit is reached,
 * or a zero key word ends the table. Callee-saved registers and RA are spilled to a 40-byte frame
 * and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80062190(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m; // PlayStation-specific.
            { uint a = c.SP; c.SP = c.SP - 40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, a); }
            psm.WriteU32(c.SP + 28U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            // S3 holds the key and S4 the string pointer, because A0 and A1 are overwritten for
            // each strcmp call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            psm.WriteU32(c.SP + 32U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32U, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            psm.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            c.S0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            psm.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            // S2 points to the string field of entry 0, which is the table base plus 8.
            c.S2 = 0x80070000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            { uint a = c.S2; c.S2 = c.S2 + 268; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)268, c.S2, a); }
            psm.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            c.S1 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            psm.WriteU32(c.SP + 36U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36U, c.RA);
            bool found = false;
            do {
                Interrupts.Poll(c, m);
                c.At = 0x80070000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                { uint a = c.At; uint b = c.S1; c.At = a + b; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, a, b); }
                c.V0 = psm.ReadU32(c.At + 260U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 260U, c.V0);
                // A zero key word marks the end of the table, and the function then returns -1.
                if (c.V0 == 0) break;
                if (c.V0 != c.S3) {
                    c.A0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                } else {
                    c.A0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // RA is set to the address strcmp would return to, as on the original
                    // hardware.
                    c.RA = 0x800621ECU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    strcmp(c, m);
                    // Only a zero result counts as a match. For example, a match at index 2
                    // returns 3.
                    if (c.V0 == 0) {
                        { uint a = c.S2; c.S2 = c.S2 + 44; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)44, c.S2, a); }
                        { uint a = c.S0; c.V0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, a); }
                        found = true;
                        break;
                    }
                }
                { uint a = c.S2; c.S2 = c.S2 + 44; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)44, c.S2, a); }
                { uint a = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, a); }
                // The signed comparison caps the scan at 128 entries.
                c.V0 = (uint)((int)c.S0 < 128 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)128, c.V0, c.S0);
                { uint a = c.S1; c.S1 = c.S1 + 44; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)44, c.S1, a); }
                if (c.V0 == 0) break;
            } while (true);
            // Both the end marker and the limit arrive here without a match.
            if (!found) {
                c.V0 = unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.RA = psm.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36U, c.RA);
            c.S4 = psm.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            c.S3 = psm.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            c.S2 = psm.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            c.S1 = psm.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = psm.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            { uint a = c.SP; c.SP = c.SP + 40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, a); }
        }
    }
}
