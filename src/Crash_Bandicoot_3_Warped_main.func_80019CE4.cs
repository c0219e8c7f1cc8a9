/*
 * Runs one routine of a MIPS program against the register set in CpuContext: it takes a pointer in
 * A0 and an index in A1, picks the word S2 from a table under A0, and runs a chain of
 * func_80032DF8 calls with S2 and a code (169, 159, 834, 170). Those results decide whether to
 * return 4294967282 or 4294967274 early or to obtain a record S1. S1 is either the first word of
 * the block G at 2147942400 − 29032, when flag S4 is set (and is then also stored at GP+536), or
 * comes from a retry loop that polls interrupts and tries eight entries through func_80019844. The
 * record is then filled in, passed through func_8001A5C8 and func_8001962C, marked in the word
 * table T at 2147942400 − 18808, optionally linked to a previous record held in S5, stored at
 * 2147942400 − 28144 and returned in V0. The prologue and epilogue save and restore RA and S0–S7
 * in an 88-byte stack frame, and each register or memory step is repeated to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019CE4(CpuContext c, IMemory m) {
        // Word and halfword reads and writes go through PSMemory; the explicit cast throws
        // InvalidCastException if m is some other IMemory implementation.
        var ps = (PSMemory) m;
        uint spBefore = c.SP;
        // Opens an 88-byte frame. Offsets 48–80 hold the saved S0–S7 and RA, 16–32 hold outgoing
        // arguments beyond A3 for the calls below, and 40 is a local word whose address is passed
        // to one func_80032710 call.
        c.SP -= 88U;
        // Each PgxpCpu call repeats the step just before it using MIPS register numbers (29 is SP,
        // 31 is RA, 16–23 are S0–S7, 4–7 are A0–A3, 2–3 are V0–V1), and only when Pgxp.CpuTracking
        // is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, spBefore);
        ps.WriteU32(c.SP + 76U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76U, c.S7);
        // S7 keeps the first argument for the whole call. It is tested for zero below and later
        // written into the record at offset 24.
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        // The second argument moves to A0 and is used only as the index term in the S2 lookup.
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        ps.WriteU32(c.SP + 80U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80U, c.RA);
        ps.WriteU32(c.SP + 72U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72U, c.S6);
        ps.WriteU32(c.SP + 68U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68U, c.S5);
        ps.WriteU32(c.SP + 64U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64U, c.S4);
        ps.WriteU32(c.SP + 60U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60U, c.S3);
        ps.WriteU32(c.SP + 56U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56U, c.S2);
        ps.WriteU32(c.SP + 52U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52U, c.S1);
        uint prev, lhs, rhs;
        // A zero first argument skips the whole body and falls through to the failed label, so the
        // call returns 4294967282 (−14 as a signed word). S0 is saved on both branches, so the
        // epilogue can restore it either way.
        if (c.S7 == 0U) {
            ps.WriteU32(c.SP + 48U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48U, c.S0);
        } else {
            ps.WriteU32(c.SP + 48U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48U, c.S0);
            // S5 is the record that the new one is linked to near the end, and stays zero unless
            // the three-way halfword check below passes. S4 is the flag chosen by the code-169 and
            // code-159 results. Both start at zero.
            c.S5 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.S4 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 21, c.S4);
            c.A1 = 169U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            // S2 is the word at S7 + 16 + 4 × (arg2 + [P+388] + [P+392]), where P is the pointer
            // at S7+16. Example: arg2 = 1, [P+388] = 2 and [P+392] = 0 give index 3, so S2 is read
            // from S7+28.
            c.V0 = ps.ReadU32(c.S7 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 16U, c.V0);
            c.A3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
            c.V1 = ps.ReadU32(c.V0 + 388U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 388U, c.V1);
            c.V0 = ps.ReadU32(c.V0 + 392U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 392U, c.V0);
            lhs = c.A0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.S7;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 23, 3, c.V1, lhs, rhs);
            c.S2 = ps.ReadU32(c.V1 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V1 + 16U, c.S2);
            // S0 = 2 is written to SP+20 as the sixth argument, between zero words at SP+16 and
            // SP+24. This follows the MIPS convention that places arguments past A3 from SP+16 on,
            // and the same three-word pattern precedes every func_80032DF8 call here.
            c.S0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // RA is loaded with the return point before each call. After each func_80032710 call
            // this method checks that RA still holds that value.
            c.RA = 0x80019D64U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First call, with code 169. A zero result sets S4 at once.
            func_80032DF8(c, m);
            // S4 ends as 1 when the code-169 result is zero, or when it is nonzero and the second
            // code-159 result is from 1 to 4. Example: 3 sets the flag; 7 or −1 leaves it at 0.
            if (c.V0 == 0U) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = 159U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                c.A3 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                ps.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                ps.WriteU32(c.SP + 20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                ps.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 0x80019D88U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The first code-159 result only has to be positive. The second call's result is
                // the one checked against 5.
                func_80032DF8(c, m);
                // A first code-159 result of zero or below skips the range check and leaves S4 at
                // 0.
                if ((int) c.V0 <= 0) {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    goto flagDone;
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = 159U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                c.A3 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                ps.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                ps.WriteU32(c.SP + 20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                ps.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 0x80019DACU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                prev = c.V0;
                // The cast to int makes the comparison signed, so a negative result also counts as
                // below 5.
                c.V0 = (int) c.V0 < 5 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 5, c.V0, prev);
                if (c.V0 == 0U) goto flagDone;
            }
            c.S4 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            flagDone:;
            // With S4 set, a nonzero word at GP+536 makes the call return −14. The flagged path
            // further down stores its record in that same word.
            if (c.S4 == 0U) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.V0 = ps.ReadU32(c.GP + 536U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 536U, c.V0);
                if (c.V0 != 0U) {
                    c.V0 = 4294967282U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto epilogue;
                }
                c.V0 = 4294967282U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            // Code 169 is called again. Only a result of exactly 34 enters the block that compares
            // against the item at G+896 and may reset G+892 and G+888.
            c.A1 = 169U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.S0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x80019DF8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.V1 = 34U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                // S3 = G, the block at 2147942400 − 29032. This block reads and writes its words
                // at 888, 892 and 896.
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.S3 = prev - 29032U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -29032, c.S3, prev);
                c.V0 = ps.ReadU32(c.S3 + 896U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 896U, c.V0);
                // When G+896 is zero there is nothing to compare, so control goes to the reset.
                // The reset sets G+892 to 102400, G+888 to 0 and S5 to 0, and stores S2 at
                // 2147942400 − 28136.
                if (c.V0 == 0U) {
                    c.A1 = 75U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                } else {
                    c.A1 = 75U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                    ps.WriteU32(c.SP + 16U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                    ps.WriteU32(c.SP + 20U, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                    ps.WriteU32(c.SP + 24U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                    ps.WriteU32(c.SP + 28U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
                    ps.WriteU32(c.SP + 32U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
                    c.RA = 0x80019E3CU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80032710 with code 75 and five stack words returns a pointer. The
                    // result for S2 is kept in S1 and the result for the G+896 item in S0. Each
                    // points at three signed halfwords, at offsets 0, 2 and 4, that are compared
                    // below.
                    func_80032710(c, m);
                    // If RA no longer holds the return point set before the call, this method
                    // returns at once without running its epilogue.
                    if (c.RA != 0x80019E3CU) return;
                    c.A1 = 75U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                    c.A0 = ps.ReadU32(c.S3 + 896U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 896U, c.A0);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    ps.WriteU32(c.SP + 16U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                    ps.WriteU32(c.SP + 20U, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                    ps.WriteU32(c.SP + 24U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                    ps.WriteU32(c.SP + 28U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
                    ps.WriteU32(c.SP + 32U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
                    c.RA = 0x80019E68U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80032710(c, m);
                    if (c.RA != 0x80019E68U) return;
                    // G+896 is read again after both calls. If it has become zero, the reset path
                    // runs.
                    c.V1 = ps.ReadU32(c.S3 + 896U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 896U, c.V1);
                    if (c.V1 == 0U) {
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    } else {
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        // Each halfword pair goes through func_80032250, and its signed result
                        // must be below 40 to go on. A result of 40 or more jumps to resetTimer.
                        // Example: 39 passes and 40 resets.
                        c.A0 = (uint) (short) ps.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                        c.A1 = (uint) (short) ps.ReadU16(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
                        c.RA = 0x80019E88U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80032250(c, m);
                        prev = c.V0;
                        // The cast to int makes this a signed test, so any negative result also
                        // passes.
                        c.V0 = (int) c.V0 < 40 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x28, c.V0, prev);
                        if (c.V0 == 0U) {
                            c.V1 = 65536U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            goto resetTimer;
                        }
                        c.V1 = 65536U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.A0 = (uint) (short) ps.ReadU16(c.S1 + 4U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 4U, c.A0);
                        c.A1 = (uint) (short) ps.ReadU16(c.S0 + 4U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 4U, c.A1);
                        c.RA = 0x80019EA4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80032250(c, m);
                        prev = c.V0;
                        c.V0 = (int) c.V0 < 40 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x28, c.V0, prev);
                        if (c.V0 == 0U) {
                            c.V1 = 65536U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            goto resetTimer;
                        }
                        c.V1 = 65536U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // For the middle halfword, 400 is added to the value from the G+896 item
                        // before the call. The pair compared is therefore S1[2] against S0[2] +
                        // 400.
                        c.A1 = (uint) (short) ps.ReadU16(c.S0 + 2U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2U, c.A1);
                        c.A0 = (uint) (short) ps.ReadU16(c.S1 + 2U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2U, c.A0);
                        prev = c.A1;
                        c.A1 = c.A1 + 0x190U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x190, c.A1, prev);
                        c.RA = 0x80019EC0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80032250(c, m);
                        prev = c.V0;
                        c.V0 = (int) c.V0 < 40 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x28, c.V0, prev);
                        if (c.V0 == 0U) {
                            c.V0 = 2147942400U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 2147942400U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // All three checks passed. S5 takes the word at G+888 so that the new
                            // record can be linked to it at the end, S2 is stored at 2147942400 −
                            // 28136, and the reset of G+892 and G+888 is skipped.
                            c.S5 = ps.ReadU32(c.S3 + 888U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.S3 + 888U, c.S5);
                            ps.WriteU32(c.V0 - 28136U, c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 - 28136U, c.S2);
                            goto timerDone;
                        }
                    }
                }
                // Reached when G+896 was zero, became zero, or when one of the three checks gave
                // 40 or more.
                c.V1 = 65536U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                resetTimer:;
                prev = c.V1;
                // 65536 | 0x9000 = 102400. G+892 is reset to this value, and the same constant is
                // added to G+892 on the code-169 failure path and to record word 100 at the end.
                c.V1 = c.V1 | 0x9000U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x9000, c.V1, prev);
                c.S5 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 29032U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29032, c.V0, prev);
                ps.WriteU32(c.V0 + 892U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 892U, c.V1);
                // Clearing G+888 here also means a later pass that reads S5 from it gets zero
                // until something else writes that word.
                ps.WriteU32(c.V0 + 888U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 888U, 0U);
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S2 is stored at 2147942400 − 28136 on both the reset path and the
                // all-checks-passed path.
                ps.WriteU32(c.V0 - 28136U, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 - 28136U, c.S2);
                timerDone:;
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            c.A1 = 159U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.S0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x80019F20U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Code 159 is called twice with the same arguments, and the second result is the one
            // that indexes T.
            func_80032DF8(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 159U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x80019F40U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.V1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            // S1 = T, the word table at 2147942400 − 18808. A code-159 result indexes it with a
            // left shift by S0 = 2, giving 4 bytes per entry. Example: a result of 5 reads T+20.
            c.S1 = prev - 18808U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, -18808, c.S1, prev);
            rhs = c.S0;
            lhs = c.V0;
            // The shift amount is masked to 5 bits, as a MIPS variable shift does. S0 is 2 here,
            // so the result is scaled by 4.
            c.V0 = lhs << ((int) rhs & 0x1f);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int) rhs & 0x1f, c.V0, lhs);
            lhs = c.V0;
            rhs = c.S1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
            c.V0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            prev = c.V0;
            c.V0 &= 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            // If bit 0 of the entry is set, control goes straight to the code-169 check. Otherwise
            // two more code-159 calls pick an entry whose bit 1 (mask S0 = 2) decides between that
            // check and checkSpecial.
            if (c.V0 != 0U) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = 159U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                ps.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                ps.WriteU32(c.SP + 20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                ps.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 0x80019F80U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = 159U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                ps.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                ps.WriteU32(c.SP + 20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                ps.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 0x80019FA0U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                rhs = c.S0;
                lhs = c.V0;
                c.V0 = lhs << ((int) rhs & 0x1f);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int) rhs & 0x1f, c.V0, lhs);
                lhs = c.V0;
                rhs = c.S1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                lhs = c.V0;
                rhs = c.S0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
                // With neither bit 0 nor bit 1 set in the chosen entry, control goes to
                // checkSpecial.
                if (c.V0 == 0U) {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    goto checkSpecial;
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            // Reached when the T entry has bit 0 or bit 1 set. Both outcomes return −14. With a
            // code-169 result of 34, G+892 is first raised by 102400, for example from 102400 to
            // 204800.
            c.A1 = 169U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x80019FD8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.V1 = 34U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) {
                c.V0 = 4294967282U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto epilogue;
            }
            c.V0 = 4294967282U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 65536U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 - 29032U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -29032, c.V1, prev);
            // The add wraps at 32 bits, like the unchecked uint arithmetic used throughout.
            c.V0 = ps.ReadU32(c.V1 + 892U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 892U, c.V0);
            prev = c.A0;
            c.A0 = c.A0 | 0x9000U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x9000, c.A0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            ps.WriteU32(c.V1 + 892U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 892U, c.V0);
            goto failed;
            checkSpecial:;
            // checkSpecial. If bit 0 of the code-834 result is set, a T entry gets bit 1 set and
            // the call returns −14. Otherwise the record is obtained below.
            c.A1 = 834U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x8001A020U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            prev = c.V0;
            c.V0 &= 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            if (c.V0 == 0U) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = 159U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                ps.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                ps.WriteU32(c.SP + 20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                ps.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 0x8001A048U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = 159U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                // S0 still holds 2 when it is stored as the sixth argument, before it is reused
                // for the entry address. Reversing these steps would pass the address instead.
                ps.WriteU32(c.SP + 20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20U, c.S0);
                prev = c.V0;
                // The entry address comes from the first of these two code-159 results. The second
                // call's result is not used for it.
                c.S0 = prev << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 2, c.S0, prev);
                lhs = c.S0;
                rhs = c.S1;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
                ps.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                ps.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                c.RA = 0x8001A070U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                c.V1 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                // V0 is set to −14 before the entry is updated, so that value is what reaches the
                // epilogue.
                c.V0 = 4294967282U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                prev = c.V1;
                c.V1 = c.V1 | 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 2, c.V1, prev);
                ps.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                goto epilogue;
            }
            // With S4 set, the record is the first word of G. It is also stored at GP+536 and
            // given S0 = 6, so func_8001962C later gets G+8+48 = G+56.
            if (c.S4 == 0U) {
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S1 = ps.ReadU32(c.V0 - 29032U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0 - 29032U, c.S1);
                ps.WriteU32(c.GP + 536U, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 536U, c.S1);
                c.S0 = 6U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto haveObject;
            }
            // Without S4, each pass reads the word at H = 2147942400 − 28960. If it is 2, the
            // candidate is at H+4; otherwise it is at H+76. A nonzero candidate becomes S1 with S0
            // = 3 and ends the loop.
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            while (true) {
                // Each pass starts with Interrupts.Poll and then rereads H, so a value written
                // between passes is seen.
                Interrupts.Poll(c, m);
                prev = c.V0;
                c.A0 = c.V0 - 28960U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -28960, c.A0, prev);
                c.V1 = ps.ReadU32(c.V0 - 28960U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28960U, c.V1);
                c.V0 = 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.S1 = ps.ReadU32(c.A0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0 + 4U, c.S1);
                } else {
                    c.S1 = ps.ReadU32(c.A0 + 76U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0 + 76U, c.S1);
                }
                if (c.S1 != 0U) {
                    c.S0 = 3U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    break;
                }
                c.S0 = 3U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                // The inner search counts S1 from 7 down to 0 while S0 walks from G+64 down to G+8
                // in 8-byte steps, for eight tries of func_80019844(S0, 2147614720 − 25408, A2).
                // Trace: S1 = 7 with G+64, then 6 with G+56, and so on to 0 with G+8. After that
                // try S1 is −1 and the loop ends.
                c.S1 = 7U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.V0 = 2147614720U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.S3 = c.V0 - 25408U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -25408, c.S3, prev);
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 29024U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29024, c.V0, prev);
                prev = c.V0;
                c.S0 = c.V0 + 56U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 0x38, c.S0, prev);
                while (true) {
                    Interrupts.Poll(c, m);
                    // A2 is 131072 when the word at 2147876864 + 2172 is zero, and 4325376
                    // otherwise. It is read fresh on every try.
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 2172U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2172U, c.V0);
                    if (c.V0 == 0U) {
                        c.A2 = 131072U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    } else {
                        c.A2 = 131072U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        c.A2 = 4325376U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 0x8001A110U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80019844(c, m);
                    // A nonzero result is handed to func_8001AA78 with A1 = 0. S1 is decremented
                    // on both branches, but the outer loop reloads S1 from H, so the count does
                    // not carry over.
                    if (c.V0 != 0U) {
                        prev = c.S1;
                        c.S1 = c.S1 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, prev);
                        goto slotFound;
                    }
                    prev = c.S1;
                    c.S1 = c.S1 - 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, prev);
                    if ((int) c.S1 < 0) break;
                    prev = c.S0;
                    c.S0 = c.S0 - 8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -8, c.S0, prev);
                }
                prev = c.S0;
                c.S0 = c.S0 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -8, c.S0, prev);
                // All eight tries returned zero, so the call returns 4294967274 (−22 as a signed
                // word).
                c.V0 = 4294967274U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto epilogue;
                slotFound:;
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x8001A134U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001AA78(c, m);
                // V0 must hold 2147942400 again because the outer loop computes H from it. After
                // func_8001AA78 the outer loop repeats and rereads H.
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            haveObject:;
            // func_8001962C receives S1 and G+8+8×S0. That is G+32 for the searched record (S0 =
            // 3) and G+56 for the flagged one (S0 = 6).
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            prev = c.S0;
            c.A1 = c.S0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 3, c.A1, prev);
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.S6 = prev - 29024U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -29024, c.S6, prev);
            lhs = c.A1;
            rhs = c.S6;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 22, c.A1, lhs, rhs);
            c.RA = 0x8001A154U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001962C(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 159U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.V0 = 3U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // From here on S4 is reused as the constant 2 for the sixth stack argument, so the
            // flag it held is no longer available.
            c.S4 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // Record word 4 is set to 3.
            ps.WriteU32(c.S1 + 4U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4U, c.V0);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20U, c.S4);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x8001A180U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            prev = c.S1;
            c.A0 = c.S1 + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 0x20, c.A0, prev);
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            prev = c.V0;
            // Record word 184 gets the code-159 result times 256, via the shift by 8. Example: 3
            // becomes 768.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
            ps.WriteU32(c.S1 + 184U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 184U, c.V0);
            c.RA = 0x8001A198U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80048100 is called with S1+32, 0 and 32.
            func_80048100(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 75U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Record word 240 holds S2, and func_80032EDC gets S2, code 75, 0 and A3 = 2.
            ps.WriteU32(c.S1 + 240U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 240U, c.S2);
            c.RA = 0x8001A1B0U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032EDC(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 164U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            prev = c.V0;
            // Record word 248 gets the func_80032EDC result times 256.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
            ps.WriteU32(c.S1 + 248U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 248U, c.V0);
            prev = c.SP;
            // The local word at SP+40 is passed by address as the fifth argument of the code-164
            // func_80032710 call. Whatever it holds afterward becomes A3 of func_8001A5C8.
            c.V0 = c.SP + 40U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 0x28, c.V0, prev);
            ps.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            ps.WriteU32(c.SP + 20U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20U, c.S4);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            ps.WriteU32(c.SP + 28U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
            ps.WriteU32(c.SP + 32U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
            c.RA = 0x8001A1E4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032710(c, m);
            if (c.RA != 0x8001A1E4U) return;
            // S3 keeps the pointer returned by func_80032710. Near the end, a nonzero S3 lets bit
            // 0x80000 at S3+4 skip the linking step.
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            // When func_80032710 returns zero, the local word is cleared, so func_8001A5C8 gets 0
            // in A3.
            if (c.S3 != 0U) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                ps.WriteU32(c.SP + 40U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40U, 0U);
            }
            c.A1 = 169U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20U, c.S4);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x8001A210U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // The code-169 result is kept in S0 and passed as A1. The code-170 result comes back
            // in V0 and is passed as A2.
            c.A1 = 170U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20U, c.S4);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x8001A234U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.A3 = ps.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40U, c.A3);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.SP + 16U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16U, c.S3);
            ps.WriteU32(c.SP + 20U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20U, c.V0);
            c.RA = 0x8001A254U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8001A5C8 takes S1, the code-169 and code-170 results, and the local word, with
            // S3 and 1 in the stack slots at SP+16 and SP+20.
            func_8001A5C8(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            prev = c.S0;
            // Only results below −254 go on. A result of −254 or more moves S1 through
            // func_8001962C with G+72 (S6+64) and is returned as it is. Example: −255 continues,
            // while −254 and 0 return.
            c.V0 = (int) c.S0 < -254 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, -254, c.V0, prev);
            if (c.V0 != 0U) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                prev = c.S6;
                c.A1 = c.S6 + 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, 0x40, c.A1, prev);
                c.RA = 0x8001A270U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001962C(c, m);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                goto epilogue;
            }
            // The same double code-159 call is made. The T entry picked by the first result gets
            // bit 0 set.
            c.A1 = 159U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20U, c.S4);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x8001A294U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 159U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.V1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 - 18808U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -18808, c.V1, prev);
            prev = c.V0;
            c.S0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 2, c.S0, prev);
            lhs = c.S0;
            rhs = c.V1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, lhs, rhs);
            ps.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
            ps.WriteU32(c.SP + 20U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20U, c.S4);
            ps.WriteU32(c.SP + 24U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
            c.RA = 0x8001A2C4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            prev = c.S1;
            c.A2 = c.S1 + 96U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, 96, c.A2, prev);
            prev = c.V0;
            c.V0 = c.V0 | 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
            ps.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            // Record word 24 holds the first argument, taken from S7. func_80020670 then gets S1,
            // 0 and S1+96.
            ps.WriteU32(c.S1 + 24U, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S1 + 24U, c.S7);
            c.RA = 0x8001A2E4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80020670(c, m);
            // When S1 equals the word at GP+536, as on the flagged path, three words are copied
            // into S1+96..104. They come from the array whose base is the word at 2147876864 +
            // 4164, at offset n × 24 + 744 with n = [G+620]. Example: n = 2 reads from base + 48 +
            // 744.
            c.V0 = ps.ReadU32(c.GP + 536U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 536U, c.V0);
            if (c.S1 != c.V0) {
                prev = c.S6;
                c.A1 = c.S6 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, -8, c.A1, prev);
            } else {
                prev = c.S6;
                c.A1 = c.S6 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, -8, c.A1, prev);
                c.V1 = ps.ReadU32(c.A1 + 620U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 620U, c.V1);
                c.A0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.V1;
                // (n << 1) + n = 3n, and the shift by 3 below makes it 24n.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = ps.ReadU32(c.A0 + 4164U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4164U, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                c.T0 = ps.ReadU32(c.V1 + 744U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 744U, c.T0);
                c.T1 = ps.ReadU32(c.V1 + 748U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 748U, c.T1);
                c.T2 = ps.ReadU32(c.V1 + 752U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 752U, c.T2);
                ps.WriteU32(c.S1 + 96U, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 96U, c.T0);
                ps.WriteU32(c.S1 + 100U, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S1 + 100U, c.T1);
                ps.WriteU32(c.S1 + 104U, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S1 + 104U, c.T2);
                c.V1 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps.ReadU32(c.V1 + 2752U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2752U, c.V1);
                c.V0 = 4294967295U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // If the word at 2147876864 + 2752 is 0xFFFFFFFF, that same value is stored at
                // G+372, and func_8002FF3C runs with S1, 2147876864 + 24024, 1 and 0.
                if (c.V1 != c.V0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    ps.WriteU32(c.A1 + 372U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 372U, c.V1);
                    c.A1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 + 24024U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x5dd8, c.A1, prev);
                    c.A2 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 0x8001A354U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002FF3C(c, m);
                }
            }
            // This is a three-level load, [[[S1+12]+16]+4]. The value 768 sends S1 to
            // func_8001962C with G+40 (2147942400 − 28992).
            c.V0 = ps.ReadU32(c.S1 + 12U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12U, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
            c.V1 = ps.ReadU32(c.V0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4U, c.V1);
            c.V0 = 768U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 = c.A1 - 28992U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -28992, c.A1, prev);
                c.RA = 0x8001A380U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001962C(c, m);
            }
            // The halfword at S1+182 is read unsigned. Any value other than 34 returns S1 at once,
            // without the linking, the word-100 adjustment or the store at 2147942400 − 28144.
            c.V1 = ps.ReadU16(c.S1 + 182U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 182U, c.V1);
            c.V0 = 34U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                goto epilogue;
            }
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            if (c.S3 == 0U) {
                c.V1 = 524288U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                // With a nonzero S3, bit 0x80000 (524288) of the word at S3+4 skips straight to
                // storing S1. A zero S3 always goes on to the linking step.
                c.V1 = 524288U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = ps.ReadU32(c.S3 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4U, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 != 0U) {
                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto storeLast;
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Links the records both ways: S1+132 points to S5, S5+136 points back to S1, and
            // S1+136 is cleared. With no S5, both words of S1 are zero.
            if (c.S5 != 0U) {
                ps.WriteU32(c.S1 + 132U, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S1 + 132U, c.S5);
                ps.WriteU32(c.S1 + 136U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 136U, 0U);
                ps.WriteU32(c.S5 + 136U, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S5 + 136U, c.S1);
            } else {
                ps.WriteU32(c.S1 + 132U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 132U, 0U);
                ps.WriteU32(c.S1 + 136U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 136U, 0U);
            }
            // Record word 100 becomes its old value + 102400 − the word at 2147942400 − 28140,
            // with 32-bit wraparound. Example: 0 + 102400 − 2400 = 100000.
            c.A0 = 65536U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 | 0x9000U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x9000, c.A0, prev);
            c.V1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = ps.ReadU32(c.S1 + 100U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100U, c.V0);
            c.V1 = ps.ReadU32(c.V1 - 28140U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28140U, c.V1);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            ps.WriteU32(c.S1 + 100U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100U, c.V0);
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            storeLast:;
            // The returned record is also kept in the word at 2147942400 − 28144, next to the
            // words at −28140 and −28136 used above.
            ps.WriteU32(c.V0 - 28144U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 - 28144U, c.S1);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            goto epilogue;
        }
        failed:;
        // −14 as a signed word. Both the zero-argument path and the code-169 check after the T
        // test arrive here.
        c.V0 = 4294967282U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        epilogue:;
        // Restores RA and S0–S7 from the same offsets the prologue used and releases the 88 bytes.
        // V0 carries the result: a record pointer, −14, −22, or a func_8001A5C8 result of −254 or
        // more.
        c.RA = ps.ReadU32(c.SP + 80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80U, c.RA);
        c.S7 = ps.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76U, c.S7);
        c.S6 = ps.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72U, c.S6);
        c.S5 = ps.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68U, c.S5);
        c.S4 = ps.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64U, c.S4);
        c.S3 = ps.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60U, c.S3);
        c.S2 = ps.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56U, c.S2);
        c.S1 = ps.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52U, c.S1);
        c.S0 = ps.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48U, c.S0);
        uint spAfter = c.SP;
        c.SP += 88U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, spAfter);
    }
}
