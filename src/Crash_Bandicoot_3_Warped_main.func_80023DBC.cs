/*
 * Builds a four-word record in its own stack frame from fields of the first argument and a table
 * lookup, and passes it through a chain of helper calls. It returns 1 in V0 when func_8002697C
 * reports nonzero; otherwise it calls func_80028740 and returns 0. The incoming A0, A1 and A2 are
 * kept in S0, S1 and S2 so they survive the calls, and the caller's S0–S2 and RA are saved in the
 * frame and restored at the end. When Pgxp.CpuTracking is on, every register or memory change is
 * mirrored to PgxpCpu by register number (29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023DBC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var originalSp = c.SP;
        // The 80-byte frame holds outgoing stack arguments at SP+16..SP+27, the record at
        // SP+32..SP+47, words whose addresses are handed to callees at SP+48..SP+63, and the saved
        // registers at SP+64..SP+79.
        c.SP -= 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, originalSp); }
        mem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 64u), c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 68u), c.S1); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        mem.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 72u), c.S2); }
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        // The first call gets the caller's A0 unchanged, with A1 = 1 and A2 = 0. Its V0 result
        // becomes the record's first word and the base of the table lookup below.
        c.A1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        mem.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 76u), c.RA); }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        // RA is loaded with the address after the call, so callees see the return address they
        // expect.
        c.RA = 0x80023de8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800142B4(c, m);
        var originalSp1 = c.SP;
        c.A0 = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 32, c.A0, originalSp1); }
        mem.WriteU32(c.SP + 32u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 32u), c.V0); }
        // The record's second word is a table entry. Its index is 3 * (word at S0+4) plus the word
        // at offset 388 of the structure pointed to by V0+16, scaled by 4 and read relative to
        // V0+16. For example, with 2 and 5 the offset is (6 + 5) * 4 = 44, so the word at V0+60 is
        // read.
        c.A2 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.S0 + 4u), c.A2); }
        c.A1 = mem.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.V0 + 16u), c.A1); }
        var tempCarry1 = c.A2;
        // The shift plus add forms 3 * A2 without a multiply.
        c.V1 = c.A2 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 6, 1, c.V1, tempCarry1); }
        c.A1 = mem.ReadU32(c.A1 + 388u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.A1 + 388u), c.A1); }
        var tempCarry3 = c.V1;
        var tempCarry4 = c.A2;
        c.V1 = tempCarry3 + tempCarry4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, tempCarry3, tempCarry4); }
        var tempCarry6 = c.V1;
        var tempCarry7 = c.A1;
        c.V1 = tempCarry6 + tempCarry7;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, tempCarry6, tempCarry7); }
        var tempCarry9 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, tempCarry9); }
        var tempCarry11 = c.V0;
        var tempCarry12 = c.V1;
        c.V0 = tempCarry11 + tempCarry12;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tempCarry11, tempCarry12); }
        c.V0 = mem.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 16u), c.V0); }
        var originalSp5 = c.SP;
        c.A3 = c.SP + 52u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 52, c.A3, originalSp5); }
        mem.WriteU32(c.SP + 36u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 36u), c.V0); }
        // The third and fourth record words copy S0+8 and S0+12, so the record is complete before
        // its address goes out.
        c.V0 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 8u), c.V0); }
        var originalSp6 = c.SP;
        c.A2 = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 48, c.A2, originalSp6); }
        mem.WriteU32(c.SP + 40u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 40u), c.V0); }
        c.V0 = mem.ReadU32(c.S0 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 12u), c.V0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        mem.WriteU32(c.SP + 44u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 44u), c.V0); }
        var originalSp7 = c.SP;
        c.V0 = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 56, c.V0, originalSp7); }
        // This is the fifth argument, the address SP+56; that word is read back after the call and
        // passed to the next two calls. A0 still holds SP+32 from earlier, and A2 and A3 point at
        // SP+48 and SP+52.
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 16u), c.V0); }
        c.RA = 0x80023e40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8002616C(c, m);
        c.A0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.SP + 56u), c.A0); }
        c.RA = 0x80023e4cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003C364(c, m);
        c.A0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.SP + 56u), c.A0); }
        // S0 is reused for the result of func_8003C364, because the first argument is no longer
        // needed once the record is built.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = 0x80023e58u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003C2F0(c, m);
        var originalSp12 = c.SP;
        // func_8002697C receives the record, the saved second argument, the word at SP+48, both
        // previous results (the second through the stack slot), the constant 4, and SP+60 as its
        // seventh argument.
        c.A0 = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 32, c.A0, originalSp12); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.A2 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.SP + 48u), c.A2); }
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 16u), c.V0); }
        c.V0 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 20u), c.V0); }
        var originalSp18 = c.SP;
        c.V0 = c.SP + 60u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 60, c.V0, originalSp18); }
        mem.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 24u), c.V0); }
        c.RA = 0x80023e80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8002697C(c, m);
        // A nonzero result returns 1 with no further call.
        if (c.V0 != 0) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            // This V0 = 1 is overwritten later, so this path always returns 0.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // func_80028740 receives the record's table word, the word left at SP+60, the saved
            // third argument, and zero in both A3 and the stack argument.
            c.A1 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.SP + 60u), c.A1); }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
            mem.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.SP + 16u), 0u); }
            c.A0 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.SP + 36u), c.A0); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 0x80023ea0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80028740(c, m);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        // RA and the callee-saved registers are restored and the frame released; V0 keeps the 1 or
        // 0 result.
        c.RA = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 76u), c.RA); }
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 72u), c.S2); }
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 68u), c.S1); }
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 64u), c.S0); }
        var originalSp32 = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 80, c.SP, originalSp32); }
        return;
    }
}
