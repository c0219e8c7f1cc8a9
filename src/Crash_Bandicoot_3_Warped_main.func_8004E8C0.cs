/*
 * Runs a mode-dependent set of writes through pointers held in memory, with the interrupt mask set
 * to 0 around them through SetIntrMask_main. The mode is the argument's low three bits (A0 & 7,
 * kept in S0), and the previous mask is saved at 0x8005F510 and restored afterwards. Modes 0 and 5
 * write through three pointers and then call func_8004F1A4 twice. Modes 1 and 3 write through the
 * same pointers but store two constants in turn, and the other modes skip both. When the mode is
 * 0, func_8004ECC4 is then called with the full argument; every register step is also reported to
 * PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E8C0(CpuContext c, IMemory m) {
        PSMemory @as = (PSMemory) m;
        // Reserves a 24-byte frame; S0 and RA are kept at SP+16 and SP+20 and reloaded from there
        // before the frame is released at the end.
        var bxm = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, bxm); }
        @as.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // S0 keeps the argument across every call so the mode can be tested twice, before and
        // after the writes.
        c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        @as.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x8004E8D8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Sets the mask to 0 before any writes; the V0 it returns is the value stored at
        // 0x8005F510 and handed back to SetIntrMask_main at the end.
        SetIntrMask_main(c, m);
        c.At = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // 0x80060000 - 2812 = 0x8005F504 is cleared and then read back into V1, so the word stored
        // at 0x8005F500 below is that 0.
        @as.WriteU32(c.At - 2812u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 2812u, 0u); }
        c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = @as.ReadU32(c.V1 - 2812u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2812u, c.V1); }
        c.At = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        @as.WriteU32(c.At - 2800u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2800u, c.V0); }
        c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        @as.WriteU32(c.At - 2816u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 2816u, c.V1); }
        // Mode ranges from 0 to 7; for example, argument 0x0D gives mode 5.
        var bxs = c.S0; c.V1 = c.S0 & 7u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 16, (ushort) 7, c.V1, bxs); }

        // The branches send modes 0 and 5 to the setup block, modes 1 and 3 to the reset block,
        // and modes 2, 4, 6 and 7 to neither; V0 is reused as a scratch constant for each
        // comparison.
        bool runSetupBlock = false;
        bool runResetBlock = false;
        if (c.V1 == c.V0) {
            var bxt = c.V1; c.V0 = (uint) ((int) c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 2, c.V0, bxt); }
            runResetBlock = true;
        } else {
            var bxu = c.V1; c.V0 = (uint) ((int) c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 2, c.V0, bxu); }
            if (c.V0 == 0u) {
                c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    c.V0 = 5u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    runResetBlock = true;
                } else {
                    c.V0 = 5u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    runSetupBlock = c.V1 == c.V0;
                }
            } else {
                c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Only modes below 2 other than 1 reach here, so this is true just for mode 0.
                runSetupBlock = c.V1 == 0u;
            }
        }

        if (runSetupBlock) {
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The pointer loaded from 0x8005F4EC receives 1025; the pointers at 0x8005F4FC and
            // 0x8005F4E0 are fetched the same way, so the target addresses come from memory rather
            // than from constants.
            c.V1 = @as.ReadU32(c.V1 - 2836u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2836u, c.V1); }
            c.V0 = 1025u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            @as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = @as.ReadU32(c.V1 - 2820u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2820u, c.V1); }
            c.A0 = 0x80070000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var ely = c.A0; c.A0 = c.A0 - 11096u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-11096), c.A0, ely); }
            // Read-modify-write: only bit 11 (2048) is set in the word the 0x8005F4FC pointer
            // refers to, and its other bits keep their values.
            c.V0 = @as.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            var elz = c.V0; c.V0 = c.V0 | 2048u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort) 2048, c.V0, elz); }
            @as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = @as.ReadU32(c.V0 - 2848u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2848u, c.V0); }
            c.A2 = 256u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            @as.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0u); }
            c.RA = 0x8004E974u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with A0 = 0x8006D4A8 (0x80070000 - 11096), A1 = 0 and A2 = 256; A1 and A2 are
            // loaded before the store above so they are ready at the call.
            func_8004F1A4(c, m);
            c.A0 = 0x80070000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var ekh = c.A0; c.A0 = c.A0 - 10832u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-10832), c.A0, ekh); }
            c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 384u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 0x8004E988u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Second call on 0x8006D5B0 (0x80070000 - 10832), with A1 = 0 and A2 = 384.
            func_8004F1A4(c, m);
        } else if (runResetBlock) {
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = @as.ReadU32(c.V1 - 2836u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2836u, c.V1); }
            c.V0 = 1025u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            @as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = @as.ReadU32(c.V1 - 2820u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2820u, c.V1); }
            c.V0 = @as.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            var elz_1 = c.V0; c.V0 = c.V0 | 2048u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort) 2048, c.V0, elz_1); }
            @as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The pointer at 0x8005F4E0 is reloaded before each store and receives 0x2000000 and
            // then 0x1000000, in that order, where the setup block writes 0 instead.
            c.V1 = @as.ReadU32(c.V1 - 2848u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2848u, c.V1); }
            c.V0 = 0x2000000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            @as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = @as.ReadU32(c.V1 - 2848u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2848u, c.V1); }
            c.V0 = 0x1000000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            @as.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        }

        c.A0 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // Restores the mask saved from the first SetIntrMask_main call, so all the writes above
        // ran with the mask at 0.
        c.A0 = @as.ReadU32(c.A0 - 2800u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 2800u, c.A0); }
        c.RA = 0x8004E9ECu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetIntrMask_main(c, m);
        // The mode is recomputed from S0 because V1 and V0 were overwritten by the blocks and the
        // call.
        var bxv = c.S0; c.V0 = c.S0 & 7u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort) 7, c.V0, bxv); }
        if (c.V0 != 0u) {
            c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        } else {
            c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            // Only mode 0 passes the whole argument, including the bits above the low three, to
            // func_8004ECC4; every other mode returns with V0 = 0.
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8004EA00u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004ECC4(c, m);
        }
        // Reloads the RA and S0 saved at entry and frees the 24-byte frame, so the caller gets S0
        // back unchanged.
        c.RA = @as.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = @as.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var bxq = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) 24, c.SP, bxq); }
    }
}
