/*
 * Builds a three-vertex GPU packet and links it into a list of packets kept in a table of words.
 * The packet takes its screen positions from GTE registers 12-14 and its colors from GTE registers
 * 20-22. func_80040A9C picks a word from V1+244 or V1+248 and stores it at V1+240. From that word
 * it derives a clamped table offset, then loads colors into the GTE and may depth-cue them. It
 * then writes a 28- or 40-byte packet at S7 and advances S7. func_80040AB8 starts from the word
 * already at V1+240, repeats the offset and color steps, then continues in func_80040B10.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Expects V1 as a record base, FP as the table base, S7 as the packet cursor, T5-T7 as three
    /// colors and A2/S1 as the packet-form selector; on return S7 points past the new packet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040A9C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.T8 = mem.ReadU32(c.V1 + 244);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 244, c.T8);
        c.T9 = mem.ReadU32(c.V1 + 248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 248, c.T9);
        uint PgxpT0 = c.T0;
        c.A0 = c.T0 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 6, c.A0, PgxpT0);
        // T0<<6 puts bit 25 of T0 in the sign bit. The result is <= 0 when that bit is set or when
        // the low 26 bits are all zero, and then the word from +248 replaces the one from +244.
        if ((int)c.A0 <= 0)
        {
            c.T8 = c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 25, c.T8);
        }
        // The chosen word is kept at +240, where func_80040AB8 reads it instead of choosing again.
        mem.WriteU32(c.V1 + 240, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 240, c.T8);
        c.V0 = mem.ReadU32(c.V1 + 288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 288, c.V0);
        c.T8 = mem.ReadU32(c.V1 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 240, c.T8);
        uint PgxpV0 = c.V0;
        // Only the top 15 bits of the word at +288 are subtracted from the stored word.
        c.V0 >>= 17;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 17, c.V0, PgxpV0);
        uint PgxpT0_2 = c.T8;
        uint PgxpV0_2 = c.V0;
        c.V0 = PgxpT0_2 - PgxpV0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, PgxpT0_2, PgxpV0_2);
        // Converts the difference into a byte offset of 4-byte entries, clamped below at 0. For
        // example, 60 - 50 = 10 gives offset 40.
        if ((int)c.V0 >= 0)
        {
            PgxpV0_2 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, PgxpV0_2);
        }
        else
        {
            PgxpV0_2 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, PgxpV0_2);
            // A negative difference yields offset 0; the shifted value is discarded.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        uint PgxpV0_3 = c.V0;
        c.T8 = c.V0 - 8188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, -8188, c.T8, PgxpV0_3);
        // Caps the offset at 8188, the last of 2048 entries. A difference of 3000 gives 12000,
        // which is above the cap, so V0 becomes FP + 8188; a difference of 100 gives FP + 400.
        if ((int)c.T8 <= 0)
        {
            PgxpV0_3 = c.V0;
            c.V0 = c.V0 + c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, PgxpV0_3, c.FP);
        }
        else
        {
            PgxpV0_3 = c.V0;
            c.V0 = c.V0 + c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, PgxpV0_3, c.FP);
            PgxpV0_3 = c.FP;
            c.V0 = c.FP + 8188;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, PgxpV0_3);
        }
        // The low 16 bits of the word at +232 go to GTE register 8 (IR0), the interpolation factor
        // that DPCT uses.
        c.A3 = mem.ReadU32(c.V1 + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232, c.A3);
        // Loads the three colors into the GTE color FIFO. DPCT works on them there, and the packet
        // code reads them back from registers 20-22.
        Gte.Write(20, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(20, 13, c.T5);
        Gte.Write(21, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(21, 14, c.T6);
        Gte.Write(22, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 15, c.T7);
        uint PgxpA3 = c.A3;
        c.A1 = c.A3 & 0xFFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 7, 0xFFFF, c.A1, PgxpA3);
        Gte.Write(8, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 5, c.A1);
        // Depth cueing runs only when the factor is nonzero and bit 24 of T0 is clear, which makes
        // T0<<7 non-negative.
        if (c.A1 == 0)
        {
            PgxpV0_3 = c.T0;
            c.T9 = c.T0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 7, c.T9, PgxpV0_3);
        }
        else
        {
            PgxpV0_3 = c.T0;
            c.T9 = c.T0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 7, c.T9, PgxpV0_3);
            if ((int)c.T9 >= 0)
            {
                // When this runs, registers 20-22 hold the depth-cued colors instead of T5-T7.
                Gte.Dpct(12, false);
            }
        }
        // A2 != S1 selects the 40-byte form. It stores one extra word per vertex, read from A2-12,
        // A2-8 and A2-4, right after that vertex's position.
        if (c.A2 != c.S1)
        {
            c.T8 = 0x30000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            c.T8 = mem.ReadU32(c.A2 - 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 - 12, c.T8);
            c.T9 = mem.ReadU32(c.A2 - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 - 8, c.T9);
            c.A0 = mem.ReadU32(c.A2 - 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 - 4, c.A0);
            uint PgxpT0_reg2;
            PgxpT0_reg2 = Gte.Read(12);
            // Layout per vertex: color at +4/+16/+28, position at +8/+20/+32, extra word at
            // +12/+24/+36.
            mem.WriteU32(c.S7 + 8, PgxpT0_reg2);
            PgxpCpu.Swc2(12, c.S7 + 8, PgxpT0_reg2);
            PgxpT0_reg2 = Gte.Read(13);
            mem.WriteU32(c.S7 + 20, PgxpT0_reg2);
            PgxpCpu.Swc2(13, c.S7 + 20, PgxpT0_reg2);
            PgxpT0_reg2 = Gte.Read(14);
            mem.WriteU32(c.S7 + 32, PgxpT0_reg2);
            PgxpCpu.Swc2(14, c.S7 + 32, PgxpT0_reg2);
            mem.WriteU32(c.S7 + 12, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            mem.WriteU32(c.S7 + 24, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            mem.WriteU32(c.S7 + 36, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            c.A0 = Gte.Read(20);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 20, c.A0);
            // Masks the word from A2-8 with 0x600000. When both bits are set the command byte is
            // 0x34, otherwise 0x36.
            c.T8 = 0x600000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            uint PgxpT1_2 = c.T8;
            uint PgxpA0 = c.T9;
            c.T9 = PgxpT1_2 & PgxpA0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 25, c.T9, PgxpT1_2, PgxpA0);
            if (c.T8 == c.T9)
            {
                c.T8 = 0x34000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            }
            else
            {
                c.T8 = 0x34000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                c.T8 = 0x36000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            }
            uint PgxpT0_4 = c.T8;
            uint PgxpA0_reg = c.A0;
            // The first color fills the low 24 bits of the word at +4, and the command byte sits
            // above it.
            c.T8 = PgxpT0_4 | PgxpA0_reg;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, PgxpT0_4, PgxpA0_reg);
            mem.WriteU32(c.S7 + 4, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4, c.T8);
            PgxpT0_reg2 = Gte.Read(21);
            mem.WriteU32(c.S7 + 16, PgxpT0_reg2);
            PgxpCpu.Swc2(21, c.S7 + 16, PgxpT0_reg2);
            PgxpT0_reg2 = Gte.Read(22);
            mem.WriteU32(c.S7 + 28, PgxpT0_reg2);
            PgxpCpu.Swc2(22, c.S7 + 28, PgxpT0_reg2);
            // The packet is 40 bytes: a header plus nine words. The count 9 goes into the header's
            // top byte through T9.
            c.A0 = 40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.T9 = 0x0900_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        }
        else
        {
            // The 28-byte form has three color/position pairs at +4 through +24, with command byte
            // 0x30 on the first color.
            c.T8 = 0x30000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            uint PgxpT0_reg;
            PgxpT0_reg = Gte.Read(12);
            mem.WriteU32(c.S7 + 8, PgxpT0_reg);
            PgxpCpu.Swc2(12, c.S7 + 8, PgxpT0_reg);
            PgxpT0_reg = Gte.Read(13);
            mem.WriteU32(c.S7 + 16, PgxpT0_reg);
            PgxpCpu.Swc2(13, c.S7 + 16, PgxpT0_reg);
            PgxpT0_reg = Gte.Read(14);
            mem.WriteU32(c.S7 + 24, PgxpT0_reg);
            PgxpCpu.Swc2(14, c.S7 + 24, PgxpT0_reg);
            c.T9 = Gte.Read(20);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 20, c.T9);
            // 28 bytes is a header plus six words, and the top byte of T9 carries the count 6.
            c.A0 = 28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint PgxpT0_3 = c.T8;
            uint PgxpT1_1 = c.T9;
            c.T8 = PgxpT0_3 | PgxpT1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, PgxpT0_3, PgxpT1_1);
            mem.WriteU32(c.S7 + 4, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4, c.T8);
            PgxpT0_reg = Gte.Read(21);
            mem.WriteU32(c.S7 + 12, PgxpT0_reg);
            PgxpCpu.Swc2(21, c.S7 + 12, PgxpT0_reg);
            PgxpT0_reg = Gte.Read(22);
            mem.WriteU32(c.S7 + 20, PgxpT0_reg);
            PgxpCpu.Swc2(22, c.S7 + 20, PgxpT0_reg);
            c.T9 = 0x0600_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        }
        // Reads the current list head from the table entry at offset + 32. This must happen before
        // the store at V0+32 replaces it.
        c.T8 = mem.ReadU32(c.V0 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32, c.T8);
        uint PgxpS7 = c.S7;
        // The shift left then right by 8 keeps only the low 24 bits of the packet address. For
        // example, 0x800A1234 becomes 0x000A1234.
        c.A1 = c.S7 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, PgxpS7);
        uint PgxpT0_5 = c.T8;
        uint PgxpT1_3 = c.T9;
        c.T8 = PgxpT0_5 | PgxpT1_3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, PgxpT0_5, PgxpT1_3);
        // The header receives the old head combined with the word count, so the new packet points
        // at the packet that was previously first.
        mem.WriteU32(c.S7, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);
        uint PgxpA1 = c.A1;
        c.A1 >>= 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, PgxpA1);
        // The table entry now names the new packet, which puts it at the front of that entry's
        // list.
        mem.WriteU32(c.V0 + 32, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32, c.A1);
        uint PgxpS7_2 = c.S7;
        uint PgxpA0_2 = c.A0;
        // Advances the cursor by the packet size (28 or 40) so the next packet is written after
        // this one.
        c.S7 = PgxpS7_2 + PgxpA0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(23, 23, 4, c.S7, PgxpS7_2, PgxpA0_2);
    }

    /// <summary>
    /// Second entry point: it expects V1+240 to be filled already and skips the choice between +244
    /// and +248. It leaves V0, A3 and T9 = T0&lt;&lt;7 set for func_80040B10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040AB8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The same offset computation as in func_80040A9C: (word at +240 minus the top 15 bits of
        // +288) times 4, clamped to 0..8188, plus FP.
        c.V0 = mem.ReadU32(c.V1 + 288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 288, c.V0);
        c.T8 = mem.ReadU32(c.V1 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 240, c.T8);
        uint PgxpV0 = c.V0;
        c.V0 >>= 17;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 17, c.V0, PgxpV0);
        uint PgxpT0_2 = c.T8;
        uint PgxpV0_2 = c.V0;
        c.V0 = PgxpT0_2 - PgxpV0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, PgxpT0_2, PgxpV0_2);
        if ((int)c.V0 >= 0)
        {
            PgxpV0_2 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, PgxpV0_2);
        }
        else
        {
            PgxpV0_2 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, PgxpV0_2);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        uint PgxpV0_3 = c.V0;
        c.T8 = c.V0 - 8188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, -8188, c.T8, PgxpV0_3);
        if ((int)c.T8 <= 0)
        {
            PgxpV0_3 = c.V0;
            c.V0 = c.V0 + c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, PgxpV0_3, c.FP);
        }
        else
        {
            PgxpV0_3 = c.V0;
            c.V0 = c.V0 + c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, PgxpV0_3, c.FP);
            PgxpV0_3 = c.FP;
            c.V0 = c.FP + 8188;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, PgxpV0_3);
        }
        // Same GTE setup as func_80040A9C: three colors into registers 20-22 and the low 16 bits
        // of +232 as the interpolation factor.
        c.A3 = mem.ReadU32(c.V1 + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232, c.A3);
        Gte.Write(20, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(20, 13, c.T5);
        Gte.Write(21, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(21, 14, c.T6);
        Gte.Write(22, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 15, c.T7);
        uint PgxpA3 = c.A3;
        c.A1 = c.A3 & 0xFFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 7, 0xFFFF, c.A1, PgxpA3);
        Gte.Write(8, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 5, c.A1);
        // Every path reaches func_80040B10 with T9 = T0<<7. DPCT runs first only when the factor
        // is nonzero and T9 is non-negative.
        if (c.A1 == 0)
        {
            PgxpV0_3 = c.T0;
            c.T9 = c.T0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 7, c.T9, PgxpV0_3);
            func_80040B10(c, m);
            return;
        }
        else
        {
            PgxpV0_3 = c.T0;
            c.T9 = c.T0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 7, c.T9, PgxpV0_3);
            if ((int)c.T9 < 0)
            {
                func_80040B10(c, m);
                return;
            }
            else
            {
                // The depth-cued colors are left in GTE registers 20-22 for func_80040B10.
                Gte.Dpct(12, false);
                func_80040B10(c, m);
            }
        }
    }
}
