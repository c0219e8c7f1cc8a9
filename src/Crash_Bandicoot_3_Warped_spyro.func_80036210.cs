/*
 * Builds a local three-word result at SP+24 by calling func_80016D54 on the field at offset 12 of
 * the A0 pointer and on a vector formed from A1–A3. That vector is first transformed only when a
 * global word equals 3 (three calls through a scratch buffer at SP+40) or 4 (one call to
 * func_80016C9C). The result is then tested with func_8004B5D4 and func_80049044, and a nonzero
 * answer from either ends the routine with V0 = 1 or 2. Otherwise func_80016CFC receives offset 12
 * and the result, func_8004FBF0 is called with A0 and 2, and V0 is 0. Each register operation is
 * mirrored to PgxpCpu while CPU tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036210(CpuContext c, IMemory m) {
        // Only the cast ps is used for reads and writes here; the original m is passed unchanged
        // to every callee.
        PSMemory ps = (PSMemory)m;
        uint t9 = c.SP;
        uint at = 0;
        bool done = false;
        // The 88-byte frame holds the saved registers at SP+56..80, the result vector at SP+24,
        // the scratch buffer at SP+40, and outgoing stack-argument slots at SP+16 and SP+20.
        c.SP = c.SP - 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFA8), c.SP, t9);
        ps.WriteU32(c.SP + 72, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72, c.S4);
        // SP+104 is the caller's SP+16, so S4 holds the fifth argument; by the same layout S3
        // (SP+108) and S5 (SP+112) hold the sixth and seventh.
        c.S4 = ps.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104, c.S4);
        ps.WriteU32(c.SP + 68, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3);
        c.S3 = ps.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, c.S3);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The loaded global word selects the vector transform: 3, 4, or anything else, which
        // leaves the vector as passed.
        c.V1 = ps.ReadU32(c.V1 - 2348);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2348, c.V1);
        ps.WriteU32(c.SP + 64, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2);
        // A0 is kept in S2 because argument registers are not preserved across the calls below.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ps.WriteU32(c.SP + 76, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76, c.S5);
        c.S5 = ps.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 112, c.S5);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 80, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80, c.RA);
        ps.WriteU32(c.SP + 60, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
        ps.WriteU32(c.SP + 56, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
        // Spilling A1 and A2 to SP+92 and SP+96, with A3 to SP+100 in both branches, lays the
        // three arguments out as a contiguous three-word vector that later calls reach by pointer.
        ps.WriteU32(c.SP + 92, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 92, c.A1);
        ps.WriteU32(c.SP + 96, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 96, c.A2);
        if (c.V1 != c.V0) {
            ps.WriteU32(c.SP + 100, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 100, c.A3);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                // With neither 3 nor 4, no call is made and only A0 is set up.
                at = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
            }
            else {
                at = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
                at = c.SP;
                // For value 4, func_80016C9C receives the vector pointer and 1.
                c.A0 = c.SP + 92u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 92, c.A0, at);
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147705516;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016C9C(c, m);
                at = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
            }
        }
        else {
            ps.WriteU32(c.SP + 100, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 100, c.A3);
            // For value 3, S0 (scratch) and S1 (vector) sit in saved registers so they survive
            // three calls: func_80016CFC(scratch, vector), func_80016CC4(scratch, 1), then
            // func_80016D54(vector, vector, scratch).
            t9 = c.SP;
            c.S0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 40, c.S0, t9);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            at = c.SP;
            c.S1 = c.SP + 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 92, c.S1, at);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // Each RA constant stands for the return address a jal would leave; it points back
            // into this routine.
            c.RA = 2147705456;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147705468;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CC4(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147705484;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            at = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
        }
        // All three paths arrive with A0 = SP+24, so this func_80016D54 call receives the local
        // result pointer, offset 12 of the base, and the vector, in the same argument order as in
        // the value-3 path.
        uint t0 = c.S2;
        c.A1 = c.S2 + 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 12, c.A1, t0);
        t9 = c.SP;
        c.A2 = c.SP + 92u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 92, c.A2, t9);
        c.RA = 2147705532;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D54(c, m);
        t9 = c.S5;
        c.V0 = c.S5 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 1, c.V0, t9);
        // When bit 0 of the seventh argument is set, the third word of the result is raised by 300
        // plus the sixth argument. Example: 1000 with S3 = 50 becomes 1350. Arithmetic is uint and
        // wraps without trapping.
        if (c.V0 != 0) {
            c.V0 = ps.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
            t9 = c.V0;
            c.V0 = c.V0 + 300;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 300, c.V0, t9);
            at = c.V0;
            t9 = c.S3;
            c.V0 = at + t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, at, t9);
            ps.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        // A zero fifth argument skips the first test.
        if (c.S4 == 0) {
            t9 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, t9);
        }
        else {
            at = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // SP+16 and SP+20 are func_8004B5D4's fifth and sixth argument slots, filled with the
            // base pointer and zero.
            ps.WriteU32(c.SP + 16, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
            ps.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            c.RA = 2147705596;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004B5D4(c, m);
            // A nonzero result ends the routine with V0 = 1. On zero, the 1 written to V0 is
            // replaced later, either by 2 or by the final 0.
            if (c.V0 != 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                done = true;
            }
            else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        if (!done) {
            // A zero sixth argument skips the second test; otherwise it is passed as both A1 and
            // A2.
            if (c.S3 == 0) {
                at = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
            }
            else {
                at = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, at);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.RA = 2147705624;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80049044(c, m);
                // A nonzero result returns 2. The adjusted third word is left in the local result,
                // which is not used again.
                if (c.V0 != 0) {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    done = true;
                }
                else {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }
        // This is reached only when no test returned nonzero.
        if (!done) {
            at = c.S5;
            c.V0 = c.S5 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, 1, c.V0, at);
            if (c.V0 == 0) {
                t9 = c.S2;
                c.A0 = c.S2 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, t9);
            }
            else {
                t9 = c.S2;
                c.A0 = c.S2 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 12, c.A0, t9);
                // This undoes the earlier raise by subtracting 300 and then S3, for example 1350 →
                // 1050 → 1000, so func_80016CFC receives the unadjusted value.
                c.V0 = ps.ReadU32(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
                at = c.V0;
                c.V0 = c.V0 - 300;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFED4), c.V0, at);
                t0 = c.V0;
                at = c.S3;
                c.V0 = t0 - at;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, t0, at);
                ps.WriteU32(c.SP + 32, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            }
            // Both branches leave A0 = base + 12, so func_80016CFC is called with that field and
            // the result at SP+24.
            t9 = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, t9);
            c.RA = 2147705672;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147705684;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8004FBF0 receives the base pointer and 2. Clearing V0 afterwards gives the
            // return value 0 for this path.
            func_8004FBF0(c, m);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // Saved registers are reloaded from the slots written in the prologue. The vector slots at
        // SP+92..100 lie in the caller's frame and are not restored.
        c.RA = ps.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
        c.S5 = ps.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
        c.S4 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
        c.S3 = ps.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
        c.S2 = ps.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
        c.S1 = ps.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
        c.S0 = ps.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
        t9 = c.SP;
        c.SP = c.SP + 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, t9);
    }
}
