/*
 * Two routines print the fields of a record in guest memory. Each one loads field values into
 * argument registers and calls a function whose address is read from the global word at
 * 0x8006e88c. Both keep the record pointer in S0 across the calls and set A0 to a different fixed
 * address before each call. When a call takes a fourth value, it goes at SP+0x10 as the fifth
 * argument. Each routine builds a 0x20-byte stack frame, saves S0 and RA in it, and restores both
 * before releasing it; register and memory steps are mirrored into PGXP tracking when
 * Pgxp.CpuTracking is set.
 */
using System.Buffers;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// DumpDrawEnv takes the record address in A0 and makes six calls. They cover four signed
    /// halfwords at offsets 0–6, two at 8 and 10, four at 12–18, the bytes at 22 and 23, and
    /// finally fields unpacked from the halfword at offset 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpDrawEnv(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // The 0x20-byte frame holds the fifth-argument slot at +0x10, saved S0 at +0x18 and saved
        // RA at +0x1c.
        uint oldBase = c.SP;
        c.SP -= 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x20, c.SP, oldBase);
        // S0 is saved first because the next step overwrites it, and the caller expects its value
        // back on return.
        mem.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
        // The record pointer moves to S0 because A0 is replaced by a fixed address before every
        // call and cannot hold it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 0x1c, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1cu, c.RA);
        // The (short) cast sign-extends, so a stored 0xFFFF becomes 0xFFFFFFFF (-1) and 0x7FFF
        // stays 0x00007FFF.
        c.A1 = unchecked((uint)(short)mem.ReadU16(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
        c.A2 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2u, c.A2);
        c.A3 = unchecked((uint)(short)mem.ReadU16(c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 4u, c.A3);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
        // In uint arithmetic, 0x80070000 + 0xffffe88c wraps to 0x8006e88c. The call target is
        // reloaded from there before every call, so a new value stored there takes effect at the
        // next call.
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xffffe88cu, c.V1);
        // 0x80010000 + 0x15cc gives 0x800115cc, the first argument for this call.
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp0_ = c.A0;
        c.A0 = c.A0 + 0x15cc;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x15cc, c.A0, _tmp0_);
        // Under the MIPS o32 convention, the first 16 bytes of the frame are reserved for A0–A3,
        // so the fifth argument goes at SP+0x10.
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        // RA is set to the guest address just after this call, as a jal would set it, before
        // control passes through Dispatcher.
        c.RA = 0x8005b2bc;
        Dispatcher.Call(c, m, c.V1);
        // This call loads only A1 and A2 and writes nothing to SP+0x10.
        c.A1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 8u, c.A1);
        c.A2 = unchecked((uint)(short)mem.ReadU16(c.S0 + 10));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 10u, c.A2);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xffffe88cu, c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp1_ = c.A0;
        c.A0 = c.A0 + 0x15e4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x15e4, c.A0, _tmp1_);
        c.RA = 0x8005b2dc;
        Dispatcher.Call(c, m, c.V0);
        // The third group follows the first group's pattern: four signed halfwords, with the last
        // one stored as the fifth argument.
        c.A1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 12u, c.A1);
        c.A2 = unchecked((uint)(short)mem.ReadU16(c.S0 + 14));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 14u, c.A2);
        c.A3 = unchecked((uint)(short)mem.ReadU16(c.S0 + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 16u, c.A3);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 18));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 18u, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xffffe88cu, c.V1);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp2_ = c.A0;
        c.A0 = c.A0 + 0x15f4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x15f4, c.A0, _tmp2_);
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        c.RA = 0x8005b304;
        Dispatcher.Call(c, m, c.V1);
        // ReadU8 zero-extends to 0..255. Register 5 is invalidated in PGXP rather than tracked for
        // this byte load.
        c.A1 = mem.ReadU8(c.S0 + 22);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xffffe88cu, c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp3_ = c.A0;
        c.A0 = c.A0 + 0x160c;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x160c, c.A0, _tmp3_);
        c.RA = 0x8005b320;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = mem.ReadU8(c.S0 + 23);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xffffe88cu, c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp4_ = c.A0;
        c.A0 = c.A0 + 0x1618;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1618, c.A0, _tmp4_);
        c.RA = 0x8005b33c;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp5_ = c.A0;
        c.A0 = c.A0 + 0x15a4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x15a4, c.A0, _tmp5_);
        // The halfword at offset 20 is zero-extended, and only its bits 0–11 feed the fields
        // below. A1 = bits 7–8, A2 = bits 5–6, A3 = bits 0–4 moved to bits 6–10. The fifth
        // argument is bit 4 moved to bit 8 plus bit 11 moved to bit 9. For 0x09FF this gives A1 =
        // 3, A2 = 3, A3 = 0x7C0 and a fifth argument of 0x300.
        c.V0 = mem.ReadU16(c.S0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 20u, c.V0);
        // T0 holds the call target here because V0, V1 and A1–A3 are all used for the unpacked
        // fields.
        c.T0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.T0 = mem.ReadU32(c.T0 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 + 0xffffe88cu, c.T0);
        var _tmp6_ = c.V0;
        c.A1 = c.V0 >> 7;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 2, 7, c.A1, _tmp6_);
        var _tmp7_ = c.A1;
        c.A1 = c.A1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 3, c.A1, _tmp7_);
        var _tmp8_ = c.V0;
        c.A2 = c.V0 >> 5;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 2, 5, c.A2, _tmp8_);
        var _tmp9_ = c.A2;
        c.A2 = c.A2 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 3, c.A2, _tmp9_);
        var _tmp10_ = c.V0;
        c.A3 = c.V0 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 6, c.A3, _tmp10_);
        var _tmp11_ = c.A3;
        c.A3 = c.A3 & 0x7c0;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 1984, c.A3, _tmp11_);
        var _tmp12_ = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _tmp12_);
        var _tmp13_ = c.V1;
        c.V1 = c.V1 & 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 256, c.V1, _tmp13_);
        var _tmp14_ = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, _tmp14_);
        var _tmp15_ = c.V0;
        c.V0 = c.V0 & 0x200;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, _tmp15_);
        var _tmp16_ = c.V1;
        var _tmp17_ = c.V0;
        // Bits 8 and 9 never overlap, so this addition works like a bitwise OR.
        c.V1 = _tmp16_ + _tmp17_;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp16_, _tmp17_);
        mem.WriteU32(c.SP + 0x10, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10u, c.V1);
        c.RA = 0x8005b384;
        Dispatcher.Call(c, m, c.T0);
        // RA and S0 are read back relative to the current SP, so they must be restored before the
        // frame is released.
        c.RA = mem.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1cu, c.RA);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
        var _tmp18_ = c.SP;
        c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, _tmp18_);
    }

    /// <summary>
    /// DumpDispEnv uses the same calling pattern as DumpDrawEnv with four calls. They cover signed
    /// halfwords at offsets 0–6, signed halfwords at 8–14, and the bytes at 16 and 17.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpDispEnv(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // The frame layout matches DumpDrawEnv: fifth-argument slot at +0x10, S0 at +0x18, RA at
        // +0x1c.
        uint _oldBase = c.SP;
        c.SP -= 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x20, c.SP, _oldBase);
        mem.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
        // S0 keeps the record pointer across calls, because A0 is overwritten with a fixed address
        // before each dispatch.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 0x1c, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1cu, c.RA);
        // Sign extension applies to all eight halfwords read here, so each value passes as a
        // 32-bit signed number.
        c.A1 = unchecked((uint)(short)mem.ReadU16(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
        c.A2 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2u, c.A2);
        c.A3 = unchecked((uint)(short)mem.ReadU16(c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 4u, c.A3);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The call target comes from 0x8006e88c, after the wrap of 0x80070000 + 0xffffe88c.
        c.V1 = mem.ReadU32(c.V1 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xffffe88cu, c.V1);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp0_ = c.A0;
        // A0 becomes 0x80011624, a different fixed first argument from any used in DumpDrawEnv.
        c.A0 = c.A0 + 0x1624;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1624, c.A0, _tmp0_);
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        c.RA = 0x8005b3d0;
        Dispatcher.Call(c, m, c.V1);
        c.A1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 8u, c.A1);
        c.A2 = unchecked((uint)(short)mem.ReadU16(c.S0 + 10));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 10u, c.A2);
        c.A3 = unchecked((uint)(short)mem.ReadU16(c.S0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 12u, c.A3);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 14));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 14u, c.V0);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xffffe88cu, c.V1);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp1_ = c.A0;
        c.A0 = c.A0 + 0x1640;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1640, c.A0, _tmp1_);
        // The SP+0x10 slot is overwritten for each call, so it only holds the value for the call
        // that follows.
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        c.RA = 0x8005b3f8;
        Dispatcher.Call(c, m, c.V1);
        // The byte at offset 16 is zero-extended, and PGXP tracking for register 5 is dropped.
        c.A1 = mem.ReadU8(c.S0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xffffe88cu, c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp2_ = c.A0;
        c.A0 = c.A0 + 0x165c;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x165c, c.A0, _tmp2_);
        c.RA = 0x8005b414;
        Dispatcher.Call(c, m, c.V0);
        // The byte at offset 17 goes through the same path, with A0 = 0x80011668.
        c.A1 = mem.ReadU8(c.S0 + 17);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xffffe88c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xffffe88cu, c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var _tmp3_ = c.A0;
        c.A0 = c.A0 + 0x1668;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1668, c.A0, _tmp3_);
        c.RA = 0x8005b430;
        Dispatcher.Call(c, m, c.V0);
        // The saved RA and S0 come back from the frame before SP returns to its value on entry.
        c.RA = mem.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1cu, c.RA);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
        var _tmp4_ = c.SP;
        c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, _tmp4_);
    }
}
