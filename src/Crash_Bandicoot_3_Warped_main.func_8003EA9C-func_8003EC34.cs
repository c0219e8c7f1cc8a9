/*
 * Three routines that run on the register state in CpuContext and on emulated memory, mirroring
 * each step to PgxpCpu when Pgxp.CpuTracking is set. func_8003EA9C turns the difference of two
 * words under V1 into a slot in a 2048-word table at FP. It loads three colour words into the GTE,
 * optionally runs Dpct on them, then appends either a 7-word plus a 3-word packet or one 10-word
 * packet at S7, links them into that slot's chain and advances S7. func_8003EBE0 and func_8003EC34
 * share one pattern: they park RA in the V1+0x68 slot, call a helper, and derive a scaled value
 * from GTE control register 7 and V1 fields. They add that value to the signed halfword at SP+0x1C
 * and cap the sum at 0x1000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interpreter;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Nothing here writes GTE registers 12 to 14, which are copied into the packet, so they must
    /// already be set. T5 to T7 supply the colour words. T0 bit 24 and the low half of the word at
    /// V1+0xE8 decide whether Dpct runs, and A2 compared with S1 picks the packet layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003EA9C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // Only bits 17 and up of this word count. Shifted down, it is subtracted from the word at
        // V1+0xF0 to give the slot index.
        c.V0 = ram.ReadU32(c.V1 + 0x120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V1 + 0x120, c.V0);
        c.T8 = ram.ReadU32(c.V1 + 0xF0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.V1 + 0xF0, c.T8);
        {
            var _tmp = c.V0; c.V0 = c.V0 >> 17;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 17, c.V0, _tmp);
        }
        {
            var _tmp = c.T8;
            var _tmp2 = c.V0;
            c.V0 = c.T8 - c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 24, 2, c.V0, _tmp, _tmp2);
        }
        // The index is scaled by 4 into a byte offset, and a negative index is forced to 0, the
        // first slot. Example: a word of 100 at 0xF0 and 0x500000 at 0x120 (>>17 = 40) give (100 -
        // 40) * 4 = 240.
        if (((int)c.V0) >= 0) 
        {
            {
                var _tmp = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, _tmp);
            }
        }
        else
        {
            {
                var _tmp = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, _tmp);
            }
            c.V0 = c.V0 & 0x0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        {
            var _tmp = c.V0;
            // Offsets above 0x1FFC (slot 2047) are clamped to 0x1FFC, so V0 = FP + offset stays
            // within 2048 slots. An index of 3000 would give 12000 and be clamped.
            c.T8 = c.V0 - 0x1FFC;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(24, 2, -0x1FFC, c.T8, _tmp);
        }
        if (((int)c.T8) <= 0) 
        {
            {
                var _tmp = c.V0;
                var _tmp2 = c.FP;
                c.V0 = c.V0 + c.FP;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 30, c.V0, _tmp, _tmp2);
            }
        }
        else
        {
            {
                var _tmp = c.V0;
                var _tmp2 = c.FP;
                c.V0 = c.V0 + c.FP;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 30, c.V0, _tmp, _tmp2);
            }
            {
                var _tmp = c.FP;
                c.V0 = c.FP + 0x1FFC;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 30, 0x1FFC, c.V0, _tmp);
            }
        }
        // Only the low 16 bits of this word reach GTE register 8, where they are both the Dpct
        // input and its on/off switch.
        c.A3 = ram.ReadU32(c.V1 + 0xE8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(7, c.V1 + 0xE8, c.A3);
        // T5, T6 and T7 fill GTE registers 20 to 22. When Dpct is skipped, these raw values are
        // what get copied into the packet.
        Gte.Write(20, c.T5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(20, 13, c.T5);
        Gte.Write(21, c.T6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(21, 14, c.T6);
        Gte.Write(22, c.T7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(22, 15, c.T7);
        {
            var _tmp = c.A3;
            c.A1 = c.A3 & 0xFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(5, 7, 0xFFFF, c.A1, _tmp);
        }
        Gte.Write(8, c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mtc2(8, 5, c.A1);
        // Dpct runs only when the 16-bit value is nonzero and bit 24 of T0 is clear, which keeps
        // T0 << 7 non-negative. Its output replaces registers 20 to 22, which are read below.
        if (c.A1 == 0)
        {
            {
                var _tmp = c.T0;
                c.T9 = c.T0 << 7;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(25, 8, 7, c.T9, _tmp);
            }
        }
        else
        {
            {
                var _tmp = c.T0;
                c.T9 = c.T0 << 7;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(25, 8, 7, c.T9, _tmp);
            }
            if (((int)c.T9) >= 0)
            {
                Gte.Dpct(12, false);
            }
        }
        // A2 equal to S1 selects the 7+3 word layout, which returns early. Otherwise execution
        // falls past this block into the 10-word layout.
        if (c.A2 != c.S1)
        {
            c.T8 = 0x32000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(24, c.T8);
        }
        else
        {
            c.T8 = 0x32000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(24, c.T8);
            {
                // The packet alternates a colour word and a GTE register 12 to 14 value, at
                // offsets 4/8, C/10 and 14/18. Only the first colour is ORed with the tag in T8.
                var _tmp = Gte.Read(12);
                ram.WriteU32(c.S7 + 0x8, _tmp);
                PgxpCpu.Swc2(12, c.S7 + 0x8, _tmp);
            }
            {
                var _tmp = Gte.Read(13);
                ram.WriteU32(c.S7 + 0x10, _tmp);
                PgxpCpu.Swc2(13, c.S7 + 0x10, _tmp);
            }
            {
                var _tmp = Gte.Read(14);
                ram.WriteU32(c.S7 + 0x18, _tmp);
                PgxpCpu.Swc2(14, c.S7 + 0x18, _tmp);
            }
            {
                c.T9 = Gte.Read(20);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(25, 20, c.T9);
            }
            {
                var _tmp = Gte.Read(21);
                ram.WriteU32(c.S7 + 0xC, _tmp);
                PgxpCpu.Swc2(21, c.S7 + 0xC, _tmp);
            }
            {
                var _tmp = Gte.Read(22);
                ram.WriteU32(c.S7 + 0x14, _tmp);
                PgxpCpu.Swc2(22, c.S7 + 0x14, _tmp);
            }
            {
                var _tmp = c.T8;
                var _tmp2 = c.T9;
                c.T8 = c.T8 | c.T9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(24, 24, 25, c.T8, _tmp, _tmp2);
            }
            ram.WriteU32(c.S7 + 0x4, c.T8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(24, c.S7 + 0x4, c.T8);
            // The slot's current word at V0+0x20, with 0x06 ORed into its top byte, becomes this
            // packet's first word. The new packet therefore points at whatever the slot held
            // before.
            c.T8 = ram.ReadU32(c.V0 + 0x20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(24, c.V0 + 0x20, c.T8);
            c.T9 = 0x6000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(25, c.T9);
            {
                var _tmp = c.T8;
                var _tmp2 = c.T9;
                c.T8 = c.T8 | c.T9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(24, 24, 25, c.T8, _tmp, _tmp2);
            }
            ram.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(24, c.S7, c.T8);
            {
                // Shifting left and then right by 8 keeps the low 24 bits of S7 as it was before
                // the 0x1C advance, which is the 7-word packet's address.
                var _tmp = c.S7;
                c.A1 = c.S7 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 23, 8, c.A1, _tmp);
            }
            {
                var _tmp = c.S7;
                c.S7 = c.S7 + 0x1C;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(23, 23, 0x1C, c.S7, _tmp);
            }
            {
                var _tmp = c.A1;
                c.A1 = c.A1 >> 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(5, 5, 8, c.A1, _tmp);
            }
            // The second, 3-word packet at the new S7 holds the fixed word 0xE1000A20, a zero
            // word, and a first word linking back to the 7-word packet with 0x02 in the top byte.
            c.T9 = 0xE1000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(25, c.T9);
            {
                var _tmp = c.T9;
                c.T9 = c.T9 | 0xA20;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(25, 25, 0xA20, c.T9, _tmp);
            }
            ram.WriteU32(c.S7 + 0x4, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S7 + 0x4, c.T9);
            ram.WriteU32(c.S7 + 0x8, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.S7 + 0x8, 0);
            c.T9 = 0x2000000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(25, c.T9);
            {
                var _tmp = c.T9;
                var _tmp2 = c.A1;
                c.T9 = c.T9 | c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(25, 25, 5, c.T9, _tmp, _tmp2);
            }
            ram.WriteU32(c.S7, c.T9);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(25, c.S7, c.T9);
            {
                // These are the low 24 bits of the 3-word packet's address. Once stored into the
                // slot, the chain reads slot → 3-word packet → 7-word packet → previous head.
                var _tmp = c.S7;
                c.A1 = c.S7 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 23, 8, c.A1, _tmp);
            }
            {
                var _tmp = c.A1;
                c.A1 = c.A1 >> 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(5, 5, 8, c.A1, _tmp);
            }
            ram.WriteU32(c.V0 + 0x20, c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(5, c.V0 + 0x20, c.A1);
            {
                var _tmp = c.S7;
                // S7 ends 0x1C + 0xC = 0x28 bytes past its entry value, the same total as the
                // other layout.
                c.S7 = c.S7 + 0xC;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(23, 23, 0xC, c.S7, _tmp);
            }
            return;
        }
        // This layout also reads three words just below A2. In the word at A2-8, ~0x600000 clears
        // bits 21 and 22, and ORing 0x200000 then sets bit 21, forcing those two bits to 01.
        c.T9 = ram.ReadU32(c.A2 - 0x8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(25, c.A2 - 0x8, c.T9);
        c.T8 = 0x600000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(24, c.T8);
        {
            var _tmp = c.T8;
            var _tmp2 = c.T8;
            c.T8 = ~(_tmp | _tmp2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(24, 24, 24, c.T8, _tmp, _tmp2);
        }
        {
            var _tmp = c.T9;
            var _tmp2 = c.T8;
            c.T9 = c.T9 & c.T8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(25, 25, 24, c.T9, _tmp, _tmp2);
        }
        c.T8 = 0x200000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(24, c.T8);
        {
            var _tmp = c.T9;
            var _tmp2 = c.T8;
            c.T9 = c.T9 | c.T8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(25, 25, 24, c.T9, _tmp, _tmp2);
        }
        // The extra words follow each colour/coordinate pair: A2-0xC at offset C, the modified
        // A2-8 word at 18, and A2-4 at 24.
        c.T8 = ram.ReadU32(c.A2 - 0xC);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.A2 - 0xC, c.T8);
        c.A0 = ram.ReadU32(c.A2 - 0x4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A2 - 0x4, c.A0);
        {
            var _tmp = Gte.Read(12);
            ram.WriteU32(c.S7 + 0x8, _tmp);
            PgxpCpu.Swc2(12, c.S7 + 0x8, _tmp);
        }
        {
            var _tmp = Gte.Read(13);
            ram.WriteU32(c.S7 + 0x14, _tmp);
            PgxpCpu.Swc2(13, c.S7 + 0x14, _tmp);
        }
        {
            var _tmp = Gte.Read(14);
            ram.WriteU32(c.S7 + 0x20, _tmp);
            PgxpCpu.Swc2(14, c.S7 + 0x20, _tmp);
        }
        ram.WriteU32(c.S7 + 0xC, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(24, c.S7 + 0xC, c.T8);
        ram.WriteU32(c.S7 + 0x18, c.T9);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(25, c.S7 + 0x18, c.T9);
        ram.WriteU32(c.S7 + 0x24, c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(4, c.S7 + 0x24, c.A0);
        {
            // A0 can be reused because its A2-4 word is already stored. Register 20 goes into the
            // second word with a 0x36 top byte.
            c.A0 = Gte.Read(20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfc2(4, 20, c.A0);
        }
        c.T8 = 0x36000000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(24, c.T8);
        {
            var _tmp = c.T8;
            var _tmp2 = c.A0;
            c.T8 = c.T8 | c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(24, 24, 4, c.T8, _tmp, _tmp2);
        }
        ram.WriteU32(c.S7 + 0x4, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(24, c.S7 + 0x4, c.T8);
        {
            var _tmp = Gte.Read(21);
            ram.WriteU32(c.S7 + 0x10, _tmp);
            PgxpCpu.Swc2(21, c.S7 + 0x10, _tmp);
        }
        {
            var _tmp = Gte.Read(22);
            ram.WriteU32(c.S7 + 0x1C, _tmp);
            PgxpCpu.Swc2(22, c.S7 + 0x1C, _tmp);
        }
        // The first word gets 0x09 over the slot's old link. The slot then points at this packet,
        // and S7 advances by 0x28 for its ten words.
        c.T9 = 0x9000000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(25, c.T9);
        c.T8 = ram.ReadU32(c.V0 + 0x20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.V0 + 0x20, c.T8);
        {
            var _tmp = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 23, 8, c.A1, _tmp);
        }
        {
            var _tmp = c.T8;
            var _tmp2 = c.T9;
            c.T8 = c.T8 | c.T9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(24, 24, 25, c.T8, _tmp, _tmp2);
        }
        ram.WriteU32(c.S7, c.T8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(24, c.S7, c.T8);
        {
            var _tmp = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(5, 5, 8, c.A1, _tmp);
        }
        ram.WriteU32(c.V0 + 0x20, c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(5, c.V0 + 0x20, c.A1);
        {
            var _tmp = c.S7;
            c.S7 = c.S7 + 0x28;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(23, 23, 0x28, c.S7, _tmp);
        }
    }

    /// <summary>
    /// Calls func_8003D078, then subtracts the word at V1+0x10 from GTE control register 7. If the
    /// difference is non-negative, it is shifted left by the word at V1+8, added to the signed
    /// halfword at SP+0x1C, capped at 0x1000 and stored back. On that path the word at V1+4 is also
    /// copied to SP+0x20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003EBE0(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // RA is parked in the V1+0x68 slot because the call below overwrites it. func_8003EC34
        // uses the same slot.
        ram.WriteU32(c.V1 + 0x68, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.V1 + 0x68, c.RA);
        // 0x8003EBEC is this routine's start plus 0xC, the address just past the call.
        c.RA = 0x8003EBEC;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_8003D078(c, m);
        // Control register 7 is read without PGXP data, so the precision data for register 4 is
        // invalidated.
        c.A0 = Gte.ReadControl(7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(4);
        c.T9 = ram.ReadU32(c.V1 + 0x10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(25, c.V1 + 0x10, c.T9);
        c.T8 = ram.ReadU32(c.V1 + 0x8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.V1 + 0x8, c.T8);
        {
            var _tmp = c.A0;
            var _tmp2 = c.T9;
            c.A0 = c.A0 - c.T9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 4, 25, c.A0, _tmp, _tmp2);
        }
        // The sign is tested before the shift. Both branches shift, so A0 leaves with the shifted
        // value even on the negative path, where nothing is stored.
        if (((int)c.A0) < 0) 
        {
            {
                var _tmp = c.T8;
                var _tmp2 = c.A0;
                // Only the low 5 bits of the V1+8 word are used as the shift count.
                c.A0 = c.A0 << ((int)_tmp & 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, ((int)_tmp & 31), c.A0, _tmp2);
            }
        }
        else
        {
            {
                var _tmp = c.T8;
                var _tmp2 = c.A0;
                c.A0 = c.A0 << ((int)_tmp & 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, ((int)_tmp & 31), c.A0, _tmp2);
            }
            // The halfword is sign-extended, so a stored 0xF000 adds -4096.
            c.T9 = ((uint)(short)ram.ReadU16(c.SP + 0x1C));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(25, c.SP + 0x1C, c.T9);
            c.T8 = ram.ReadU32(c.V1 + 0x4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(24, c.V1 + 0x4, c.T8);
            {
                var _tmp = c.A0;
                var _tmp2 = c.T9;
                c.A0 = c.A0 + c.T9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 25, c.A0, _tmp, _tmp2);
            }
            {
                var _tmp = c.A0;
                c.T9 = c.A0 - 0x1000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(25, 4, -0x1000, c.T9, _tmp);
            }
            // Example: control 7 = 0x300 and V1+0x10 = 0x100 give 0x200, and a shift of 2 gives
            // 0x800. With a halfword of 0x900, the sum 0x1100 exceeds 0x1000 and is clamped. Lower
            // sums, including negative ones, are stored unchanged.
            if (((int)c.T9) <= 0) 
            {
                ram.WriteU32(c.SP + 0x20, c.T8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(24, c.SP + 0x20, c.T8);
            }
            else
            {
                ram.WriteU32(c.SP + 0x20, c.T8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(24, c.SP + 0x20, c.T8);
                c.A0 = 0x1000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            // Only the low 16 bits of A0 are written back.
            ram.WriteU16(c.SP + 0x1C, ((ushort)c.A0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.SP + 0x1C, c.A0);
        }
        // RA is restored from the V1+0x68 slot on both paths.
        c.RA = ram.ReadU32(c.V1 + 0x68);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.V1 + 0x68, c.RA);
    }

    /// <summary>
    /// Does the same computation as func_8003EBE0 but calls func_8003CE70 first and never writes
    /// SP+0x20. The negative-difference and in-range cases are handed to func_8003CFEC and
    /// func_8003CFE8 as tail calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003EC34(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        ram.WriteU32(c.V1 + 0x68, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.V1 + 0x68, c.RA);
        // 0x8003EC40 is this routine's start plus 0xC, the address just past the call.
        c.RA = 0x8003EC40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_8003CE70(c, m);
        c.A0 = Gte.ReadControl(7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(4);
        c.T9 = ram.ReadU32(c.V1 + 0x10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(25, c.V1 + 0x10, c.T9);
        c.T8 = ram.ReadU32(c.V1 + 0x8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(24, c.V1 + 0x8, c.T8);
        {
            var _tmp = c.A0;
            var _tmp2 = c.T9;
            c.A0 = c.A0 - c.T9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 4, 25, c.A0, _tmp, _tmp2);
        }
        if (((int)c.A0) < 0) 
        {
            {
                var _tmp = c.T8;
                var _tmp2 = c.A0;
                c.A0 = c.A0 << ((int)_tmp & 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, ((int)_tmp & 31), c.A0, _tmp2);
            }
            // On a negative difference, control passes on with A0 already shifted. RA is not
            // reloaded from V1+0x68 on this path.
            func_8003CFEC(c, m);
            return;
        }
        {
            var _tmp = c.T8;
            var _tmp2 = c.A0;
            c.A0 = c.A0 << ((int)_tmp & 31);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, ((int)_tmp & 31), c.A0, _tmp2);
        }
        c.T9 = ((uint)(short)ram.ReadU16(c.SP + 0x1C));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(25, c.SP + 0x1C, c.T9);
        {
            var _tmp = c.A0;
            var _tmp2 = c.T9;
            c.A0 = c.A0 + c.T9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 4, 25, c.A0, _tmp, _tmp2);
        }
        {
            var _tmp = c.A0;
            c.T9 = c.A0 - 0x1000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(25, 4, -0x1000, c.T9, _tmp);
        }
        if (((int)c.T9) <= 0) 
        {
            // A sum of at most 0x1000 continues in func_8003CFE8 with A0 holding that sum. This
            // routine does not write the halfword at SP+0x1C on this path.
            func_8003CFE8(c, m);
            return;
        }
        // Only sums above 0x1000 reach here. The clamped value is stored and RA is restored.
        c.A0 = 0x1000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        ram.WriteU16(c.SP + 0x1C, ((ushort)c.A0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(4, c.SP + 0x1C, c.A0);
        c.RA = ram.ReadU32(c.V1 + 0x68);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.V1 + 0x68, c.RA);
    }
}
