using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// <para>Recompiled function at address: <c>0x80051b94</c></para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051B94(CpuContext c, IMemory m)
    {
        // The explicit cast makes PSMemory a requirement: any other IMemory implementation throws
        // InvalidCastException here, and each helper repeats the same cast.
        var ms = (PSMemory)m;
        // src holds an operand's value from before an in-place update, so the PgxpCpu call that
        // follows can be given both the old and the new register contents.
        uint src;
        long lw;

        // Opens a 56-byte frame. SP+40..52 receive RA, S0, S1 and S2, and SP+16..24 serve as the
        // three-word argument block that UpdateStateMachine3Waiting fills before its Dispatcher
        // call, so every helper runs while this frame is still open.
        src = c.SP;
        c.SP = src - 56u;
        // The first arguments to PgxpCpu are MIPS register numbers: 29 is SP, 31 is RA, 1 is At, 2
        // and 3 are V0 and V1, 4 to 7 are A0 to A3, 8 and 9 are T0 and T1, and 16 to 18 are S0 to
        // S2.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, src);
        // V0 becomes 0x38E38E39, used as a fixed-point reciprocal. The signed high word of the
        // product, shifted right by 1 and corrected by the dividend's sign, gives the quotient.
        // The multiply-back by q*8 + q further down shows that the divisor is 9.
        c.V0 = 954400768u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V0 = src | 36409u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 36409, c.V0, src);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Loads the counter word at 16976, which this function keeps in 0..8. It is incremented
        // first and then reduced modulo 9.
        c.A0 = ms.ReadU32(c.A0 + 16976u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 16976u, c.A0);
        // A2 = 0x80070000 + 16972, the phase word. A2 must keep this value until
        // UpdateStateMachine0 runs, because that method reaches its state byte (A2-60), counter
        // byte (A2-55), timer (A2-48) and value word (A2-28) relative to it.
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        src = c.A2;
        c.A2 = src + 16972u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16972, c.A2, src);
        src = c.A0;
        c.A0 = src + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, src);
        // Full signed 32x32 to 64-bit product, split into LO and HI the way mult does it. Only HI
        // is used afterwards.
        lw = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)lw;
        c.HI = (uint)(lw >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
        // RA and S0-S2 are spilled because UpdateStateMachine0Tail loads S0 and
        // UpdateStateMachine4Waiting loads S0, S1 and S2. All four are reloaded just before the
        // frame is released.
        ms.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        ms.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        ms.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        ms.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        c.A1 = ms.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2, c.A1);
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        // The step word at 0x80070000 - 2340 stays in A3 into UpdateStateMachine0, where state 4
        // adds it to its timer.
        c.A3 = ms.ReadU32(c.A3 - 2340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 2340u, c.A3);
        // New phase = old phase word minus the step, masked to 0..255. Example: phase 3 with step
        // 5 gives -2, masked to 254. A step of 0 leaves the phase unchanged, and a negative step
        // moves it forward.
        src = c.A1;
        c.A1 = src - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 7, c.A1, src, c.A3);
        src = c.A1;
        c.A1 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, src);
        // Sign word of the incremented counter (0, or all ones when negative). It is subtracted
        // from the shifted HI so the quotient rounds toward zero.
        c.V0 = (uint)((int)c.A0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, c.A0);
        // Stores the masked phase. The load from 16972 a few steps later reads this same value
        // back.
        ms.WriteU32(c.A2, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2, c.A1);
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        // Quotient = (HI >> 1) minus the sign word. Example: counter 17 gives 17 * 0x38E38E39 =
        // 16225432009, so HI = 3 and 3 >> 1 = 1. Counter 9 gives HI = 2, again quotient 1.
        c.V1 = (uint)((int)c.T1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 1, c.V1, c.T1);
        src = c.V1;
        c.V1 = src - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, src, c.V0);
        // 9 * quotient, formed as (q << 3) + q.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
        src = c.V0;
        c.V0 = src + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, c.V1);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 16972u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16972u, c.V1);
        src = c.A0;
        // Remainder = counter - 9q, written back to 16976 so the counter cycles through 0..8.
        // Example: 8 is incremented to 9, q = 1, and 9 - 9 = 0.
        c.A0 = src - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, src, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 16976u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 16976u, c.A0);
        src = c.V1;
        // The phase is doubled into a byte offset into a halfword table based at 0x80060000 +
        // 27400, so each of the 256 phases selects its own 16-bit entry.
        c.V1 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, src);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, src, c.V1);
        c.V0 = ms.ReadU16(c.At + 27400u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27400u, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The low byte of the new phase is copied to 17402.
        ms.WriteU8(c.At + 17402u, (byte)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 17402u, c.A1);
        // V1 = state byte of the first machine (16912, which is A2 - 60). UpdateStateMachine0
        // takes its state from V1 and does not reload it.
        c.V1 = ms.ReadU8(c.A2 - 60u);
        // Byte loads are followed by Invalidate on the destination register, and byte stores by
        // InvalidateMem, instead of a matching load or store call.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        src = c.V0;
        // Shifting left by 16 and then arithmetically right by 25 sign-extends the entry and
        // divides it by 512, rounding toward negative infinity, which gives -64..63. Example:
        // 0x8000 becomes -64, 0x7FFF becomes 63 and 0x0100 becomes 0. The result is stored as a
        // byte at 17401.
        c.V0 = src << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
        src = c.V0;
        c.V0 = (uint)((int)src >> 25);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 25, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 17401u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 17401u, c.V0);

        // The five machines run in this order on every call. Only UpdateStateMachine0 depends on
        // the V1, A2 and A3 prepared above; the others load their own inputs.
        // UpdateStateMachine4Waiting may write 64 to byte 18021, and the code after these calls
        // then advances that byte to 68.
        UpdateStateMachine0(c, m);
        UpdateStateMachine1(c, m);
        UpdateStateMachine2(c, m);
        UpdateStateMachine3(c, m);
        UpdateStateMachine4(c, m);

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        // Byte 18021 advances by 4 and wraps at 256, because only a byte is stored and the index
        // is masked. Example: 254 becomes 2.
        c.V0 = src + 18021u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18021, c.V0, src);
        c.V1 = ms.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        src = c.V1;
        c.V1 = src + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, src);
        ms.WriteU8(c.V0, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
        src = c.V1;
        c.V1 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 255, c.V1, src);
        src = c.V1;
        c.V1 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, src);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, src, c.V1);
        // Entry for the new index in the 27400-based table, shifted right by 7 without sign
        // extension, so it spans 0..511 before the byte store keeps bits 0..7. Example: 0x4000
        // gives 128, while 0xC000 gives 384 and is stored as 128.
        c.V0 = ms.ReadU16(c.At + 27400u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27400u, c.V0);
        src = c.V0;
        c.V0 = src >> 7;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 7, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 18016u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18016u, c.V0);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, src, c.V1);
        // Same index, but from a base 128 bytes lower (27272), which is the halfword 64 entries
        // before the one read from the 27400 base. It is also shifted right by 7 and stored at
        // 18017.
        c.V0 = ms.ReadU16(c.At + 27272u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27272u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V1 = word at 0x80070000 - 1792, tested as a signed value against 20.
        c.V1 = ms.ReadU32(c.V1 - 1792u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1792u, c.V1);
        src = c.V0;
        c.V0 = src >> 7;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 7, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 18017u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18017u, c.V0);
        // When the word at -1792 is 20 or more, it loses 20 and the word at -1980 gains 1, with
        // -1980 held at 99 at most. Only one 20 moves per call, and negative values skip the
        // block. Example: 47 and 99 become 27 and 99, because the increment to 100 is overwritten.
        c.V0 = (uint)((int)c.V1 < 20 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 20, c.V0, c.V1);
        if (c.V0 == 0u)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at -1980 is the one UpdateStateMachine2 compares with its word at 16952.
            // Because that machine runs earlier in the call, it sees the value from before this
            // update.
            c.V0 = ms.ReadU32(c.V0 - 1980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1980u, c.V0);
            src = c.V0;
            c.V0 = src + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At - 1980u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1980u, c.V0);
            src = c.V0;
            c.V0 = (uint)((int)src < 100 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 100, c.V0, src);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 - 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -20, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 - 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -20, c.V0, c.V1);
                // Cap branch: 99 replaces the 100 or larger value just stored.
                c.V0 = 99u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At - 1980u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1980u, c.V0);
                c.V0 = c.V1 - 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -20, c.V0, c.V1);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Both branches leave V0 = old value - 20, which is stored back to -1792.
            ms.WriteU32(c.At - 1792u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1792u, c.V0);
        }

        // Restores the registers spilled at entry and releases the 56-byte frame, so the helpers'
        // changes to S0-S2 and RA do not reach the caller.
        c.RA = ms.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
        c.S2 = ms.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        src = c.SP;
        c.SP = src + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, src);
    }

    /// <summary>
    /// First machine. The caller must set V1 = state byte, A2 = 0x80070000 + 16972 and A3 = step
    /// word. It compares a value word (16944) with a target taken from the word table at 13960,
    /// indexed by the word at -1684. State 0 waits for value and target to differ. State 1 counts
    /// up to 13. State 2 waits or moves the value. State 4 adds the step to its timer. State 3
    /// counts down. States above 4 do nothing.
    /// </summary>
    private static void UpdateStateMachine0(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        // V0 gets the next state number on both branches because the comparison chain below reuses
        // it as the compare operand.
        if (c.V1 != 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Target lookup: the word at -1684 times 4 indexes the word table at 13960. Example:
            // index 3 reads the word at 13960 + 12.
            c.V0 = ms.ReadU32(c.V0 - 1684u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
            c.V1 = ms.ReadU32(c.A2 - 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 28u, c.V1);
            src = c.V0;
            c.V0 = src << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            src = c.At;
            c.At = src + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
            c.V0 = ms.ReadU32(c.At + 13960u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
            // State 0 stays idle while value equals target.
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // On a mismatch the state byte becomes 1 and the counter byte is cleared, so counting
            // up starts from table entry 0.
            ms.WriteU8(c.A2 - 60u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 60u, c.V0);
            ms.WriteU8(c.A2 - 55u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 55u, 0u);
            return;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Counter byte 16917, the same byte as A2 - 55.
            c.V1 = ms.ReadU8(c.V1 + 16917u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = c.V1 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, 255, c.A1, c.V1);
            // State 1: a counter of 13 ends the count-up. Below 13, the counter is incremented and
            // its old value (0..12) picks an entry from the halfword table at 0x80070000 - 31220.
            if (c.A1 != c.V0)
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 - 1684u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1684u, c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU8(c.A2 - 60u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 60u, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16917u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16917u, 0u);
                c.A0 = ms.ReadU32(c.A2 - 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 - 28u, c.A0);
                // Leaving state 1 clears the counter and the timer. The timer is set to -40 only
                // when value already equals target, so the wait in state 2 then lasts 60 calls
                // instead of 20.
                ms.WriteU32(c.A2 - 48u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 - 48u, 0u);
                src = c.V1;
                c.V1 = src << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, src, c.V1);
                c.V0 = ms.ReadU32(c.At + 13960u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
                if (c.A0 != c.V0)
                {
                    c.V0 = 4294967256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 4294967256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU32(c.A2 - 48u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 48u, c.V0);
                return;
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16917u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16917u, c.V0);
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            src = c.At;
            c.At = src + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
            // The halfword is read unsigned and sign-extended by the short cast, so entries above
            // 0x7FFF reach func_8005160C as negative A2. A0 = 0 and A1 = 5 complete the arguments.
            c.A2 = (uint)(short)ms.ReadU16(c.At - 31220u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31220u, c.A2);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            CallFunc8005160C(c, m, 5u, 2147819312u);
            return;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 1684u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
            c.V1 = ms.ReadU32(c.A2 - 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 28u, c.V1);
            src = c.V0;
            c.V0 = src << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            src = c.At;
            c.At = src + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
            c.V0 = ms.ReadU32(c.At + 13960u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
            // State 2 with value equal to target: if the counter byte is 0, the timer counts up.
            if (c.V1 == c.V0)
            {
                c.V0 = ms.ReadU8(c.A2 - 55u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.V1 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                else
                {
                    c.V1 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // The timer at A2 - 48 gains 1 per call, and exactly at 20 the machine enters
                    // state 3 with counter 13. Example: starting from -40, that takes 60 calls.
                    c.V0 = ms.ReadU32(c.A2 - 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 - 48u, c.V0);
                    src = c.V0;
                    c.V0 = src + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
                    ms.WriteU32(c.A2 - 48u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 48u, c.V0);
                    if (c.V0 != c.V1)
                    {
                        return;
                    }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    EnterState3WithCountdown(c, ms);
                    return;
                }
            }
            // Adjust path, reached when value differs from target or the counter is nonzero. The
            // timer at 16924 is cleared, so a later wait counts 20 settled calls from 0, and the
            // counter is lowered before UpdateStateMachine0Tail moves the value.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 1684u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 + 16944u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16944u, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16924u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16924u, 0u);
            src = c.V0;
            c.V0 = src << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            src = c.At;
            c.At = src + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
            c.V0 = ms.ReadU32(c.At + 13960u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
            src = c.V0;
            // diff = target - value, compared as a signed number.
            c.V0 = src - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, src, c.V1);
            src = c.V0;
            c.V0 = (uint)((int)src < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, src);
            // When diff is 2 or more and the counter's low 5 bits are 0, the counter drops by 32;
            // every other case drops it by 16. The byte wraps: with a large gap, 0 becomes 224 and
            // then 192; with a gap of 1, 0 becomes 240 and then 224.
            if (c.V0 == 0u)
            {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU8(c.V1 + 16917u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = c.V1 & 31u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 31, c.V0, c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 - 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -32, c.V0, c.V1);
                }
                else
                {
                    c.V0 = c.V1 - 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -32, c.V0, c.V1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ms.WriteU8(c.At + 16917u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16917u, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    UpdateStateMachine0Tail(c, m);
                    return;
                }
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            src = c.V1;
            c.V1 = src + 16917u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16917, c.V1, src);
            c.V0 = ms.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            src = c.V0;
            c.V0 = src - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, src);
            ms.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            UpdateStateMachine0Tail(c, m);
            return;
        }
        // State 4: the timer at A2 - 48 grows by the step word in A3 on each call. At 240 or more
        // (signed) the machine enters state 3 with counter 13. Example: from 0 with step 4 that
        // takes 60 calls. Any other state returns unchanged.
        if (c.V1 != c.V0)
        {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                return;
            }
            c.V0 = ms.ReadU32(c.A2 - 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 - 48u, c.V0);
            src = c.V0;
            c.V0 = src + c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, src, c.A3);
            ms.WriteU32(c.A2 - 48u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 48u, c.V0);
            src = c.V0;
            c.V0 = (uint)((int)src < 240 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 240, c.V0, src);
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            EnterState3WithCountdown(c, ms);
            return;
        }
        // State 3: if value no longer equals target, the machine returns to state 1 without
        // resetting its counter.
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 1684u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 16944u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16944u, c.V1);
        src = c.V0;
        c.V0 = src << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.V0 = ms.ReadU32(c.At + 13960u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU8(c.A2 - 60u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 60u, c.V0);
            return;
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU8(c.V0 + 16917u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // With value still equal to target, a counter of 0 ends the count-down: the state becomes
        // 0 and no call is made.
        if (c.V0 != 0u)
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
        }
        else
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
            ms.WriteU8(c.A2 - 60u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 60u, 0u);
            return;
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Otherwise the new counter c - 1 (12 down to 0 when started at 13) indexes the halfword
        // table at 0x80070000 - 31192, which starts 28 bytes (14 entries) past the count-up table.
        // func_8005160C gets A0 = 0, A1 = 5 and that entry.
        ms.WriteU8(c.At + 16917u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16917u, c.V0);
        src = c.V0;
        c.V0 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
        src = c.V0;
        c.V0 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.A2 = (uint)(short)ms.ReadU16(c.At - 31192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31192u, c.A2);
        CallFunc8005160C(c, m, 5u, 2147819312u);
    }

    /// <summary>
    /// Shared tail of the first machine's adjust path; callers leave A0 = 0. It passes value + 1 to
    /// func_800514F0 and the counter to func_800516B4, moves the value toward the target, and may
    /// enter state 4. S0 holds 0x80070000 + 16944 across both calls, which is why func_80051B94
    /// saves S0.
    /// </summary>
    private static void UpdateStateMachine0Tail(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.A1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        src = c.S0;
        c.S0 = src + 16944u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16944, c.S0, src);
        // A2 = value + 1, with A1 = 4 and A3 = 0, as the arguments for func_800514F0.
        c.A2 = ms.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        src = c.A2;
        c.A2 = src + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, src);
        // RA is set to the fixed return address that a jal at this call site would leave, so the
        // callee sees the same link value.
        c.RA = 2147818996u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800514F0(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // A2 = counter byte at S0 - 27 (16917), read after the caller has already lowered it.
        // func_800516B4 gets A0 = 0 and A1 = 4 with it.
        c.A2 = ms.ReadU8(c.S0 - 27u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147819012u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800516B4(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 1684u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
        c.A0 = ms.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        src = c.V0;
        c.V0 = src << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.V0 = ms.ReadU32(c.At + 13960u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 13960u, c.V0);
        // gap = target - value (signed), using the value reloaded after the two calls.
        c.V1 = c.V0 - c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, c.V0, c.A0);
        // A gap of 161 or more adds 8 to the value, and 17..160 adds 1. A gap of 16 or less,
        // including negative gaps, adds 1 only when the counter byte equals 192. Example: target
        // 300 and value 100 give gap 200 and a new value of 108; gap 10 with counter 224 leaves
        // the value unchanged.
        c.V0 = (uint)((int)c.V1 < 161 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 161, c.V0, c.V1);
        if (c.V0 != 0u)
        {
            c.V0 = (uint)((int)c.V1 < 17 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 17, c.V0, c.V1);
            if (c.V0 == 0u)
            {
                c.V0 = 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, c.A0);
                ms.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            }
            else
            {
                c.V0 = 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = ms.ReadU8(c.S0 - 27u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 == c.V0)
                {
                    c.V0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, c.A0);
                    ms.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                }
            }
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 17 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 17, c.V0, c.V1);
            c.V0 = c.A0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 8, c.V0, c.A0);
            ms.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 1684u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
        src = c.V0;
        c.V0 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        // Limit = signed halfword at 0x80070000 - 27912 + 2 * (word at -1684), indexed like the
        // target table but with two bytes per entry.
        c.V1 = (uint)(short)ms.ReadU16(c.At - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At - 27912u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 + 16944u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16944u, c.V0);
        // State 4 is entered only when the updated value equals that limit and the counter byte is
        // 0. The state byte 16912 is written by address, not through A2.
        if (c.V0 != c.V1)
        {
            return;
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU8(c.V0 + 16917u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 16912u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16912u, c.V0);
    }

    /// <summary>
    /// Writes V0 as the new state at A2 - 60 and 13 as the counter at A2 - 55, so the machine
    /// starts counting down from 13. Both callers pass V0 = 3 and rely on A2 still holding
    /// 0x80070000 + 16972; V0 is left at 13.
    /// </summary>
    private static void EnterState3WithCountdown(CpuContext c, PSMemory ms)
    {
        ms.WriteU8(c.A2 - 60u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 60u, c.V0);
        c.V0 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU8(c.A2 - 55u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 55u, c.V0);
    }

    /// <summary>
    /// Second machine: it advances its own phase byte and then steps state byte 16913 with counter
    /// byte 16918 and timer word 16928. State 1 counts up to 13, state 2 waits 60 calls, and state
    /// 3 counts down to 0 and then returns to state 0. State 0 and states above 3 change nothing
    /// here, so only other code can start this machine.
    /// </summary>
    private static void UpdateStateMachine1(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        src = c.V1;
        c.V1 = src + 17669u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 17669, c.V1, src);
        // Phase byte 17669 gains 8 and wraps at 256, so it cycles through 32 of the 256 table
        // entries. Example: 248 becomes 0.
        c.V0 = ms.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        src = c.V0;
        c.V0 = src + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, src);
        ms.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        src = c.V0;
        c.V0 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
        src = c.V0;
        c.V0 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        // Table entry at 0x80060000 + 27400 for that index, shifted right by 8 without sign
        // extension, so byte 17666 receives the entry's high byte.
        c.V0 = ms.ReadU16(c.At + 27400u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27400u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU8(c.V1 + 16913u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        src = c.V0;
        c.V0 = src >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 17666u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 17666u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU8(c.V1 + 16918u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = c.V1 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, 255, c.A1, c.V1);
            // At 13 the machine enters state 2 with counter 0 and timer -40, independent of any
            // other word.
            if (c.A1 != c.V0)
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16913u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16913u, c.V0);
                c.V0 = 4294967256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16918u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16918u, 0u);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16928u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16928u, c.V0);
                return;
            }
            // Below 13 the counter gains 1, and the old counter picks the -31220 table entry for
            // func_8005160C, with A0 = 5 and A1 = 3.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16918u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16918u, c.V0);
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            src = c.At;
            c.At = src + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
            c.A2 = (uint)(short)ms.ReadU16(c.At - 31220u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31220u, c.A2);
            c.A0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            CallFunc8005160C(c, m, 3u, 2147819692u);
            return;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // State 2: the timer gains 1, and exactly at 20 the machine enters state 3 with
            // counter 13. The test is for equality, so a timer already past 20 keeps counting and
            // never leaves.
            c.V0 = ms.ReadU32(c.V0 + 16928u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16928u, c.V0);
            c.V1 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            src = c.V0;
            c.V0 = src + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16928u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16928u, c.V0);
            if (c.V0 != c.V1)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16913u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16913u, c.V0);
            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16918u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16918u, c.V0);
            return;
        }
        // Only state 3 remains; every other state returns with just the phase work done.
        if (c.V1 != c.V0)
        {
            return;
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // State 3: a counter of 0 returns the machine to state 0. Otherwise the counter drops by
        // 1, and the new value indexes the -31192 table for func_8005160C with A0 = 5 and A1 = 3.
        c.V0 = ms.ReadU8(c.V0 + 16918u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
        }
        else
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16913u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16913u, 0u);
            return;
        }
        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 16918u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16918u, c.V0);
        src = c.V0;
        c.V0 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
        src = c.V0;
        c.V0 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.A2 = (uint)(short)ms.ReadU16(c.At - 31192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31192u, c.A2);
        CallFunc8005160C(c, m, 3u, 2147819692u);
    }

    /// <summary>
    /// Third machine, driven by two pairs: the word at 16952 against the word at -1980, and the
    /// word at 16968 against the word at -1792, which func_80051B94 rebalances after this runs.
    /// State byte 16914, counter byte 16919, timer word 16932. State 0 starts when either pair
    /// differs. State 1 counts up, state 2 waits or steps 16952, and state 3 counts down while both
    /// pairs still match.
    /// </summary>
    private static void UpdateStateMachine2(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 + 16972u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16972u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU8(c.V1 + 16914u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The low byte of the phase word, already updated in this call, is copied to 17930.
        ms.WriteU8(c.At + 17930u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 17930u, c.V0);
        if (c.V1 != 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 + 16952u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16952u, c.V1);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 1980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1980u, c.V0);
            // State 0 enters state 1 with counter 0 when the first pair differs or, failing that,
            // when the second pair differs. With both pairs equal it stays in state 0.
            if (c.V1 != c.V0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 + 16968u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16968u, c.V1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU32(c.V0 - 1792u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1792u, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16914u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914u, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16919u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16919u, 0u);
            return;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU8(c.V1 + 16919u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = c.V1 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, 255, c.A1, c.V1);
            if (c.A1 != c.V0)
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            }
            else
            {
                // At 13: state 2 with counter 0 and timer 0. The timer becomes -40 only when both
                // pairs are equal, so a settled machine waits 60 calls while an unsettled one goes
                // straight into the adjust path.
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = ms.ReadU32(c.A0 + 16952u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 16952u, c.A0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 - 1980u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1980u, c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16914u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914u, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16919u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16919u, 0u);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16932u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16932u, 0u);
                if (c.A0 != c.V1)
                {
                    return;
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 + 16968u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16968u, c.V1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU32(c.V0 - 1792u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1792u, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 4294967256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 4294967256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16932u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16932u, c.V0);
                return;
            }
            // Below 13 the counter gains 1, and the old counter indexes the -31220 table for
            // func_8005160C with A0 = 8 and A1 = 3.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16919u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16919u, c.V0);
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            src = c.At;
            c.At = src + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
            c.A2 = (uint)(short)ms.ReadU16(c.At - 31220u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31220u, c.A2);
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            CallFunc8005160C(c, m, 3u, 2147820432u);
            return;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 + 16952u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16952u, c.V1);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 1980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1980u, c.V0);
            // State 2 sets A0 = 8 and A1 = 2 on every path; they become the first two arguments to
            // func_800514F0 and func_800516B4 in the adjust path.
            if (c.V1 != c.V0)
            {
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU8(c.V0 + 16919u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ms.ReadU32(c.V0 + 16968u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16968u, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ms.ReadU32(c.V1 - 1792u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1792u, c.V1);
                    // First pair equal and counter 0. If the second pair is also equal, the timer
                    // counts toward 20 and then the machine enters state 3 with counter 13. If
                    // not, the timer is cleared and 16968 takes the value at -1792, so the second
                    // pair matches on the next call.
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ms.ReadU32(c.V0 + 16932u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16932u, c.V0);
                        c.V1 = 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        src = c.V0;
                        c.V0 = src + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ms.WriteU32(c.At + 16932u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16932u, c.V0);
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            return;
                        }
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ms.WriteU8(c.At + 16914u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914u, c.V0);
                        c.V0 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ms.WriteU8(c.At + 16919u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16919u, c.V0);
                        return;
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ms.WriteU32(c.At + 16932u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16932u, 0u);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ms.WriteU32(c.At + 16968u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 16968u, c.V1);
                    return;
                }
            }
            // Adjust path, taken when the first pair differs or the counter is nonzero. The timer
            // is cleared, the counter drops by 16, func_800514F0 gets 16952 + 1 in A2 with A3 = 0,
            // and func_800516B4 gets the new counter in A2.
            c.A2 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = ms.ReadU32(c.A2 + 16952u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 16952u, c.A2);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU8(c.V0 + 16919u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16932u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16932u, 0u);
            src = c.V0;
            c.V0 = src - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 16919u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16919u, c.V0);
            src = c.A2;
            c.A2 = src + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, src);
            c.RA = 2147820184u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800514F0(c, m);
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = ms.ReadU8(c.A2 + 16919u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147820204u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800516B4(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU8(c.V1 + 16919u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The word at 16952 gains 1 only when the counter equals 192. Because the counter
            // falls by 16 per call through every multiple of 16, this happens once every 16 calls,
            // the first time 4 calls after starting from 0 (240, 224, 208, 192).
            if (c.V1 != c.V0)
            {
                return;
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 + 16952u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16952u, c.V0);
            src = c.V0;
            c.V0 = src + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16952u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16952u, c.V0);
            return;
        }
        // State 3; any other state returns.
        if (c.V1 != c.V0)
        {
            return;
        }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 16952u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16952u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 1980u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1980u, c.V0);
        // While both pairs still match, the counter counts down. At 0 the state becomes 0;
        // otherwise the new counter indexes the -31192 table for func_8005160C with A0 = 8 and A1
        // = 3.
        if (c.V1 == c.V0)
        {
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 + 16968u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16968u, c.V1);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 1792u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1792u, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU8(c.V0 + 16919u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    src = c.V0;
                    c.V0 = src - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
                }
                else
                {
                    src = c.V0;
                    c.V0 = src - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ms.WriteU8(c.At + 16914u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914u, 0u);
                    return;
                }
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16919u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16919u, c.V0);
                src = c.V0;
                c.V0 = src & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
                src = c.V0;
                c.V0 = src << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
                c.A2 = (uint)(short)ms.ReadU16(c.At - 31192u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31192u, c.A2);
                CallFunc8005160C(c, m, 3u, 2147820432u);
                return;
            }
        }
        // A mismatch in state 3 sends the machine back to state 1 with its counter unchanged and
        // copies the word at -1792 into 16968.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 - 1792u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1792u, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 16914u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914u, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU32(c.At + 16968u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 16968u, c.V1);
    }

    /// <summary>
    /// Fourth machine. It first rebuilds a run of 8-byte records from the count word at 16968, then
    /// steps state byte 16915 with counter byte 16920 and timer word 16936. The steps are driven by
    /// the pair of words at 16956 and -2008 and a flag word at 16964. Count-up and count-down steps
    /// go through FinishStateMachine3 with A0 = 0.
    /// </summary>
    private static void UpdateStateMachine3(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        src = c.V1;
        c.V1 = src + 16968u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16968, c.V1, src);
        c.V0 = ms.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // A count of 0 or less (signed) skips the loop. Otherwise the do-while runs exactly count
        // times, and the count is reread from 16968 on each pass.
        if ((int)c.V0 <= 0)
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        }
        else
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // A3 = 0x80070000 + 17872 (16968 + 904), whose words at A3 and A3 + 4 are added to
            // every record. A1 steps through byte pairs at 0x80070000 - 31164, A0 through record
            // offsets starting at 96, and T0 = 8 fills the last two halfwords.
            c.A3 = c.V1 + 904u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, 904, c.A3, c.V1);
            c.T0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A0 = 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = ms.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, src, c.A1);
                // Record i is at 18132 + 8i. Halfword 0 = byte[2i] + word(A3) - 29, halfword 1 =
                // byte[2i+1] + word(A3 + 4) - 28, and halfwords 2 and 3 = 8. Example: bytes 10 and
                // 20 with base words 100 and 50 give 81, 42, 8, 8.
                c.V0 = ms.ReadU8(c.At - 31164u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                src = c.A2;
                c.A2 = src + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, src);
                src = c.V0;
                c.V0 = src + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, c.V1);
                src = c.V0;
                c.V0 = src - 29u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29, c.V0, src);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, src, c.A0);
                ms.WriteU16(c.At + 18036u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 18036u, c.V0);
                c.V1 = ms.ReadU32(c.A3 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 4u, c.V1);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, src, c.A1);
                c.V0 = ms.ReadU8(c.At - 31163u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                src = c.A1;
                c.A1 = src + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, src);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, src, c.A0);
                ms.WriteU16(c.At + 18040u, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.At + 18040u, c.T0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, src, c.A0);
                ms.WriteU16(c.At + 18042u, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.At + 18042u, c.T0);
                src = c.V0;
                c.V0 = src + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, c.V1);
                src = c.V0;
                c.V0 = src - 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -28, c.V0, src);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                src = c.At;
                c.At = src + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, src, c.A0);
                ms.WriteU16(c.At + 18038u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 18038u, c.V0);
                // The loop continues while the pass count in A2 is below the count word, which is
                // reloaded through A3 - 904.
                c.V0 = ms.ReadU32(c.A3 - 904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 904u, c.V0);
                src = c.V0;
                c.V0 = (uint)((int)c.A2 < (int)src ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, c.A2, src);
                src = c.A0;
                c.A0 = src + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8, c.A0, src);
            }
            while (c.V0 != 0u);
        }
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        src = c.A2;
        c.A2 = src + 16915u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16915, c.A2, src);
        // A2 keeps the state byte's address and A0 = 1 for UpdateStateMachine3Waiting, which uses
        // 1 as the timer value that triggers its Dispatcher call.
        c.V1 = ms.ReadU8(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        if (c.V1 == c.A0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
            if (c.V0 != 0u)
            {
                // State 0 enters state 1 with counter 0 when 16956 differs from -2008, or when
                // they match but the flag at 16964 is nonzero. Otherwise it stays.
                if (c.V1 != 0u)
                {
                    return;
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 + 16956u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16956u, c.V1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU32(c.V0 - 2008u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2008u, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ms.ReadU32(c.V0 + 16964u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16964u, c.V0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        return;
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                WriteStateClearCounter(c, ms, 16920u);
                return;
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // State 2 goes to the waiting helper and state 3 to the closing helper; states above 3
            // return.
            if (c.V1 == c.V0)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                UpdateStateMachine3Waiting(c, m);
                return;
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                return;
            }
            UpdateStateMachine3Closing(c, m);
            return;
        }
        // State 1: the counter counts up to 13, and each step passes the old counter's -31220
        // table entry through FinishStateMachine3 with A0 = 0.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU8(c.V1 + 16920u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = c.V1 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, 255, c.A1, c.V1);
        if (c.A1 != c.V0)
        {
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
        }
        else
        {
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ms.ReadU32(c.A0 + 16956u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 16956u, c.A0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 - 2008u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2008u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // At 13: state 2 and timer 0, or -40 when the pair matches and the flag is 0. The
            // counter byte is not written here, so it stays at 13.
            ms.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16936u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16936u, 0u);
            if (c.A0 != c.V1)
            {
                return;
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 + 16964u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16964u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 4294967256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 4294967256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16936u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16936u, c.V0);
            return;
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 16920u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16920u, c.V0);
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.A2 = (uint)(short)ms.ReadU16(c.At - 31220u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31220u, c.A2);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        FinishStateMachine3(c, m);
    }

    /// <summary>
    /// State 2 of the fourth machine. It needs A2 = state byte address, A0 = 1, and the caller's
    /// frame for the argument block. Each call ends by adding 1 to the timer at 16936.
    /// </summary>
    private static void UpdateStateMachine3Waiting(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 16956u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16956u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 2008u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2008u, c.V0);
        // Pair matched: a nonzero flag clears the timer, so it restarts at 1. With the flag 0, a
        // timer of exactly 20 moves the machine into state 3 with counter 13 before the increment.
        if (c.V1 == c.V0)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 + 16964u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16964u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16936u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16936u, 0u);
            }
            else
            {
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 + 16936u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16936u, c.V1);
                if (c.V1 != c.V0)
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ms.WriteU8(c.A2, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
                    c.V0 = 13u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ms.WriteU8(c.At + 16920u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16920u, c.V0);
                }
            }
            IncrementTimer(c, ms, 16936);
            return;
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 + 16936u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16936u, c.V0);
        // Pair differs: a timer of exactly 1 triggers a call through a function pointer, and a
        // timer of 9 or more adds 1 to 16956 and restarts the timer. With the increment at the
        // end, 16956 moves by 1 every 9 calls, with one pointer call per step.
        if (c.V0 != c.A0)
        {
            src = c.V0;
            c.V0 = (uint)((int)src < 9 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 9, c.V0, src);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16956u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16956u, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16936u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16936u, 0u);
            }
        }
        else
        {
            src = c.V0;
            c.V0 = (uint)((int)src < 9 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 9, c.V0, src);
            // Arguments for the pointer call: A0 = 16, A1 = 77, A3 = 0, and A2 = SP + 16 pointing
            // at three words in the caller's frame: 324 * v - 2500, 1008 and 4096, where v is the
            // word at 16956.
            c.A0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 77u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, c.SP);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // 324 * v is built as ((v * 5) << 4 + v) << 2. Example: v = 10 gives 3240 - 2500 =
            // 740; v = 0 gives -2500.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
            src = c.V0;
            c.V0 = src + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, c.V1);
            src = c.V0;
            c.V0 = src << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
            src = c.V0;
            c.V0 = src + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, c.V1);
            src = c.V0;
            c.V0 = src << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 - 1796u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1796u, c.V1);
            src = c.V0;
            c.V0 = src - 2500u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2500, c.V0, src);
            ms.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 1008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 2147821056u;
            // Calls through the word at 0x80070000 - 1796 via Dispatcher, with RA holding this
            // call site's return address.
            Dispatcher.Call(c, m, c.V1);
        }
        IncrementTimer(c, ms, 16936);
    }

    /// <summary>
    /// State 3 of the fourth machine. A pair mismatch or a nonzero flag returns it to state 1 with
    /// the counter unchanged. Otherwise the counter counts down and at 0 the state becomes 0; each
    /// step passes the new counter's -31192 table entry through FinishStateMachine3 with A0 = 0.
    /// </summary>
    private static void UpdateStateMachine3Closing(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 16956u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16956u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 2008u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2008u, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
            return;
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 + 16964u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16964u, c.V0);
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
            return;
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU8(c.V0 + 16920u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
        }
        else
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
            ms.WriteU8(c.A2, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, 0u);
            return;
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 16920u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16920u, c.V0);
        src = c.V0;
        c.V0 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
        src = c.V0;
        c.V0 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.A2 = (uint)(short)ms.ReadU16(c.At - 31192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31192u, c.A2);
        FinishStateMachine3(c, m);
    }

    /// <summary>
    /// Fifth machine, with state byte 16916, counter byte 16921 and timer word 16940. The word at
    /// -1976 is copied into 16960 whenever it is not 1, so 16960 keeps the last value other than 1.
    /// Count-up and count-down steps go through FinishStateMachine4 with A0 = 11.
    /// </summary>
    private static void UpdateStateMachine4(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 1976u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1976u, c.V0);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // When -1976 holds 1, 16960 keeps its previous value; this is the only way the two can
        // differ at the checks below.
        if (c.V0 != c.A0)
        {
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16960u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16960u, c.V0);
        }
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        src = c.A2;
        c.A2 = src + 16916u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16916, c.A2, src);
        c.V1 = ms.ReadU8(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 == c.A0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
            if (c.V0 != 0u)
            {
                if (c.V1 != 0u)
                {
                    return;
                }
                // State 0 therefore starts state 1 with counter 0 only while -1976 holds 1 and
                // 16960 holds something else.
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 + 16960u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16960u, c.V1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU32(c.V0 - 1976u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1976u, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                WriteStateClearCounter(c, ms, 16921u);
                return;
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // State 2 goes to the waiting helper and state 3 to the closing helper; states above 3
            // return.
            if (c.V1 == c.V0)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                UpdateStateMachine4Waiting(c, m);
                return;
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                return;
            }
            UpdateStateMachine4Closing(c, m);
            return;
        }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU8(c.V1 + 16921u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = c.V1 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, 255, c.A1, c.V1);
        // At 13: state 2 with timer 0, or -40 when 16960 matches -1976. The counter byte stays at
        // 13.
        if (c.A1 != c.V0)
        {
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
        }
        else
        {
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, c.V1);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ms.ReadU32(c.A0 + 16960u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 16960u, c.A0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 - 1976u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1976u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16940u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16940u, 0u);
            if (c.A0 != c.V1)
            {
                c.V0 = 4294967256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 4294967256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 16940u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 16940u, c.V0);
            return;
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Below 13 the counter gains 1, and the old counter's -31220 table entry goes through
        // FinishStateMachine4 with A0 = 11.
        ms.WriteU8(c.At + 16921u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16921u, c.V0);
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.A2 = (uint)(short)ms.ReadU16(c.At - 31220u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31220u, c.A2);
        c.A0 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        FinishStateMachine4(c, m);
    }

    /// <summary>
    /// State 2 of the fifth machine; A2 must hold the state byte's address. Each call ends by
    /// adding 1 to the timer at 16940.
    /// </summary>
    private static void UpdateStateMachine4Waiting(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 + 16960u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16960u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 - 1976u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1976u, c.V1);
        // Matched: a timer of exactly 20 moves the machine into state 3 with counter 13, and the
        // timer still gains 1 afterwards.
        if (c.V0 == c.V1)
        {
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 + 16940u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16940u, c.V1);
            if (c.V1 != c.V0)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU8(c.A2, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
                c.V0 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 16921u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16921u, c.V0);
            }
            IncrementTimer(c, ms, 16940);
            return;
        }
        c.V0 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 + 16940u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16940u, c.V0);
        // Mismatch with a nonzero timer: from 12 upward, byte 18021 becomes 64, the timer is
        // cleared and 16960 is copied from -1976, so the next call takes the matched path.
        // Example: entering at timer 0 makes the six calls, timers 1..11 only count, and at 12
        // this resync leaves the timer at 1.
        if (c.V0 != 0u)
        {
            src = c.V0;
            c.V0 = (uint)((int)src < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 12, c.V0, src);
            if (c.V0 != 0u)
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU8(c.At + 18021u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18021u, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16940u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 16940u, 0u);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ms.WriteU32(c.At + 16960u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 16960u, c.V1);
            }
        }
        else
        {
            src = c.V0;
            c.V0 = (uint)((int)src < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 12, c.V0, src);
            // Mismatch with timer 0: six calls through the pointer at -1796, each with A0 = 1, A1
            // = 12, A2 = 0x80070000 + 17948 and A3 = S0 + 0x8080. S0 starts at 0x06000000 and
            // grows by 0x01000000 per call, so the third call gets A3 = 0x08008080.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S2 = 32896u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, 32896, c.S2, 0u);
            c.S0 = 100663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            do
            {
                Interrupts.Poll(c, m);
                c.A1 = 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                src = c.A2;
                c.A2 = src + 17948u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 17948, c.A2, src);
                c.A3 = c.S0 + c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 16, 18, c.A3, c.S0, c.S2);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU32(c.V0 - 1796u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796u, c.V0);
                src = c.S1;
                c.S1 = src + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, src);
                c.RA = 2147821596u;
                Dispatcher.Call(c, m, c.V0);
                // S0 grows by 0x01000000 per pass. S1 counts passes, and the loop ends once it
                // reaches 6.
                c.V0 = 16777216u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.S0;
                c.S0 = src + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, src, c.V0);
                c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 6, c.V0, c.S1);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            while (c.V0 != 0u);
        }
        IncrementTimer(c, ms, 16940);
    }

    /// <summary>
    /// State 3 of the fifth machine. A mismatch between 16960 and -1976 restarts state 1 with
    /// counter 0. Otherwise the counter counts down to 0 and then state 0; each step passes the new
    /// counter's -31192 table entry through FinishStateMachine4 with A0 = 11.
    /// </summary>
    private static void UpdateStateMachine4Closing(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint src;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ms.ReadU32(c.V1 + 16960u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16960u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU32(c.V0 - 1976u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1976u, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            WriteStateClearCounter(c, ms, 16921u);
            return;
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ms.ReadU8(c.V0 + 16921u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
        }
        else
        {
            src = c.V0;
            c.V0 = src - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
            ms.WriteU8(c.A2, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, 0u);
            return;
        }
        c.A0 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + 16921u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16921u, c.V0);
        src = c.V0;
        c.V0 = src & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
        src = c.V0;
        c.V0 = src << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        src = c.At;
        c.At = src + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, src, c.V0);
        c.A2 = (uint)(short)ms.ReadU16(c.At - 31192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.At - 31192u, c.A2);
        FinishStateMachine4(c, m);
    }

    /// <summary>
    /// Loads A1 and RA and then calls func_8005160C; callers set A0 and A2 beforehand.
    /// </summary>
    private static void CallFunc8005160C(CpuContext c, IMemory m, uint a1, uint returnAddress)
    {
        c.A1 = a1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = returnAddress;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005160C(c, m);
    }

    /// <summary>
    /// Sets A1 = 12 and negates A2, then calls func_80051668. The caller supplies A0 and the table
    /// entry in A2, so the entry reaches the callee with its sign flipped.
    /// </summary>
    private static void FinishStateMachine3(CpuContext c, IMemory m)
    {
        c.A1 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        NegateA2(c);
        c.RA = 2147821244u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80051668(c, m);
    }

    /// <summary>
    /// Sets A1 = 1 and negates A2, then calls func_8005160C, with A0 and the table entry supplied
    /// by the caller.
    /// </summary>
    private static void FinishStateMachine4(CpuContext c, IMemory m)
    {
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        NegateA2(c);
        c.RA = 2147821848u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005160C(c, m);
    }

    /// <summary>
    /// Two's-complement negation by subtracting from zero, wrapping in uint. Example: 300 becomes
    /// 0xFFFFFED4 (-300), and 0 stays 0.
    /// </summary>
    private static void NegateA2(CpuContext c)
    {
        uint src = c.A2;
        c.A2 = 0u - src;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0u, src);
    }

    /// <summary>
    /// Stores V0's low byte as the new state at the address in A2 and clears the counter byte at
    /// 0x80070000 + counterOffset. Every caller passes V0 = 1, so this restarts a machine in state
    /// 1 with counter 0.
    /// </summary>
    private static void WriteStateClearCounter(CpuContext c, PSMemory ms, uint counterOffset)
    {
        ms.WriteU8(c.A2, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ms.WriteU8(c.At + counterOffset, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + counterOffset, 0u);
    }

    /// <summary>
    /// Adds 1 to the word at 0x80070000 + offset and leaves V1 = that address and V0 = the new
    /// value. It is called with 16936 and 16940.
    /// </summary>
    private static void IncrementTimer(CpuContext c, PSMemory ms, short offset)
    {
        uint src;

        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        src = c.V1;
        // The short is sign-extended when widened to uint before the wrapping add, which matches
        // the signed immediate that Addi is given.
        c.V1 = src + (uint)offset;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, offset, c.V1, src);
        c.V0 = ms.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        src = c.V0;
        c.V0 = src + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
        ms.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
    }
}
