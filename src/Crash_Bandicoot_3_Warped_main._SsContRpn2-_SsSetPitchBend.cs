/*
 * Three handlers that each find a 176-byte record from two signed 16-bit indices, update fields in
 * it, then call _SsReadDeltaValue and store its result at offset 144 of that record. The record
 * address is the word read from a pointer table at At - 10256, indexed by the first argument times
 * 4, plus 176 times the second argument, and each method rebuilds it the same way in S0. Each
 * works on the emulated registers and stack in CpuContext, saving RA and the S registers it uses
 * in a frame and restoring them before return. The byte at offset 55 + slot, written by
 * _SsContResetAll, is what _SsSetPitchBend later reads as its third call argument. The byte at
 * offset 25 is set by _SsContRpn2 and cleared by _SsContResetAll.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Stores A2's low byte at record offset 25, increments the byte counter at offset 30, then
    /// refreshes offset 144. The counter wraps from 255 to 0 because only the low byte is written
    /// back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContRpn2(CpuContext c, IMemory m)
    {
        // The explicit cast requires the passed memory to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;

        // Opens a 24-byte frame. Each tracking call runs only when Pgxp.CpuTracking is set, after
        // the register has changed, and gets the old value through temp, so temp must be captured
        // first.
        uint temp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, temp);
        temp = c.A0;
        // Shifting left 16 then arithmetic right 16 sign-extends the low half-word and drops the
        // upper bits, so 0x0001FFFF becomes -1.
        c.A0 <<= (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, temp);
        temp = c.A0;
        c.A0 = (uint)((int)c.A0 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, temp);
        temp = c.A0;
        // V1 = index * 4, the byte offset of a 4-byte entry in the pointer table read below.
        c.V1 = c.A0 << (int)(uint)2;
        if (Pgxp.CpuTracking) Sll(3, 4, 2, c.V1, temp);
        temp = c.A1;
        c.A1 <<= (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(5, 5, 16, c.A1, temp);
        temp = c.A1;
        c.A1 = (uint)((int)c.A1 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(5, 5, 16, c.A1, temp);
        temp = c.A1;
        // Computes A1 * 11 as (A1*2 + A1)*4 - A1, and the later shift by 4 makes it A1 * 176, the
        // record stride. For A1 = 2: 6, then 24, then 22, then 352.
        c.V0 = c.A1 << (int)(uint)1;
        if (Pgxp.CpuTracking) Sll(2, 5, 1, c.V0, temp);
        uint temp_v0 = c.V0;
        uint temp2 = c.A1;
        c.V0 += temp2;
        if (Pgxp.CpuTracking) Add(2, 2, 5, c.V0, temp_v0, temp2);
        temp = c.V0;
        c.V0 <<= (int)(uint)2;
        if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, temp);
        uint temp_v0_2 = c.V0;
        uint temp2_2 = c.A1;
        c.V0 -= temp2_2;
        if (Pgxp.CpuTracking) Sub(2, 2, 5, c.V0, temp_v0_2, temp2_2);
        // RA and S0 are saved because the call overwrites RA and S0 becomes the record pointer.
        // Both are reloaded before return.
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) Lui(1, c.At);
        uint temp_at = c.At;
        uint temp2_3 = c.V1;
        c.At += temp2_3;
        if (Pgxp.CpuTracking) Add(1, 1, 3, c.At, temp_at, temp2_3);
        // Loads the base address of the record array for the first index, then adds 176 * second
        // index.
        c.S0 = mem.ReadU32(c.At - 10256u);
        if (Pgxp.CpuTracking) Lw(16, c.At - 10256u, c.S0);
        temp = c.V0;
        c.V0 <<= (int)(uint)4;
        if (Pgxp.CpuTracking) Sll(2, 2, 4, c.V0, temp);
        uint temp_s0 = c.S0;
        uint temp2_4 = c.V0;
        c.S0 = temp_s0 + temp2_4;
        if (Pgxp.CpuTracking) Add(16, 16, 2, c.S0, temp_s0, temp2_4);
        // The byte at offset 30 is read before the A2 byte is stored, and the increment works on
        // that old count.
        c.V0 = (uint)mem.ReadU8(c.S0 + 15u * 2u);
        if (Pgxp.CpuTracking) Invalidate(2);
        mem.WriteU8(c.S0 + 25u, (byte)c.A2);
        if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 25u, c.A2);
        temp = c.V0;
        c.V0 += 1u;
        if (Pgxp.CpuTracking) Addi(2, 2, 1, c.V0, temp);
        mem.WriteU8(c.S0 + 15u * 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 15u * 2u, c.V0);
        // RA gets this call site's fixed return address. A0 and A1 still hold the sign-extended
        // indices and serve as the call's arguments.
        c.RA = 2147828496u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        _SsReadDeltaValue(c, m);
        // Relies on _SsReadDeltaValue leaving S0 intact, so S0 still points at the record when V0
        // is stored.
        mem.WriteU32(c.S0 + 36u * 4u, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.S0 + 36u * 4u, c.V0);
        // Restores RA and S0 and releases the 24 bytes, leaving SP as on entry.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
        temp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, temp);
        return;
    }

    /// <summary>
    /// After two helper calls, uses the slot number in byte 23 to write one entry in each of three
    /// per-slot tables. It also clears bytes 24 and 25 and refreshes offset 144.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsContResetAll(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint temp = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) Addi(29, 29, -32, c.SP, temp);
        // The sign-extended indices live in S2 and S1, not A0 and A1, so they survive the helper
        // calls. The old S2 and S1 are saved first and restored at exit.
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) Sw(18, c.SP + 24u, c.S2);
        temp = c.A0;
        c.S2 = c.A0 << (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(18, 4, 16, c.S2, temp);
        temp = c.S2;
        c.S2 = (uint)((int)c.S2 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(18, 18, 16, c.S2, temp);
        temp = c.S2;
        c.V1 = c.S2 << (int)(uint)2;
        if (Pgxp.CpuTracking) Sll(3, 18, 2, c.V1, temp);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 20u, c.S1);
        temp = c.A1;
        c.S1 = c.A1 << (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(17, 5, 16, c.S1, temp);
        temp = c.S1;
        c.S1 = (uint)((int)c.S1 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(17, 17, 16, c.S1, temp);
        temp = c.S1;
        c.V0 = c.S1 << (int)(uint)1;
        if (Pgxp.CpuTracking) Sll(2, 17, 1, c.V0, temp);
        uint temp_v0 = c.V0;
        uint temp2 = c.S1;
        c.V0 += temp2;
        if (Pgxp.CpuTracking) Add(2, 2, 17, c.V0, temp_v0, temp2);
        temp = c.V0;
        c.V0 <<= (int)(uint)2;
        if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, temp);
        uint temp_v0_2 = c.V0;
        uint temp2_2 = c.S1;
        c.V0 -= temp2_2;
        if (Pgxp.CpuTracking) Sub(2, 2, 17, c.V0, temp_v0_2, temp2_2);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) Lui(1, c.At);
        uint temp_at = c.At;
        uint temp2_3 = c.V1;
        c.At += temp2_3;
        if (Pgxp.CpuTracking) Add(1, 1, 3, c.At, temp_at, temp2_3);
        c.S0 = mem.ReadU32(c.At - 10256u);
        if (Pgxp.CpuTracking) Lw(16, c.At - 10256u, c.S0);
        temp = c.V0;
        c.V0 <<= (int)(uint)4;
        if (Pgxp.CpuTracking) Sll(2, 2, 4, c.V0, temp);
        uint temp_s0 = c.S0;
        uint temp2_4 = c.V0;
        c.S0 = temp_s0 + temp2_4;
        if (Pgxp.CpuTracking) Add(16, 16, 2, c.S0, temp_s0, temp2_4);
        c.RA = 2147828600u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // Both helpers receive A0 and A1 as passed to this method, not sign-extended, because only
        // S2 and S1 got the sign-extended copies.
        func_80057468(c, m);
        c.RA = 2147828608u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        func_80057650(c, m);
        // A0 and A1 are rebuilt from S2 and S1 for the later _SsReadDeltaValue call.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) Move(4, 18, c.A0);
        // Byte 23 is read only after the helpers return, so any change they made to it counts. The
        // byte at 55 + slot is set to the slot number itself; for slot 3, byte 58 becomes 3.
        c.V1 = (uint)mem.ReadU8(c.S0 + 11u * 2u + 1);
        if (Pgxp.CpuTracking) Invalidate(3);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) Move(5, 17, c.A1);
        uint temp_v1 = c.V1;
        uint temp_s0_2 = c.S0;
        c.V0 = temp_v1 + temp_s0_2;
        if (Pgxp.CpuTracking) Add(2, 3, 16, c.V0, temp_v1, temp_s0_2);
        mem.WriteU8(c.V0 + 55u, (byte)c.V1);
        if (Pgxp.CpuTracking) InvalidateMem(c.V0 + 55u, c.V1);
        // The slot is reloaded because V0 was reused. Bytes 24 and 25 are zeroed, and the halfword
        // at 96 + 2*slot gets 127 (offset 102 for slot 3).
        c.V0 = (uint)mem.ReadU8(c.S0 + 11u * 2u + 1);
        if (Pgxp.CpuTracking) Invalidate(2);
        c.V1 = 127u;
        if (Pgxp.CpuTracking) Const(3, c.V1);
        mem.WriteU8(c.S0 + 24u, (byte)0);
        if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 24u, 0u);
        mem.WriteU8(c.S0 + 25u, (byte)0);
        if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 25u, 0u);
        temp = c.V0;
        c.V0 = c.V0 << (int)(uint)1;
        if (Pgxp.CpuTracking) Sll(2, 2, 1, c.V0, temp);
        uint temp_v0_3 = c.V0;
        uint temp_s0_3 = c.S0;
        c.V0 = temp_v0_3 + temp_s0_3;
        if (Pgxp.CpuTracking) Add(2, 2, 16, c.V0, temp_v0_3, temp_s0_3);
        mem.WriteU16(c.V0 + 96u, (ushort)c.V1);
        if (Pgxp.CpuTracking) Sh(3, c.V0 + 96u, c.V1);
        // Third table: the byte at 39 + slot gets 64 (offset 42 for slot 3).
        c.V0 = (uint)mem.ReadU8(c.S0 + 11u * 2u + 1);
        if (Pgxp.CpuTracking) Invalidate(2);
        c.V1 = 64u;
        if (Pgxp.CpuTracking) Const(3, c.V1);
        uint temp_s0_4 = c.S0;
        uint temp_v0_4 = c.V0;
        c.V0 = temp_s0_4 + temp_v0_4;
        if (Pgxp.CpuTracking) Add(2, 16, 2, c.V0, temp_s0_4, temp_v0_4);
        mem.WriteU8(c.V0 + 39u, (byte)c.V1);
        if (Pgxp.CpuTracking) InvalidateMem(c.V0 + 39u, c.V1);
        c.RA = 2147828676u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // Same closing step as _SsContRpn2: the delta value goes to offset 144.
        _SsReadDeltaValue(c, m);
        mem.WriteU32(c.S0 + 36u * 4u, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.S0 + 36u * 4u, c.V0);
        // Restores RA, S2, S1 and S0 from the slots the prologue used and pops the 32-byte frame.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
        temp = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) Addi(29, 29, 32, c.SP, temp);
        return;
    }

    /// <summary>
    /// Consumes one byte from the data pointer held in the record's first word and passes it, with
    /// record fields, to func_800599D4. It then refreshes offset 144.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSetPitchBend(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint temp = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) Addi(29, 29, -32, c.SP, temp);
        // V1 keeps the raw second argument because A1 is reused at once for the table offset. V1
        // later feeds both S1 and the packed value.
        c.V1 = c.A1;
        if (Pgxp.CpuTracking) Move(3, 5, c.V1);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) Sw(18, c.SP + 24u, c.S2);
        temp = c.A0;
        c.S2 = c.A0 << (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(18, 4, 16, c.S2, temp);
        temp = c.S2;
        c.S2 = (uint)((int)c.S2 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(18, 18, 16, c.S2, temp);
        temp = c.S2;
        c.A1 = c.S2 << (int)(uint)2;
        if (Pgxp.CpuTracking) Sll(5, 18, 2, c.A1, temp);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 20u, c.S1);
        temp = c.V1;
        c.S1 = c.V1 << (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(17, 3, 16, c.S1, temp);
        temp = c.S1;
        c.S1 = (uint)((int)c.S1 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(17, 17, 16, c.S1, temp);
        temp = c.S1;
        c.V0 = c.S1 << (int)(uint)1;
        if (Pgxp.CpuTracking) Sll(2, 17, 1, c.V0, temp);
        uint temp_v0 = c.V0;
        uint temp2 = c.S1;
        c.V0 += temp2;
        if (Pgxp.CpuTracking) Add(2, 2, 17, c.V0, temp_v0, temp2);
        temp = c.V0;
        c.V0 <<= (int)(uint)2;
        if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, temp);
        uint temp_v0_2 = c.V0;
        uint temp2_2 = c.S1;
        c.V0 -= temp2_2;
        if (Pgxp.CpuTracking) Sub(2, 2, 17, c.V0, temp_v0_2, temp2_2);
        temp = c.V0;
        c.V0 <<= (int)(uint)4;
        if (Pgxp.CpuTracking) Sll(2, 2, 4, c.V0, temp);
        uint temp_v1 = c.V1;
        // Packs A0 | (A1 << 8). The shift left 16 here and the arithmetic shift before the call
        // keep only the low 16 bits, sign-extended. For A0 = 1 and A1 = 2 the result is 0x201 =
        // 513.
        c.V1 <<= (int)(uint)8;
        if (Pgxp.CpuTracking) Sll(3, 3, 8, c.V1, temp_v1);
        uint temp_a0 = c.A0;
        uint temp2_3 = c.V1;
        c.A0 = temp_a0 | temp2_3;
        if (Pgxp.CpuTracking) Bitwise(4, 4, 3, c.A0, temp_a0, temp2_3);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) Lui(1, c.At);
        uint temp_at = c.At;
        uint temp2_4 = c.A1;
        c.At += temp2_4;
        if (Pgxp.CpuTracking) Add(1, 1, 5, c.At, temp_at, temp2_4);
        c.S0 = mem.ReadU32(c.At - 10256u);
        if (Pgxp.CpuTracking) Lw(16, c.At - 10256u, c.S0);
        temp = c.A0;
        c.A0 <<= (int)(uint)16;
        if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, temp);
        uint temp_s0 = c.S0;
        uint temp2_5 = c.V0;
        c.S0 = temp_s0 + temp2_5;
        if (Pgxp.CpuTracking) Add(16, 16, 2, c.S0, temp_s0, temp2_5);
        // The word at offset 0 is a byte pointer. It is written back plus one, and the byte at the
        // old address goes to A3, so each call consumes one byte. Byte 38 goes to A1.
        c.A3 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) Lw(7, c.S0, c.A3);
        c.A1 = (uint)mem.ReadU8(c.S0 + 38u);
        if (Pgxp.CpuTracking) Invalidate(5);
        uint temp_a3 = c.A3;
        c.V0 = c.A3 + 1u;
        if (Pgxp.CpuTracking) Addi(2, 7, 1, c.V0, temp_a3);
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.S0, c.V0);
        // A2 becomes the byte at 55 + slot, where slot is byte 23. _SsContResetAll sets that entry
        // to the slot number.
        c.V0 = (uint)mem.ReadU8(c.S0 + 23u);
        if (Pgxp.CpuTracking) Invalidate(2);
        c.A3 = (uint)mem.ReadU8(c.A3);
        if (Pgxp.CpuTracking) Invalidate(7);
        uint temp_v0_3 = c.V0;
        uint temp_s0_2 = c.S0;
        c.V0 = temp_v0_3 + temp_s0_2;
        if (Pgxp.CpuTracking) Add(2, 2, 16, c.V0, temp_v0_3, temp_s0_2);
        c.A2 = (uint)mem.ReadU8(c.V0 + 55u);
        if (Pgxp.CpuTracking) Invalidate(6);
        uint temp_a0_2 = c.A0;
        c.A0 = (uint)((int)c.A0 >> (int)(uint)16);
        if (Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, temp_a0_2);
        c.RA = 2147828840u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // func_800599D4 gets A0 = packed value, A1 = byte 38, A2 = table byte and A3 = fetched
        // byte.
        func_800599D4(c, m);
        // S2 and S1 supply the sign-extended indices again, and the result goes to offset 144.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) Move(4, 18, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) Move(5, 17, c.A1);
        c.RA = 2147828852u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        _SsReadDeltaValue(c, m);
        mem.WriteU32(c.S0 + 36u * 4u, c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.S0 + 36u * 4u, c.V0);
        // Restores the saved registers and pops the 32-byte frame.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
        temp = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) Addi(29, 29, 32, c.SP, temp);
        return;
    }
}
