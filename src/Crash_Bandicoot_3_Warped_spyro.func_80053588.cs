/*
 * Walks 24 fixed 28-byte records in a global table, one for each voice index 0 to 23. For each
 * active record it reads the voice's key status through SpuGetKeyStatus and then releases the
 * voice, fades it, or rebuilds its left and right volume and sends them with
 * SpuSetVoiceAttr_spyro. Each released voice sets its bit in a mask held in S5, and after the loop
 * that mask is ORed into a global word. Volume pairs are built in the stack slots SP+0x20 and
 * SP+0x22 and scaled by a global 4.12 fixed-point factor word. MIPS registers live in CpuContext
 * and memory goes through PSMemory, and operations are mirrored to PgxpCpu only while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments and results pass only through the register file in c. The function returns V0 = 0
    /// and restores every callee-saved register it uses from its own frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80053588(CpuContext c, IMemory m)
    {
        // The 152-byte frame holds the saved S0–S7, FP and RA at SP+0x70..0x94, the attribute
        // block at SP+0x18..0x2C, a scratch buffer at SP+88 and one byte at SP+0x68.
        PSMemory sg80053588 = (PSMemory)m;
        uint prologue_origin80053588 = c.SP;
        c.SP -= 152;
        // Each PgxpCpu call repeats the same operation using MIPS register numbers (29 is SP, 21
        // is S5, and so on), so the tracker follows c. The call is skipped when tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -152, c.SP, prologue_origin80053588);
        sg80053588.WriteU32(c.SP + 0x84, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x84, c.S5);
        // S5 starts empty, so only voices released during this call reach the global mask at the
        // end.
        c.S5 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        sg80053588.WriteU32(c.SP + 0x7C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x7C, c.S3);
        // S3 is the voice index 0..23 that builds every 1 << S3 voice mask, and S7 holds the
        // constant 1 that gets shifted.
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        sg80053588.WriteU32(c.SP + 0x8C, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x8C, c.S7);
        c.S7 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        // V0 points at a global halfword whose only use is the byte saved at SP+0x68.
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint cs8b2a598 = c.V0;
        c.V0 = c.V0 + 12424;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12424, c.V0, cs8b2a598);
        sg80053588.WriteU32(c.SP + 0x90, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x90, c.FP);
        // FP is the address of record offset 4 of the first record. S4 = FP + 4 and S6 = FP + 16
        // address the words at record offsets 8 and 20. Both step by 28 for each record, together
        // with S1.
        c.FP = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
        uint cs8bf1f00 = c.FP;
        c.FP = c.FP + 8668;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 8668, c.FP, cs8bf1f00);
        sg80053588.WriteU32(c.SP + 0x80, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x80, c.S4);
        uint cs8be6d00 = c.FP;
        c.S4 = c.FP + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 30, 4, c.S4, cs8be6d00);
        sg80053588.WriteU32(c.SP + 0x88, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x88, c.S6);
        uint cs8be3a90 = c.FP;
        c.S6 = c.FP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 30, 16, c.S6, cs8be3a90);
        sg80053588.WriteU32(c.SP + 0x94, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x94, c.RA);
        sg80053588.WriteU32(c.SP + 0x78, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x78, c.S2);
        sg80053588.WriteU32(c.SP + 0x74, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x74, c.S1);
        sg80053588.WriteU32(c.SP + 0x70, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x70, c.S0);
        // The halfword is shifted right by 4 and truncated to a byte, so 1000 gives 62. Later this
        // byte is subtracted from func_800160B0's result before the & 255.
        c.V0 = sg80053588.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
        // S1 is the byte offset of the current record (0, 28, 56, ...). At is rebuilt from the
        // high half plus S1 before each field access.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        uint cs80003d2c = c.V0;
        c.V0 = c.V0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, cs80003d2c);
        sg80053588.WriteU8(c.SP + 0x68, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x68, c.V0);
    // Loop head, run once for each record, with interrupts polled at the start of each of the 24
    // iterations.
    label_800a39fc:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint cs800a3a14 = c.At;
        uint cs800a3a18 = c.S1;
        c.At = cs800a3a14 + cs800a3a18;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3a14, cs800a3a18);
        // This is the flag halfword at record offset 14. Value 64 is written by the release path,
        // value 1 marks an active record, and value 2 means the key status was already seen as 1
        // or 3. The bits under mask 28 select how the volume is produced.
        c.V1 = sg80053588.ReadU16(c.At + 8678);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At + 8678, c.V1);
        uint cs800a3a24 = c.V1;
        c.V0 = c.V1 & 64;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 64, c.V0, cs800a3a24);
        // When value 64 is set, the whole flag word is cleared and the record does nothing else
        // this pass, so a released record goes idle on the call after its release.
        if (c.V0 == 0)
        {
            uint cs800a3a30 = c.V1;
            c.V0 = c.V1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, cs800a3a30);
        }
        else
        {
            uint cs800a3a38 = c.V1;
            c.V0 = c.V1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, cs800a3a38);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3a50 = c.At;
            uint cs800a3a54 = c.S1;
            c.At = cs800a3a50 + cs800a3a54;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3a50, cs800a3a54);
            sg80053588.WriteU16(c.At + 8678, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 8678, 0);
            // This path jumps past the S4 increment at label_800a3ede, so S4 is advanced here.
            // Every path moves S4 by exactly 28 for each record.
            uint cs800a3a60 = c.S4;
            c.S4 = c.S4 + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 28, c.S4, cs800a3a60);
            goto label_800a3ee2;
        }
        // A record without value 1 in its flags computes the mask and falls through to
        // label_800a3ede, doing nothing else.
        if (c.V0 == 0)
        {
            uint cs800a3a80 = c.S3;
            uint cs800a3a84 = c.S7;
            c.S0 = cs800a3a84 << (int)(cs800a3a80 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 23, (int)(cs800a3a80 & 31), c.S0, cs800a3a84);
        }
        else
        {
            uint cs800a3a8c = c.S3;
            uint cs800a3a90 = c.S7;
            c.S0 = cs800a3a90 << (int)(cs800a3a8c & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 23, (int)(cs800a3a8c & 31), c.S0, cs800a3a90);
            // SpuGetKeyStatus gets the one-bit mask 1 << index in A0. Its V0 result is kept in V1,
            // because A0 is reused to reload the flags.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // RA is loaded with the address a jal at this point would leave, so the register state
            // matches that of a real call.
            c.RA = 2147825192;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuGetKeyStatus(c, m);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3abc = c.At;
            uint cs800a3ac0 = c.S1;
            c.At = cs800a3abc + cs800a3ac0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3abc, cs800a3ac0);
            c.A0 = sg80053588.ReadU16(c.At + 8678);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.At + 8678, c.A0);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            uint cs800a3acc = c.A0;
            c.V0 = c.A0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 2, c.V0, cs800a3acc);
            // Only the low byte of the status is compared. When value 2 is already set, a status
            // of 3 releases the voice at once, and any other status goes on to the volume step.
            if (c.V0 == 0)
            {
                uint cs800a3ad8 = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, cs800a3ad8);
            }
            else
            {
                uint cs800a3ae0 = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, cs800a3ae0);
                c.T0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                if (c.V0 != c.T0)
                {
                    goto label_800a3b28;
                }
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint cs800a3af0 = c.At;
                uint cs800a3af4 = c.S1;
                c.At = cs800a3af0 + cs800a3af4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3af0, cs800a3af4);
                c.V1 = sg80053588.ReadU32(c.At + 8688);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 8688, c.V1);
                // Release entered directly from status 3: the voice's bit joins S5, and V1 takes
                // the pointer at record offset 24 for label_800a3d80.
                uint cs800a3aff = c.S5;
                uint cs800a3b03 = c.S0;
                c.S5 = cs800a3aff | cs800a3b03;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(21, 21, 16, c.S5, cs800a3aff, cs800a3b03);
                goto label_800a3d80;
            }
            // The first time the status reads 1 or 3, value 2 is ORed into the flags and stored.
            // From then on the status-3 check above applies. Any other status leaves the flags as
            // they were.
            if (c.V0 != c.S7)
            {
                c.T0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                if (c.V0 != c.T0)
                {
                    goto label_800a3b28;
                }
            }
            uint cs800a3b0c = c.A0;
            c.V0 = c.A0 | 2;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, 2, c.V0, cs800a3b0c);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3b1c = c.At;
            uint cs800a3b20 = c.S1;
            c.At = cs800a3b1c + cs800a3b20;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3b1c, cs800a3b20);
            sg80053588.WriteU16(c.At + 8678, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8678, c.V0);
        label_800a3b28:
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3b38 = c.At;
            uint cs800a3b3c = c.S1;
            c.At = cs800a3b38 + cs800a3b3c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3b38, cs800a3b3c);
            // The flags are read again after the possible store above.
            c.V1 = sg80053588.ReadU16(c.At + 8678);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At + 8678, c.V1);
            uint cs800a3b48 = c.V1;
            c.V0 = c.V1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, cs800a3b48);
            if (c.V0 == 0)
            {
                uint cs800a3b54 = c.V1;
                // Mask 28 keeps the mode field. Mode 8 reads the current volume and tests it
                // against a threshold, mode 4 uses a fixed 8192 pair, and mode 16 copies the
                // record's stored pair. Modes 0, 12, 20, 24 and 28 go straight to label_800a3eb0.
                c.V1 = c.V1 & 28;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 28, c.V1, cs800a3b54);
                goto label_800a3ede;
            }
            uint cs800a3b5c = c.V1;
            c.V1 = c.V1 & 28;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 28, c.V1, cs800a3b5c);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Mode 8 falls through to the SpuGetVoiceVolume block below, and the slti result is
            // not used on that path.
            if (c.V1 == c.V0)
            {
                uint cs800a3b68 = c.V1;
                c.V0 = ((int)c.V1 < 9) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 9, c.V0, cs800a3b68);
            }
            else
            {
                uint cs800a3b6c = c.V1;
                c.V0 = ((int)c.V1 < 9) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 9, c.V0, cs800a3b6c);
                if (c.V0 != 0)
                {
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // Mode 4 puts 8192 in both stack slots, SP+0x22 here and SP+0x20 at
                        // label_800a3eac, before scaling.
                        c.V0 = 8192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        sg80053588.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                        goto label_800a3eac;
                    }
                    // For mode 0, V0 is set here but label_800a3eb0 reads the pair from SP+0x20
                    // and SP+0x22, so whatever those slots already hold is used.
                    c.V0 = 8192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto label_800a3eb0;
                }
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Among modes 12 and up, only 16 copies the record's pair. The others reuse the
                // stack slots the same way mode 0 does.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    goto label_800a3eb0;
                }
                goto label_800a3e5c;
            }
            // Mode 8 passes the index and the addresses of the halfwords at record offsets 4 and 6
            // as A1 and A2. The code below reads those two halfwords back and halves them.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            uint cs800a3b8c = c.S1;
            uint cs800a3b90 = c.FP;
            c.A1 = cs800a3b8c + cs800a3b90;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 30, c.A1, cs800a3b8c, cs800a3b90);
            uint cs800a3b98 = c.A1;
            c.A2 = c.A1 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, 2, c.A2, cs800a3b98);
            c.RA = 2147825396;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuGetVoiceVolume(c, m);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3bb8 = c.At;
            uint cs800a3bbc = c.S1;
            c.At = cs800a3bb8 + cs800a3bbc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3bb8, cs800a3bbc);
            // The word at record offset 0 is used as a pointer. The byte at +85, shifted left by
            // 10, becomes the threshold S2, so a byte of 3 gives 3072, and a zero byte falls back
            // to 16384.
            c.A1 = sg80053588.ReadU32(c.At + 8664);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At + 8664, c.A1);
            c.V0 = sg80053588.ReadU8(c.A1 + 85);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint cs800a3bd4 = c.V0;
            c.S2 = c.V0 << 10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 10, c.S2, cs800a3bd4);
            if (c.S2 != 0)
            {
                uint cs800a3c00 = c.SP;
                c.S0 = c.SP + 88;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 88, c.S0, cs800a3c00);
            }
            else
            {
                uint cs800a3be4 = c.SP;
                c.S0 = c.SP + 88;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 88, c.S0, cs800a3be4);
                c.S2 = 16384;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
            // func_80016D88 gets the scratch buffer at SP+88, the pointer + 12 and a global
            // address. func_800167F8 then takes the same buffer with 1. Its V0 result is kept in
            // S0 and compared with S2 as a signed value.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A2 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint cs800a3bf8 = c.A2;
            c.A2 = c.A2 + 12384;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12384, c.A2, cs800a3bf8);
            uint cs800a3c08 = c.A1;
            c.A1 = c.A1 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, cs800a3c08);
            c.RA = 2147825456;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D88(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147825468;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800167F8(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint cs800a3c40 = c.S0;
            uint cs800a3c44 = c.S2;
            c.V0 = ((int)cs800a3c40 < (int)cs800a3c44) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, cs800a3c40, cs800a3c44);
            // Below the threshold, the volume is recomputed at label_800a3dc0. At or above it,
            // both stored volumes are halved.
            if (c.V0 != 0)
            {
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                goto label_800a3dc0;
            }
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // Setting A0 = FP - 44 + S1 makes A0 + 44 and A0 + 46 land on record offsets 4 and 6.
            uint cs800a3c5c = c.FP;
            c.A0 = c.FP - 44;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 30, -44, c.A0, cs800a3c5c);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3c68 = c.At;
            uint cs800a3c6c = c.S1;
            c.At = cs800a3c68 + cs800a3c6c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3c68, cs800a3c6c);
            c.V0 = sg80053588.ReadU16(c.At + 8670);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8670, c.V0);
            uint cs800a3c78 = c.S1;
            uint cs800a3c7c = c.A0;
            c.A0 = cs800a3c78 + cs800a3c7c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, cs800a3c78, cs800a3c7c);
            // Shifting left 16 and then arithmetic right 17 sign-extends the halfword and halves
            // it, rounding toward negative infinity, so 200 becomes 100 and -3 becomes -2.
            uint cs800a3c88 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, cs800a3c88);
            uint cs800a3c90 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 17);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, cs800a3c90);
            sg80053588.WriteU16(c.A0 + 46, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 46, c.V0);
            sg80053588.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3cac = c.At;
            uint cs800a3cb0 = c.S1;
            c.At = cs800a3cac + cs800a3cb0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3cac, cs800a3cb0);
            c.V0 = sg80053588.ReadU16(c.At + 8668);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8668, c.V0);
            uint cs800a3cbc = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, cs800a3cbc);
            uint cs800a3cc4 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 17);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 17, c.A1, cs800a3cc4);
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            sg80053588.WriteU16(c.A0 + 44, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 44, c.V1);
            // Both halved values go to the stack pair and to the record. If either is still 64 or
            // more, the voice is rescaled at label_800a3d94. For example, 200 and 90 halve to 100
            // and 45 and go on. Halving 100 and 45 gives 50 and 22, both below 64, so the voice is
            // released.
            c.V0 = (uint)(short)sg80053588.ReadU16(c.SP + 0x22);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x22, c.V0);
            uint cs800a3ceb = c.V0;
            c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, cs800a3ceb);
            if (c.V0 == 0)
            {
                sg80053588.WriteU16(c.SP + 0x20, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x20, c.V1);
                goto label_800a3d94;
            }
            sg80053588.WriteU16(c.SP + 0x20, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x20, c.V1);
            uint cs800a3cfc = c.A1;
            c.V0 = ((int)c.A1 < 64) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 64, c.V0, cs800a3cfc);
            if (c.V0 == 0)
            {
                uint cs800a3d04 = c.S3;
                uint cs800a3d08 = c.S7;
                c.V0 = cs800a3d08 << (int)(cs800a3d04 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, (int)(cs800a3d04 & 31), c.V0, cs800a3d08);
                goto label_800a3d94;
            }
            uint cs800a3d10 = c.S3;
            uint cs800a3d14 = c.S7;
            c.V0 = cs800a3d14 << (int)(cs800a3d10 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, (int)(cs800a3d10 & 31), c.V0, cs800a3d14);
            // Release after fading: the voice's bit joins S5, and V1 takes the pointer at record
            // offset 24.
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3d34 = c.At;
            uint cs800a3d38 = c.S1;
            c.At = cs800a3d34 + cs800a3d38;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3d34, cs800a3d38);
            c.V1 = sg80053588.ReadU32(c.At + 8688);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 8688, c.V1);
            uint cs800a3d49 = c.S5;
            uint cs800a3d4d = c.V0;
            c.S5 = cs800a3d49 | cs800a3d4d;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(21, 21, 2, c.S5, cs800a3d49, cs800a3d4d);
        // Shared release: a non-null pointer from offset 24 gets the byte 127 written through it.
        // The flags become 64, offsets 24 and 0 are zeroed, and the byte at offset 13 is set to
        // 255.
        label_800a3d80:
            if (c.V1 == 0)
            {
                c.V0 = 127;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 127;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                sg80053588.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3d9c = c.At;
            uint cs800a3da0 = c.S1;
            c.At = cs800a3d9c + cs800a3da0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3d9c, cs800a3da0);
            sg80053588.WriteU16(c.At + 8678, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8678, c.V0);
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3dc0 = c.At;
            uint cs800a3dc4 = c.S1;
            c.At = cs800a3dc0 + cs800a3dc4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3dc0, cs800a3dc4);
            sg80053588.WriteU32(c.At + 8688, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 8688, 0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3dd8 = c.At;
            uint cs800a3ddc = c.S1;
            c.At = cs800a3dd8 + cs800a3ddc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3dd8, cs800a3ddc);
            sg80053588.WriteU32(c.At + 8664, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 8664, 0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3df0 = c.At;
            uint cs800a3df4 = c.S1;
            c.At = cs800a3df0 + cs800a3df4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3df0, cs800a3df4);
            sg80053588.WriteU8(c.At + 8677, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 8677, c.V0);
            // The release path skips label_800a3ede, so S4 is advanced here.
            uint cs800a3e08 = c.S4;
            c.S4 = c.S4 + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 28, c.S4, cs800a3e08);
            goto label_800a3ee2;
        // Mode 8 at or above the threshold. Both record halfwords are multiplied by the global
        // factor word and shifted right 12, a 4.12 fixed-point scale: 4096 keeps a value and 2048
        // turns 100 into 50. The results are written back to the record and passed to
        // SpuSetVoiceVolume as index, left and right.
        label_800a3d94:
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint cs800a3d9c2 = c.A0;
            c.A0 = c.A0 + 9428;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 9428, c.A0, cs800a3d9c2);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3e18 = c.At;
            uint cs800a3e1c = c.S1;
            c.At = cs800a3e18 + cs800a3e1c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3e18, cs800a3e1c);
            c.V1 = (uint)(short)sg80053588.ReadU16(c.At + 8668);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At + 8668, c.V1);
            c.V0 = sg80053588.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint cs800a3e30 = c.V1;
            uint cs800a3e34 = c.V0;
            long cs800a3e40004 = (long)(int)cs800a3e30 * (long)(int)cs800a3e34;
            c.LO = (uint)cs800a3e40004;
            c.HI = (uint)(cs800a3e40004 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cs800a3e30, cs800a3e34, true);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3e4c = c.At;
            uint cs800a3e50 = c.S1;
            c.At = cs800a3e4c + cs800a3e50;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3e4c, cs800a3e50);
            c.V1 = (uint)(short)sg80053588.ReadU16(c.At + 8670);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At + 8670, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint cs800a3e6c = c.T0;
            c.V0 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, cs800a3e6c);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3e7c = c.At;
            uint cs800a3e80 = c.S1;
            c.At = cs800a3e7c + cs800a3e80;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3e7c, cs800a3e80);
            sg80053588.WriteU16(c.At + 8668, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8668, c.V0);
            c.V0 = sg80053588.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint cs800a3e90 = c.V1;
            uint cs800a3e94 = c.V0;
            long cs800a3ea00170 = (long)(int)cs800a3e90 * (long)(int)cs800a3e94;
            c.LO = (uint)cs800a3ea00170;
            c.HI = (uint)(cs800a3ea00170 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cs800a3e90, cs800a3e94, true);
            // The second product stays in LO while A0 and A1 are loaded. A2 is the right value
            // sign-extended from 16 bits, matching what is stored in the record.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3eb4 = c.At;
            uint cs800a3eb8 = c.S1;
            c.At = cs800a3eb4 + cs800a3eb8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3eb4, cs800a3eb8);
            c.A1 = (uint)(short)sg80053588.ReadU16(c.At + 8668);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.At + 8668, c.A1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint cs800a3ed4 = c.T0;
            c.V0 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, cs800a3ed4);
            uint cs800a3edc = c.V0;
            c.A2 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 16, c.A2, cs800a3edc);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3ef0 = c.At;
            uint cs800a3ef4 = c.S1;
            c.At = cs800a3ef0 + cs800a3ef4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3ef0, cs800a3ef4);
            sg80053588.WriteU16(c.At + 8670, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8670, c.V0);
            uint cs800a3f04 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, cs800a3f04);
            c.RA = 2147825800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetVoiceVolume(c, m);
            uint cs800a3f18 = c.S4;
            c.S4 = c.S4 + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 28, c.S4, cs800a3f18);
            goto label_800a3ee2;
        // Mode 8 below the threshold: the words at +12 and +16 of the record's pointer, each minus
        // a global word, go to func_800160B0 as A0 and A1.
        label_800a3dc0:
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3dc0c = c.At;
            uint cs800a3dc10 = c.S1;
            c.At = cs800a3dc0c + cs800a3dc10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3dc0c, cs800a3dc10);
            c.V0 = sg80053588.ReadU32(c.At + 8664);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 8664, c.V0);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = sg80053588.ReadU32(c.A0 + 12384);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 12384, c.A0);
            c.A1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = sg80053588.ReadU32(c.A1 + 12388);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 12388, c.A1);
            c.V1 = sg80053588.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12, c.V1);
            c.V0 = sg80053588.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
            uint cs800a3dfa = c.V1;
            uint cs800a3dfe = c.A0;
            c.A0 = cs800a3dfa - cs800a3dfe;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, cs800a3dfa, cs800a3dfe);
            uint cs800a3e02 = c.V0;
            uint cs800a3e06 = c.A1;
            c.A1 = cs800a3e02 - cs800a3e06;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, cs800a3e02, cs800a3e06);
            c.RA = 2147825856;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            // func_80053E90 gets the address of the stack pair at SP+0x20 and S0 from
            // func_800167F8. It also gets (func_800160B0's result minus the SP+0x68 byte) & 255,
            // so 10 minus 62 gives 204. Its other arguments are the threshold S2 and, at SP+16 on
            // the stack, the address of record offset 16. label_800a3eb0 then reads the pair from
            // SP+0x20.
            uint cs800a3e60 = c.SP;
            c.A0 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, cs800a3e60);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.T0 = sg80053588.ReadU8(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            uint cs800a3e74 = c.V0;
            uint cs800a3e78 = c.T0;
            c.V0 = cs800a3e74 - cs800a3e78;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, cs800a3e74, cs800a3e78);
            uint cs800a3e82 = c.V0;
            c.A2 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 255, c.A2, cs800a3e82);
            c.T0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            uint cs800a3e92 = c.T0;
            c.T0 = c.T0 + 8680;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 8680, c.T0, cs800a3e92);
            uint cs800a3e9b = c.S1;
            uint cs800a3e9f = c.T0;
            c.V0 = cs800a3e9b + cs800a3e9f;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 8, c.V0, cs800a3e9b, cs800a3e9f);
            sg80053588.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147825900;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053E90(c, m);
            goto label_800a3eb0;
        // Mode 16 copies the record's halfwords at offsets 6 and 4 into SP+0x22 and SP+0x20,
        // without changing the record.
        label_800a3e5c:
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3e5c8 = c.At;
            uint cs800a3e5c = c.S1;
            c.At = cs800a3e5c8 + cs800a3e5c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3e5c8, cs800a3e5c);
            c.V0 = sg80053588.ReadU16(c.At + 8670);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8670, c.V0);
            sg80053588.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint cs800a3e88 = c.At;
            uint cs800a3e8c = c.S1;
            c.At = cs800a3e88 + cs800a3e8c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, cs800a3e88, cs800a3e8c);
            c.V0 = sg80053588.ReadU16(c.At + 8668);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 8668, c.V0);
        label_800a3eac:
            sg80053588.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
        // Common attribute step. Both stack values are multiplied by the global factor word and
        // shifted right 12, so 8192 with a factor of 2048 becomes 4096. Unlike label_800a3d94,
        // this leaves the record unchanged.
        label_800a3eb0:
            c.V0 = (uint)(short)sg80053588.ReadU16(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = sg80053588.ReadU32(c.V1 + 9428);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9428, c.V1);
            uint cs800a3ec0 = c.V0;
            uint cs800a3ec4 = c.V1;
            long cs800a3ec802c8 = (long)(int)cs800a3ec0 * (long)(int)cs800a3ec4;
            c.LO = (uint)cs800a3ec802c8;
            c.HI = (uint)(cs800a3ec802c8 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cs800a3ec0, cs800a3ec4, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            c.V0 = (uint)(short)sg80053588.ReadU16(c.SP + 0x22);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x22, c.V0);
            uint cs800a3ebc8c = c.V0;
            uint cs800a3ebc90 = c.V1;
            long cs800a3ec8002c8 = (long)(int)cs800a3ebc8c * (long)(int)cs800a3ebc90;
            c.LO = (uint)cs800a3ec8002c8;
            c.HI = (uint)(cs800a3ec8002c8 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cs800a3ebc8c, cs800a3ebc90, true);
            // The block at SP+24 holds the word 1 << index at +0 and the word 3, later ORed with
            // 16 to make 19, at +4. The scaled pair goes at +8 and +10, and the low half of the
            // word at record offset 8 at +20.
            c.T0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            sg80053588.WriteU32(c.SP + 0x1C, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x1C, c.T0);
            uint cs800a3ee8 = c.S3;
            uint cs800a3eec = c.S7;
            c.V0 = cs800a3eec << (int)(cs800a3ee8 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, (int)(cs800a3ee8 & 31), c.V0, cs800a3eec);
            sg80053588.WriteU32(c.SP + 0x18, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
            uint cs800a3e86 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 12, c.V0, cs800a3e86);
            sg80053588.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            uint cs800a3e9e = c.V1;
            c.V0 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, cs800a3e9e);
            sg80053588.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            // The pending word at record offset 20 (S6) is added into offset 8 (S4) and then
            // cleared, so it counts only once: 100 and 5 become 105 and 0.
            c.V0 = sg80053588.ReadU32(c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
            c.V1 = sg80053588.ReadU32(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
            uint cs800a3eb6 = c.V0;
            uint cs800a3eba = c.V1;
            c.V0 = cs800a3eb6 + cs800a3eba;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cs800a3eb6, cs800a3eba);
            sg80053588.WriteU32(c.S4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
            sg80053588.WriteU32(c.S6, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S6, 0);
            c.V0 = sg80053588.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1C, c.V0);
            uint cs800a3ec6 = c.V0;
            c.V0 = c.V0 | 16;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, cs800a3ec6);
            sg80053588.WriteU32(c.SP + 0x1C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
            c.V0 = sg80053588.ReadU32(c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
            uint cs800a3f90 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, cs800a3f90);
            sg80053588.WriteU16(c.SP + 0x2C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2C, c.V0);
            c.RA = 2147826076;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SpuSetVoiceAttr_spyro takes only the block address, in A0.
            SpuSetVoiceAttr_spyro(c, m);
        }
    // Normal end of a record: paths that have not advanced S4 yet do it here.
    label_800a3ede:
        uint cs800a3ede = c.S4;
        c.S4 = c.S4 + 28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 28, c.S4, cs800a3ede);
    // S6, S3 and S1 move to the next record together. The loop ends after index 23, and the last
    // S1 += 28 is never read.
    label_800a3ee2:
        uint cs800a3ee2 = c.S6;
        c.S6 = c.S6 + 28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 28, c.S6, cs800a3ee2);
        uint cs800a3eea = c.S3;
        c.S3 = c.S3 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, cs800a3eea);
        uint cs800a3ef2 = c.S3;
        c.V0 = ((int)c.S3 < 24) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 24, c.V0, cs800a3ef2);
        if (c.V0 != 0)
        {
            uint cs800a3efa = c.S1;
            c.S1 = c.S1 + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 28, c.S1, cs800a3efa);
            goto label_800a39fc;
        }
        uint cs800a3efe = c.S1;
        c.S1 = c.S1 + 28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 28, c.S1, cs800a3efe);
        // After all 24 records, S5 is ORed into a global word, so bits already set there stay set.
        // V0 = 0 is the return value.
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint cs800a3f0a = c.A0;
        c.A0 = c.A0 + 9444;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 9444, c.A0, cs800a3f0a);
        c.V1 = sg80053588.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        uint cs800a3f20 = c.V1;
        uint cs800a3f24 = c.S5;
        c.V1 = cs800a3f20 | cs800a3f24;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 21, c.V1, cs800a3f20, cs800a3f24);
        sg80053588.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        // The epilogue restores RA, FP and S0–S7 from the slots the prologue used and then pops
        // the 152-byte frame.
        c.RA = sg80053588.ReadU32(c.SP + 0x94);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x94, c.RA);
        c.FP = sg80053588.ReadU32(c.SP + 0x90);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x90, c.FP);
        c.S7 = sg80053588.ReadU32(c.SP + 0x8C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x8C, c.S7);
        c.S6 = sg80053588.ReadU32(c.SP + 0x88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x88, c.S6);
        c.S5 = sg80053588.ReadU32(c.SP + 0x84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x84, c.S5);
        c.S4 = sg80053588.ReadU32(c.SP + 0x80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x80, c.S4);
        c.S3 = sg80053588.ReadU32(c.SP + 0x7C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x7C, c.S3);
        c.S2 = sg80053588.ReadU32(c.SP + 0x78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x78, c.S2);
        c.S1 = sg80053588.ReadU32(c.SP + 0x74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x74, c.S1);
        c.S0 = sg80053588.ReadU32(c.SP + 0x70);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x70, c.S0);
        uint cs800a3f8c = c.SP;
        c.SP = c.SP + 152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, cs800a3f8c);
    }
}
