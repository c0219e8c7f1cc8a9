/*
 * Two routines allocate and release a pair of 3044-byte buffers whose addresses sit in fixed words
 * at 0x80060AA4, 0x80060AA8 and 0x80060AB8, and a third routes a record to one of three callees.
 * func_8002A97C calls malloc twice, stores the first address at 0x80060AA4 and again at 0x80060AB8
 * and the second at 0x80060AA8, and clears the halfword at offset 2 of each buffer it gets.
 * func_8002A9DC frees the addresses read back from 0x80060AB8 and 0x80060AA8. func_8002AA14
 * chooses its callee from bit 0 of a record's offset-2 halfword and from A3. Each Pgxp call
 * repeats the register or memory operation just before it when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    /// <summary>
    /// V0 returns 0xFFFFFF01 (-255 as signed) only when both malloc calls give non-zero addresses,
    /// and 0xFFFFFFF1 (-15) otherwise. The 24-byte frame only holds RA, which each call overwrites.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A97C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, t0); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.A0 = 3044;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        // RA gets the address after the emulated call, as a jump-and-link would set it, so a
        // callee that saves and restores RA sees the expected value.
        c.RA = 0x8002a98c;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        malloc(c, m);
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At + 2724u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 2724u, c.V0); }
        c.At = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The same first address is stored a second time here, and func_8002A9DC later frees it
        // through this copy rather than the one at 0x80060AA4.
        mem.WriteU32(c.At + 2744u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 2744u, c.V0); }
        bool allocated = false;
        // A zero first address skips the second allocation and falls through to the -15 result.
        if (c.V0 == 0u) {
            c.A0 = 3044;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        } else {
            c.A0 = 3044;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // The new buffer's offset-2 halfword is cleared now, because the next malloc call
            // replaces V0.
            mem.WriteU16(c.V0 + 2u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 2u, 0u); }
            c.RA = 0x8002a9ac;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            malloc(c, m);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            mem.WriteU32(c.At + 2728u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 2728u, c.V0); }
            // When the second call returns zero, allocated stays false and the shared tail sets
            // -15, although the first address has already been stored.
            if (c.V0 != 0u) {
                mem.WriteU16(c.V0 + 2u, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 2u, 0u); }
                c.V0 = 4294967041u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                allocated = true;
            }
        }
        if (!allocated) {
            c.V0 = 4294967281u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // RA is reloaded from the frame before SP is returned to its value on entry.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint t8 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t8); }
    }

    /// <summary>
    /// The address at 0x80060AB8 is freed first, then the one at 0x80060AA8, and V0 returns
    /// 0xFFFFFF01, the same value func_8002A97C gives after two successful allocations. Neither
    /// word is cleared after freeing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A9DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = mem.ReadU32(c.A0 + 2744u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 2744u, c.A0); }
        uint t0 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, t0); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.RA = 0x8002a9f4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        free(c, m);
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // The second address comes from 0x80060AA8, and 0x80060AA4, which also held the first
        // address, is left as it is.
        c.A0 = mem.ReadU32(c.A0 + 2728u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 2728u, c.A0); }
        c.RA = 0x8002aa04;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        free(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        // V0 is set after the last call, so the result of free never reaches the caller.
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint t8 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t8); }
    }
    /// <summary>
    /// A0 points to a record, A2 to a destination, and A3 picks a variant, and V0 returns the A2
    /// pointer on both paths. S0 and S1 keep A0 and A2 across the calls, so they are saved at SP+16
    /// and SP+20, with RA at SP+24 in a 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AA14(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-32, c.SP, t0); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.V0 = mem.ReadU16(c.S0 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 2u, c.V0); }
        uint t7 = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, t7); }
        // When bit 0 is set, the record and destination go unchanged in A0 and A2, with A1 passed
        // through, to func_8003A234 if A3 is zero or to func_80039E3C otherwise.
        if (c.V0 != 0u) {
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            if (c.A3 == 0u) {
                c.RA = 0x8002aa7c;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8003A234(c, m);
            } else {
                c.RA = 0x8002aa6c;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80039E3C(c, m);
            }
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
        } else {
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            // When bit 0 is clear, func_8003A928 gets A0 = record+4, A1 = destination+4 and A2 =
            // the record's offset-0 halfword. For example, a record at 0x80100000 and a
            // destination at 0x80110000 give A0 = 0x80100004 and A1 = 0x80110004.
            uint t5 = c.S0;
            c.A0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)4, c.A0, t5); }
            c.A2 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 0u, c.A2); }
            uint t9 = c.S1;
            c.A1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, (short)4, c.A1, t9); }
            c.RA = 0x8002aa4c;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8003A928(c, m);
            // The offset-0 halfword is read again because A2 is not preserved across the call,
            // then it is copied to offset 0 of the destination.
            c.V1 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 0u, c.V1); }
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
            mem.WriteU16(c.V0, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 0u, c.V1); }
        }
        // RA, S1 and S0 are restored from the frame so the caller's values survive both paths.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint t8 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, t8); }
    }
}
