/*
 * Takes an object pointer in A0 and, when the word at offset 240 of that object is non-zero, calls
 * func_80032DF8 on that word with 0xf2 and further arguments. Bits 4 to 9 of the result then
 * choose a value to pass to func_80029BBC on the same object, unless the result's low half is
 * 0xffff. Each register change is mirrored to PgxpCpu when Pgxp.CpuTracking is set, keyed by MIPS
 * register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A728(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // === 8002a728 ===
        uint dyn_te0 = c.SP;
        // The 40-byte frame holds outgoing stack arguments at offsets 16 to 24, saved S0 at 32 and
        // saved RA at 36, all restored before return.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, dyn_te0);
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // S0 keeps the object pointer across func_80032DF8 so it can be passed again to
        // func_80029BBC.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        c.A0 = mem.ReadU32(c.S0 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 240, c.A0);
        // A zero word at offset 240 skips both calls; A1 is still loaded but nothing reads it
        // before return.
        if (c.A0 == 0) {
            c.A1 = 0xf2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        } else {
            c.A1 = 0xf2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            // Slots 16, 20 and 24 carry the fifth to seventh arguments under the MIPS
            // stack-argument convention, with the values 0, 2 and 0.
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            mem.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
            c.RA = 0x8002a764;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80032DF8(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint dyn_te1 = c.A0;
            c.V1 = c.A0 & 0xffff;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 0xffff, c.V1, dyn_te1);
            uint dyn_te2 = 0;
            c.V0 = 0xffff;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xffff, c.V0, dyn_te2);
            // When the low half is 0xffff, no second call is made and V0 returns the masked bits.
            if (c.V1 == c.V0) {
                uint dyn_te3 = c.A0;
                c.V0 = c.A0 & 0x3f0;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0x3f0, c.V0, dyn_te3);
            } else {
                uint dyn_te4 = c.A0;
                c.V0 = c.A0 & 0x3f0;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0x3f0, c.V0, dyn_te4);
                uint dyn_te5 = c.V0;
                c.A1 = c.V0 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 2, 4, c.A1, dyn_te5);
                uint dyn_te6 = c.A1;
                c.V0 = c.A1 - 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -48, c.V0, dyn_te6);
                uint dyn_te7 = c.V0;
                // This unsigned compare after subtracting 48 accepts only 48 to 63. For example, a
                // result of 0x0340 gives 52, and 52-48=4, so 52 is passed. A result of 0x0120
                // gives 18, which wraps to a large value, so A1 becomes 0xffffffff.
                c.V0 = c.V0 < 16 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, dyn_te7);
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                } else {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 0xffffffffu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x8002a798;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with the original object, the chosen value or 0xffffffff, and 0.
                func_80029BBC(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint dyn_te8 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, dyn_te8);
        return;
    }
}
