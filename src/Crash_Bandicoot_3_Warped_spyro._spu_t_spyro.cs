/*
 * Implements a four-mode command routine that drives a state block reached through the pointer at
 * 0x801ED380, selected by the first argument in A0. Mode 2 stores a shifted copy of the second
 * argument in a shadow halfword and at block+0x1A6. Modes 0 and 1 wait for block+0x1A6 to echo
 * that shadow, then set the 0x30 bits of block+0x1AA and record the mode in the flag word at
 * 0x801ED3D0. Mode 3 waits for those bits to match the recorded flag, calls one of two helpers,
 * and writes three words through pointers stored at 0x801ED384..0x801ED38C. Each step also updates
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Returns 0 in V0 on success, on a negative mode, or on any mode above 3. Returns 0xFFFFFFFE
    /// when a wait runs out of tries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_t_spyro(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The four argument registers go into the caller's argument slots before the frame is
        // allocated, so the arguments sit in memory as a contiguous array that S0 can walk later.
        mem.WriteU32(c.SP + 0u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 0u, c.A0);
        mem.WriteU32(c.SP + 4u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 4u, c.A1);
        mem.WriteU32(c.SP + 8u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 8u, c.A2);
        mem.WriteU32(c.SP + 12u, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12u, c.A3);
        {
            // Opens a 24-byte frame. The old SP+0 is now SP+24, so SP+28 is the slot that holds
            // the second argument (A1).
            uint rs = c.SP; c.SP = c.SP + 0xFFFFFFE8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8u), c.SP, rs);
        }
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        {
            // S0 points at the saved second argument. Mode 3 advances it by 4 and reads both the
            // second and third arguments relative to it.
            uint rs = c.SP; c.S0 = c.SP + 28u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 28, c.S0, rs);
        }
        // A2 = 1 is compared with the mode here, stored as the flag in mode 0, and compared with
        // the flag in mode 3.
        c.A2 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        if (c.A0 != c.A2)
        {
            mem.WriteU32(c.SP + 24u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24u, c.A0);
            {
                // Signed compare: mode 0 goes to L_ReadMode, and any negative mode returns 0
                // without touching shared state.
                uint rs = c.A0; c.V0 = (int)c.A0 < 2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, rs);
            }
            if (c.V0 != 0)
            {
                if (c.A0 == 0)
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    goto L_ReadMode;
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_Return;
            }
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Modes above 3 also return 0 and do nothing else.
            if (c.A0 != c.V0)
            {
                c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == c.V0)
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    goto L_StartTransfer;
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_Return;
            }
            c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Mode 2: loads the second argument from its saved slot. The shift count comes from
            // the word at 0x801ED3A8, and only its low 5 bits are used.
            c.A0 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28u, c.A0);
            c.V0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 0x2C58u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2C58u, c.V0);
            c.V1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 0x2C80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2C80u, c.V1);
            {
                // For example, an argument of 0x1000 with a shift count of 3 yields 0x200. Only
                // the low 16 bits survive the halfword stores below.
                uint rt = c.V0; uint rs = c.A0; c.V0 = rs >> (int)(rt & 31u); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, (int)(rt & 31u), c.V0, rs);
            }
            c.At = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The same value goes both to the shadow at 0x801ED398 and to block+0x1A6. Modes 0 and
            // 1 later compare these two halfwords.
            mem.WriteU16(c.At - 0x2C68u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 0x2C68u, c.V0);
            mem.WriteU16(c.V1 + 0x01A6u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x01A6u, c.V0);
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_Return;
        }
        mem.WriteU32(c.SP + 24u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24u, c.A0);
        c.A1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 0x2C80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x2C80u, c.A1);
        c.A0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Mode 1 loads the last value set by mode 2 and the current contents of block+0x1A6.
        c.A0 = mem.ReadU16(c.A0 - 0x2C68u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 - 0x2C68u, c.A0);
        c.V0 = mem.ReadU16(c.A1 + 0x01A6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x01A6u, c.V0);
        c.At = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Mode 1 clears the flag. Mode 3 then expects the bits of block+0x1AA masked by 0x30 to
        // equal 0x20.
        mem.WriteU32(c.At - 0x2C30u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x2C30u, 0u);
        {
            uint rs = c.V0; c.V0 = c.V0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, rs);
        }
        // If block+0x1A6 already matches, the wait is skipped.
        if (c.V0 != c.A0)
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            {
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
            // Bounded wait: the counter starts at 1 and block+0x1A6 is re-read once per pass for
            // counter values 1 through 3840. When the counter reaches 3841, the routine returns
            // 0xFFFFFFFE and the bit update below is skipped.
            while (true)
            {
                // Interrupts.Poll runs on every pass so the wait goes through the runtime's
                // interrupt handling instead of spinning without it.
                Interrupts.Poll(c, m);
                {
                    uint rs = c.V1; c.V0 = c.V1 < 3841u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 3841, c.V0, rs);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFFFFEu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L_Return;
                }
                c.V0 = 0xFFFFFFFEu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU16(c.A1 + 0x01A6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x01A6u, c.V0);
                if (c.V0 == c.A0)
                {
                    break;
                }
                {
                    uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
                }
            }
            {
                // The counter is not read after the wait ends.
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
        }
        else
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        c.V1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x2C80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2C80u, c.V1);
        c.A0 = mem.ReadU16(c.V1 + 0x01AAu); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0x01AAu, c.A0);
        {
            // 65487 is 0xFFCF. The mask clears bits 4 and 5, and the OR below sets only bit 5, so
            // the field becomes 0x20 while all other bits are kept.
            uint rs = c.A0; c.V0 = c.A0 & 65487u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 65487, c.V0, rs);
        }
        {
            uint rs = c.V0; c.A0 = c.V0 | 32u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 2, 32, c.A0, rs);
        }
        mem.WriteU16(c.V1 + 0x01AAu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 0x01AAu, c.A0);
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_Return;
        // Mode 0 repeats mode 1's wait, except that it stores 1 in the flag word and sets both
        // bits 4 and 5.
        L_ReadMode:
        c.A1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 0x2C80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x2C80u, c.A1);
        c.A0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU16(c.A0 - 0x2C68u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 - 0x2C68u, c.A0);
        c.V0 = mem.ReadU16(c.A1 + 0x01A6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x01A6u, c.V0);
        c.At = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Flag = 1 makes mode 3 expect 0x30 and take the func_800588B4 path.
        mem.WriteU32(c.At - 0x2C30u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 0x2C30u, c.A2);
        {
            uint rs = c.V0; c.V0 = c.V0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, rs);
        }
        // Same 3840-read limit and 0xFFFFFFFE timeout as in mode 1.
        if (c.V0 != c.A0)
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            {
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                {
                    uint rs = c.V1; c.V0 = c.V1 < 3841u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 3841, c.V0, rs);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFFFFEu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L_Return;
                }
                c.V0 = 0xFFFFFFFEu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU16(c.A1 + 0x01A6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x01A6u, c.V0);
                if (c.V0 == c.A0)
                {
                    break;
                }
                {
                    uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
                }
            }
            {
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
        }
        else
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        c.V0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 0x2C80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2C80u, c.V0);
        c.A0 = mem.ReadU16(c.V0 + 0x01AAu); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x01AAu, c.A0);
        {
            // Bits 4 and 5 are set without clearing anything first, so the masked field reads
            // 0x30.
            uint rs = c.A0; c.A0 = c.A0 | 48u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 48, c.A0, rs);
        }
        mem.WriteU16(c.V0 + 0x01AAu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 0x01AAu, c.A0);
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_Return;
        // Mode 3: chooses the expected value of (block+0x1AA & 0x30) from the flag. A flag of 1
        // expects 0x30, and any other flag value expects 0x20.
        L_StartTransfer:
        c.V0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 0x2C30u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2C30u, c.V0);
        if (c.V0 != c.A2)
        {
            c.A0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            c.A0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A0 = 48u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        c.A1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 0x2C80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x2C80u, c.A1);
        // V1 is the wait counter and is only reset on this path. A match on the first read skips
        // the loop.
        c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.V0 = mem.ReadU16(c.A1 + 0x01AAu); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x01AAu, c.V0);
        {
            uint rs = c.A0; c.A0 = c.A0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, rs);
        }
        {
            uint rs = c.V0; c.V0 = c.V0 & 48u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 48, c.V0, rs);
        }
        if (c.V0 == c.A0)
        {
            {
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
        }
        else
        {
            {
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
            // Waits on block+0x1AA under the same limit of 3840 reads. A timeout returns
            // 0xFFFFFFFE before any helper is called or any word is written.
            while (true)
            {
                Interrupts.Poll(c, m);
                {
                    uint rs = c.V1; c.V0 = c.V1 < 3841u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 3841, c.V0, rs);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFFFFEu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L_Return;
                }
                c.V0 = 0xFFFFFFFEu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU16(c.A1 + 0x01AAu); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x01AAu, c.V0);
                {
                    uint rs = c.V0; c.V0 = c.V0 & 48u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 48, c.V0, rs);
                }
                if (c.V0 == c.A0)
                {
                    break;
                }
                {
                    uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
                }
            }
            {
                uint rs = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
            }
        }
        // The flag is re-read to pick the helper: func_800588B4 when it is 1, and func_80058888
        // otherwise.
        c.V1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x2C30u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2C30u, c.V1);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            {
                // S0 now points at the third argument's slot. S0-4 is the second argument.
                uint rs = c.S0; c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, rs);
            }
            c.RA = 0x80058560u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800588B4(c, m);
            // A2 starts the control word as 0x01000000. It is set after the call returns, so the
            // helper cannot change it.
            c.A2 = 0x01000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        }
        else
        {
            {
                uint rs = c.S0; c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, rs);
            }
            c.RA = 0x80058570u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80058888(c, m);
            c.A2 = 0x01000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        }
        // The second argument is stored at 0x801ED3D4, then re-read before it is written through
        // the pointer at 0x801ED384.
        c.A0 = mem.ReadU32(c.S0 + 0xFFFFFFFCu); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4u, c.A0);
        c.At = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x2C2Cu, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 0x2C2Cu, c.A0);
        c.A0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0u, c.A0);
        c.A1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 0x2C7Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x2C7Cu, c.A1);
        // Rounds the third argument up to whole 64-unit blocks. For example, 1000 gives 1000>>6 =
        // 15, and 1000&63 = 40 adds 1, so 16. An argument of 128 gives 2 with no extra.
        c.V1 = c.A0 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 6, c.V1, c.A0);
        {
            uint rs = c.A0; c.V0 = c.A0 & 63u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 63, c.V0, rs);
        }
        {
            // Unsigned 0 < x yields 1 exactly when the remainder is nonzero.
            uint rs = 0u; uint rt = c.V0; c.V0 = rs < rt ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, rs, rt);
        }
        c.A0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 0x2C2Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x2C2Cu, c.A0);
        {
            // The rounded block count is kept at 0x801ED3D8 and reloaded below to build the packed
            // word.
            uint rs = c.V1; uint rt = c.V0; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, rt);
        }
        c.At = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 0x2C28u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x2C28u, c.V1);
        // The word at 0x801ED384 holds a pointer, and the second argument is written to the
        // location it points to.
        mem.WriteU32(c.A1 + 0u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 0u, c.A0);
        c.V0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 0x2C28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2C28u, c.V0);
        c.V1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x2C78u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2C78u, c.V1);
        {
            // Packs the block count into the high half and 16 into the low half. For 16 blocks
            // this gives 0x00100010, which is written through the pointer at 0x801ED388.
            uint rs = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, rs);
        }
        {
            uint rs = c.V0; c.V0 = c.V0 | 16u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, rs);
        }
        mem.WriteU32(c.V1 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0u, c.V0);
        c.V1 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 0x2C30u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2C30u, c.V1);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Either branch leaves bit 24 set. A flag other than 1 gives 0x01000201, and a flag of 1
        // gives 0x01000200, because that branch reloads A2 before ORing in 512.
        if (c.V1 != c.V0)
        {
            {
                uint rs = c.A2; c.A2 = c.A2 | 513u; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 513, c.A2, rs);
            }
        }
        else
        {
            {
                uint rs = c.A2; c.A2 = c.A2 | 513u; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 513, c.A2, rs);
            }
            c.A2 = 0x01000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            {
                uint rs = c.A2; c.A2 = c.A2 | 512u; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 512, c.A2, rs);
            }
        }
        c.V0 = 0x801F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The final control word is written through the pointer stored at 0x801ED38C. The routine
        // then returns 0.
        c.V0 = mem.ReadU32(c.V0 - 0x2C74u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2C74u, c.V0);
        mem.WriteU32(c.V0 + 0u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 0u, c.A2);
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // Every exit path comes here. It restores RA and S0 from the frame and releases the 24
        // bytes. The argument slots above the frame are left as written.
        L_Return:
        c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            uint rs = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, rs);
        }
    }
}
