/*
 * Reports through V0 whether a transfer has finished, using two words in emulated memory as a
 * cached done flag. If either word already holds 1, it returns 1 at once; otherwise it passes a
 * word read from memory to func_80059D04. When the caller's A0 is 1, it repeats that call, polling
 * interrupts between tries, until the call returns nonzero, and then reports 1. For any other A0
 * it returns the call's single result. A result of 1 is written to the second word, so later calls
 * return early.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuIsTransferCompleted_spyro(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
        // V0 - 0x30E4 gives address 0x8006CF1C. Each Pgxp call that follows mirrors the same
        // register operation, and only when CPU tracking is on.
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32(c.V0 - 0x30E4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x30E4u, c.V0);
        uint oldSp = c.SP;
        // Sets up a 0x20-byte frame where S1, S0 and RA are saved at offsets 0x14, 0x10 and 0x18,
        // then reloaded from the same slots at the end.
        c.SP = (uint)(c.SP - 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, oldSp);
        memory.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        // The caller's A0 is kept in S1 because A0 is overwritten before the call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // S0 holds the constant 1 that every comparison in this method tests against.
        c.S0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        memory.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        bool alreadyDone = c.V0 == c.S0;
        if (!alreadyDone) {
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The second word, at 0x8006D3B4, is the one written back below. Once it holds 1,
            // later calls skip func_80059D04 entirely.
            c.V0 = memory.ReadU32(c.V0 - 0x2C4Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2C4Cu, c.V0);
            alreadyDone = c.V0 == c.S0;
        }
        if (alreadyDone) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = memory.ReadU32(c.A0 - 0x30ECu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x30ECu, c.A0);
            c.RA = 0x80058DC0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            /*jal*/ func_80059D04(c, m);
            bool store;
            // Only a caller argument of exactly 1 makes the method wait; any other value takes the
            // single-check path.
            if (c.S1 == c.S0) {
                if (c.V0 != 0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    while (true) {
                        // Polling before each retry lets pending interrupts be serviced while the
                        // loop waits for a nonzero result.
                        Interrupts.Poll(c, m);
                        c.A0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = memory.ReadU32(c.A0 - 0x30ECu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x30ECu, c.A0);
                        c.RA = 0x80058DE0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        /*jal*/ func_80059D04(c, m);
                        if (c.V0 != 0) break;
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                store = true;
            } else {
                // With no wait, the call's result is returned as is, for example 0 or 2, and it is
                // cached only when it equals 1.
                store = c.V0 == c.S0;
            }
            if (store) {
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // V0 is 1 on every path that reaches here, so the flag word becomes 1.
                memory.WriteU32(c.At - 0x2C4Cu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x2C4Cu, c.V0);
            }
        }
        // The frame is restored on every path, including the early return of 1.
        c.RA = memory.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = memory.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint savedSp = c.SP;
        c.SP = (uint)(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, savedSp);
    }
}
