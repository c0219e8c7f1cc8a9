/*
 * Looks up a flag byte by a 16-bit index in A0. When that byte equals 1, it calls _SsVmVSetUp,
 * copies part of a record into the buffer at A3 and returns 0 in V0; otherwise it returns
 * 0xFFFFFFFF (-1) without touching the buffer. The record is found through a base pointer held in
 * the word at 0x8006E870, offset by (A2 + 16 × the byte at 0x8006E87F) × 32. Bytes 0–13 and 16–23
 * of that record are copied to the same offsets in the buffer. Guest registers live in the
 * CpuContext and guest RAM in the PSMemory view, and every arithmetic step, load and store is
 * reported to PgxpCpu whenever CpuTracking is on. A 32-byte stack frame saves S0, S1 and RA,
 * because S0 and S1 carry A3 and A2 across the call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Results leave only through V0 and the buffer at A3; S0, S1, RA and SP hold their entry
    /// values again on return, whichever branch runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void SsUtGetVagAtr(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint temp_at;
        uint temp_v0;
        uint temp_v1;
        uint temp_a0;
        uint temp_a1;
        uint temp_s1;
        // SP is lowered by 32 to open the frame, and the old value is kept only so the tracker can
        // record the addi. Layout: S0 at +0x10, S1 at +0x14, RA at +0x18, with 0x00–0x0F not
        // written here.
        uint c_sp_before_s051966 = c.SP;
        c.SP = c.SP - 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, c_sp_before_s051966);
        memory.WriteU32(c.SP + 0x14, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // A2 is moved into callee-saved S1 so it is still available after _SsVmVSetUp returns; it
        // is the base index used in the record offset.
        c.S1 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);
        memory.WriteU32(c.SP + 0x10, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Shifting left 16 and then arithmetic right 16 sign-extends the low half of A0 and
        // discards its upper 16 bits. Example: A0 = 0x0001FFFF becomes 0xFFFF0000, then
        // 0xFFFFFFFF, that is -1.
        uint c_a0_before_s051974 = c.A0;
        c.A0 = c.A0 << 0x10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, c_a0_before_s051974);
        uint c_a0_before_s05197c = c.A0;
        c.A0 = (uint)((int)c.A0 >> 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, c_a0_before_s05197c);
        // RA must reach the stack before the call below replaces it with the return-address
        // constant.
        memory.WriteU32(c.SP + 0x18, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // 0x80070000 + A0 - 0x1768 addresses the byte at 0x8006E898 + A0. Because A0 is signed,
        // the index can reach below that base: with A0 = -1 the byte read is at 0x8006E897.
        c.At = 0x80070000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        temp_at = c.At;
        temp_a0 = c.A0;
        c.At = temp_at + temp_a0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, temp_at, temp_a0);
        c.V1 = memory.ReadU8(c.At - 0x1768U);
        // Byte loads are reported to the tracker only as an invalidation of the target register,
        // while word loads below pass their address and value.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        // Only an exact value of 1 selects the copy path; 0, 2 or any other byte takes the else
        // branch and returns -1.
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            // A3, the destination buffer, goes into callee-saved S0 so that it is still valid
            // after _SsVmVSetUp returns.
            c.S0 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 7, c.S0);
            // A1 is sign-extended from 16 bits in the same way as A0. It is only passed to
            // _SsVmVSetUp and is not read again here.
            temp_a1 = c.A1;
            c.A1 = c.A1 << 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, temp_a1);
            temp_a1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 0x10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, temp_a1);
            // RA is set to the guest return address before the call, so the callee sees the link
            // value a jal at this point would leave.
            c.RA = 0x800571DC;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // A0 and A1 arrive sign-extended, and A2 and A3 are passed through as the caller gave
            // them. Nothing after this call reads V0, V1 or A0–A3 as set before it; the code
            // reloads from memory and relies only on S0 and S1.
            _SsVmVSetUp(c, m);
            // Reads the byte at 0x8006E87F (0x80070000 - 0x1781). It is scaled by 16 and added to
            // the index held in S1.
            c.V1 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU8(c.V1 - 0x1781U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            // The word at 0x8006E870 (0x80070000 - 0x1790) is the base address that the record
            // offset is added to.
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            // Offset = (short)(S1 + byte × 16) × 32. The <<4 multiplies by 16, and the <<16 then
            // >>11 pair keeps only the low 16 bits as a signed value and multiplies it by 32.
            // Example: byte = 2 and S1 = 3 give 35; 35 << 16 = 0x00230000, and >> 11 gives 0x460 =
            // 1120, so records sit 32 bytes apart.
            temp_v1 = c.V1;
            c.V1 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1);
            temp_s1 = c.S1;
            temp_v1 = c.V1;
            c.V1 = temp_s1 + temp_v1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 17, 3, c.V1, temp_s1, temp_v1);
            // Because the shift is arithmetic, a sum with bit 15 set yields a negative offset. For
            // example, 0x8000 becomes 0x80000000 and then 0xFFF00000, that is -0x100000.
            temp_v1 = c.V1;
            c.V1 = c.V1 << 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, temp_v1);
            temp_v1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 0xB);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 11, c.V1, temp_v1);
            // V1 keeps the offset for all later copies, while V0 becomes the record address for
            // the first byte.
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            // Byte 0 of the record goes to byte 0 of the buffer. The same reload, add, read and
            // write pattern repeats for each byte up to 13.
            c.V0 = memory.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0, c.V0);
            // The base pointer is reloaded from 0x8006E870 before every byte rather than held in a
            // register, so each read uses its current value. If a store into the buffer landed on
            // that word, later bytes would come from the new base.
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 1, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 2, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 3, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 4, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 5, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            // Byte 7 is copied before byte 6. Each is a separate load and store to its own offset,
            // so the order does not change the result unless the buffer and the record overlap.
            c.V0 = memory.ReadU8(c.V0 + 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 7, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 6, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 8, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 8, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 9, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 10, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 0xB);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 11, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 0xC);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 12, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 12, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V0 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_v1, temp_v0);
            c.V0 = memory.ReadU8(c.V0 + 0xD);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S0 + 13, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 13, c.V0);
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // After byte 13 the record address is left in V1 rather than V0, because the four
            // halfword copies below all index from it without reloading the base. Bytes 14 and 15
            // are not copied, so the buffer's bytes 14–15 keep their previous contents.
            c.V0 = memory.ReadU32(c.V0 - 0x1790U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1790U, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_v1 + temp_v0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
            // The halfwords at offsets 0x10, 0x12, 0x14 and 0x16 are copied as 16-bit values.
            // WriteU16 stores only the low half of V0, so its upper bits never reach memory.
            c.V0 = memory.ReadU16(c.V1 + 0x10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 16, c.V0);
            memory.WriteU16(c.S0 + 0x10, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 16, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0x12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 18, c.V0);
            memory.WriteU16(c.S0 + 0x12, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 18, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0x14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 20, c.V0);
            memory.WriteU16(c.S0 + 0x14, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 20, c.V0);
            // The last halfword overwrites V1, which is no longer needed. V0 is cleared to 0 as
            // the success result before the final store.
            c.V1 = memory.ReadU16(c.V1 + 0x16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + 22, c.V1);
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            memory.WriteU16(c.S0 + 0x16, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S0 + 22, c.V1);
        } else {
            // S0 is still loaded with A3 on this path even though nothing here writes through it;
            // it is restored from the stack below in either case.
            c.S0 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 7, c.S0);
            // V0 = 0xFFFFFFFF (-1 as a signed int) tells the caller that the flag byte was not 1
            // and that the buffer was left unfilled.
            c.V0 = 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // RA, S1 and S0 are reloaded from the offsets they were saved at, so both branches hand
        // the caller back its callee-saved registers.
        c.RA = memory.ReadU32(c.SP + 0x18);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // Raising SP by the same 32 bytes closes the frame, and the old value is kept only for the
        // tracker's addi record.
        uint c_sp_before = c.SP;
        c.SP = c.SP + 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, c_sp_before);
    }
}
