/*
 * Claims the lowest clear bit of a 32-bit mask word at 0x80070000 - 10264 (0x8006D7E8), fills all
 * 37 words from 0x8006D750 to 0x8006D7E0 with fixed addresses, and then calls _SsInitSoundSep once
 * per pass. Each pass gets the claimed index, the pass number, the sign-extended low half of A1,
 * and a pointer that starts at A0 and is advanced by each call's result. If the mask is all ones,
 * it calls func_80048110 with a fixed address and returns -1. A -1 result from any _SsInitSoundSep
 * call also returns -1 at once. Otherwise V0 returns the claimed index.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
        /// <summary>
        /// Uses the MIPS calling convention over CpuContext: inputs in A0–A2, result in V0, S0–S5
        /// and RA preserved through a 56-byte stack frame. m must be a PSMemory, or the cast below
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsSepOpen(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // rov keeps the old SP only so the PGXP tracker receives the source value of the stack
            // adjustment.
            uint rov = c.SP;
            // Saved registers sit at SP offsets 24 through 48 and are reloaded from the same
            // offsets at L_0004F178 before SP is raised by 56 again.
            c.SP = c.SP - 56;
        // Each Pgxp.CpuTracking guard mirrors the operation just before it, using MIPS register
        // numbers (29 is SP, 20 is S4, 4 is A0, 31 is RA), so keep every guard paired with its
        // operation when editing.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, rov);
            ps.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            // S4 carries the first argument, the running pointer passed as A3 to every
            // _SsInitSoundSep call and advanced by each result.
            c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            ps.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
            // S5 will hold the claimed bit index and is also the source of the return value on
            // success.
            c.S5 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Reads the mask word at 0x8006D7E8; the scan below skips every bit that is already
            // set in it.
            c.V1 = ps.ReadU32((c.V1 - 10264));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10264, c.V1);
            // -1 means all 32 bits are set, so there is no clear bit to claim and the method takes
            // the failure path.
            c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
            ps.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            ps.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            ps.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // The S0 store is repeated in both paths, so S0 is saved whether or not the branch is
            // taken and before S0 is changed anywhere.
            if (c.V1 != c.V0) {
            ps.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
                goto L_0004F170;
            }
            ps.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // Full-mask path: A0 = 0x80010000 + 4040 = 0x80010FC8 is passed to func_80048110, and
            // then the method returns -1 without writing the table or the mask.
            c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint ror = c.A0;
            c.A0 = c.A0 + 4040;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4040, c.A0, ror);
            // RA is set to the return address the MIPS call would have left, so the callee and the
            // tracker see the same RA as on hardware.
            c.RA = 0x80053460;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048110(c, m);
        L_0004F16C:
            Poll(c, m);
            // Shared -1 exit, reached both from the full-mask path and when a _SsInitSoundSep call
            // returns -1.
            c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_0004F178;
        L_0004F170:
            c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A3 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.T0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // Writes 17 addresses in the 0x8005xxxx range to words 0x80070000 - 10416 through -
            // 10352. Together with the 20 that follow, every one of the 37 words from 0x8006D750
            // to 0x8006D7E0 is rewritten on each call that passes the mask check.
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roD = c.V0;
            c.V0 = c.V0 + 18588;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18588, c.V0, roD);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10416), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10416, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roE = c.V0;
            c.V0 = c.V0 + 18800;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18800, c.V0, roE);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10412), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10412, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roF = c.V0;
            c.V0 = c.V0 + 18124;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18124, c.V0, roF);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10404), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10404, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roG = c.V0;
            c.V0 = c.V0 + 17380;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17380, c.V0, roG);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The stores are not in address order: - 10408 follows - 10404, and - 10392 is written
            // last in this group. Each slot is still written exactly once.
            ps.WriteU32((c.At - 10408), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10408, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roH = c.V0;
            c.V0 = c.V0 + 17556;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17556, c.V0, roH);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10400), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10400, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roI = c.V0;
            c.V0 = c.V0 + 14228;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14228, c.V0, roI);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10396), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10396, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roJ = c.V0;
            c.V0 = c.V0 + 15412;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15412, c.V0, roJ);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10388), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10388, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roK = c.V0;
            c.V0 = c.V0 + 15620;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15620, c.V0, roK);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10384), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10384, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roL = c.V0;
            c.V0 = c.V0 + 15820;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15820, c.V0, roL);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10380), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10380, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roM = c.V0;
            c.V0 = c.V0 + 16052;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16052, c.V0, roM);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10376), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10376, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roN = c.V0;
            c.V0 = c.V0 + 16356;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16356, c.V0, roN);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10372), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10372, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roO = c.V0;
            c.V0 = c.V0 + 16660;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16660, c.V0, roO);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10368), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10368, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roP = c.V0;
            c.V0 = c.V0 + 16968;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16968, c.V0, roP);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10364), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10364, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roQ = c.V0;
            c.V0 = c.V0 + 17080;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17080, c.V0, roQ);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10360), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10360, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roR = c.V0;
            c.V0 = c.V0 + 16220;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16220, c.V0, roR);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10356), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10356, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roS = c.V0;
            c.V0 = c.V0 + 17192;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17192, c.V0, roS);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10352), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10352, c.V0);
            c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roT = c.V0;
            c.V0 = c.V0 + 14348;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14348, c.V0, roT);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Fills - 10392, the one word left between - 10396 and - 10388, completing the first
            // 17 slots.
            ps.WriteU32((c.At - 10392), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10392, c.V0);
            // The next 20 slots, - 10348 up to - 10272 in steps of 4, receive 0x80030000 + 12072
            // up to + 12224 in steps of 8. For example, they start 0x80032F28, 0x80032F30 and end
            // at 0x80032FC0.
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roU = c.V0;
            c.V0 = c.V0 + 12072;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12072, c.V0, roU);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10348), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10348, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roV = c.V0;
            c.V0 = c.V0 + 12080;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12080, c.V0, roV);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10344), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10344, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roW = c.V0;
            c.V0 = c.V0 + 12088;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12088, c.V0, roW);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10340), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10340, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roX = c.V0;
            c.V0 = c.V0 + 12096;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12096, c.V0, roX);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10336), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10336, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roY = c.V0;
            c.V0 = c.V0 + 12104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12104, c.V0, roY);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10332), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10332, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint roZ = c.V0;
            c.V0 = c.V0 + 12112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12112, c.V0, roZ);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10328), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10328, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint raa = c.V0;
            c.V0 = c.V0 + 12120;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12120, c.V0, raa);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10324), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10324, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rab = c.V0;
            c.V0 = c.V0 + 12128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12128, c.V0, rab);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10320), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10320, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rac = c.V0;
            c.V0 = c.V0 + 12136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12136, c.V0, rac);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10316), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10316, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rad = c.V0;
            c.V0 = c.V0 + 12144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12144, c.V0, rad);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10312), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10312, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rae = c.V0;
            c.V0 = c.V0 + 12152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12152, c.V0, rae);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10308), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10308, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint raf = c.V0;
            c.V0 = c.V0 + 12160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12160, c.V0, raf);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10304), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10304, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rag = c.V0;
            c.V0 = c.V0 + 12168;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12168, c.V0, rag);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10300), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10300, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rah = c.V0;
            c.V0 = c.V0 + 12176;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12176, c.V0, rah);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10296), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10296, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rai = c.V0;
            c.V0 = c.V0 + 12184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12184, c.V0, rai);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10292), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10292, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint raj = c.V0;
            c.V0 = c.V0 + 12192;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12192, c.V0, raj);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10288), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10288, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint rak = c.V0;
            c.V0 = c.V0 + 12200;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12200, c.V0, rak);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10284), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10284, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ral = c.V0;
            c.V0 = c.V0 + 12208;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12208, c.V0, ral);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10280), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10280, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ram = c.V0;
            c.V0 = c.V0 + 12216;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12216, c.V0, ram);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10276), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10276, c.V0);
            c.V0 = 0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ran = c.V0;
            c.V0 = c.V0 + 12224;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12224, c.V0, ran);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10272), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10272, c.V0);
        L_0004F2EC:
            Poll(c, m);
            uint rao = c.A0;
            uint rap = c.T0;
            // 1 << A0 selects a single bit, so a nonzero V0 after the AND means that index is
            // already set.
            c.V0 = rap << ((int)rao & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)rao & 31, c.V0, rap);
            uint raq = c.V1;
            uint rar = c.V0;
            c.V0 = raq & rar;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, raq, rar);
            // Bit set: A3 is still 0 on this path, so V0 becomes 0 and the scan moves on to the
            // next index.
            if (c.V0 != 0) {
                uint ras = c.A3;
                c.V0 = c.A3 & 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, ras);
            } else {
                // Bit clear: records the index in S5 and sets A3 = 1, so V0 is 1 and the loop
                // exits.
                uint rat = c.A3;
                c.V0 = c.A3 & 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, rat);
                c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
                c.A3 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                uint rau = c.A3;
                c.V0 = c.A3 & 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, rau);
            }
            if (c.V0 != 0) goto L_0004F35C;
            uint rav = c.A0;
            c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, rav);
            goto L_0004F2EC;
        L_0004F35C:
            uint raw = c.A0;
            c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, raw);
            uint rax = c.S5;
            // Index << 16 is kept in S3 so each pass can recover the index with an arithmetic
            // shift right by 16.
            c.A0 = c.S5 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 16, c.A0, rax);
            c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The mask is read from memory again, not reused from V1. Bit S5 is then ORed in and
            // stored back, so the index is claimed before any _SsInitSoundSep call.
            c.V1 = ps.ReadU32((c.V1 - 10264));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10264, c.V1);
            uint ray = c.S5;
            uint raz = c.V0;
            c.V0 = raz << ((int)ray & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)ray & 31, c.V0, raz);
            uint rba = c.V1;
            uint rbb = c.V0;
            c.V1 = rba | rbb;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, rba, rbb);
            uint rbc = c.A2;
            // Sign-extends the low 16 bits of A2 into the pass count. Example: A2 = 0x00000003
            // gives 3 passes; A2 = 0x0000FFFF gives -1, which counts as none.
            c.V0 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, rbc);
            uint rbd = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, rbd);
            c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32((c.At - 10264), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 10264, c.V1);
            // With a count of 0 or less, no _SsInitSoundSep call is made. The table and mask
            // writes above still stand, and the method returns the claimed index.
            if ((int)c.V0 <= 0) {
                c.S0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // Loop state: S3 = index << 16, S2 = A1 << 16 (so A1 is passed sign-extended from
                // 16 bits), S1 = pass count, S0 = pass number from 0.
                c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
                uint rbe = c.A1;
                c.S2 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 5, 16, c.S2, rbe);
                c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            L_0004F428:
                Poll(c, m);
                // Builds the call arguments: A0 = claimed index, A1 = pass number as a signed
                // 16-bit value, A2 = sign-extended A1, A3 = current pointer S4.
                uint rbf = c.S3;
                c.A0 = (uint)((int)c.S3 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 19, 16, c.A0, rbf);
                uint rbg = c.S0;
                c.A1 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 16, c.A1, rbg);
                uint rbh = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, rbh);
                uint rbi = c.S2;
                c.A2 = (uint)((int)c.S2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, rbi);
                c.A3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                c.RA = 0x8005373C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The result comes back in V0 and is copied to V1. -1 aborts with -1; any other
                // value is the step added to S4 before the next pass.
                _SsInitSoundSep(c, m);
                c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // On -1, the jump goes to the shared -1 exit. Passes already made and the claimed
                // mask bit are left as they are.
                if (c.V1 == c.V0) {
                    uint rbj = c.S0;
                    c.V0 = c.S0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, rbj);
                    goto L_0004F16C;
                }
                uint rbk = c.S0;
                c.V0 = c.S0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, rbk);
                c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                uint rbl = c.V0;
                // The incremented pass number is compared as a signed 16-bit value against S1, so
                // the loop runs exactly count passes.
                c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, rbl);
                uint rbm = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, rbm);
                uint rbn = c.V0;
                uint rbo = c.S1;
                // Example: count 3 with results of 0x100 each gives calls with pointers p, p +
                // 0x100 and p + 0x200, and S4 ends at p + 0x300.
                c.V0 = (uint)((int)rbn < (int)rbo ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, rbn, rbo);
                if (c.V0 == 0) goto L_0004F4AC;
                uint rbp = c.S4;
                uint rbq = c.V1;
                c.S4 = rbp + rbq;
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, c.S4, rbp, rbq);
                goto L_0004F428;
            L_0004F4AC:
                uint rbr = c.S4;
                // The last result is added as well, but S4 is reloaded from the stack in the
                // epilogue, so this sum is not visible to the caller.
                uint rbs = c.V1;
                c.S4 = rbr + rbs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 3, c.S4, rbr, rbs);
            }
            uint rbt = c.S5;
            // Success return value: the claimed bit index, sign-extended from 16 bits, which here
            // is always between 0 and 31.
            c.V0 = c.S5 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, rbt);
            uint rbu = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, rbu);
        L_0004F178:
            c.RA = ps.ReadU32((c.SP + 48));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
            c.S5 = ps.ReadU32((c.SP + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = ps.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = ps.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = ps.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ps.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ps.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint rbv = c.SP;
            c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, rbv);
        }
}
