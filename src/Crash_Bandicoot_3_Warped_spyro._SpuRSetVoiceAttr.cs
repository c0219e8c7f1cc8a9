/*
 * Applies one block of attribute values to a range of voices. The struct at A0 holds a voice mask
 * word at offset 0, an attribute mask word at offset 4 and the values at later offsets, and A1 and
 * A2 give the first and last voice. The range is clamped to 0..23 and an empty or out-of-range
 * span returns -3; otherwise each selected voice gets halfword writes into a 16-byte slot of a
 * block reached through a pointer held in fixed memory, with _spu_note2pitch_spyro and
 * _spu_FsetRXXa_spyro called for some fields. When the saved A3 is zero, _spu_Fw1ts_spyro runs
 * last and V0 returns 0. All registers live in the CpuContext, and each step is echoed to PgxpCpu
 * while Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments arrive in registers: A0 points at the attribute struct, A1 is the first voice, A2
    /// the last voice, and A3 is a flag parked in the frame and tested after the loop. The result
    /// is left in V0: 0 after the voices are processed, or the unsigned form of -3 when the range
    /// check fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuRSetVoiceAttr(CpuContext c, IMemory m)
    {
        // Steps of the per-voice volume state machine. volumeStep only ever moves to an equal or
        // higher value, and the if-blocks that test it appear in ascending order, so one step can
        // fall straight into the next in a single pass. Reordering those blocks or renumbering
        // these constants would break that fall-through.
        const int VolumeLeftLookup = 0;
        const int VolumeLeftRead = 1;
        const int VolumeLeftWrite = 2;
        const int VolumeRight = 3;
        const int VolumeRightLookup = 4;
        const int VolumeRightRead = 5;
        const int VolumeRightWrite = 6;
        const int VolumeDone = 7;

        // Reads and writes go through the concrete PSMemory, while the plain IMemory m is what
        // gets passed on to the callees. If m were some other IMemory type, the cast would throw
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        // The old SP is kept only so the tracker can be given both values. The 80-byte frame holds
        // the callee-saved registers at offsets 40..76 and the A3 flag at offset 16.
        uint origSP = c.SP;
        c.SP -= 80u;

        // Every `if (Pgxp.CpuTracking)` line repeats the step just performed to PgxpCpu, passing
        // register ids, immediates and values. The CpuContext and memory are not passed, so these
        // lines can be skipped when following what the method computes.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_SP, REG_SP, unchecked((short)(-80)), c.SP, origSP); }

        // S0..S7, FP and RA are saved before being reused and are reloaded from the same slots at
        // exit, so the caller gets them back unchanged.
        mem.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S0, c.SP + 40u, c.S0); }
        // S0 keeps the attribute struct pointer for the whole call. Every offset read below, from
        // +0 to +60, is relative to it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S0, REG_A0, c.S0); }
        mem.WriteU32(c.SP + 68u, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S7, c.SP + 68u, c.S7); }
        // S7 holds the last voice. After the range check it is turned into an exclusive upper
        // bound for the loop.
        c.S7 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S7, REG_A2, c.S7); }
        mem.WriteU32(c.SP + 64u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S6, c.SP + 64u, c.S6); }
        // S6 carries the left value and S5 the right value between steps. They start at zero so
        // that a write step reached straight from a table case, with no read before it, uses 0
        // rather than the caller's register contents.
        c.S6 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S6, REG_ZERO, c.S6); }
        mem.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S5, c.SP + 60u, c.S5); }
        c.S5 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S5, REG_ZERO, c.S5); }
        uint bool_inp = c.A1;
        uint bool_and = c.S7;
        // The XOR is zero exactly when the first and last voice are equal. Because it is taken
        // before A1 is clamped, -1 and -1 also count as equal, although that range is rejected
        // later.
        c.V0 = bool_inp ^ bool_and;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A1, REG_S7, c.V0, bool_inp, bool_and); }
        mem.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_RA, c.SP + 76u, c.RA); }
        mem.WriteU32(c.SP + 72u, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_FP, c.SP + 72u, c.FP); }
        mem.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S4, c.SP + 56u, c.S4); }
        mem.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S3, c.SP + 52u, c.S3); }
        mem.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S2, c.SP + 48u, c.S2); }
        mem.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S1, c.SP + 44u, c.S1); }
        // A3 goes into the frame at SP+16 because A3 is overwritten by the note-splitting step
        // inside the loop. It is read back at the end to decide whether _spu_Fw1ts_spyro runs.
        mem.WriteU32(c.SP + 16u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_A3, c.SP + 16u, c.A3); }
        // S1 is the attribute mask word at struct offset 4. Each bit tested below (1, 2, 4, 8, 16,
        // 32, 64, 128, 256 and upward) gates one field write.
        c.S1 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S1, c.S0 + 4u, c.S1); }
        uint cs2 = c.V0;
        // FP is 1 when first == last voice. For example, A1 = 7 and A2 = 7 give V0 = 0, so FP = 1,
        // and that single voice is processed without consulting the voice mask at offset 0.
        c.FP = (uint)(c.V0 < 1u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_FP, REG_V0, unchecked((ushort)(1u)), c.FP, cs2); }
        // Both branches set S2 = 1 when the attribute mask is zero; that case means "write every
        // attribute", and each later gate checks S2 before its own bit. The only difference
        // between the branches is that a negative first voice is clamped to 0.
        if ((int)c.A1 >= 0)
        {
            uint cs3 = c.S1;
            c.S2 = (uint)(c.S1 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_S2, REG_S1, unchecked((ushort)(1u)), c.S2, cs3); }
        }
        else
        {
            uint cs4 = c.S1;
            c.S2 = (uint)(c.S1 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_S2, REG_S1, unchecked((ushort)(1u)), c.S2, cs4); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_ZERO, c.A1); }
        }
        uint cs5 = c.A1;
        // The first voice must be below 24. If it is not, V0 is recomputed for the last voice, but
        // voicesInRange stays false and the method returns -3.
        c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_A1, unchecked((short)(24)), c.V0, cs5); }
        // This flag is set only at the end of the valid branch. Every other path through the
        // checks leaves it false and leads to the -3 return.
        bool voicesInRange = false;
        if (c.V0 == 0u)
        {
            uint cs7 = c.S7;
            c.V0 = (uint)((int)c.S7 < 24 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_S7, unchecked((short)(24)), c.V0, cs7); }
        }
        else
        {
            uint cs6 = c.S7;
            c.V0 = (uint)((int)c.S7 < 24 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_S7, unchecked((short)(24)), c.V0, cs6); }
            if (c.V0 == 0u)
            {
                // A last voice of 24 or more is clamped to 23. For example, A1 = 5 and A2 = 30
                // lead to a loop over voices 5..23.
                c.S7 = 23u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_S7, c.S7); }
            }
            // A last voice that is still negative fails, even when the first voice was clamped up
            // to 0.
            if ((int)c.S7 < 0)
            {
                uint cs8 = c.S7;
                uint ca5_4 = c.A1;
                c.V0 = (uint)((int)cs8 < (int)ca5_4 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(REG_V0, REG_S7, REG_A1, c.V0, cs8, ca5_4); }
            }
            else
            {
                uint cs10 = c.S7;
                uint ca5_5 = c.A1;
                c.V0 = (uint)((int)cs10 < (int)ca5_5 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(REG_V0, REG_S7, REG_A1, c.V0, cs10, ca5_5); }
                // The range is valid only when the last voice is not below the first. For example,
                // A1 = 10 and A2 = 3 give V0 = 1, so voicesInRange is false and -3 is returned.
                voicesInRange = c.V0 == 0u;
                uint old_cs12 = c.S7;
                // S7 becomes one past the last voice, so the do-while can test S4 < S7. For
                // example, A1 = -4 and A2 = 2 become A1 = 0 and S7 = 3, and voices 0, 1 and 2 are
                // visited.
                c.S7 = c.S7 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_S7, REG_S7, unchecked((short)(1u)), c.S7, old_cs12); }
            }
        }
        if (!voicesInRange)
        {
            // 4294967293 is -3 as a 32-bit two's-complement value. It is the only result other
            // than 0.
            c.V0 = 4294967293u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
        }
        else
        {
            // S4 is the current voice number, running from the clamped first voice up to S7 - 1.
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S4, REG_A1, c.S4); }
            uint cs17 = c.S4;
            uint cs18 = c.S7;
            c.V0 = (uint)((int)cs17 < (int)cs18 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(REG_V0, REG_S4, REG_S7, c.V0, cs17, cs18); }
            // This test holds whenever the range check passed, because S7 was raised to at least
            // A1 + 1. The do-while then runs at least once.
            if (c.V0 != 0u)
            {
                do
                {
                    // Interrupts are polled once per voice so that long ranges still give pending
                    // interrupts a chance to run between voices.
                    Interrupts.Poll(c, m);
                    bool voiceSelected = true;
                    // With a single-voice range the voice is taken as selected. Otherwise bit S4
                    // of the voice mask word at struct offset 0 decides.
                    if (c.FP != 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                        uint cs19 = c.S0;
                        c.V1 = mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, cs19, c.V1); }
                        uint cs20 = c.S4;
                        uint cv0_26 = c.V0;
                        // The mask bit is 1 << voice. For example, voice 5 gives 32, so the voice
                        // is processed only if bit 5 of the word at offset 0 is set. The & 31
                        // matches the hardware shift, and voices never exceed 23 here.
                        c.V0 = cv0_26 << ((int)cs20 & 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V0, (int)cs20 & 31, c.V0, cv0_26); }
                        uint cv1_27 = c.V1;
                        uint cv0_27 = c.V0;
                        c.V1 = cv1_27 & cv0_27;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V1, REG_V1, REG_V0, c.V1, cv1_27, cv0_27); }
                        // An unselected voice skips all field writes but still reaches the
                        // increment at the bottom of the loop.
                        voiceSelected = c.V1 != 0u;
                    }
                    if (voiceSelected)
                    {
                        uint cs21 = c.S4;
                        // S3 = voice * 8. The writes below use S3 << 1 or S4 << 4, which both
                        // equal voice * 16, the byte offset of this voice's 16-byte slot in the
                        // target block.
                        c.S3 = c.S4 << 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_S3, REG_S4, 3, c.S3, cs21); }
                        // Bit 16 of the mask is tested only when not writing everything. V0 from
                        // the selection step is nonzero here, so the combined test on the next
                        // condition uses S2 when the mask is zero.
                        if (c.S2 == 0u)
                        {
                            uint cs23 = c.S1;
                            c.V0 = c.S1 & 16u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(16u)), c.V0, cs23); }
                        }
                        if (c.S2 != 0u || c.V0 != 0u)
                        {
                            uint cs24 = c.S4;
                            c.V0 = c.S4 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S4, 4, c.V0, cs24); }
                            // The slot block's base address is read fresh from a fixed memory word
                            // each time it is needed, rather than kept in a register across calls.
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V1, c.V1); }
                            c.V1 = mem.ReadU32(c.V1 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, c.V1 - 11392u, c.V1); }
                            // ReadU16 zero-extends the halfword at struct offset 20. Only its low
                            // 16 bits are stored, at slot offset 4.
                            c.A0 = mem.ReadU16(c.S0 + 20u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A0, c.S0 + 20u, c.A0); }
                            uint cv0_36 = c.V0;
                            uint cv1_36 = c.V1;
                            c.V0 = cv0_36 + cv1_36;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V0, REG_V0, REG_V1, c.V0, cv0_36, cv1_36); }
                            mem.WriteU16(c.V0 + 4u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_A0, c.V0 + 4u, c.A0); }
                        }

                        uint cs26 = c.S1;
                        // Bit 64 copies struct offset 24 into a per-voice halfword table in fixed
                        // memory, indexed by voice * 2. The note step just below reads the same
                        // entry back, so this write must come first for the new value to be used.
                        c.V0 = c.S1 & 64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(64u)), c.V0, cs26); }
                        if (c.S2 != 0u || c.V0 != 0u)
                        {
                            c.V1 = mem.ReadU16(c.S0 + 24u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V1, c.S0 + 24u, c.V1); }
                            uint cs29 = c.S4;
                            c.V0 = c.S4 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S4, 1, c.V0, cs29); }
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_AT, c.At); }
                            uint cat_41 = c.At;
                            uint cv0_41 = c.V0;
                            c.At = cat_41 + cv0_41;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_AT, REG_AT, REG_V0, c.At, cat_41, cv0_41); }
                            mem.WriteU16(c.At - 12472u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V1, c.At - 12472u, c.V1); }
                        }

                        uint cs30 = c.S4;
                        c.V0 = c.S4 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S4, 1, c.V0, cs30); }
                        // Bit 32 runs the note conversion. V0 is set to voice * 2 on both paths so
                        // that the table address below is correct whether or not the bit test ran.
                        bool noteSet = c.S2 != 0u;
                        if (!noteSet)
                        {
                            uint cs32 = c.S1;
                            c.V0 = c.S1 & 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(32u)), c.V0, cs32); }
                            noteSet = c.V0 != 0u;
                            uint cs33 = c.S4;
                            c.V0 = c.S4 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S4, 1, c.V0, cs33); }
                        }
                        if (noteSet)
                        {
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_AT, c.At); }
                            uint cat_45 = c.At;
                            uint cv0_45 = c.V0;
                            c.At = cat_45 + cv0_45;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_AT, REG_AT, REG_V0, c.At, cat_45, cv0_45); }
                            // This reads the table entry that the bit-64 step may just have
                            // updated, or the previous value if that step did not run.
                            c.A1 = mem.ReadU16(c.At - 12472u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A1, c.At - 12472u, c.A1); }
                            c.A3 = mem.ReadU16(c.S0 + 22u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A3, c.S0 + 22u, c.A3); }
                            uint cs35 = c.A1;
                            // Both halfwords are split into a high byte and a low byte as the
                            // callee's four arguments. For example, a table entry of 0x3C05 gives
                            // A0 = 0x3C and A1 = 0x05, and offset 22 is split the same way into A2
                            // and A3.
                            c.A0 = c.A1 >> 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(REG_A0, REG_A1, 8, c.A0, cs35); }
                            uint cs36 = c.A1;
                            c.A1 = c.A1 & 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_A1, REG_A1, unchecked((ushort)(255u)), c.A1, cs36); }
                            uint cs37 = c.A3;
                            c.A2 = c.A3 >> 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(REG_A2, REG_A3, 8, c.A2, cs37); }
                            uint cs38 = c.A3;
                            c.A3 = c.A3 & 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_A3, REG_A3, unchecked((ushort)(255u)), c.A3, cs38); }
                            // RA is loaded with a fixed value before each call. The caller's RA
                            // was saved in the frame at entry, so changing it here does not affect
                            // the final return.
                            c.RA = 2147848936u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                            _spu_note2pitch_spyro(c, m);
                            c.A0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_A0, c.A0); }
                            c.A0 = mem.ReadU32(c.A0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.A0 - 11392u, c.A0); }
                            uint cs39 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs39); }
                            uint cv1_49 = c.V1;
                            uint ca4_49 = c.A0;
                            c.V1 = cv1_49 + ca4_49;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_A0, c.V1, cv1_49, ca4_49); }
                            // The callee's V0 result is stored at slot offset 4, the same field
                            // that the bit-16 step writes. When both bits are set, this later
                            // value is the one that remains.
                            mem.WriteU16(c.V1 + 4u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 4u, c.V0); }
                        }

                        uint cs40 = c.S3;
                        // V0 is recomputed as voice * 16 on both paths, so the slot address below
                        // is right whether or not the bit test ran.
                        c.V0 = c.S3 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S3, 1, c.V0, cs40); }
                        bool adsr1Set = c.S2 != 0u;
                        if (!adsr1Set)
                        {
                            // Bit 0x20000 copies struct offset 58 to slot offset 8. The
                            // field-packing steps further down read slot offset 8 again, so any
                            // bits they do not mask out come from this value.
                            c.V0 = 131072u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            uint cs42 = c.S1;
                            uint cv0_56 = c.V0;
                            c.V0 = cs42 & cv0_56;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_S1, REG_V0, c.V0, cs42, cv0_56); }
                            adsr1Set = c.V0 != 0u;
                            uint cs43 = c.S3;
                            c.V0 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S3, 1, c.V0, cs43); }
                        }
                        if (adsr1Set)
                        {
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V1, c.V1); }
                            c.V1 = mem.ReadU32(c.V1 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, c.V1 - 11392u, c.V1); }
                            c.A0 = mem.ReadU16(c.S0 + 58u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A0, c.S0 + 58u, c.A0); }
                            uint cv0_63 = c.V0;
                            uint cv1_63 = c.V1;
                            c.V0 = cv0_63 + cv1_63;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V0, REG_V0, REG_V1, c.V0, cv0_63, cv1_63); }
                            mem.WriteU16(c.V0 + 8u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_A0, c.V0 + 8u, c.A0); }
                        }

                        uint cs46 = c.S3;
                        c.V0 = c.S3 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S3, 1, c.V0, cs46); }
                        bool adsr2Set = c.S2 != 0u;
                        if (!adsr2Set)
                        {
                            // Bit 0x40000 copies struct offset 60 to slot offset 10 in the same
                            // way. The later packing steps read and rewrite that halfword.
                            c.V0 = 262144u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            uint cs48 = c.S1;
                            uint cv0_70 = c.V0;
                            c.V0 = cs48 & cv0_70;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_S1, REG_V0, c.V0, cs48, cv0_70); }
                            adsr2Set = c.V0 != 0u;
                            uint cs49 = c.S3;
                            c.V0 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_S3, 1, c.V0, cs49); }
                        }
                        if (adsr2Set)
                        {
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V1, c.V1); }
                            c.V1 = mem.ReadU32(c.V1 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, c.V1 - 11392u, c.V1); }
                            c.A0 = mem.ReadU16(c.S0 + 60u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A0, c.S0 + 60u, c.A0); }
                            uint cv0_77 = c.V0;
                            uint cv1_77 = c.V1;
                            c.V0 = cv0_77 + cv1_77;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V0, REG_V0, REG_V1, c.V0, cv0_77, cv1_77); }
                            mem.WriteU16(c.V0 + 10u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_A0, c.V0 + 10u, c.A0); }
                        }

                        uint cs52 = c.S1;
                        // The left-value path is chosen here. When writing everything, it starts
                        // at the table lookup. Otherwise bit 1 clear skips to the right side, bit
                        // 1 set with bit 4 clear takes the plain read, and bits 1 and 4 both set
                        // take the lookup.
                        c.V0 = c.S1 & 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(1u)), c.V0, cs52); }
                        int volumeStep = VolumeLeftLookup;
                        if (c.S2 == 0u)
                        {
                            bool leftSet = c.V0 != 0u;
                            uint cs54 = c.S1;
                            c.V0 = c.S1 & 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(4u)), c.V0, cs54); }
                            if (!leftSet)
                            {
                                volumeStep = VolumeRight;
                            }
                            else if (c.V0 == 0u)
                            {
                                volumeStep = VolumeLeftRead;
                            }
                        }
                        // volumeMode stays 0 unless a table case selects one of seven modes. Those
                        // modes run 32768, 36864 and so on up to 57344, in steps of 4096.
                        uint volumeMode = 0u;
                        if (volumeStep == VolumeLeftLookup)
                        {
                            // The index at struct offset 12 is sign-extended, and then the
                            // unsigned compare rejects it. For example, -1 becomes 0xFFFFFFFF,
                            // which is not below 8, so it falls back to the plain read instead of
                            // indexing the table.
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 12u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V1, c.S0 + 12u, c.V1); }
                            uint cs57 = c.V1;
                            c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_V1, unchecked((ushort)(8u)), c.V0, cs57); }
                            bool leftInTable = c.V0 != 0u;
                            uint cs58 = c.V1;
                            // The index is scaled by 4 because each table entry is a 32-bit word.
                            // For example, index 3 reads the word 12 bytes into the table at the
                            // fixed base plus 5308.
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V1, 2, c.V0, cs58); }
                            if (!leftInTable)
                            {
                                volumeStep = VolumeLeftRead;
                            }
                            else
                            {
                                c.At = 2147549184u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_AT, c.At); }
                                uint cat_82 = c.At;
                                uint cv0_82 = c.V0;
                                c.At = cat_82 + cv0_82;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_AT, REG_AT, REG_V0, c.At, cat_82, cv0_82); }
                                c.V0 = mem.ReadU32(c.At + 5308u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.At + 5308u, c.V0); }
                                // The table word is matched against a fixed set of values. The
                                // first seven pick a left mode, the eighth picks the left read,
                                // and the next eight jump straight to the right write or read with
                                // a mode, skipping the left write for this voice.
                                switch (c.V0)
                                {
                                    case 2147849112u: volumeMode = 32768u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849120u: volumeMode = 36864u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849128u: volumeMode = 40960u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849136u: volumeMode = 45056u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849144u: volumeMode = 49152u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849152u: volumeMode = 53248u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849160u: volumeMode = 57344u; volumeStep = VolumeLeftWrite; break;
                                    case 2147849168u: volumeStep = VolumeLeftRead; break;
                                    case 2147849320u: volumeMode = 32768u; volumeStep = VolumeRightWrite; break;
                                    case 2147849328u: volumeMode = 36864u; volumeStep = VolumeRightWrite; break;
                                    case 2147849336u: volumeMode = 40960u; volumeStep = VolumeRightWrite; break;
                                    case 2147849344u: volumeMode = 45056u; volumeStep = VolumeRightWrite; break;
                                    case 2147849352u: volumeMode = 49152u; volumeStep = VolumeRightWrite; break;
                                    case 2147849360u: volumeMode = 53248u; volumeStep = VolumeRightWrite; break;
                                    case 2147849368u: volumeMode = 57344u; volumeStep = VolumeRightWrite; break;
                                    case 2147849376u: volumeStep = VolumeRightRead; break;
                                    default:
                                        // A table word outside the known set is passed to
                                        // Dispatcher.Call, and this method then returns straight
                                        // away. The remaining voices, the final flag check and the
                                        // frame restore below are not reached on this path.
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                }
                                if (volumeStep == VolumeLeftWrite || volumeStep == VolumeRightWrite)
                                {
                                    // A1 now holds the chosen mode. A nonzero A1 is what makes the
                                    // write step below take the clamped value and OR the mode in.
                                    c.A1 = volumeMode;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(REG_A1, REG_ZERO, unchecked((ushort)volumeMode), c.A1, 0u); }
                                }
                            }
                        }
                        if (volumeStep == VolumeLeftRead)
                        {
                            // The plain read takes struct offset 8 zero-extended and clears A1, so
                            // the write step stores the value's low 15 bits with no mode. For
                            // example, 0x9234 is stored as 0x1234.
                            c.S6 = mem.ReadU16(c.S0 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_S6, c.S0 + 8u, c.S6); }
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_ZERO, c.A1); }
                            volumeStep = VolumeLeftWrite;
                        }
                        if (volumeStep == VolumeLeftWrite)
                        {
                            uint cs65 = c.S6;
                            c.V0 = c.S6 & 32767u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S6, unchecked((ushort)(32767u)), c.V0, cs65); }
                            // With a mode, offset 8 is re-read sign-extended and limited to
                            // 0..127. For example, -5 becomes 0 and 200 becomes 127, so mode 40960
                            // with a value of 64 is stored as 41024.
                            if (c.A1 != 0u)
                            {
                                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A0, c.S0 + 8u, c.A0); }
                                uint cs69 = c.A0;
                                c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_A0, unchecked((short)(128)), c.V0, cs69); }
                                if (c.V0 != 0u)
                                {
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V1, REG_A0, c.V1); }
                                    c.S6 = c.V1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S6, REG_V1, c.S6); }
                                    if ((int)c.A0 < 0)
                                    {
                                        c.S6 = 0u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S6, REG_ZERO, c.S6); }
                                    }
                                }
                                else
                                {
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V1, REG_A0, c.V1); }
                                    c.S6 = 127u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_S6, c.S6); }
                                }
                                uint cs74 = c.S6;
                                c.V0 = c.S6 & 32767u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S6, unchecked((ushort)(32767u)), c.V0, cs74); }
                            }
                            uint cs75 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs75); }
                            c.A0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_A0, c.A0); }
                            c.A0 = mem.ReadU32(c.A0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.A0 - 11392u, c.A0); }
                            uint cv0_179 = c.V0;
                            uint ca5_179 = c.A1;
                            // The mode bits occupy bits 12..15 and the value the low bits. The OR
                            // assumes the value's low 15 bits stay below 4096, which the 0..127
                            // clamp ensures on the mode path.
                            c.V0 = cv0_179 | ca5_179;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_V0, REG_A1, c.V0, cv0_179, ca5_179); }
                            uint cv1_179 = c.V1;
                            uint ca4_179 = c.A0;
                            c.V1 = cv1_179 + ca4_179;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_A0, c.V1, cv1_179, ca4_179); }
                            // The left result is stored at slot offset 0 of this voice. The step
                            // then moves on to the right side regardless of which left path ran.
                            mem.WriteU16(c.V1, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1, c.V0); }
                            volumeStep = VolumeRight;
                        }
                        if (volumeStep == VolumeRight)
                        {
                            uint cs76 = c.S1;
                            // The right side uses the same rules with bits 2 and 8, index offset
                            // 14, value offset 10 and slot offset 2. Bit 2 clear, when not writing
                            // everything, ends the volume work for this voice.
                            c.V0 = c.S1 & 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(2u)), c.V0, cs76); }
                            volumeStep = VolumeRightLookup;
                            if (c.S2 == 0u)
                            {
                                bool rightSet = c.V0 != 0u;
                                uint cs78 = c.S1;
                                c.V0 = c.S1 & 8u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(8u)), c.V0, cs78); }
                                if (!rightSet)
                                {
                                    volumeStep = VolumeDone;
                                }
                                else if (c.V0 == 0u)
                                {
                                    volumeStep = VolumeRightRead;
                                }
                            }
                            if (volumeStep == VolumeRightLookup)
                            {
                                // As on the left, a negative index fails the unsigned bound and
                                // falls back to the plain read of offset 10.
                                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 14u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V1, c.S0 + 14u, c.V1); }
                                uint cs81 = c.V1;
                                c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_V1, unchecked((ushort)(8u)), c.V0, cs81); }
                                bool rightInTable = c.V0 != 0u;
                                uint cs82 = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V1, 2, c.V0, cs82); }
                                if (!rightInTable)
                                {
                                    volumeStep = VolumeRightRead;
                                }
                                else
                                {
                                    c.At = 2147549184u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_AT, c.At); }
                                    uint cat_109 = c.At;
                                    uint cv0_109 = c.V0;
                                    c.At = cat_109 + cv0_109;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_AT, REG_AT, REG_V0, c.At, cat_109, cv0_109); }
                                    // The right table sits 32 bytes past the left one, just after
                                    // the left table's eight word entries. Only the eight
                                    // right-side cases are accepted here.
                                    c.V0 = mem.ReadU32(c.At + 5340u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.At + 5340u, c.V0); }
                                    switch (c.V0)
                                    {
                                        case 2147849320u: volumeMode = 32768u; volumeStep = VolumeRightWrite; break;
                                        case 2147849328u: volumeMode = 36864u; volumeStep = VolumeRightWrite; break;
                                        case 2147849336u: volumeMode = 40960u; volumeStep = VolumeRightWrite; break;
                                        case 2147849344u: volumeMode = 45056u; volumeStep = VolumeRightWrite; break;
                                        case 2147849352u: volumeMode = 49152u; volumeStep = VolumeRightWrite; break;
                                        case 2147849360u: volumeMode = 53248u; volumeStep = VolumeRightWrite; break;
                                        case 2147849368u: volumeMode = 57344u; volumeStep = VolumeRightWrite; break;
                                        case 2147849376u: volumeStep = VolumeRightRead; break;
                                        default:
                                            // An unknown right-table word is handed to
                                            // Dispatcher.Call, and the method returns at once,
                                            // just as with the left table.
                                            Dispatcher.Call(c, m, c.V0);
                                            return;
                                    }
                                    if (volumeStep == VolumeRightWrite)
                                    {
                                        c.A1 = volumeMode;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(REG_A1, REG_ZERO, unchecked((ushort)volumeMode), c.A1, 0u); }
                                    }
                                }
                            }
                        }
                        if (volumeStep == VolumeRightRead)
                        {
                            // The plain right read loads offset 10 zero-extended and clears the
                            // mode, so 0x8001 is stored as 0x0001.
                            c.S5 = mem.ReadU16(c.S0 + 10u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_S5, c.S0 + 10u, c.S5); }
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_ZERO, c.A1); }
                            volumeStep = VolumeRightWrite;
                        }
                        if (volumeStep == VolumeRightWrite)
                        {
                            uint cs86 = c.S5;
                            c.V0 = c.S5 & 32767u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S5, unchecked((ushort)(32767u)), c.V0, cs86); }
                            if (c.A1 != 0u)
                            {
                                // The clamp is the same as on the left: the signed value at offset
                                // 10 is limited to 0..127 before the mode is ORed in.
                                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 10u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_A0, c.S0 + 10u, c.A0); }
                                uint cs87 = c.A0;
                                c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_A0, unchecked((short)(128)), c.V0, cs87); }
                                if (c.V0 != 0u)
                                {
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V1, REG_A0, c.V1); }
                                    c.S5 = c.V1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S5, REG_V1, c.S5); }
                                    if ((int)c.A0 < 0)
                                    {
                                        c.S5 = 0u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S5, REG_ZERO, c.S5); }
                                    }
                                }
                                else
                                {
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V1, REG_A0, c.V1); }
                                    c.S5 = 127u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_S5, c.S5); }
                                }
                                uint cs88 = c.S5;
                                c.V0 = c.S5 & 32767u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S5, unchecked((ushort)(32767u)), c.V0, cs88); }
                            }
                            uint cs89 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs89); }
                            c.A0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_A0, c.A0); }
                            c.A0 = mem.ReadU32(c.A0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.A0 - 11392u, c.A0); }
                            uint cv0_190 = c.V0;
                            uint ca5_190 = c.A1;
                            c.V0 = cv0_190 | ca5_190;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_V0, REG_A1, c.V0, cv0_190, ca5_190); }
                            uint cv1_190 = c.V1;
                            uint ca4_190 = c.A0;
                            c.V1 = cv1_190 + ca4_190;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_A0, c.V1, cv1_190, ca4_190); }
                            // The right result lands at slot offset 2, next to the left result at
                            // offset 0.
                            mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 2u, c.V0); }
                        }

                        // Bit 0x10000 passes the word at struct offset 32 to _spu_FsetRXXa_spyro,
                        // with A0 = voice * 8 + 7. For example, voice 2 gives A0 = 23.
                        c.V0 = 65536u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                        if (c.S2 == 0u)
                        {
                            uint cs90 = c.S1;
                            uint cv0_200 = c.V0;
                            c.V0 = cs90 & cv0_200;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_S1, REG_V0, c.V0, cs90, cv0_200); }
                        }
                        if (c.S2 != 0u || c.V0 != 0u)
                        {
                            c.A1 = mem.ReadU32(c.S0 + 32u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A1, c.S0 + 32u, c.A1); }
                            uint cs91 = c.S3;
                            c.A0 = c.S3 | 7u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(REG_A0, REG_S3, unchecked((ushort)(7u)), c.A0, cs91); }
                            c.RA = 2147849492u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                            _spu_FsetRXXa_spyro(c, m);
                        }

                        uint cs92 = c.S1;
                        // Bit 128 makes the same call with the word at offset 28 and A0 = voice *
                        // 8 + 3. When both bits are set, the offset-32 call always runs first.
                        c.V0 = c.S1 & 128u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(128u)), c.V0, cs92); }
                        if (c.S2 != 0u || c.V0 != 0u)
                        {
                            c.A1 = mem.ReadU32(c.S0 + 28u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A1, c.S0 + 28u, c.A1); }
                            uint cs93 = c.S3;
                            c.A0 = c.S3 | 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(REG_A0, REG_S3, unchecked((ushort)(3u)), c.A0, cs93); }
                            c.RA = 2147849520u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                            _spu_FsetRXXa_spyro(c, m);
                        }

                        uint cs94 = c.S1;
                        // Bit 2048 gates the upper byte of slot offset 8. Bit 256 decides whether
                        // the mode word at offset 36 is consulted; when it is not, A2 is 0 and no
                        // mode bit is added. When writing everything, both count as set.
                        c.V0 = c.S1 & 2048u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(2048u)), c.V0, cs94); }
                        bool attackSet = true;
                        bool attackModeSet = true;
                        if (c.S2 == 0u)
                        {
                            attackSet = c.V0 != 0u;
                            uint cs95 = c.S1;
                            c.V0 = c.S1 & 256u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(256u)), c.V0, cs95); }
                            if (attackSet)
                            {
                                attackModeSet = c.V0 != 0u;
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                            }
                        }
                        if (attackSet)
                        {
                            if (attackModeSet)
                            {
                                // The mode word maps 5 to 128 and every other value, including 1,
                                // to 0. A2 therefore contributes bit 7 of the byte written below.
                                c.V1 = mem.ReadU32(c.S0 + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, c.S0 + 36u, c.V1); }
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 5u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                                }
                                else
                                {
                                    c.V0 = 5u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                                    if (c.V1 == c.V0)
                                    {
                                        c.A2 = 128u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                    }
                                }
                            }
                            // The value at offset 48 is read unsigned and capped, so anything of
                            // 128 or above, including 0xFFFF, becomes 127.
                            c.V0 = mem.ReadU16(c.S0 + 48u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.S0 + 48u, c.V0); }
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_V0, c.A1); }
                            uint cs96 = c.A1;
                            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_A1, unchecked((ushort)(128u)), c.V0, cs96); }
                            if (c.V0 == 0u)
                            {
                                c.A1 = 127u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A1, c.A1); }
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            c.V0 = mem.ReadU32(c.V0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.V0 - 11392u, c.V0); }
                            uint cs97 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs97); }
                            uint cv1_210 = c.V1;
                            uint cv0_210 = c.V0;
                            c.V1 = cv1_210 + cv0_210;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_V0, c.V1, cv1_210, cv0_210); }
                            c.V0 = mem.ReadU16(c.V1 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.V1 + 8u, c.V0); }
                            uint cs98 = c.V0;
                            // The old low byte of slot offset 8 is kept and (value | mode)
                            // replaces the high byte. For example, mode 128 with value 127 gives
                            // 0xFF00 ORed with the old low byte.
                            c.A0 = c.V0 & 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_A0, REG_V0, unchecked((ushort)(255u)), c.A0, cs98); }
                            uint ca5_211 = c.A1;
                            uint ca6_211 = c.A2;
                            c.V0 = ca5_211 | ca6_211;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A1, REG_A2, c.V0, ca5_211, ca6_211); }
                            uint cv0_212 = c.V0;
                            c.V0 = c.V0 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V0, 8, c.V0, cv0_212); }
                            uint ca4_213 = c.A0;
                            uint cv0_213 = c.V0;
                            c.V0 = ca4_213 | cv0_213;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A0, REG_V0, c.V0, ca4_213, cv0_213); }
                            mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 8u, c.V0); }
                        }

                        uint cs99 = c.S1;
                        // Bit 4096 sets bits 4..7 of slot offset 8 from offset 50, capped at 15.
                        // Mask 0xFF0F keeps every other bit, so with 9 the field becomes 0x90.
                        c.V0 = c.S1 & 4096u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(4096u)), c.V0, cs99); }
                        if (c.S2 != 0u || c.V0 != 0u)
                        {
                            c.V0 = mem.ReadU16(c.S0 + 50u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.S0 + 50u, c.V0); }
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_V0, c.A1); }
                            uint cs100 = c.A1;
                            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_A1, unchecked((ushort)(16u)), c.V0, cs100); }
                            if (c.V0 == 0u)
                            {
                                c.A1 = 15u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A1, c.A1); }
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            c.V0 = mem.ReadU32(c.V0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.V0 - 11392u, c.V0); }
                            uint cs101 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs101); }
                            uint cv1_220 = c.V1;
                            uint cv0_220 = c.V0;
                            c.V1 = cv1_220 + cv0_220;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_V0, c.V1, cv1_220, cv0_220); }
                            c.V0 = mem.ReadU16(c.V1 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.V1 + 8u, c.V0); }
                            uint cs102 = c.V0;
                            c.A0 = c.V0 & 65295u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_A0, REG_V0, unchecked((ushort)(65295u)), c.A0, cs102); }
                            uint cs103 = c.A1;
                            c.V0 = c.A1 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_A1, 4, c.V0, cs103); }
                            uint ca4_221 = c.A0;
                            uint cv0_221 = c.V0;
                            c.V0 = ca4_221 | cv0_221;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A0, REG_V0, c.V0, ca4_221, cv0_221); }
                            mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 8u, c.V0); }
                        }

                        uint cs104 = c.S1;
                        // Bit 32768 sets bits 0..3 of slot offset 8 from offset 56, capped at 15.
                        // Mask 0xFFF0 keeps the upper twelve bits, including those written by the
                        // two steps above.
                        c.V0 = c.S1 & 32768u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(32768u)), c.V0, cs104); }
                        if (c.S2 != 0u || c.V0 != 0u)
                        {
                            c.V0 = mem.ReadU16(c.S0 + 56u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.S0 + 56u, c.V0); }
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_V0, c.A1); }
                            uint cs105 = c.A1;
                            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_A1, unchecked((ushort)(16u)), c.V0, cs105); }
                            if (c.V0 == 0u)
                            {
                                c.A1 = 15u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A1, c.A1); }
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            c.V0 = mem.ReadU32(c.V0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.V0 - 11392u, c.V0); }
                            uint cs106 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs106); }
                            uint cv1_230 = c.V1;
                            uint cv0_230 = c.V0;
                            c.V1 = cv1_230 + cv0_230;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_V0, c.V1, cv1_230, cv0_230); }
                            c.V0 = mem.ReadU16(c.V1 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.V1 + 8u, c.V0); }
                            uint cs107 = c.V0;
                            c.V0 = c.V0 & 65520u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_V0, unchecked((ushort)(65520u)), c.V0, cs107); }
                            uint ca5_231 = c.A1;
                            uint cv0_231 = c.V0;
                            c.V0 = ca5_231 | cv0_231;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A1, REG_V0, c.V0, ca5_231, cv0_231); }
                            mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 8u, c.V0); }
                        }

                        uint cs108 = c.S1;
                        // Bit 8192 gates bits 6..15 of slot offset 10, and bit 512 decides whether
                        // the mode word at offset 40 is read. When writing everything, both count
                        // as set.
                        c.V0 = c.S1 & 8192u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(8192u)), c.V0, cs108); }
                        bool sustainSet = true;
                        bool sustainModeSet = true;
                        if (c.S2 == 0u)
                        {
                            sustainSet = c.V0 != 0u;
                            uint cs109 = c.S1;
                            c.V0 = c.S1 & 512u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(512u)), c.V0, cs109); }
                            if (sustainSet)
                            {
                                sustainModeSet = c.V0 != 0u;
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                            }
                        }
                        if (sustainSet)
                        {
                            if (sustainModeSet)
                            {
                                // The mode word maps 1 to 0, 3 to 256, 5 to 512 and 7 to 768, and
                                // anything else to 256. The negative-or-small branch is taken for
                                // values below 4 other than 3.
                                c.V1 = mem.ReadU32(c.S0 + 40u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, c.S0 + 40u, c.V1); }
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                if (c.V1 == c.V0)
                                {
                                    uint cs110 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_V1, unchecked((short)(4)), c.V0, cs110); }
                                    c.A2 = 256u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                }
                                else
                                {
                                    uint cs111 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(REG_V0, REG_V1, unchecked((short)(4)), c.V0, cs111); }
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                        c.V0 = 5u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = 7u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                            c.A2 = 512u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                        }
                                        else
                                        {
                                            c.V0 = 7u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                            c.A2 = 768u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                            if (c.V1 != c.V0)
                                            {
                                                c.A2 = 256u;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                        c.A2 = 0u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                                        if (c.V1 != c.V0)
                                        {
                                            c.A2 = 256u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                        }
                                    }
                                }
                            }
                            // The value at offset 52 is capped at 127 and then combined with the
                            // mode. For example, mode 768 with value 100 gives 868, shifted left 6
                            // to 55552.
                            c.V0 = mem.ReadU16(c.S0 + 52u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.S0 + 52u, c.V0); }
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_V0, c.A1); }
                            uint cs112 = c.A1;
                            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_A1, unchecked((ushort)(128u)), c.V0, cs112); }
                            if (c.V0 == 0u)
                            {
                                c.A1 = 127u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A1, c.A1); }
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            c.V0 = mem.ReadU32(c.V0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.V0 - 11392u, c.V0); }
                            uint cs113 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs113); }
                            uint cv1_240 = c.V1;
                            uint cv0_240 = c.V0;
                            c.V1 = cv1_240 + cv0_240;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_V0, c.V1, cv1_240, cv0_240); }
                            c.V0 = mem.ReadU16(c.V1 + 10u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.V1 + 10u, c.V0); }
                            uint cs114 = c.V0;
                            // Only the low 6 bits of the old slot-offset-10 halfword survive. The
                            // largest combined value, 895 << 6 = 57280, still fits in 16 bits.
                            c.A0 = c.V0 & 63u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_A0, REG_V0, unchecked((ushort)(63u)), c.A0, cs114); }
                            uint ca5_241 = c.A1;
                            uint ca6_241 = c.A2;
                            c.V0 = ca5_241 | ca6_241;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A1, REG_A2, c.V0, ca5_241, ca6_241); }
                            uint cv0_242 = c.V0;
                            c.V0 = c.V0 << 6;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V0, 6, c.V0, cv0_242); }
                            uint ca4_243 = c.A0;
                            uint cv0_243 = c.V0;
                            c.V0 = ca4_243 | cv0_243;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A0, REG_V0, c.V0, ca4_243, cv0_243); }
                            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 10u, c.V0); }
                        }

                        uint cs115 = c.S1;
                        // Bit 16384 gates bits 0..5 of slot offset 10, and bit 1024 decides
                        // whether the mode word at offset 44 is read. When writing everything,
                        // both count as set.
                        c.V0 = c.S1 & 16384u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(16384u)), c.V0, cs115); }
                        bool releaseSet = true;
                        bool releaseModeSet = true;
                        if (c.S2 == 0u)
                        {
                            releaseSet = c.V0 != 0u;
                            uint cs116 = c.S1;
                            c.V0 = c.S1 & 1024u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_V0, REG_S1, unchecked((ushort)(1024u)), c.V0, cs116); }
                            if (releaseSet)
                            {
                                releaseModeSet = c.V0 != 0u;
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                            }
                        }
                        if (releaseSet)
                        {
                            if (releaseModeSet)
                            {
                                // The mode word maps 7 to 32 and every other value, including 3,
                                // to 0. That places the mode in bit 5, just above the 5-bit value.
                                c.V1 = mem.ReadU32(c.S0 + 44u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V1, c.S0 + 44u, c.V1); }
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 7u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                                }
                                else
                                {
                                    c.V0 = 7u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A2, REG_ZERO, c.A2); }
                                    if (c.V1 == c.V0)
                                    {
                                        c.A2 = 32u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A2, c.A2); }
                                    }
                                }
                            }
                            // The value at offset 54 is capped at 31. For example, mode 7 with
                            // value 40 gives 31 | 32 = 63 in the low six bits.
                            c.V0 = mem.ReadU16(c.S0 + 54u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.S0 + 54u, c.V0); }
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_V0, c.A1); }
                            uint cs117 = c.A1;
                            c.V0 = (uint)(c.A1 < 32u ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(REG_V0, REG_A1, unchecked((ushort)(32u)), c.V0, cs117); }
                            if (c.V0 == 0u)
                            {
                                c.A1 = 31u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_A1, c.A1); }
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
                            c.V0 = mem.ReadU32(c.V0 - 11392u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.V0 - 11392u, c.V0); }
                            uint cs118 = c.S3;
                            c.V1 = c.S3 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V1, REG_S3, 1, c.V1, cs118); }
                            uint cv1_250 = c.V1;
                            uint cv0_250 = c.V0;
                            c.V1 = cv1_250 + cv0_250;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(REG_V1, REG_V1, REG_V0, c.V1, cv1_250, cv0_250); }
                            c.V0 = mem.ReadU16(c.V1 + 10u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(REG_V0, c.V1 + 10u, c.V0); }
                            uint cs119 = c.V0;
                            // Mask 0xFFC0 keeps the bits written by the bit-8192 step above, so
                            // both fields can share slot offset 10 no matter which of the two ran.
                            c.A0 = c.V0 & 65472u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(REG_A0, REG_V0, unchecked((ushort)(65472u)), c.A0, cs119); }
                            uint ca5_251 = c.A1;
                            uint ca6_251 = c.A2;
                            c.V0 = ca5_251 | ca6_251;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A1, REG_A2, c.V0, ca5_251, ca6_251); }
                            uint ca4_252 = c.A0;
                            uint cv0_252 = c.V0;
                            c.V0 = ca4_252 | cv0_252;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(REG_V0, REG_A0, REG_V0, c.V0, ca4_252, cv0_252); }
                            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(REG_V0, c.V1 + 10u, c.V0); }
                        }
                    }
                    // The voice counter advances whether or not the voice was selected, and the
                    // loop ends once it reaches the exclusive bound in S7.
                    uint old_cs120 = c.S4;
                    c.S4 = c.S4 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_S4, REG_S4, unchecked((short)(1u)), c.S4, old_cs120); }
                    uint cs121 = c.S4;
                    uint cs122 = c.S7;
                    c.V0 = (uint)((int)cs121 < (int)cs122 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(REG_V0, REG_S4, REG_S7, c.V0, cs121, cs122); }
                } while (c.V0 != 0u);
            }
            // The A3 value saved at entry decides the finish. A nonzero flag skips
            // _spu_Fw1ts_spyro, and both paths return 0.
            c.T0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_T0, c.SP + 16u, c.T0); }
            if (c.T0 != 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V0, REG_ZERO, c.V0); }
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V0, REG_ZERO, c.V0); }
                c.RA = 2147850160u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                // V0 is cleared again after the call, so the callee's return value is not passed
                // on to this method's caller.
                _spu_Fw1ts_spyro(c, m);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V0, REG_ZERO, c.V0); }
            }
        }

        // The saved registers are reloaded from the same slots they were stored in at entry, and
        // SP is moved back by 80. This restores the caller's view on both the success path and the
        // -3 path.
        c.RA = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_RA, c.SP + 76u, c.RA); }
        c.FP = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_FP, c.SP + 72u, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S7, c.SP + 68u, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S6, c.SP + 64u, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S5, c.SP + 60u, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S4, c.SP + 56u, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S3, c.SP + 52u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S2, c.SP + 48u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S1, c.SP + 44u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S0, c.SP + 40u, c.S0); }
        uint old_sp = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_SP, REG_SP, unchecked((short)(80u)), c.SP, old_sp); }
    }
}
