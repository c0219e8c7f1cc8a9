/*
 * Scans a table of 54-byte entries at 0x80070000 - 8048 for each entry whose first signed halfword
 * equals the sign-extended low 16 bits of A0. The byte at 0x80070000 - 6028 gives the entry count.
 * On every match, the entry's index is written to the halfword at 0x80070000 - 5998 and
 * func_80059238 is called with A0 = 0. S0 holds the index and S1 holds the key across those calls.
 * Both are saved with RA in a 32-byte stack frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A284(CpuContext c, IMemory m) {
    PSMemory ram = (PSMemory)m;
    uint t2;
    uint v0;
    uint at;

    c.V0 = 0x80070000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V0 = ram.ReadU8(c.V0 - 6028u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32u); }
    ram.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    c.S0 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
    ram.WriteU32(c.SP + 24, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
    // When the count is zero the scan is skipped, and V0 still holds that zero on return.
    if (c.V0 != 0u) {
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        v0 = c.A0;
        c.V0 = c.A0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, v0); }
        v0 = c.V0;
        // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword, so A0 =
        // 0xFFFF gives a key of -1, which matches a stored 0xFFFF.
        c.S1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 16, c.S1, v0); }
        t2 = c.S0;
        c.V0 = c.S0 & 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t2); }
        while (true) {
            // Interrupts are polled once per entry, so a long scan still lets them be serviced.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            v0 = c.V0;
            c.V1 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, v0); }
            v0 = c.V1;
            at = c.V0;
            c.V1 = v0 - at;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, v0, at); }
            v0 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v0); }
            v0 = c.V1;
            at = c.V0;
            c.V1 = v0 - at;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, v0, at); }
            v0 = c.V1;
            // Index i becomes ((i*8 - i)*4 - i)*2 = 54i, so entry 2 starts 108 bytes into the
            // table.
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, v0); }
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            at = c.At;
            v0 = c.V1;
            c.At = at + v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, at, v0); }
            c.V0 = (uint)(short)ram.ReadU16(c.At - 8048u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.At - 8048u, c.V0); }
            if (c.V0 != c.S1) {
                t2 = c.S0;
                c.V0 = c.S0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t2); }
            }
            else {
                t2 = c.S0;
                c.V0 = c.S0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t2); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // The matching index is stored in this halfword before func_80059238 runs, and A0
                // is cleared for that call.
                ram.WriteU16(c.At - 5998u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 5998u, c.V0); }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x8005A2ECu; // Cross-function jump (to func_80059238). Setting return address for that transition.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80059238(c, m);
            }
            t2 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, t2); }
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The count byte is reread on every pass rather than kept, so a count that changes
            // during the scan is honoured. The loop stops once the 8-bit index is no longer below
            // it.
            c.V1 = ram.ReadU8(c.V1 - 6028u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t2 = c.S0;
            c.V0 = c.S0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t2); }
            v0 = c.V0;
            at = c.V1;
            c.V0 = (uint)((v0 < at) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, v0, at); }
            if (c.V0 == 0u) {
                break;
            }
            t2 = c.S0;
            c.V0 = c.S0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t2); }
        }
        t2 = c.S0;
        // V0 returns the index where the scan stopped. For example, a count of 3 returns 3 after
        // checking entries 0, 1 and 2.
        c.V0 = c.S0 & 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, t2); }
    }
    else {
        // S1 is saved on this path too, so the shared epilogue restores it unchanged.
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    }
    c.RA = ram.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
    c.S1 = ram.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = ram.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32u); }
    return;
}

}
