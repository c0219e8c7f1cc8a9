/*
 * Reads a word from 0x8005C640 into S4. When it is zero, the code calls func_800215E8 with three
 * words taken from a global block at 0x80065C90. Otherwise it treats S4 as a base address and
 * computes two clamped indices from its fields, using a descriptor returned by func_80032710, then
 * splits one index by func_80032EDC's result. Unless both indices already match the descriptor's
 * words at +20 and +16, func_80023170 and func_800142B4 resolve a new pair of words that replace
 * the block's defaults for the same func_800215E8 call. Six S4 fields are then copied, some masked
 * to 12 bits, into the block at +96 onward. Callee-saved registers and RA live in an 88-byte stack
 * frame that both paths restore on exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80022EB4(CpuContext c, IMemory m) {
        // The explicit cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var s = (PSMemory)m;
        // The caller's SP is kept only so the PGXP tracker receives the value from before the
        // 88-byte frame is reserved.
        uint sp = c.SP;
        c.SP = c.SP - 88u;
        // Each PgxpCpu call repeats the operation just performed for the PGXP tracker, using MIPS
        // register numbers (29 is SP, 31 is RA), and runs only when Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, sp);
        // 0x80060000 is the upper half of two addresses: 0x80060000 - 14784 = 0x8005C640 for the
        // S4 load, and 0x80060000 + 23696 = 0x80065C90 for the global block.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S4 is stored before the load below overwrites it. The frame layout is S0 at +56 through
        // S6 at +80 in 4-byte steps, then RA at +84, matching the restores in the epilogue.
        s.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        c.S4 = s.ReadU32(c.V0 - 14784u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0 - 14784u, c.S4);
        s.WriteU32(c.SP + 84u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        s.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
        s.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
        s.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        s.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        s.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        // A zero S4 skips all index work. The call below simply passes the block's words at +204,
        // +212 and +224 as A0, A1 and A2.
        if (c.S4 == 0u) {
            // S0 is saved on both paths so the shared epilogue can restore it either way.
            s.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Base 0x80065C90: both paths read from it, and the nonzero path later writes at +96
            // onward.
            uint _temp_v0 = c.V0;
            c.V0 = _temp_v0 + 23696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23696, c.V0, _temp_v0);
            c.A0 = s.ReadU32(c.V0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 204u, c.A0);
            c.A1 = s.ReadU32(c.V0 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 212u, c.A1);
            c.A2 = s.ReadU32(c.V0 + 224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 224u, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // RA is set to the address the call returns to; no RA check follows this call, so
            // control falls through to the epilogue.
            c.RA = 2147627336u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800215E8(c, m);
        } else {
            s.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // Arguments for func_80032710: A0 = S6 (the block's +212 word), A1 = 777, A2 = A3 = 0,
            // plus five stack words set below.
            c.A1 = 777u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _temp_base = c.V0;
            c.V0 = _temp_base + 23696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23696, c.V0, _temp_base);
            // S5 and S6 hold the block's +204 and +212 words; they stay as the final call's first
            // two arguments when the lookup is skipped.
            c.S5 = s.ReadU32(c.V0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V0 + 204u, c.S5);
            c.S6 = s.ReadU32(c.V0 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 212u, c.S6);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            // Under the MIPS O32 convention the first 16 bytes of the frame are home space for
            // A0–A3, so SP+16 onward carries the fifth and later arguments: 0, 2, 0, 0, 0.
            s.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            s.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            s.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
            s.WriteU32(c.SP + 32u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            s.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            // The return address is stored so the check after the call can see whether the callee
            // left RA changed.
            c.RA = 2147626784u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032710(c, m);
            // If RA differs after the call, the function returns immediately, without restoring
            // the saved registers or moving SP back.
            if (c.RA != 2147626784u) return;
            // S1 keeps the returned address; its words at +0 through +28 supply the offsets,
            // divisors and limits used below.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            // First index: [S4+104] arithmetically shifted right by 8 (sign kept), minus [S1+28],
            // divided by [S1+4] with signed truncation. Example: 0x5000 >> 8 = 80, minus 16 = 64,
            // divided by 32 = 2.
            c.V1 = s.ReadU32(c.S4 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 104u, c.V1);
            c.A0 = s.ReadU32(c.S1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 28u, c.A0);
            c.V0 = s.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
            uint _temp_v1 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _temp_v1);
            uint _temp_v11 = c.V1;
            uint _temp_a0 = c.A0;
            c.V1 = _temp_v11 - _temp_a0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, _temp_v11, _temp_a0);
            uint _temp_v12 = c.V1;
            uint _temp_v0_1 = c.V0;
            // Emulated signed DIV. With a zero divisor, LO and HI keep their old values;
            // 0x80000000 / -1 gives LO = 0x80000000 and HI = 0 instead of letting C# throw
            // OverflowException.
            if (_temp_v0_1 != 0) {
                if (_temp_v12 == 0x80000000u && _temp_v0_1 == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = unchecked((uint)((int)_temp_v12 / (int)_temp_v0_1));
                    c.HI = unchecked((uint)((int)_temp_v12 % (int)_temp_v0_1));
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, _temp_v12, _temp_v0_1, true);
            // Bios.Break runs for a zero divisor, and below for the 0x80000000 / -1 case; At ends
            // as 0x80000000 on both arms.
            if (c.V0 == 0) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At) {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At) Bios.Break(c, m);
            }
            // S2 takes the quotient; the remainder in HI is not used for this index.
            c.S2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
            c.V1 = s.ReadU32(c.S1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 12u, c.V1);
            // Clamps S2 into 0 .. [S1+12] - 1: a negative quotient becomes 0, and one not below
            // the limit becomes limit - 1. Example: limit 4 turns 7 into 3 and -2 into 0. If the
            // limit is 0 or less, S2 ends as limit - 1.
            if ((int)c.S2 >= 0) {
                uint _temp_s2 = c.S2;
                uint _temp_v13 = c.V1;
                c.V0 = ((int)_temp_s2 < (int)_temp_v13) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 3, c.V0, _temp_s2, _temp_v13);
            } else {
                uint _temp_s2 = c.S2;
                uint _temp_v13 = c.V1;
                c.V0 = ((int)_temp_s2 < (int)_temp_v13) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 3, c.V0, _temp_s2, _temp_v13);
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                uint _temp_s21 = c.S2;
                uint _temp_v14 = c.V1;
                c.V0 = ((int)_temp_s21 < (int)_temp_v14) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 3, c.V0, _temp_s21, _temp_v14);
            }
            if (c.V0 == 0) {
                uint _temp_v15 = c.V1;
                c.S2 = _temp_v15 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, -1, c.S2, _temp_v15);
            }
            // Second index, same pattern: ([S4+96] >> 8) minus [S1+24], divided by [S1+0], then
            // clamped into 0 .. [S1+8] - 1 and kept in S0.
            c.V0 = s.ReadU32(c.S4 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 96u, c.V0);
            c.A0 = s.ReadU32(c.S1 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 24u, c.A0);
            c.V1 = s.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            uint _temp_v01 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _temp_v01);
            uint _temp_v02 = c.V0;
            uint _temp_a01 = c.A0;
            c.V0 = _temp_v02 - _temp_a01;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _temp_v02, _temp_a01);
            uint _temp_v03 = c.V0;
            uint _temp_v16 = c.V1;
            if (_temp_v16 != 0) {
                if (_temp_v03 == 0x80000000u && _temp_v16 == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = unchecked((uint)((int)_temp_v03 / (int)_temp_v16));
                    c.HI = unchecked((uint)((int)_temp_v03 % (int)_temp_v16));
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, _temp_v03, _temp_v16, true);
            if (c.V1 == 0) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V1 != c.At) {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) Bios.Break(c, m);
            }
            c.S0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
            // S3 = [S1+20] is loaded before the call to func_80032EDC and is the value S2 is
            // compared against afterwards.
            c.S3 = s.ReadU32(c.S1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S1 + 20u, c.S3);
            c.V1 = s.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 8u, c.V1);
            if ((int)c.S0 >= 0) {
                uint _temp_s0 = c.S0;
                uint _temp_v17 = c.V1;
                c.V0 = ((int)_temp_s0 < (int)_temp_v17) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, _temp_s0, _temp_v17);
            } else {
                uint _temp_s0 = c.S0;
                uint _temp_v17 = c.V1;
                c.V0 = ((int)_temp_s0 < (int)_temp_v17) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, _temp_s0, _temp_v17);
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                uint _temp_s01 = c.S0;
                uint _temp_v18 = c.V1;
                c.V0 = ((int)_temp_s01 < (int)_temp_v18) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, _temp_s01, _temp_v18);
            }
            // Both arms set A0 = S6 for func_80032EDC; only the out-of-range arm also lowers S0 to
            // [S1+8] - 1.
            if (c.V0 != 0) {
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            } else {
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                uint _temp_v19 = c.V1;
                c.S0 = _temp_v19 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, -1, c.S0, _temp_v19);
            }
            // func_80032EDC gets A0 = S6, A1 = 639, A2 = 0 and A3 = 2; no RA check follows this
            // call.
            c.A1 = 639u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147627000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032EDC(c, m);
            // V1 = [S1+16] is the value compared with the quotient computed next.
            c.V1 = s.ReadU32(c.S1 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 16u, c.V1);
            // Splits the clamped S0 by func_80032EDC's result: quotient to A0, remainder to S0,
            // which later becomes A2 shifted by 8. Example: S0 = 11 and divisor 4 give A0 = 2 and
            // S0 = 3.
            uint _temp_s02 = c.S0;
            uint _temp_v04 = c.V0;
            if (_temp_v04 != 0) {
                if (_temp_s02 == 0x80000000u && _temp_v04 == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = unchecked((uint)((int)_temp_s02 / (int)_temp_v04));
                    c.HI = unchecked((uint)((int)_temp_s02 % (int)_temp_v04));
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(16, 2, c.HI, c.LO, _temp_s02, _temp_v04, true);
            if (c.V0 == 0) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At) {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.S0 == c.At) Bios.Break(c, m);
            }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            c.S0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(16, c.S0, c.HI);
            // The lookup is skipped only when S2 equals S3 and A0 equals V1; S5 and S6 then keep
            // the block's defaults.
            bool skipLookup = false;
            if (c.S2 != c.S3) {
                uint _temp_s3 = c.S3;
                uint _temp_s22 = c.S2;
                c.V0 = ((int)_temp_s3 < (int)_temp_s22) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 18, c.V0, _temp_s3, _temp_s22);
            } else {
                uint _temp_s3 = c.S3;
                uint _temp_s22 = c.S2;
                c.V0 = ((int)_temp_s3 < (int)_temp_s22) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 18, c.V0, _temp_s3, _temp_s22);
                if (c.A0 == c.V1) skipLookup = true;
            }
            // Replaces S2 with the neighbour of S3 on S2's side: S3 + 1 if S2 was greater, S3 - 1
            // if smaller, unchanged if equal. Example: with S3 = 5, S2 = 9 becomes 6 and S2 = 2
            // becomes 4.
            if (!skipLookup) {
                bool compared = false;
                if (c.V0 == 0) {
                    uint _temp_s23 = c.S2;
                    uint _temp_s31 = c.S3;
                    c.V0 = ((int)_temp_s23 < (int)_temp_s31) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 19, c.V0, _temp_s23, _temp_s31);
                    if (c.V0 == 0) {
                        uint _temp_v1a = c.V1;
                        uint _temp_a0a = c.A0;
                        c.V0 = ((int)_temp_v1a < (int)_temp_a0a) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, _temp_v1a, _temp_a0a);
                        compared = true;
                    } else {
                        uint _temp_v1a = c.V1;
                        uint _temp_a0a = c.A0;
                        c.V0 = ((int)_temp_v1a < (int)_temp_a0a) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, _temp_v1a, _temp_a0a);
                        uint _temp_s32 = c.S3;
                        c.S2 = _temp_s32 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, -1, c.S2, _temp_s32);
                    }
                } else {
                    uint _temp_s23 = c.S2;
                    uint _temp_s31 = c.S3;
                    c.V0 = ((int)_temp_s23 < (int)_temp_s31) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 19, c.V0, _temp_s23, _temp_s31);
                    uint _temp_s32 = c.S3;
                    c.S2 = _temp_s32 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, 1, c.S2, _temp_s32);
                }
                // Every path reaches the next block with V0 = (V1 < A0), signed; when this path
                // has not set that flag, it is computed here from the unchanged V1 and A0.
                if (!compared) {
                    uint _temp_v1c = c.V1;
                    uint _temp_a0c = c.A0;
                    c.V0 = ((int)_temp_v1c < (int)_temp_a0c) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, _temp_v1c, _temp_a0c);
                }
                // Same one-step rule for A0 against V1 = [S1+16]: V1 + 1 when A0 was greater, V1 -
                // 1 when smaller, unchanged when equal. A1 gets the adjusted S2 on every path.
                bool a1Set = false;
                if (c.V0 == 0) {
                    uint _temp_a0d = c.A0;
                    uint _temp_v1d = c.V1;
                    c.V0 = ((int)_temp_a0d < (int)_temp_v1d) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, _temp_a0d, _temp_v1d);
                    if (c.V0 == 0) {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        a1Set = true;
                    } else {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        uint _temp_v1e = c.V1;
                        c.A0 = _temp_v1e - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, -1, c.A0, _temp_v1e);
                    }
                } else {
                    uint _temp_a0d = c.A0;
                    uint _temp_v1d = c.V1;
                    c.V0 = ((int)_temp_a0d < (int)_temp_v1d) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, _temp_a0d, _temp_v1d);
                    uint _temp_v1e = c.V1;
                    c.A0 = _temp_v1e + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 1, c.A0, _temp_v1e);
                }
                if (!a1Set) {
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                }
                // A2 points to a scratch buffer at SP+40 inside this frame; func_80023170 receives
                // A0, A1 and this pointer.
                uint _temp_sp = c.SP;
                c.A2 = _temp_sp + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 40, c.A2, _temp_sp);
                c.RA = 2147627140u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80023170(c, m);
                // func_800142B4 gets the same SP+40 buffer with A1 = 1 and A2 = 0; its V0 becomes
                // the new S5 and the base of the table read below.
                uint _temp_sp1 = c.SP;
                c.A0 = _temp_sp1 + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, _temp_sp1);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2147627156u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800142B4(c, m);
                c.S5 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                // Computes S6 = word at S5 + 16 + 4 * (3 * [SP+44] + [[S5+16] + 388]). Example:
                // [SP+44] = 2 and a stored 1 give 7, an offset of 28, so S6 is read from S5 + 44.
                c.A0 = s.ReadU32(c.SP + 44u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44u, c.A0);
                c.V1 = s.ReadU32(c.S5 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 16u, c.V1);
                uint _temp_a02 = c.A0;
                // A shift by 1 followed by adding A0 again forms 3 * A0 without a multiply.
                c.V0 = unchecked(_temp_a02 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _temp_a02);
                c.V1 = s.ReadU32(c.V1 + 388u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 388u, c.V1);
                uint _temp_v05 = c.V0;
                uint _temp_a03 = c.A0;
                c.V0 = _temp_v05 + _temp_a03;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _temp_v05, _temp_a03);
                uint _temp_v06 = c.V0;
                uint _temp_v1b = c.V1;
                c.V0 = _temp_v06 + _temp_v1b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _temp_v06, _temp_v1b);
                uint _temp_v07 = c.V0;
                // The shift by 2 turns the element index into a byte offset over 4-byte words.
                c.V0 = unchecked(_temp_v07 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _temp_v07);
                uint _temp_s5 = c.S5;
                uint _temp_v08 = c.V0;
                c.V0 = _temp_s5 + _temp_v08;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, _temp_s5, _temp_v08);
                c.S6 = s.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 16u, c.S6);
            }
            // Final call: A0 = S5, A1 = S6, A2 = remainder S0 shifted left by 8, A3 = 0. Example:
            // remainder 3 gives A2 = 768.
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            uint _temp_s03 = c.S0;
            c.A2 = unchecked(_temp_s03 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 8, c.A2, _temp_s03);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2147627216u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800215E8(c, m);
            // Copies S4 fields into the block at 0x80065CF0, which is 0x80065C90 + 96; offsets
            // +96, +100 and +104 go unchanged to +0, +4 and +8.
            c.V0 = s.ReadU32(c.S4 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 96u, c.V0);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            s.WriteU32(c.A0 + 23792u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 23792u, c.V0);
            c.V0 = s.ReadU32(c.S4 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 100u, c.V0);
            // A0 is advanced to 0x80065CF0 so the remaining stores use small offsets from it.
            uint _temp_a04 = c.A0;
            c.A0 = _temp_a04 + 23792u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23792, c.A0, _temp_a04);
            s.WriteU32(c.A0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
            c.V0 = s.ReadU32(c.S4 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 104u, c.V0);
            s.WriteU32(c.A0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            // Masking keeps only the low 12 bits, so the stored value is 0..4095 and any sign or
            // higher bits are dropped.
            c.V0 = s.ReadU32(c.S4 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 108u, c.V0);
            uint _temp_v09 = c.V0;
            c.V0 = _temp_v09 & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, _temp_v09);
            s.WriteU32(c.A0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
            // 2048 is added before the same 12-bit mask, so 3000 becomes 5048 & 4095 = 952 and
            // 1000 becomes 3048. The result is stored at +16 and again at +180.
            c.V0 = s.ReadU32(c.S4 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 112u, c.V0);
            uint _temp_v0a = c.V0;
            c.V0 = _temp_v0a + 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2048, c.V0, _temp_v0a);
            uint _temp_v0b = c.V0;
            c.V0 = _temp_v0b & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, _temp_v0b);
            s.WriteU32(c.A0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
            // [S4+116] is loaded before the +180 store, then masked and stored at +20 after it.
            c.V1 = s.ReadU32(c.S4 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 116u, c.V1);
            s.WriteU32(c.A0 + 180u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 180u, c.V0);
            uint _temp_v1f = c.V1;
            c.V1 = _temp_v1f & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 4095, c.V1, _temp_v1f);
            s.WriteU32(c.A0 + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 20u, c.V1);
        }
        // Shared epilogue for both branches: restores RA and S0–S6 from their save offsets, then
        // releases the 88-byte frame.
        c.RA = s.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        c.S6 = s.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        c.S5 = s.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        c.S4 = s.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        c.S3 = s.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = s.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = s.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = s.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        uint _temp_sp_end = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, _temp_sp_end);
    }
}
