/*
 * Copies attribute fields of one record into a caller buffer, working on emulated MIPS registers
 * in CpuContext. A0 selects a status byte, A1 selects a record and A2 points at the destination.
 * V0 returns 0 on success, or -1 when the status byte is not 1, in which case nothing is copied.
 * The success path calls _SsVmVSetUp before reading the record table through a pointer held in a
 * fixed global. S0, S1 and RA are saved in a 32-byte stack frame and restored after both branches.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SsUtGetProgAtr(CpuContext c, IMemory m)
    {
        // The memory argument must be a PSMemory, or this cast throws InvalidCastException.
        PSMemory memory = (PSMemory)m;
        uint old_sp_0 = c.SP;
        // The frame holds S0 at SP+16, S1 at SP+20 and RA at SP+24. Both branches reach the
        // restores at the end.
        c.SP -= 32;
        // Each Pgxp call repeats the operation above it into the tracking state, and only when
        // CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, old_sp_0);
        memory.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        uint old_a0_2 = c.A0;
        // The shift pair keeps the low 16 bits of A0 and sign-extends them. For example,
        // 0x0001FFFF becomes 0xFFFFFFFF, which is -1.
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old_a0_2);
        uint old_a0_3 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old_a0_3);
        memory.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint old_at_6 = c.At;
        uint old_a0_7 = c.A0;
        c.At = old_at_6 + old_a0_7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, old_at_6, old_a0_7);
        // The offset wraps to a subtraction in 32-bit arithmetic, so the byte comes from
        // 0x80070000 + index - 5992. An index of -1 reads the byte just below index 0.
        c.V1 = memory.ReadU8(c.At + 4294961304);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only a status byte equal to exactly 1 leads to the copy.
        if (c.V1 != c.V0)
        {
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // This is the failure result, and the destination buffer is left untouched.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            uint old_a1_8 = c.A1;
            // S0 holds the sign-extended record index, so it survives the call in a register that
            // the stack frame preserves for the caller.
            c.S0 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 5, 16, c.S0, old_a1_8);
            uint old_s0_9 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, old_s0_9);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // RA is loaded with a fixed return address before the call, as a jal would do.
            c.RA = 2147840212u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SsVmVSetUp(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The table base is read from 0x80070000 - 6044. It is reloaded before each field,
            // because V0 is overwritten by every copy.
            c.V0 = memory.ReadU32(c.V0 + 4294961252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961252, c.V0);
            uint old_s0_12 = c.S0;
            // Records are 16 bytes apart, so index 3 gives byte offset 48 from the table base.
            c.S0 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, old_s0_12);
            uint old_s0_13 = c.S0;
            uint old_v0_14 = c.V0;
            c.V0 = old_s0_13 + old_v0_14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, old_s0_13, old_v0_14);
            // Bytes 0 through 4 are copied one at a time. Offset 5 of the destination is never
            // written.
            c.V0 = memory.ReadU8(c.V0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S1, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 4294961252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961252, c.V0);
            uint old_s0_15 = c.S0;
            uint old_v0_16 = c.V0;
            c.V0 = old_s0_15 + old_v0_16;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, old_s0_15, old_v0_16);
            c.V0 = memory.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S1 + 1u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 4294961252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961252, c.V0);
            uint old_s0_17 = c.S0;
            uint old_v0_18 = c.V0;
            c.V0 = old_s0_17 + old_v0_18;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, old_s0_17, old_v0_18);
            c.V0 = memory.ReadU8(c.V0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S1 + 2u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 4294961252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961252, c.V0);
            uint old_s0_19 = c.S0;
            uint old_v0_20 = c.V0;
            c.V0 = old_s0_19 + old_v0_20;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, old_s0_19, old_v0_20);
            c.V0 = memory.ReadU8(c.V0 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S1 + 3u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 4294961252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961252, c.V0);
            uint old_s0_21 = c.S0;
            uint old_v0_22 = c.V0;
            c.V0 = old_s0_21 + old_v0_22;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, old_s0_21, old_v0_22);
            c.V0 = memory.ReadU8(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.S1 + 4u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 4294961252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294961252, c.V0);
            uint old_s0_23 = c.S0;
            uint old_v0_24 = c.V0;
            // From here S0 holds the record's address instead of its offset.
            c.S0 = old_s0_23 + old_v0_24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, old_s0_23, old_v0_24);
            // The 16-bit field at offset 6 is copied as one halfword into the destination at S1+6.
            c.V1 = memory.ReadU16(c.S0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6u, c.V1);
            // A V0 of 0 reports success to the caller.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            memory.WriteU16(c.S1 + 6u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 6u, c.V1);
        }
        // The saved registers are restored before the frame is released, so the caller sees its
        // S0, S1 and RA unchanged.
        c.RA = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint old_sp_25 = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, old_sp_25);
    }
}
