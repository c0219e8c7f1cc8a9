/*
 * Fills records in memory through pointers kept in two fixed global words and moves those pointers
 * on. func_80017B70 writes a 20-byte record at the pointer stored at 0x8007F7C4, fills two byte
 * groups in it from the results of func_80015FA8 and func_80016F04, hands the record to
 * func_80015ED8 and advances the pointer by 20. func_80017C58 lowers the pointer at 0x8007F720 by
 * 88 to take a new block, passes it to func_80015F10 and func_80016CFC and sets fixed bytes in it,
 * but only when bit 4 of its second argument is clear. Both routines save the S registers they use
 * and RA on the stack and restore them before returning, and mirror each step into PgxpCpu while
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes four values in A0..A3 and stores their low 16 bits in the record as two coordinate
    /// pairs, then fills the record's bytes +4..+6 and +12..+14 from two rounds of func_80015FA8
    /// followed by func_80016F04.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017B70(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var mem = (PSMemory) m;

        // Opens a 40-byte frame: S0..S3 are saved at +16..+28 and RA at +32, then restored in
        // reverse near the end.
        uint sp = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp);

        // A0 and A1 go to V1 and T0 because A0 and A1 are reused as call arguments. A2 and A3 go
        // to S1 and S3, which this routine saves and restores, so they keep their values across
        // the calls.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1); // move v1, a0
        c.T0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0); // move t0, a1
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1); // move s1, a2
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3); // move s3, a3
        uint a0 = c.V1;
        // Arguments for the first func_80015FA8 call are prepared early: with A0=300 and A1=200
        // they become 44 and 80.
        c.A0 = c.V1 - 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, -256, c.A0, a0);
        uint a1 = c.T0;
        c.A1 = c.T0 - 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 8, -120, c.A1, a1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, 2147942400u); // lui s0, 0x8008
        // S0 holds the current record pointer for the rest of the routine. It is written back only
        // at the end, after it has been advanced.
        c.S0 = mem.ReadU32(c.S0 - 2108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2108u, c.S0); // lw s0, -0x83C(s0)
        c.V0 = 67108864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 67108864u); // lui v0, 0x400
        mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // Record layout: word 0x04000000 at +0 and byte 0x50 at +7. The halfwords at +8, +10, +16
        // and +18 receive the low 16 bits of A0, A1, A2 and A3.
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0); // sw v0, 0x0 (s0)
        c.V0 = 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 80u); // li v0, 0x50
        mem.WriteU8(c.S0 + 7u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
        mem.WriteU16(c.S0 + 8u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 8u, c.V1);
        mem.WriteU16(c.S0 + 10u, (ushort)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S0 + 10u, c.T0);
        mem.WriteU16(c.S0 + 16u, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 16u, c.S1);
        mem.WriteU16(c.S0 + 18u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + 18u, c.S3);
        c.RA = 2147580876u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147580876u); // jal 0x80015fa8
        // The V0 returned by func_80015FA8 becomes A0 for func_80016F04. A1 is the word at
        // 0x8008335C.
        func_80015FA8(c, m);
        c.S2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, 2147942400u); // lui s2, 0x8008
        uint prevS2 = c.S2;
        c.S2 = c.S2 + 13148u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 13148, c.S2, prevS2);
        // The word at 0x8008335C is read from memory again before the second func_80016F04 call
        // rather than reused, so that call gets whatever the word holds at that moment.
        c.A1 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1); // lw a1, 0x0 (s2)
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0); // move a0, v0
        c.RA = 2147580896u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147580896u); // jal 0x80016f04
        func_80016F04(c, m);
        uint prevS1 = c.S1;
        // The second round's arguments come from the saved A2 and A3 with the same offsets as the
        // first round. They are set here because S1 is overwritten on the next step.
        c.A0 = c.S1 - 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, -256, c.A0, prevS1);
        uint prevS3 = c.S3;
        c.A1 = c.S3 - 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, -120, c.A1, prevS3);
        // From here S1 is the constant 128 that each func_80016F04 result is subtracted from.
        c.S1 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, 128u); // li s1, 0x80
        uint lhs = c.S1;
        uint rhs = c.V0;
        // With result r, V0 = 128 - r and V1 = V0 + 96, and only the low 8 bits are stored. For
        // r=32, bytes +4 and +5 get 192 and +6 gets 96. For r=200, V0 wraps to 0xFFFFFFB8, so +6
        // gets 184 and +4 and +5 get 24.
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, lhs, rhs);
        uint prevV0 = c.V0;
        c.V1 = c.V0 + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 96, c.V1, prevV0);
        mem.WriteU8(c.S0 + 4u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.V1);
        mem.WriteU8(c.S0 + 5u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
        mem.WriteU8(c.S0 + 6u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
        c.RA = 2147580932u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147580932u); // jal 0x80015fa8
        func_80015FA8(c, m);
        c.A1 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1); // lw a1, 0x0 (s2)
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0); // move a0, v0
        c.RA = 2147580944u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147580944u); // jal 0x80016f04
        func_80016F04(c, m);
        // A0 is set to the record base for the func_80015ED8 call below. The second subtraction
        // then follows the same pattern for bytes +12, +13 and +14.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move a0, s0
        uint lhs1 = c.S1;
        uint rhs1 = c.V0;
        c.S1 = lhs1 - rhs1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, lhs1, rhs1);
        uint diffS1 = c.S1;
        c.V0 = c.S1 + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 96, c.V0, diffS1);
        mem.WriteU8(c.S0 + 12u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 12u, c.V0);
        mem.WriteU8(c.S0 + 13u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 13u, c.V0);
        mem.WriteU8(c.S0 + 14u, (byte)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 14u, c.S1);
        c.RA = 2147580972u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147580972u); // jal 0x80015ed8
        func_80015ED8(c, m);
        // The global at 0x8007F7C4 moves 20 bytes forward only after func_80015ED8 returns. During
        // that call it still points at this record, and the next call to this routine fills the
        // following slot.
        uint a01 = c.S0;
        c.S0 = c.S0 + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, a01);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400u); // lui $at, 0x8008
        mem.WriteU32(c.At - 2108u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 2108u, c.S0); // sw s0, -0x83c ($at)
        // Restores RA and S0..S3 from the frame and pops its 40 bytes.
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint sp1 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp1);
    }

    /// <summary>
    /// Uses A0 as a source handed to func_80016CFC and A2 as a small selector. A1 decides whether
    /// anything happens at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017C58(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var mem = (PSMemory) m;

        // Opens a 32-byte frame with S0 at +16, S1 at +20 and RA at +24. A0 and A2 move into S0
        // and S1 so they survive the calls.
        uint sp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0); // move s0, a0
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1); // move s1, a2
        uint prevA1 = c.A1;
        // Only the low 5 bits of A1 are tested, giving 0..31, so the signed compare is the same as
        // checking that bit 4 is clear. A1=0x25 masks to 5 and proceeds. A1=0x13 masks to 19 and
        // skips.
        c.A1 = c.A1 & 31u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 31, c.A1, prevA1);
        uint maskedA1 = c.A1;
        c.A1 = ((int)c.A1 < 16) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(5, 5, 16, c.A1, maskedA1);
        // RA is saved on both paths. The skip path changes nothing outside its own frame before
        // returning.
        if (c.A1 == 0)
        {
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); // move a1, zero
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147942400u); // lui a0, 0x8008
            // Takes an 88-byte block by lowering the pointer at 0x8007F720 by 88 and storing it
            // back, so the global now points at the new block's start.
            c.A0 = mem.ReadU32(c.A0 - 2272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2272u, c.A0); // lw a0, -0x8E0 (a0)
            uint prevA0 = c.A0;
            c.A0 = c.A0 - 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -88, c.A0, prevA0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400u); // lui $at, 0x8008
            mem.WriteU32(c.At - 2272u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 2272u, c.A0); // sw a0, -0x8e0 ($at)
            // func_80015F10 is called with A0 = new block, A1 = 0 and A2 = 88, the block's size.
            c.A2 = 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, 88u); // li a2, 0x58
            c.RA = 2147581088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147581088u); // jal 0x80015f10
            func_80015F10(c, m);
            // func_80016CFC receives block+12 in A0 and the routine's original A0, kept in S0, in
            // A1. Halfword 261 is already in place at +54 when it runs.
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); // move a1, s0
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400u); // lui v1, 0x8008
            c.V1 = mem.ReadU32(c.V1 - 2272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1); // lw v1, -0x8E0 (v1)
            c.V0 = 261u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 261u); // li v0, 0x105
            uint recordBase = c.V1;
            c.A0 = c.V1 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 12, c.A0, recordBase);
            mem.WriteU16(c.V1 + 54u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 54u, c.V0);
            c.RA = 2147581116u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2147581116u); // jal 0x80016cfc
            func_80016CFC(c, m);
            // The test is signed, so any S1 below 2, including negatives, takes this branch. Byte
            // +68 gets 64 and byte +70 gets the low byte of S1<<7: 0 gives 0, 1 gives 128, -1
            // gives 128 and -2 gives 0.
            c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, c.S1);
            if (c.V0 == 0)
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64u); // li v0, 0x40
            }
            else
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64u); // li v0, 0x40
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400u); // lui v1, 0x8008
                c.V1 = mem.ReadU32(c.V1 - 2272u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1); // lw v1, -0x8E0 (v1)
                mem.WriteU8(c.V1 + 68u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 68u, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400u); // lui v1, 0x8008
                c.V1 = mem.ReadU32(c.V1 - 2272u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1); // lw v1, -0x8E0 (v1)
                uint prevS1 = c.S1;
                c.V0 = c.S1 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 7, c.V0, prevS1);
                mem.WriteU8(c.V1 + 70u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 70u, c.V0);
            }
            // On every call that passes the bit-4 test, whatever S1 is, bytes +71, +79 and +80
            // receive 127, 11 and 255. The block pointer is re-read from the global before each
            // store.
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400u); // lui v1, 0x8008
            c.V1 = mem.ReadU32(c.V1 - 2272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1); // lw v1, -0x8E0 (v1)
            c.V0 = 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 127u); // li v0, 0x7F
            mem.WriteU8(c.V1 + 71u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 71u, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400u); // lui v1, 0x8008
            c.V1 = mem.ReadU32(c.V1 - 2272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1); // lw v1, -0x8E0 (v1)
            c.V0 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 11u); // li v0, 0xB
            mem.WriteU8(c.V1 + 79u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 79u, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400u); // lui v1, 0x8008
            c.V1 = mem.ReadU32(c.V1 - 2272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2272u, c.V1); // lw v1, -0x8E0 (v1)
            c.V0 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 255u); // li v0, 0xFF
            mem.WriteU8(c.V1 + 80u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 80u, c.V0);
        }
        // Restores RA, S1 and S0 from the frame and pops its 32 bytes. This runs on both the skip
        // path and the work path.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint sp1 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp1);
    }
}
