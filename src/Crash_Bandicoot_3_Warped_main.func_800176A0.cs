/*
 * Draws a 512-by-240 flat, semi-transparent gray quad whose shade is interpolated from a byte
 * table, then links it and a draw-mode packet into a primitive chain. Each statement mirrors one
 * MIPS instruction on the shared CpuContext registers and PSMemory, and when Pgxp.CpuTracking is
 * on, the same step is reported to PgxpCpu by register number. The function reserves a 12-byte and
 * a 24-byte packet from a bump pointer. Only for a nonzero A0 does it then find the tail of a
 * 24-bit linked chain, fill the 24-byte packet as a quad and pass both packets to the helper calls
 * in a fixed order. RA and S0–S2 are kept in a 40-byte stack frame that both paths restore at the
 * end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800176A0(CpuContext c, IMemory m)
    {
        // Every memory access goes through PSMemory, so the cast throws InvalidCastException if
        // the caller passes any other IMemory.
        PSMemory ram0 = (PSMemory)m;

        // Opens a 40-byte frame. Offsets 24 to 36 hold S0, S1, S2 and RA, and offset 16 holds the
        // stacked fifth argument for SetDrawMode_main.
        uint spBefore = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
        {
            // Register numbers given to PgxpCpu are MIPS numbers: 29 is SP, 31 is RA, 4 to 7 are
            // A0 to A3, 16 to 18 are S0 to S2.
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, spBefore);
        }
        // A3 keeps the incoming argument, the level, because A0 is reused below as a scratch
        // pointer; the level test and the shade lookup both read A3.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 4, c.A3);
        }
        // After the add, V1 is 0x80061A78. The word at V1+12 points to a structure whose field at
        // +8 serves as a bump allocator.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint v1Before = c.V1;
        c.V1 = c.V1 + 6776u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, (short)6776, c.V1, v1Before);
        }
        // Saves RA and the callee-saved registers this function overwrites; the epilogue reads
        // them back from the same offsets.
        ram0.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }
        ram0.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        }
        ram0.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        ram0.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        // First allocation: the current pointer becomes the 12-byte packet (A2, later S2), and the
        // stored pointer is advanced by 12.
        c.A0 = ram0.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V1 + 12u, c.A0);
        }
        c.A2 = ram0.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A0 + 8u, c.A2);
        }
        uint firstPacket = c.A2;
        c.V0 = c.A2 + 12u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 6, (short)12, c.V0, firstPacket);
        }
        ram0.WriteU32(c.A0 + 8u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
        }
        // The structure pointer is reread before the 24-byte allocation, so with a starting
        // pointer P the 12-byte packet sits at P, the 24-byte packet at P+12, and the stored
        // pointer ends at P+36.
        c.A0 = ram0.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V1 + 12u, c.A0);
        }
        c.A1 = ram0.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.A0 + 8u, c.A1);
        }
        c.S2 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 6, c.S2);
        }
        uint secondPacket = c.A1;
        c.V0 = c.A1 + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 5, (short)24, c.V0, secondPacket);
        }
        ram0.WriteU32(c.A0 + 8u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
        }
        // The structure pointer is read a third time; the list entry that S1 addresses lies 8220
        // bytes into it.
        c.V0 = ram0.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }

        // With a zero level nothing is drawn, but the 36 bytes reserved above stay taken; only S1
        // is set before the epilogue.
        if (c.A3 == 0u)
        {
            uint bufferBase = c.V0;
            c.S1 = c.V0 + 8220u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 2, (short)8220, c.S1, bufferBase);
            }
        }
        else
        {
            uint orderBase = c.V0;
            c.S1 = c.V0 + 8220u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 2, (short)8220, c.S1, orderBase);
            }
            c.V1 = 16711680u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // Reads the entry's link word. Its low 24 bits are a link, and 0x00FFFFFF there marks
            // the end of the chain.
            c.V0 = ram0.ReadU32(c.V0 + 8220u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 8220u, c.V0);
            }
            uint maskUpper = c.V1;
            c.V1 = c.V1 | 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, maskUpper);
            }
            uint statusWord = c.V0;
            uint statusMask = c.V1;
            c.V0 = statusWord & statusMask;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, statusWord, statusMask);
            }
            // If the entry is already the end, S1 stays on the entry and the walk is skipped.
            if (c.V0 == c.V1)
            {
                c.A0 = 16711680u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            else
            {
                c.A0 = 16711680u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.A1 = 4278190080u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                uint lowMaskUpper = c.A0;
                c.A0 = c.A0 | 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, lowMaskUpper);
                }
                // Walks to the last node. Each pass joins the top byte of the current address with
                // the node's 24-bit link, then stops once the new node's own link is 0x00FFFFFF.
                // For example, from 0x80081000 holding link 0x082000, S1 becomes 0x80082000.
                do
                {
                    // Interrupts are polled once per pass, so they are serviced while a long chain
                    // is walked.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ram0.ReadU32(c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    uint linkAddress = c.S1;
                    uint highMask = c.A1;
                    c.V1 = linkAddress & highMask;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(3, 17, 5, c.V1, linkAddress, highMask);
                    }
                    uint linkWord = c.V0;
                    uint lowMask = c.A0;
                    c.V0 = linkWord & lowMask;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, linkWord, lowMask);
                    }
                    uint highPart = c.V1;
                    uint lowPart = c.V0;
                    c.S1 = highPart | lowPart;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(17, 3, 2, c.S1, highPart, lowPart);
                    }
                    c.V0 = ram0.ReadU32(c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    uint nextWord = c.V0;
                    uint nextMask = c.A0;
                    c.V0 = nextWord & nextMask;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, nextWord, nextMask);
                    }
                } while (c.V0 != c.A0);
            }

            // The level picks a table entry and a weight: level >> 4 indexes a byte table at
            // 0x8005C000, and level & 15 is the number of sixteenths to move toward the following
            // byte.
            uint level = c.A3;
            c.V1 = c.A3 >> 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 7, 4, c.V1, level);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tableUpper = c.V0;
            c.V0 = c.V0 - 16384u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-16384), c.V0, tableUpper);
            }
            uint tableIndex = c.V1;
            uint tableBase = c.V0;
            c.V1 = tableIndex + tableBase;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, tableIndex, tableBase);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // Byte loads are not mirrored to PGXP, so the destination register's tracking is
            // cleared instead.
            c.A1 = ram0.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(5);
            }
            c.V0 = ram0.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint levelForFraction = c.A3;
            c.V1 = c.A3 & 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 7, (ushort)15, c.V1, levelForFraction);
            }
            uint shadeEnd = c.V0;
            uint shadeStart = c.A1;
            c.V0 = shadeEnd - shadeStart;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, shadeEnd, shadeStart);
            }
            uint shadeRange = c.V0;
            uint fraction = c.V1;
            // A signed 64-bit multiply split into HI and LO, as MIPS mult does; only LO is used
            // later. Example: level 0x25 reads table bytes 2 and 3; if they are 40 and 120, the
            // product is 80 * 5 = 400.
            long product = (long)(int)shadeRange * (long)(int)fraction;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(2, 3, c.HI, c.LO, shadeRange, fraction, true);
            }
            // The eight halfword stores write the vertices as (x, y) pairs at +8, +12, +16 and
            // +20: (0,-12), (512,-12), (0,228) and (512,228). They are interleaved with the loads
            // of -12, 512 and 228, so each store depends on which constant its register holds at
            // that moment.
            ram0.WriteU16(c.S0 + 8u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S0 + 8u, 0u);
            }
            ram0.WriteU16(c.S0 + 16u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S0 + 16u, 0u);
            }
            c.V0 = 4294967284u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V1 = 512u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            ram0.WriteU16(c.S0 + 10u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 10u, c.V0);
            }
            ram0.WriteU16(c.S0 + 14u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
            }
            c.V0 = 228u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            ram0.WriteU16(c.S0 + 12u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S0 + 12u, c.V1);
            }
            ram0.WriteU16(c.S0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            }
            ram0.WriteU16(c.S0 + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S0 + 20u, c.V1);
            }
            ram0.WriteU16(c.S0 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
            }
            // Continuing the example, 400 >> 4 = 25, and adding the start byte 40 gives 65. The
            // shift is logical, but only the low byte is stored, and logical and arithmetic shifts
            // by 4 agree in their low 8 bits. So a falling range (end below start) still yields
            // start plus the floored step, modulo 256.
            c.T0 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(8, c.T0, c.LO);
            }
            uint scaledRange = c.T0;
            c.V0 = c.T0 >> 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 8, 4, c.V0, scaledRange);
            }
            uint shadeOffset = c.V0;
            uint shadeBase = c.A1;
            c.A3 = shadeOffset + shadeBase;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(7, 2, 5, c.A3, shadeOffset, shadeBase);
            }
            // The same byte goes to offsets 4, 5 and 6, so the three color components are equal
            // and the quad is a gray shade.
            ram0.WriteU8(c.S0 + 4u, (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 4u, c.A3);
            }
            ram0.WriteU8(c.S0 + 5u, (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 5u, c.A3);
            }
            ram0.WriteU8(c.S0 + 6u, (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 6u, c.A3);
            }
            // Before each helper call, RA is set to the address just past the call, as a MIPS jal
            // would leave it.
            c.RA = 2147579828u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // SetPolyF4_main receives the 24-byte packet in A0. A0 and A1 are reloaded after each
            // call because argument registers are not preserved across calls.
            SetPolyF4_main(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2147579840u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // SetSemiTrans_main receives the quad packet and 1.
            SetSemiTrans_main(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.RA = 2147579852u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // AddPrim_main gets the list position S1 in A0 (the chain tail found above, or the
            // entry itself) and the quad packet in A1.
            AddPrim_main(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Reads the flag word at 0x80068F1C and tests bit 23 (mask 0x00800000).
            c.V0 = ram0.ReadU32(c.V0 - 28900u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
            }
            c.V1 = 8388608u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint flags = c.V0;
            uint flagMask = c.V1;
            c.V0 = flags & flagMask;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, flags, flagMask);
            }
            if (c.V0 == 0u)
            {
                c.A1 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            else
            {
                // The 2 written first is overwritten, so A1 is 1 when the bit is set and 2 only
                // when it is clear.
                c.A1 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A1 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            // GetTPage_main receives 0 in A0, A2 and A3 and the 1 or 2 chosen above in A1; its
            // result arrives in V0.
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.A2 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 4, c.A2);
            }
            c.A3 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 4, c.A3);
            }
            c.RA = 2147579896u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            GetTPage_main(c, m);
            // The zero at SP+16 is the stacked fifth argument for SetDrawMode_main, since only
            // four arguments fit in A0–A3.
            ram0.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 16u, 0u);
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            uint texturePage = c.V0;
            // Only the low 16 bits of GetTPage_main's result are passed, as the fourth argument;
            // A0 is the 12-byte packet, A1 is 1 and A2 is 0.
            c.A3 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(7, 2, (ushort)65535, c.A3, texturePage);
            }
            c.RA = 2147579920u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SetDrawMode_main(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.RA = 2147579932u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The 12-byte draw-mode packet is linked at the same list position S1, after the quad.
            AddPrim_main(c, m);
        }

        // Both paths end here: RA and S0–S2 are restored from the slots written in the prologue
        // and the 40-byte frame is released, so the caller gets its saved registers back.
        c.RA = ram0.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
        c.S2 = ram0.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        }
        c.S1 = ram0.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        c.S0 = ram0.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        uint spAfter = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, spAfter);
        }
    }
}
