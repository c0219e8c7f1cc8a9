/*
 * Sets up sound state after the SPU library start-up. After SpuInit_spyro it fills a block of
 * globals at 0x800721B0 and nearby words, then hands that block to func_80058E18. It then builds a
 * record in its own stack frame for SpuSetVoiceAttr_spyro, calls SpuSetKey_spyro and
 * SpuSetTransferMode_spyro, and calls func_80015F10 on the block at offset 40. Each register and
 * memory step stands for one MIPS instruction, paired with a PGXP call that runs only when
 * CpuTracking is on. S0 holds the block base from the first store through the last call.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using Context = RecompOne.Runtime.Context;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80052B68(Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws if m is not a PSMemory, so callers must pass that memory type.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint t0;
        uint t7;
        uint t8;
        uint t9;
        uint v1;
        uint a1;
        // The 96-byte frame holds the saved RA at +92, the saved S0 at +88 and the record from +24
        // upward; sp keeps the old value only for the PGXP call.
        uint sp = c.SP;
        c.SP = c.SP - 96;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-96), c.SP, sp);
        mem.WriteU32(c.SP + 92, c.RA);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 92, c.RA);
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 88, c.S0);
        // RA is set to the address after the call, so any callee that saves or checks RA sees the
        // same return address the MIPS code would.
        c.RA = 2147822456; // 0x80052b78
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        SpuInit_spyro(c, m);
        // S0 = 0x80070000 + 8624 = 0x800721B0. S0 was saved on entry because it is overwritten
        // here, and it still holds this base after the calls below.
        c.S0 = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
        t0 = c.S0;
        c.S0 = c.S0 + 8624;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)8624, c.S0, t0);
        // All globals written up to the call share the 0x80070000 page: 8624 to 8642 are S0+0 to
        // S0+18, and 9344 to 9428 are S0+720 to S0+804.
        c.V0 = 195; // 0xc3
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0, c.V0);
        c.V0 = 16383; // 0x3fff
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9424, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 9424, c.V0);
        c.V0 = 4096; // 0x1000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9428, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 9428, c.V0);
        // V0 keeps 0x3CCC across both stores, so S0+4 and S0+6 get the same halfword.
        c.V0 = 15564; // 0x3ccc
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 8628, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 8628, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 8630, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 8630, c.V0);
        // 0x5000 is stored once as a word at S0+796 and twice as halfwords at S0+16 and S0+18.
        c.V0 = 20480; // 0x5000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9420, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 9420, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 8640, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 8640, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 8642, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 8642, c.V0);
        c.V0 = 4294967295; // 0xffffffff
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9344, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 9344, c.V0);
        // func_80058E18 receives the block base in A0 and runs after the fields above are set, so
        // it sees those values.
        c.A0 = c.S0;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147822564; // 0x80052be4
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80058E18(c, m);
        // If the callee leaves RA at anything but 0x80052BE4, the function returns at once. It
        // then skips all later setup, and SP, S0 and RA are not reloaded from this frame.
        if (c.RA != 2147822564) return;
        // 0xFF0000 | 0xFFFF = 0x00FFFFFF, a mask with the low 24 bits set; it becomes the first
        // word of the record.
        c.V1 = 16711680; // 0xff0000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        v1 = c.V1;
        c.V1 = c.V1 | 65535;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, v1);
        // A0 points at SP+24, the start of the record filled below. Relative to that start: +0 =
        // 0x00FFFFFF, +4 = 0xFF13, +8 and +10 = 0x2FFF, +20 = 0x400, +36 and +40 = 1, +44 = 3, +48
        // to +54 = 0, +56 = 15.
        t7 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)24, c.A0, t7);
        t9 = 0;
        c.V0 = 65299; // 0xff13
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)65299, c.V0, t9);
        mem.WriteU32(c.SP + 28, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
        c.V0 = 12287; // 0x2fff
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32, c.V0);
        mem.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.V0 = 1024; // 0x400
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 44, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 44, c.V0);
        c.V0 = 1; // 0x1
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 60, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 60, c.V0);
        mem.WriteU32(c.SP + 64, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 64, c.V0);
        c.V0 = 3; // 0x3
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 68, c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 68, c.V0);
        // 15 is loaded here but stored only at SP+80, after the mask word and the four zero
        // halfwords are written.
        c.V0 = 15; // 0xf
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 24, c.V1);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 24, c.V1);
        mem.WriteU16(c.SP + 72, (ushort)0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 72, 0);
        mem.WriteU16(c.SP + 74, (ushort)0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 74, 0);
        mem.WriteU16(c.SP + 76, (ushort)0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 76, 0);
        mem.WriteU16(c.SP + 78, (ushort)0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 78, 0);
        mem.WriteU16(c.SP + 80, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 80, c.V0);
        c.RA = 2147822656; // 0x80052c40
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        SpuSetVoiceAttr_spyro(c, m);
        // SpuSetKey_spyro gets 0 in A0 and the same 24-bit mask 0x00FFFFFF in A1.
        c.A0 = 0;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 16711680; // 0xff0000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
        a1 = c.A1;
        c.A1 = c.A1 | 65535;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, a1);
        c.RA = 2147822672; // 0x80052c50
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        SpuSetKey_spyro(c, m);
        // SpuSetTransferMode_spyro is called with 0 in A0.
        c.A0 = 0;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147822680; // 0x80052c58
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        SpuSetTransferMode_spyro(c, m);
        // func_80015F10 gets A0 = 0x800721B0 + 40 = 0x800721D8, A1 = 0 and A2 = 672; S0 is still
        // the block base here.
        t0 = c.S0;
        c.A0 = c.S0 + 40;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)40, c.A0, t0);
        c.A1 = 0;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 672; // 0x2a0
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        c.RA = 2147822696; // 0x80052c68
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        // Zeroes the word at S0+824 (0x80070000 + 9448) as the last global write, after all calls.
        c.At = 2147942400; // 0x80070000
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9448, 0);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At + 9448, 0);
        // Restores RA and S0 from the frame and pops the 96 bytes, so the caller gets back its own
        // S0 and SP.
        c.RA = mem.ReadU32(c.SP + 92);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 92, c.RA);
        c.S0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 88, c.S0);
        t8 = c.SP;
        c.SP = c.SP + 96;
        if (Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)96, c.SP, t8);
        return;
    }
}
