/*
 * Two routines each update one value in a 176-byte record and then refresh a word derived from it.
 * Each takes a table index in A0 and a record index in A1. It finds the record as the pointer
 * loaded from a 4-byte table slot plus 176 times A1, and uses the byte at record+23 as a slot
 * number. _SsContMainVol stores A2's low byte into the halfword at record+96+2*slot and passes
 * along the byte at record+39+slot. _SsContPanpot writes that byte and passes along the halfword.
 * Both call func_8005A3D4 before storing, then keep _SsReadDeltaValue's V0 at record+144.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Uses a 48-byte frame to save S0–S4 and RA. func_8005A3D4 receives A0 = the sign-extended key
    /// (A0 | A1 &lt;&lt; 8), A1 = record byte 38, A2 = byte at record+55+slot, A3 = A2 &amp; 255,
    /// and the byte at record+39+slot on the stack. Afterwards A2 &amp; 255 goes to
    /// record+96+2*slot, and V0 is left holding _SsReadDeltaValue's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContMainVol(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        ulong tmp;
        uint t;
        var oldSp = c.SP;
        c.SP -= 48;
        // Each PgxpCpu call repeats the step above it for PGXP tracking, passing register numbers
        // that match the fields (29 is SP, 20 is S4, 31 is RA). These calls run only when
        // Pgxp.CpuTracking is set and never change the emulated registers or memory here.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);
        mem.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword, e.g. A0 =
        // 0x0001FFFF gives S4 = -1.
        t = c.A0;
        c.S4 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 4, 16, c.S4, t);
        t = c.S4;
        c.S4 = (uint)((int)(c.S4) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 20, 16, c.S4, t);
        t = c.S4;
        // Table entries are 4 bytes wide, so the index is scaled by 4.
        c.V1 = c.S4 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 20, 2, c.V1, t);
        mem.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        t = c.A1;
        c.S3 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 5, 16, c.S3, t);
        t = c.S3;
        c.S3 = (uint)((int)(c.S3) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 19, 16, c.S3, t);
        t = c.S3;
        // These steps compute 176 * S3 by shifts and adds: 2x, +x is 3x, <<2 is 12x, -x is 11x,
        // <<4 is 176x. For A1 = 2 the offset is 352, and a negative index wraps in 32 bits to a
        // negative offset.
        c.V0 = c.S3 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, t);
        t = c.V0;
        // Summing in a 64-bit temporary and keeping the low 32 bits gives plain wrapping 32-bit
        // addition.
        tmp = (ulong)c.V0 + c.S3;
        c.V0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
        t = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
        t = c.V0;
        tmp = (ulong)c.V0 - c.S3;
        c.V0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, t, c.S3);
        t = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
        t = c.A1;
        // Packs both indices into one 16-bit key with A1 in the high byte. For example, A0 = 1 and
        // A1 = 2 give 0x0201 = 513, which is then sign-extended from bit 15.
        c.A1 = c.A1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, t);
        t = c.A0;
        c.A0 = c.A0 | c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, t, c.A1);
        t = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
        t = c.A0;
        c.A0 = (uint)((int)(c.A0) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
        // Each saved register's stack slot (SP+24 to SP+44) must match the slot it is reloaded
        // from in the epilogue.
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        mem.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // The table word is read at this base plus 4*index minus 10256, and adding 176*A1 then
        // yields the record pointer in S1.
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        t = c.At;
        tmp = (ulong)c.At + c.V1;
        c.At = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, t, c.V1);
        c.S1 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At - 10256, c.S1);
        t = c.S0;
        c.A3 = c.S0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 16, 255, c.A3, t);
        t = c.S1;
        tmp = (ulong)c.S1 + c.V0;
        c.S1 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, t, c.V0);
        // The byte at record+23 indexes the byte arrays at +39 and +55 and the halfword array at
        // +96.
        c.S2 = mem.ReadU8(c.S1 + 23);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
        c.A1 = mem.ReadU8(c.S1 + 38);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        t = c.S1;
        tmp = (ulong)c.S1 + c.S2;
        c.V0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 18, c.V0, t, c.S2);
        c.V1 = mem.ReadU8(c.V0 + 55);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU8(c.V0 + 39);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A2 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        // SP+16 carries the fifth argument to func_8005A3D4, because only four fit in A0–A3.
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // Overwriting RA here is why it was saved at SP+44 and is reloaded before returning.
        c.RA = 2147826880;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005A3D4(c, mem);
        // A0 and A1 were overwritten for func_8005A3D4, so the sign-extended indices are taken
        // from S4 and S3 for _SsReadDeltaValue.
        c.A0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        t = c.S2;
        // S2 becomes record + 2*slot, so slot 3 addresses the halfword at record+102.
        c.S2 = c.S2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 1, c.S2, t);
        t = c.S2;
        tmp = (ulong)c.S2 + c.S1;
        c.S2 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 17, c.S2, t, c.S1);
        t = c.S0;
        c.S0 = c.S0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 255, c.S0, t);
        // The store comes after func_8005A3D4, so during that call the halfword still holds its
        // previous value.
        mem.WriteU16(c.S2 + 96, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S2 + 96, c.S0);
        c.RA = 2147826908;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SsReadDeltaValue(c, mem);
        // The result of _SsReadDeltaValue is kept at record+144 and also stays in V0 for the
        // caller.
        mem.WriteU32(c.S1 + 144, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144, c.V0);
        // The epilogue restores RA and S0–S4 from the prologue slots and releases the 48-byte
        // frame, so SP ends where it started.
        c.RA = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S4 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        var oldSp0 = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, oldSp0);
    }

    /// <summary>
    /// Uses the same frame, key and record lookup as _SsContMainVol, but A2's low byte becomes the
    /// byte at record+39+slot. The halfword at record+96+2*slot is read and passed as A3, and the
    /// new byte goes to func_8005A3D4 as its stack argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContPanpot(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        ulong tmp;
        uint t;
        var oldSp = c.SP;
        c.SP -= 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);
        mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        t = c.A0;
        c.S2 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 4, 16, c.S2, t);
        t = c.S2;
        c.S2 = (uint)((int)(c.S2) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 16, c.S2, t);
        t = c.S2;
        c.V1 = c.S2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, t);
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        t = c.A1;
        c.S1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 5, 16, c.S1, t);
        t = c.S1;
        c.S1 = (uint)((int)(c.S1) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, t);
        t = c.S1;
        c.V0 = c.S1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, t);
        t = c.V0;
        tmp = (ulong)c.V0 + c.S1;
        c.V0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
        t = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
        t = c.V0;
        tmp = (ulong)c.V0 - c.S1;
        c.V0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, t, c.S1);
        t = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
        t = c.A1;
        c.A1 = c.A1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, t);
        t = c.A0;
        c.A0 = c.A0 | c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, t, c.A1);
        t = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
        t = c.A0;
        c.A0 = (uint)((int)(c.A0) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
        mem.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        mem.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        t = c.At;
        tmp = (ulong)c.At + c.V1;
        c.At = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, t, c.V1);
        // S0 ends as the record pointer, the table word plus 176*A1 (e.g. +352 for A1 = 2).
        c.S0 = mem.ReadU32(c.At - 10256);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At - 10256, c.S0);
        // A2 is kept in S4 because A2 is reused as an argument below and the value is needed for
        // the store after the call.
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        t = c.S0;
        tmp = (ulong)c.S0 + c.V0;
        c.S0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 23);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1 = mem.ReadU8(c.S0 + 38);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // S3 = record + slot addresses the byte arrays, while V0 = record + 2*slot addresses the
        // halfword array.
        t = c.S0;
        tmp = (ulong)c.S0 + c.V0;
        c.S3 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 16, 2, c.S3, t, c.V0);
        t = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
        t = c.V0;
        tmp = (ulong)c.V0 + c.S0;
        c.V0 = (uint)(tmp >> 0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t, c.S0);
        c.A2 = mem.ReadU8(c.S3 + 55);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        // Reads the halfword at record+96+2*slot, the same one _SsContMainVol writes.
        c.A3 = mem.ReadU16(c.V0 + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 96, c.A3);
        t = c.S4;
        c.V0 = c.S4 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, 255, c.V0, t);
        // The stack argument is the new value's low byte, while A3 carries the current halfword.
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 2147827092;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005A3D4(c, mem);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // Writes the new byte to record+39+slot only after func_8005A3D4 has run; _SsContMainVol
        // passes this byte as its stack argument.
        mem.WriteU8(c.S3 + 39, (byte)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 39, c.S4);
        c.RA = 2147827108;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _SsReadDeltaValue(c, mem);
        // Refreshes record+144 from _SsReadDeltaValue, the same as _SsContMainVol does.
        mem.WriteU32(c.S0 + 144, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
        c.RA = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S4 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        var oldSp0 = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, oldSp0);
    }
}
