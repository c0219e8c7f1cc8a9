/*
 * Steps a signed counter at 0x80070000-0x930 toward 22 or toward 0, depending on whether the word
 * at 0x80070000-0x8E4 is nonzero, with a step size read from 0x80070000-0x924. It then builds two
 * 24-byte records from that counter at the address held in the pointer at 0x80070000-0x83C. Each
 * record is passed in A0 to func_80015ED8, and after each call the pointer is advanced by 0x18 and
 * stored back, so the two records sit back to back. When Pgxp.CpuTracking is set, every register
 * and memory step is mirrored to PgxpCpu. RA and S0–S3 are kept in a 0x28-byte stack frame across
 * the body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800180F8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var ps = (PSMemory)m;
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A nonzero value here selects the raising branch and zero selects the lowering branch.
        c.V0 = ps.ReadU32(c.V0 - 0x8E4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x8E4, c.V0);
        var sp = c.SP;
        // RA and S3..S0 go into slots 0x20 down to 0x10 of this frame and are read back from the
        // same slots before return.
        c.SP = c.SP - 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x28, c.SP, sp);
        ps.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
        ps.WriteU32(c.SP + 0x1C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
        ps.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        ps.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        ps.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        if (c.V0 != 0)
        {
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 - 0x930);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x930, c.V1);
            // The signed comparison means the step is added only when the counter is below 22.
            c.V0 = (uint)((int)c.V1 < 0x00000016 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x00000016, c.V0, c.V1);
            if (c.V0 != 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 0x924);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x924, c.V0);
                var v1Sum = c.V1;
                var v0Sum = c.V0;
                // The uint addition wraps without an overflow check, and the step is used as
                // stored, sign included.
                c.V0 = v1Sum + v0Sum;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, v1Sum, v0Sum);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 0x930, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x930, c.V0);
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 0x930);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x930, c.V0);
            var v0Limit = c.V0;
            // Any result of 23 or more is replaced by 22, while 22 itself is kept. For example,
            // counter 20 plus step 4 gives 24, which is stored as 22. This branch sets no lower
            // bound.
            c.V0 = (uint)((int)c.V0 < 0x00000017 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x00000017, c.V0, v0Limit);
            // S3 is set the same way in both branches because it becomes the first word of both
            // records.
            c.S3 = 0x05000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            if (c.V0 == 0)
            {
                c.V0 = 0x00000016;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 0x930, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x930, c.V0);
            }
        }
        else
        {
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 - 0x930);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x930, c.V1);
            // The step is subtracted only while the counter is positive.
            if ((int)c.V1 > 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 0x924);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x924, c.V0);
                var v1Diff = c.V1;
                var v0Diff = c.V0;
                c.V0 = v1Diff - v0Diff;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, v1Diff, v0Diff);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 0x930, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x930, c.V0);
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 0x930);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x930, c.V0);
            c.S3 = 0x05000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            // A negative result is reset to 0, so counter 3 minus step 4 gives -1 and is stored as
            // 0. This branch sets no upper bound.
            if ((int)c.V0 < 0)
            {
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 0x930, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x930, 0);
            }
        }
        // S2 (0x28) goes into byte +7 and S1 (0x200) into halfwords +C and +14 of both records.
        c.S2 = 0x00000028;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // S0 becomes the write position taken from the shared pointer, and the first record starts
        // there.
        c.S0 = ps.ReadU32(c.S0 - 0x83C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 0x83C, c.S0);
        c.S1 = 0x00000200;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // The first record gets +0 = 0x05000000, +7 = 0x28, +C and +14 = 0x200, and zero in +8,
        // +A, +E, +10 and bytes +4..+6.
        ps.WriteU8(c.S0 + 0x7, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7, c.S2);
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 0x930);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x930, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        ps.WriteU32(c.S0, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0, c.S3);
        ps.WriteU16(c.S0 + 0x8, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x8, 0);
        ps.WriteU16(c.S0 + 0xC, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 0xC, c.S1);
        ps.WriteU16(c.S0 + 0x10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x10, 0);
        ps.WriteU16(c.S0 + 0x14, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 0x14, c.S1);
        ps.WriteU16(c.S0 + 0xA, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0xA, 0);
        ps.WriteU16(c.S0 + 0xE, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0xE, 0);
        ps.WriteU8(c.S0 + 0x4, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x4, 0);
        ps.WriteU8(c.S0 + 0x5, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, 0);
        ps.WriteU8(c.S0 + 0x6, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, 0);
        // The counter is cut to 16 bits and stored at +12 and +16.
        ps.WriteU16(c.S0 + 0x12, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x12, c.V0);
        ps.WriteU16(c.S0 + 0x16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x16, c.V0);
        // RA is loaded with a fixed return address before each call. A0 still holds the start of
        // the record just written.
        c.RA = 0x80018214;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015ED8(c, m);
        var s0First = c.S0;
        // The pointer is advanced by 0x18 and saved only after the call, so during the call the
        // stored pointer still points at this record.
        c.S0 = c.S0 + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x18, c.S0, s0First);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 0x83C, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 0x83C, c.S0);
        ps.WriteU8(c.S0 + 0x7, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7, c.S2);
        c.V1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The counter is read from memory again rather than reused from a register.
        c.V1 = ps.ReadU32(c.V1 - 0x930);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x930, c.V1);
        c.V0 = 0x000000F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The second record's +12 and +16 are fixed at 0xF0. Its +0, +7, +8, +C, +10, +14 and
        // bytes +4..+6 repeat the first record's values.
        ps.WriteU16(c.S0 + 0x12, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x12, c.V0);
        ps.WriteU16(c.S0 + 0x16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x16, c.V0);
        c.V0 = 0x000000F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.S0, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0, c.S3);
        ps.WriteU16(c.S0 + 0x8, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x8, 0);
        ps.WriteU16(c.S0 + 0xC, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 0xC, c.S1);
        ps.WriteU16(c.S0 + 0x10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x10, 0);
        ps.WriteU16(c.S0 + 0x14, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 0x14, c.S1);
        ps.WriteU8(c.S0 + 0x4, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x4, 0);
        ps.WriteU8(c.S0 + 0x5, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, 0);
        ps.WriteU8(c.S0 + 0x6, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, 0);
        var v0Bottom = c.V0;
        var v1Height = c.V1;
        // +A and +E get 0xF0 minus the counter. Counter 22 gives 218, and counter 0 gives 240.
        c.V0 = v0Bottom - v1Height;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0Bottom, v1Height);
        ps.WriteU16(c.S0 + 0xA, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xA, c.V0);
        ps.WriteU16(c.S0 + 0xE, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xE, c.V0);
        c.RA = 0x80018270;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015ED8(c, m);
        var s0Second = c.S0;
        c.S0 = c.S0 + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x18, c.S0, s0Second);
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // After both records the shared pointer has moved 0x30 bytes past where this method found
        // it.
        ps.WriteU32(c.At - 0x83C, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 0x83C, c.S0);
        // The saved registers are restored before the frame is released, so the caller sees its
        // own RA and S0–S3 unchanged.
        c.RA = ps.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = ps.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = ps.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = ps.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        var spEnd = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, spEnd);
    }
}
