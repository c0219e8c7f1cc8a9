/*
 * Calls func_8002697C up to twice on the same arguments, under two modes, and keeps the better
 * result. Mode 2 is stored in the word at offset 12 of the record passed in A0, and the first call
 * runs. If that call returns nonzero, the routine stores mode 1 and calls again. The second result
 * is chosen only when it is non-negative and either the first was negative or the second is
 * smaller. The chosen mode stays at offset 12, the chosen out value is written through the seventh
 * argument's pointer, and the chosen result returns in V0.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026880(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 80u;
        // Each Pgxp call mirrors the MIPS step above it into the precision tracker, using MIPS
        // register numbers (29 is SP, 16–23 are S0–S7), and runs only when CPU tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-80, c.SP, sp);
        memory.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        // The four register arguments are copied into callee-saved S2, S5, S6 and S7 so they
        // survive the first call. A0–A3 are left as they are, so the first call receives them
        // directly.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        memory.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60u, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        memory.WriteU32(c.SP + 64u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64u, c.S6);
        c.S6 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
        memory.WriteU32(c.SP + 68u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68u, c.S7);
        c.S7 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        memory.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        // S1 holds the mode that is written back at the end. It starts at 2, so the first call's
        // mode stands unless the second result wins.
        c.S1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        memory.WriteU32(c.SP + 72u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
        memory.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56u, c.S4);
        memory.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
        memory.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        memory.WriteU32(c.S2 + 12u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 12u, c.S1);
        // After the 80-byte drop, SP+96 and SP+100 are the caller's stack slots 16 and 20, which
        // hold the fifth and sixth arguments. Both calls forward them at this frame's own slots 16
        // and 20.
        c.S3 = memory.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 96u, c.S3);
        c.S4 = memory.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 100u, c.S4);
        var sp2 = c.SP;
        // SP+32 is the first local out slot. Its address goes in outgoing slot 24 as the seventh
        // argument.
        c.V0 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)32, c.V0, sp2);
        memory.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        memory.WriteU32(c.SP + 16u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
        memory.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        // This is the return address of this call site, which the MIPS calling convention puts in
        // RA before the jump.
        c.RA = 2147641564u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002697C(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // A zero first result skips the second call. The mode stays 2, and whatever func_8002697C
        // left in SP+32 becomes the out value.
        if (c.S0 == 0u)
        {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        }
        else
        {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.A2 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            c.A3 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.S2 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12u, c.V0);
            var sp3 = c.SP;
            // The second call gets its own out slot at SP+36, so the first call's out value in
            // SP+32 is not overwritten before the comparison.
            c.V0 = c.SP + 36u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)36, c.V0, sp3);
            memory.WriteU32(c.SP + 16u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            memory.WriteU32(c.SP + 20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
            memory.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 2147641616u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002697C(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // A negative second result never wins, so S0, S1 and SP+32 keep the first call's
            // values.
            if ((int)(c.V1) >= (int)(0u))
            {
                // Both branches compute the same signed V1 < S0 test. A negative first result
                // decides the choice by itself.
                var firstNegative = (int)(c.S0) < (int)(0u);
                if (firstNegative)
                {
                    var lhs = c.V1;
                    var rhs = c.S0;
                    c.V0 = (uint)(((int)(lhs) < (int)(rhs)) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, lhs, rhs);
                }
                else
                {
                    var lhs2 = c.V1;
                    var rhs2 = c.S0;
                    c.V0 = (uint)(((int)(lhs2) < (int)(rhs2)) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, lhs2, rhs2);
                }
                // For example, first 5 and second 3 picks 3 with mode 1. First -1 and second 7
                // picks 7. First 4 and second 6 keeps 4 with mode 2.
                if (firstNegative || c.V0 != 0u)
                {
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    c.V0 = memory.ReadU32(c.SP + 36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
                    c.S1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    // Copying the second out value into SP+32 lets the exit path read one slot
                    // whichever result won.
                    memory.WriteU32(c.SP + 32u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                }
            }
        }
        c.A0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
        // The mode written back always matches the call whose result is returned.
        memory.WriteU32(c.S2 + 12u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 12u, c.S1);
        // SP+104 is the caller's slot 24, the seventh argument. It is used as the address that
        // receives the chosen out value.
        c.V1 = memory.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 104u, c.V1);
        // V0 carries the chosen result, because the restores below never touch V0.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        memory.WriteU32(c.V1, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
        // The saved registers are reloaded from the same offsets they were stored at on entry. The
        // caller's S0–S7 and RA come back unchanged.
        c.RA = memory.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        c.S7 = memory.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68u, c.S7);
        c.S6 = memory.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64u, c.S6);
        c.S5 = memory.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60u, c.S5);
        c.S4 = memory.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
        c.S3 = memory.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        c.S2 = memory.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        var sp4 = c.SP;
        // Releasing the 80-byte frame returns SP to its value on entry.
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, sp4);
    }
}
