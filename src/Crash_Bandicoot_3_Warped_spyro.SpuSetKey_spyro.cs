/*
 * Applies a 24-bit bitmask from A1 in one of two mirrored ways, chosen by A0; any other A0 value
 * only copies the mask's bits 16–23 into A3 and writes nothing to memory. The mask is split two
 * ways. Its low 16 bits and its bits 16–23 are stored as a pair of halfwords, and the full 24-bit
 * value is merged into a 32-bit word. Bit 0 of a flag word decides the route. When it is set, the
 * halfwords go to fixed addresses above 0x8002E200. When it is clear, they go to fields of a
 * structure whose pointer is read from memory. Mode 1 sets the mask bits and clears them from the
 * opposite fixed halfword pair, and mode 0 does the reverse. After each register or memory step,
 * an optional PGXP call mirrors that step while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs are A0 (the mode) and A1 (the mask). On return, A1 holds the masked value, A2 and A3
    /// hold the low and high parts, and V0, V1, T0 and At are overwritten. A0 is also overwritten
    /// on the mode-0 fixed-address path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetKey_spyro(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the supplied IMemory is not a PSMemory, because
        // this method needs its halfword and word accessors.
        PSMemory memory = (PSMemory)m;

        // This is the upper half of the 0x00FFFFFF mask, built in two steps the way a MIPS lui/ori
        // pair does.
        c.V0 = 0x00FF_0000u;
        if (Pgxp.CpuTracking)
        {
            // PGXP calls use MIPS register numbers (1 = at, 2 = v0, 3 = v1, 4 = a0, 5 = a1, 6 =
            // a2, 7 = a3, 8 = t0) and receive both the new value and the operands it came from.
            PgxpCpu.Lui(2, c.V0);
        }
        // The value is captured before the next step changes it, because the tracker needs the old
        // operand. Every T_ temporary below exists for this reason.
        uint T_lui_0 = c.V0;

        c.V0 |= 0xFFFFu;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, T_lui_0);
        }
        uint T_A1_0 = c.A1;
        // This keeps only bits 0–23 of the caller's mask. Example: A1 = 0x12345678 becomes
        // 0x00345678, and every later step works from this value.
        c.A1 = c.A1 & c.V0;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(5, 5, 2, c.A1, T_A1_0, c.V0);
        }

        // A2 keeps the full masked value, but the halfword stores below truncate it to its low 16
        // bits. In the example that is 0x5678.
        c.A2 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 5, c.A2);
        }

        c.T0 = c.A1;
        // T0 holds bits 16–23 as a value from 0 to 0xFF. In the example, 0x00345678 >> 16 gives
        // 0x34.
        c.T0 = c.T0 >> 16;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(8, 5, 16, c.T0, c.A1);
        }
        // Mode 0 stores the halfwords into the second pair of slots and removes the mask bits
        // everywhere else.
        if (c.A0 == 0u)
        {
            // A3 receives the high byte on every path, including modes other than 0 and 1.
            c.A3 = c.T0;
        
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 8, c.A3);
            }

            c.V0 = 0x8002_E200u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The word at 0x8002E200 - 11400 (0x8002B578) is a flag. Only its bit 0 is tested, and
            // it chooses fixed addresses or the pointed-to structure.
            c.V0 = memory.ReadU32(c.V0 - 11400);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 11400, c.V0);
            }
            uint T_B1_80014608_0 = c.V0;

            c.V0 &= 1u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 1, c.V0, T_B1_80014608_0);
            }

            if (c.V0 != 0)
            {
                c.At = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                // The low 16 bits go to 0x8002E200 + 0x3A14 and the high byte to the next halfword
                // at +0x3A16. These are the mode-0 fixed slots.
                memory.WriteU16(c.At + 0x3A14u, (ushort)c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(6, c.At + 14868, c.A2);
                }

                c.At = 0x8002_E200u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }

                memory.WriteU16(c.At + 0x3A16u, (ushort)c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(7, c.At + 14870, c.A3);
                }

                c.V0 = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // This reads, modifies and writes the word at 0x8002E200 - 12476, setting its bit
                // 0. Mode 1 does the same, so either mode marks that word.
                c.V0 = memory.ReadU32(c.V0 - 12476);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 12476, c.V0);
                }
                uint T_B1_800145E4_0 = 0u;
                uint T_B1_800145E8_0 = c.A1;

                // This is a NOR with zero, which gives ~A1. It overwrites the mode argument in A0
                // and serves as the clear-mask for the next three updates. Example: ~0x00345678 =
                // 0xFFCBA987.
                c.A0 = ~(T_B1_800145E4_0 | T_B1_800145E8_0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(4, 0, 5, c.A0, T_B1_800145E4_0, T_B1_800145E8_0);
                }

                uint T_B1_800145EC_0 = c.V0;

                c.V0 |= 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, 1, c.V0, T_B1_800145EC_0);
                }
                c.At = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                memory.WriteU32(c.At - 12476, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.At - 12476, c.V0);
                }
                c.V0 = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // The word at 0x8002E200 - 12480 collects the full 24-bit mask. Mode 1 ORs the
                // mask in, and this path ANDs it out.
                c.V0 = memory.ReadU32(c.V0 - 12480);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 12480, c.V0);
                }
                c.V1 = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                uint T_B1_8001461C_0 = c.V1;

                // V1 keeps the address 0x8002E200 + 0x3A10, the mode-1 low slot, so the read and
                // the conditional write-back below use the same address.
                c.V1 += 0x3A10u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 14864, c.V1, T_B1_8001461C_0);
                }

                uint T_B1_80014624_0 = c.V0;
                uint T_B1_80014628_0 = c.A0;

                // This clears the mask bits in the collecting word. Example: 0x00FFFFFF &
                // 0xFFCBA987 = 0x00CBA987.
                c.V0 = T_B1_80014624_0 & T_B1_80014628_0;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, T_B1_80014624_0, T_B1_80014628_0);
                }

                c.At = 0x8002_E200u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }

                memory.WriteU32(c.At - 12480, c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.At - 12480, c.V0);
                }
                // The halfword is zero-extended, so only the low 16 bits of A1 can match in the
                // test below.
                c.V0 = memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1, c.V0);
                }
                uint T_B1_8001463C_0 = c.V0;

                uint T_B1_80014640_0 = c.A1;

                c.V0 = T_B1_8001463C_0 & T_B1_80014640_0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 5, c.V0, T_B1_8001463C_0, T_B1_80014640_0);
                }
                // The opposite slot is rewritten only if it shares a bit with the mask; otherwise
                // it is left untouched. Example: 0x5679 & 0x345678 is nonzero, so it becomes
                // 0x5679 & 0xA987 = 0x0001.
                if (c.V0 != 0u)
                {
                    // The halfword is loaded again rather than reused, because V0 now holds the
                    // AND result rather than the slot's contents.
                    c.V0 = memory.ReadU16(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V1, c.V0);
                    }
                    uint T_B1_8001464C_0 = c.V0;
                    uint T_B1_80014650_0 = c.A0;

                    c.V0 = T_B1_8001464C_0 & T_B1_80014650_0;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, T_B1_8001464C_0, T_B1_80014650_0);
                    }

                    memory.WriteU16(c.V1, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1, c.V0);
                    }
                }
                c.V0 = 0x8002_E200u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // The mode-1 high slot at +0x3A12 is tested against the high byte in T0, not
                // against the full mask.
                c.V0 = memory.ReadU16(c.V0 + 0x3A12u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V0 + 14866, c.V0);
                }
                uint T_B1_800146D8_0 = c.V0;
                uint T_B1_800146DC_0 = c.T0;

                c.V0 = T_B1_800146D8_0 & T_B1_800146DC_0;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 8, c.V0, T_B1_800146D8_0, T_B1_800146DC_0);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = memory.ReadU16(c.V0 + 0x3A12u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 + 14866, c.V0);
                    }
                    uint T_B1_800146F4_0 = 0u;
                    uint T_B1_800146F8_0 = c.T0;

                    // V1 = ~T0 clears only bits 0–7 of the slot. Example: T0 = 0x34 gives a slot
                    // value of 0x3C & ~0x34 = 0x08.
                    c.V1 = ~(T_B1_800146F4_0 | T_B1_800146F8_0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(3, 0, 8, c.V1, T_B1_800146F4_0, T_B1_800146F8_0);
                    }

                    uint T_B1_800146FC_0 = c.V0;
                    uint T_B1_80014700_0 = c.V1;

                    c.V0 = T_B1_800146FC_0 & T_B1_80014700_0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, T_B1_800146FC_0, T_B1_80014700_0);
                    }

                    c.At = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    memory.WriteU16(c.At + 0x3A12u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.At + 14866, c.V0);
                    }
                }
            }
            else
            {
                // With flag bit 0 clear, the target is a structure whose address is read as a word
                // from 0x8002E200 - 11392 (0x8002B580). That address is used as read, so it must
                // point at readable memory.
                c.V0 = 0x8002_E200u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = memory.ReadU32(c.V0 - 11392);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 11392, c.V0);
                }
                // Mode 0 writes at structure offsets 396 and 398, and mode 1 uses 392 and 394. The
                // same low-part and high-byte split applies.
                memory.WriteU16(c.V0 + 396, (ushort)c.A2);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(6, c.V0 + 396, c.A2);
                }

                memory.WriteU16(c.V0 + 398, (ushort)c.A3);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(7, c.V0 + 398, c.A3);
                }

                c.V0 = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = memory.ReadU32(c.V0 - 12520);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 12520, c.V0);
                }
                uint T_B1_80014678_0 = 0u;
                uint T_B1_8001467C_0 = c.A1;

                // This computes ~A1 into V1, leaving A0 unchanged on this path.
                c.V1 = ~(T_B1_80014678_0 | T_B1_8001467C_0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 0, 5, c.V1, T_B1_80014678_0, T_B1_8001467C_0);
                }

                uint T_B1_80014680_0 = c.V0;
                uint T_B1_80014684_0 = c.V1;

                // The mask bits are cleared in the word at 0x8002E200 - 12520 (0x8002B118), which
                // plays the role that the collecting word plays on the fixed-address path.
                c.V0 = T_B1_80014680_0 & T_B1_80014684_0;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, T_B1_80014680_0, T_B1_80014684_0);
                }
    
                c.At = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }

                // The updated word is stored back. This is this path's only 32-bit write, and
                // there is no halfword cleanup of the opposite slots here.
                memory.WriteU32(c.At - 12520, c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.At - 12520, c.V0);
                }
            }
        }
        else
        {
            // This assignment is shared by mode 1 and every other nonzero mode, so A3 = T0 even
            // when nothing is stored.
            c.A3 = c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 8, c.A3);
            }
            // V0 is loaded with 1 only for the comparison, and it stays 1 on return when A0 is
            // neither 0 nor 1.
            c.V0 = 0x0000_0001u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Mode 1 stores into the first pair of slots and adds the mask bits. Any other value
            // falls out of the method with no memory writes.
            if (c.A0 == c.V0)
            {
                c.V0 = 0x8002_E200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // This is the same flag word and bit 0 test as in mode 0, so both modes agree on
                // which route is active.
                c.V0 = memory.ReadU32(c.V0 - 11400);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 11400, c.V0);
                }
                uint T_B1_80014600_0 = c.V0;

                c.V0 &= 1u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 1, c.V0, T_B1_80014600_0);
                }

                if (c.V0 != 0u)
                {
                    c.V0 = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint T_B1_80014610_0 = c.V0;

                    // V0 becomes the address 0x8002E200 + 0x3A10 for the low-part store, and the
                    // high byte follows at +0x3A12.
                    c.V0 += 0x3A10u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 14864, c.V0, T_B1_80014610_0);
                    }
                    memory.WriteU16(c.V0, (ushort)c.A2);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(6, c.V0, c.A2);
                    }

                    c.At = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    memory.WriteU16(c.At + 0x3A12u, (ushort)c.A3);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(7, c.At + 14866, c.A3);
                    }

                    c.V0 = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    // This sets bit 0 of the word at 0x8002E200 - 12476, matching mode 0.
                    c.V0 = memory.ReadU32(c.V0 - 12476);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 12476, c.V0);
                    }
                    uint T_B1_8001466C_0 = c.V0;

                    c.V0 |= 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 1, c.V0, T_B1_8001466C_0);

                    }
                    c.At = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    memory.WriteU32(c.At - 12476, c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.At - 12476, c.V0);

                    }
                    c.V0 = 0x8002_E200u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = memory.ReadU32(c.V0 - 12480);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 12480, c.V0);
                    }
                    uint T_B1_80014690_0 = c.V0;

                    uint T_B1_80014694_0 = c.A1;

                    // The full 24-bit mask is ORed into the collecting word. Example: 0x00000000 |
                    // 0x00345678 = 0x00345678.
                    c.V0 = T_B1_80014690_0 | T_B1_80014694_0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 5, c.V0, T_B1_80014690_0, T_B1_80014694_0);
                    }
                    c.At = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    memory.WriteU32(c.At - 12480, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.At - 12480, c.V0);
                    }
                    c.V0 = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    // The mode-0 low slot at +0x3A14 loses any bits that mode 1 now holds, so the
                    // two pairs do not share set bits.
                    c.V0 = memory.ReadU16(c.V0 + 0x3A14u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 + 14868, c.V0);
                    }
                    uint T_B1_800146A8_0 = c.V0;

                    uint T_B1_800146AC_0 = c.A1;

                    c.V0 = T_B1_800146A8_0 & T_B1_800146AC_0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 5, c.V0, T_B1_800146A8_0, T_B1_800146AC_0);
                    }
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x8002_E200u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = memory.ReadU16(c.V0 + 0x3A14u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V0 + 14868, c.V0);
                        }
                        uint T_B1_800146BC_0 = 0;
                        uint T_B1_800146C0_0 = c.A1;

                        // The clear-mask is put in V1 because A0 still holds the mode here.
                        c.V1 = ~(T_B1_800146BC_0 | T_B1_800146C0_0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(3, 0, 5, c.V1, T_B1_800146BC_0, T_B1_800146C0_0);
                        }
                        uint T_B1_800146C4_0 = c.V0;
                        uint T_B1_800146C8_0 = c.V1;

                        c.V0 = T_B1_800146C4_0 & T_B1_800146C8_0;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(2, 2, 3, c.V0, T_B1_800146C4_0, T_B1_800146C8_0);
                        }

                        c.At = 0x8002_E200u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        memory.WriteU16(c.At + 0x3A14u, (ushort)c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.At + 14868, c.V0);
                        }
                    }
                    c.V0 = 0x8002_E200u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    // The mode-0 high slot at +0x3A16 is checked against T0 and cleared the same
                    // way.
                    c.V0 = memory.ReadU16(c.V0 + 0x3A16u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 + 14870, c.V0);
                    }
                    uint T_B1_800146D0_0 = c.V0;
                    uint T_B1_800146D4_0 = c.T0;

                    c.V0 = T_B1_800146D0_0 & T_B1_800146D4_0;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 8, c.V0, T_B1_800146D0_0, T_B1_800146D4_0);
                    }
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x8002_E200u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = memory.ReadU16(c.V0 + 0x3A16u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V0 + 14870, c.V0);
                        }
                        uint T_B1_800146EC_0 = 0u;
                        uint T_B1_800146F0_0 = c.T0;

                        // ~T0 leaves bits 8–15 of the halfword intact, because T0 never exceeds
                        // 0xFF.
                        c.V1 = ~(T_B1_800146EC_0 | T_B1_800146F0_0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(3, 0, 8, c.V1, T_B1_800146EC_0, T_B1_800146F0_0);
                        }

                        uint T_B1_80014704_0 = c.V0;
                        uint T_B1_80014708_0 = c.V1;

                        c.V0 = T_B1_80014704_0 & T_B1_80014708_0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(2, 2, 3, c.V0, T_B1_80014704_0, T_B1_80014708_0);
                        }

                        c.At = 0x8002_E200u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }

                        memory.WriteU16(c.At + 0x3A16u, (ushort)c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.At + 14870, c.V0);
                        }
                    }
                }
                else
                {
                    c.V0 = 0x8002_E200u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    // Both loads happen before any store. The word from 0x8002E200 - 12520 is
                    // modified in V0, while V1 holds the structure address.
                    c.V0 = memory.ReadU32(c.V0 - 12520);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 12520, c.V0);
                    }
                    c.V1 = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V1 = memory.ReadU32(c.V1 - 11392);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V1 - 11392, c.V1);
                    }
                    uint T_B1_80014634_0 = c.V0;

                    uint T_B1_80014638_0 = c.A1;

                    // The mask bits are set in that word. It is written back only after the two
                    // halfword stores.
                    c.V0 = T_B1_80014634_0 | T_B1_80014638_0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 5, c.V0, T_B1_80014634_0, T_B1_80014638_0);
                    }

                    // Mode 1 uses structure offsets 392 and 394, the counterparts of mode 0's 396
                    // and 398.
                    memory.WriteU16(c.V1 + 392, (ushort)c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(6, c.V1 + 392, c.A2);
                    }

                    memory.WriteU16(c.V1 + 394, (ushort)c.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(7, c.V1 + 394, c.A3);
                    }

                    c.At = 0x8002_E200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }

                    // Writing this word completes the mode-1 indirect path. It has no cleanup of
                    // the opposite offsets, matching the mode-0 indirect path.
                    memory.WriteU32(c.At - 12520, c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.At - 12520, c.V0);
                    }
                }
            }
        }
    }

}
