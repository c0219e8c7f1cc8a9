/*
 * Each register lives in the CpuContext, each stack slot in emulated memory, and every global is
 * reached by an offset from one shared base loaded into a register's upper half. When CPU tracking
 * is on, every operation is also reported to PGXP with its source and result registers.
 * func_8003AFAC gets a target from two helper calls, then moves the words at base+19940 and
 * base+19936 one damped step toward their targets, keeping a velocity for each at base+20248 and
 * base+20252. func_8003B0C8 and func_8003B10C pass addresses inside the same block to
 * func_80016CFC and func_80016CEC and zero single words. Both use base+19916, and func_8003B10C
 * also uses base+19892, the address func_8003AFAC hands to func_800167F8.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Uses a 40-byte frame: RA at SP+32, working values at SP+16, SP+20 and SP+24. The first
    /// target is the SP+16 word and the second is func_800160B0's result plus 142. Each call moves
    /// both current values one step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AFAC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // ___saved_sp also holds the source operand handed to PGXP after each operation, not only
        // the old SP.
        uint ___saved_sp = c.SP;
        uint ___rhs;
        c.SP -= 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, ___saved_sp); }
        // Upper half of the shared base; the same value is rebuilt before every global access
        // below.
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        ___saved_sp = c.A0;
        c.A0 += 19892u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)19892), c.A0, ___saved_sp); }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        // RA must be saved because each call below overwrites it; it is reloaded just before the
        // frame is popped.
        mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
        // SP+16 is the first word above the 16-byte argument area, so this zero sits in the
        // fifth-argument slot for func_800167F8 and is read back later as the first target.
        mem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
        // RA is set to the guest return address before each call, as a jal would, so callees that
        // save RA see the expected value.
        c.RA = 2147725256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Called with A0 = base+19892 and A1 = 0; its V0 becomes the first argument of the next
        // call.
        func_800167F8(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.A1 = mem.ReadU32(c.A1 + 19900u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 19900u, c.A1); }
        c.A2 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        mem.WriteU32(c.SP + 24u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 24u, c.A0); }
        c.RA = 2147725280u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Arguments are the previous result, the word at base+19900 and the constant 1; V0 plus
        // 142 becomes the second target.
        func_800160B0(c, m);
        // The word read back from SP+16 serves as the first target, and A3 is the current value
        // stored at base+19940.
        c.V1 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16u, c.V1); }
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        c.A3 = mem.ReadU32(c.A3 + 19940u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 + 19940u, c.A3); }
        ___saved_sp = c.V0;
        c.A0 = c.V0 + 142u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)142), c.A0, ___saved_sp); }
        mem.WriteU32(c.SP + 20u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 20u, c.A0); }
        ___saved_sp = c.V1;
        ___rhs = c.A3;
        // The raw difference is target minus current, before any wrap.
        c.V1 = ___saved_sp - ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 7, c.V1, ___saved_sp, ___rhs); }
        ___saved_sp = c.V1;
        // This gives the shortest signed distance on a 4096-step circle. After the mask, values of
        // 2048 or more have 4096 subtracted, so the result is in -2048..2047. Example: target 0,
        // current 100 gives 3996, then -100. Target 0, current 4000 gives 96, which is kept.
        c.V1 &= 4095u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 4095, c.V1, ___saved_sp); }
        ___saved_sp = c.V1;
        c.V0 = ((int)c.V1 < 2048) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2048), c.V0, ___saved_sp); }
        if (c.V0 != 0)
        {
            // Both branches first store the masked value; only the wrap branch then overwrites it
            // with the value minus 4096.
            mem.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
        }
        else
        {
            mem.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
            ___saved_sp = c.V1;
            c.V0 = c.V1 - 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)-4096), c.V0, ___saved_sp); }
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        }
        // The second axis uses the same wrap: current from base+19936, target in A0 (result plus
        // 142). The wrapped distance goes to SP+20.
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = mem.ReadU32(c.A2 + 19936u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 19936u, c.A2); }
        ___saved_sp = c.A0;
        ___rhs = c.A2;
        c.V0 = ___saved_sp - ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 6, c.V0, ___saved_sp, ___rhs); }
        ___saved_sp = c.V0;
        c.V1 = c.V0 & 4095u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 4095, c.V1, ___saved_sp); }
        ___saved_sp = c.V1;
        c.V0 = ((int)c.V1 < 2048) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2048), c.V0, ___saved_sp); }
        if (c.V0 != 0)
        {
            mem.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
        }
        else
        {
            mem.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
            ___saved_sp = c.V1;
            c.V0 = c.V1 - 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)-4096), c.V0, ___saved_sp); }
            mem.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
        }
        // From here both axes use the same update. The distance d and the velocity v each lose a
        // quarter, and the new velocity is v + d/4 - v/4.
        c.V1 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16u, c.V1); }
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.A1 = mem.ReadU32(c.A1 + 20248u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 20248u, c.A1); }
        c.A0 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 20u, c.A0); }
        ___saved_sp = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, ___saved_sp); }
        ___saved_sp = c.V1;
        // A left shift by 2 followed by an arithmetic right shift by 4 equals d >> 2 exactly,
        // since d is within -2048..2047.
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, ___saved_sp); }
        ___saved_sp = c.A1;
        c.V0 = c.A1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 4, c.V0, ___saved_sp); }
        ___saved_sp = c.V0;
        // Shifting left 4 then arithmetically right 6 equals v >> 2 for velocities that fit in a
        // signed 28-bit value; higher bits are dropped by the left shift.
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, ___saved_sp); }
        ___saved_sp = c.V1;
        ___rhs = c.V0;
        c.V1 = ___saved_sp - ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, ___saved_sp, ___rhs); }
        ___saved_sp = c.A1;
        ___rhs = c.V1;
        // Example: v = 80, d = 400 gives 100 - 20 = 80, so the new velocity is 160.
        c.A1 = ___saved_sp + ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 3, c.A1, ___saved_sp, ___rhs); }
        ___saved_sp = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, ___saved_sp); }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 + 20252u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 20252u, c.V1); }
        ___saved_sp = c.A0;
        c.A0 = (uint)((int)c.A0 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 4, c.A0, ___saved_sp); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The full new velocity is stored back before it is scaled down for the position step.
        mem.WriteU32(c.At + 20248u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At + 20248u, c.A1); }
        ___saved_sp = c.A1;
        // The position moves by a quarter of the new velocity: with 160, the word at base+19940
        // grows by 40. The sum is not masked, so later distances rely on the wrap step above.
        c.A1 = (uint)((int)c.A1 >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 2, c.A1, ___saved_sp); }
        mem.WriteU32(c.SP + 16u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 16u, c.A1); }
        ___saved_sp = c.A3;
        ___rhs = c.A1;
        c.A1 = ___saved_sp + ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 7, 5, c.A1, ___saved_sp, ___rhs); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At + 19940u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At + 19940u, c.A1); }
        // The second axis follows the same formula, with the velocity from base+20252 and the
        // distance from SP+20.
        ___saved_sp = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, ___saved_sp); }
        ___saved_sp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, ___saved_sp); }
        ___saved_sp = c.A0;
        ___rhs = c.V0;
        c.A0 = ___saved_sp - ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, ___saved_sp, ___rhs); }
        ___saved_sp = c.V1;
        ___rhs = c.A0;
        c.V1 = ___saved_sp + ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, ___saved_sp, ___rhs); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The second axis's new velocity is stored before being quartered and added to base+19936.
        mem.WriteU32(c.At + 20252u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 20252u, c.V1); }
        ___saved_sp = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 2, c.V1, ___saved_sp); }
        mem.WriteU32(c.SP + 20u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
        ___saved_sp = c.A2;
        ___rhs = c.V1;
        c.V1 = ___saved_sp + ___rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 6, 3, c.V1, ___saved_sp, ___rhs); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At + 19936u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 19936u, c.V1); }
        // RA is restored and the 40-byte frame popped; both current values and both velocities
        // have already been written.
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
        ___saved_sp = c.SP;
        c.SP += 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, ___saved_sp); }
        return;
    }

    /// <summary>
    /// Calls func_80016CFC with base+19648 and base+19788, then func_80016CEC with base+19916, then
    /// writes zero to base+19944.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B0C8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint ___saved_sp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, ___saved_sp); }
        // S0 is callee-saved, so its caller value goes to SP+16 and RA to SP+20; both are reloaded
        // before the frame is released.
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        ___saved_sp = c.S0;
        c.S0 += 19648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)19648), c.S0, ___saved_sp); }
        // S0 keeps the base+19648 pointer because later arguments are computed from it after a
        // call returns.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        ___saved_sp = c.S0;
        c.A1 = c.S0 + 140u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, unchecked((short)140), c.A1, ___saved_sp); }
        c.RA = 2147725544u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80016CFC(c, m);
        ___saved_sp = c.S0;
        // This S0 offset is only valid because func_80016CFC preserves S0 under the same
        // convention; 19648 + 268 is base+19916.
        c.A0 = c.S0 + 268u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)268), c.A0, ___saved_sp); }
        c.RA = 2147725552u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80016CEC(c, m);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The zero is written only after both calls have returned.
        mem.WriteU32(c.At + 19944u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 19944u, 0u); }
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        ___saved_sp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ___saved_sp); }
        return;
    }

    /// <summary>
    /// Calls func_80016CEC on base+19916, zeroes base+19944, then calls it on base+19892 and zeroes
    /// base+19928.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B10C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint ___saved_sp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, ___saved_sp); }
        // Same 24-byte frame as func_8003B0C8: S0 at SP+16, RA at SP+20, both restored on exit.
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        ___saved_sp = c.S0;
        c.S0 += 19916u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)19916), c.S0, ___saved_sp); }
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2147725608u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80016CEC(c, m);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At + 19944u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 19944u, 0u); }
        ___saved_sp = c.S0;
        // 19916 - 24 gives base+19892, the address func_8003AFAC passes to func_800167F8.
        c.A0 = c.S0 - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)-24), c.A0, ___saved_sp); }
        c.RA = 2147725624u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80016CEC(c, m);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // This second zero follows the second call, mirroring the store after the first one.
        mem.WriteU32(c.At + 19928u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 19928u, 0u); }
        // RA and S0 are reloaded before SP is raised, because their slots lie inside the frame
        // being released.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        ___saved_sp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ___saved_sp); }
        return;
    }

}
