/*
 * Builds GPU-style packets for one primitive and links them into a list of word slots based at FP.
 * Two coordinate sums pick a 16-byte entry from a table reached through the word at V1+880. GTE
 * data register 24, combined with the caller's A1, picks the slot, which is clamped to the range
 * FP+0x20 through FP+0x201C. If a test on the low bytes of S3, S4, S5 and the word at V1+908
 * passes, one 52-byte packet is written. Otherwise, unless S0, S1, S2 and the word at V1+904 are
 * all zero, three packets of 52, 36 and 12 bytes are written. S7 is the write cursor, and whenever
 * a packet is written the slot ends up holding the newest packet's 24-bit address.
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
    /// Reads the caller's A1, FP, V1, S0-S5, S7 and T0, T2, T6, T7 from the context. Its
    /// intermediate values stay in T8, T9, A0-A3 and V0 after return, along with S7 and, depending
    /// on the path, an updated S0 or S3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043E18(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // (T6+T2) & 0x1C keeps bits 2-4, and ((T7+T0) & 0x700) >> 3 moves bits 8-10 down to bits
        // 5-7, so their OR is a multiple of 4 from 0 to 0xFC. Example: sums 0x14 and 0x300 give
        // 0x14 | 0x60 = 0x74.
        uint t6 = c.T6;
        uint v = c.T2;
        c.T8 = t6 + v;
        if (Pgxp.CpuTracking) PgxpCpu.Add(24, 14, 10, c.T8, t6, v);
        uint a2 = c.T7;
        uint a0 = c.T0;
        c.T9 = a2 + a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(25, 15, 8, c.T9, a2, a0);
        uint t5 = c.T8;
        c.T8 = c.T8 & 0x1C;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0x001C, c.T8, t5);
        uint t7 = c.T9;
        c.T9 = c.T9 & 0x700;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 0x0700, c.T9, t7);
        uint t0 = c.T9;
        c.T9 = c.T9 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 3, c.T9, t0);
        uint a3 = c.T8;
        uint t3 = c.T9;
        c.T8 = a3 | t3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, a3, t3);
        // The table pointer comes from V1+880. Shifting the index left 2 more places entries 16
        // bytes apart, so 0x74 becomes offset 0x1D0 from that pointer.
        c.A0 = mem.ReadU32((uint)(c.V1 + 880));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 880, c.A0);
        uint v1 = c.T8;
        c.T8 = c.T8 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 2, c.T8, v1);
        uint t4 = c.A0;
        uint t1 = c.T8;
        c.A0 = t4 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, t4, t1);
        // Three consecutive words at +0xC04, +0xC08 and +0xC0C of the chosen entry go to T8, T9
        // and A0. A0 is loaded last because it still holds the entry address for the first two
        // loads.
        c.T8 = mem.ReadU32((uint)(c.A0 + 0x0C04));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0 + 0x0C04, c.T8);
        c.T9 = mem.ReadU32((uint)(c.A0 + 0x0C08));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A0 + 0x0C08, c.T9);
        c.A0 = mem.ReadU32((uint)(c.A0 + 0x0C0C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x0C0C, c.A0);
        // GTE data register 24 is shifted right 15 as unsigned and subtracted from the caller's
        // A1, giving a signed difference.
        c.V0 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
        c.A3 = mem.ReadU32((uint)(c.V1 + 900));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 900, c.A3);
        uint a1 = c.V0;
        c.V0 = c.V0 >> 15;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, a1);
        uint v0 = c.A1;
        uint v0b = c.V0;
        c.V0 = v0 - v0b;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, v0, v0b);
        // Both paths shift by 2, but a negative difference is then replaced by 0, so the slot
        // offset never goes below FP. Example: A1 = 100 and a register value of 0x40000 give 100 -
        // 8 = 92, then 368 (0x170).
        if ((int)c.V0 >= 0) {
            uint v0c = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0c);
        } else {
            uint v0d = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0d);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        uint v0e = c.V0;
        // Offsets above 0x1FFC are clamped to 0x1FFC, keeping the slot within 2048 word slots.
        // 0x170 is kept, while 3000 * 4 = 12000 (0x2EE0) becomes FP + 0x1FFC. The sum computed
        // first in the else path is overwritten by the clamp.
        c.A1 = c.V0 - 0x1FFC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0xE004), c.A1, v0e);
        if ((int)c.A1 <= 0) {
            uint v0f = c.V0;
            uint fp = c.FP;
            c.V0 = v0f + fp;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, v0f, fp);
        } else {
            uint v0g = c.V0;
            uint fpa = c.FP;
            c.V0 = v0g + fpa;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, v0g, fpa);
            uint fp2 = c.FP;
            c.V0 = c.FP + 0x1FFC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, unchecked((short)0x1FFC), c.V0, fp2);
        }
        // The AND of S3, S4, S5 and the word at V1+908, plus 128 and shifted left 24, keeps only
        // the low byte of the sum, which is 0 exactly when the AND's low byte is 0x80. Example:
        // low bytes all 0x80 give 0x80 + 0x80 = 0x100, whose low byte is 0, so the single-packet
        // path is taken. Low bytes all 0x81 give 0x101 and fall through.
        c.A1 = mem.ReadU32((uint)(c.V1 + 908));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 908, c.A1);
        uint s3 = c.S3;
        uint s4 = c.S4;
        c.A2 = s3 & s4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 19, 20, c.A2, s3, s4);
        uint a2b = c.A2;
        uint s5 = c.S5;
        c.A2 = a2b & s5;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 21, c.A2, a2b, s5);
        uint a2c = c.A2;
        uint a1b = c.A1;
        c.A2 = a2c & a1b;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, a2c, a1b);
        uint a2d = c.A2;
        c.A2 = c.A2 + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x0080, c.A2, a2d);
        uint a2e = c.A2;
        c.A2 = c.A2 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 24, c.A2, a2e);
        if (c.A2 != 0) {
            c.A2 = 0x3C000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        } else {
            // The command byte ORed into S0 stays there after return, since the result is written
            // back to the context.
            c.A2 = 0x3C000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint v0h = c.A2;
            uint s0 = c.S0;
            c.S0 = v0h | s0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 6, 16, c.S0, v0h, s0);
            // Words 1-12 of the packet interleave S0, the word at V1+900, T8, S1, GTE register 12,
            // T9, S2, GTE register 13, A0, the word at V1+904, GTE register 14 and the upper half
            // of A0.
            mem.WriteU32(c.S7 + 0x04, c.S0);
            uint s7 = c.S7 + 0x04;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, s7, c.S0);
            mem.WriteU32(c.S7 + 0x08, c.A3);
            uint s7b = c.S7 + 0x08;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, s7b, c.A3);
            mem.WriteU32(c.S7 + 0x0C, c.T8);
            uint s7c = c.S7 + 0x0C;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, s7c, c.T8);
            mem.WriteU32(c.S7 + 0x10, c.S1);
            uint s7d = c.S7 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, s7d, c.S1);
            uint swc2Val = Gte.Read(12);
            mem.WriteU32(c.S7 + 0x14, swc2Val);
            PgxpCpu.Swc2(12, c.S7 + 0x14, swc2Val);
            mem.WriteU32(c.S7 + 0x18, c.T9);
            uint s7e = c.S7 + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, s7e, c.T9);
            mem.WriteU32(c.S7 + 0x1C, c.S2);
            uint s7f = c.S7 + 0x1C;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, s7f, c.S2);
            uint swc2Val2 = Gte.Read(13);
            mem.WriteU32(c.S7 + 0x20, swc2Val2);
            PgxpCpu.Swc2(13, c.S7 + 0x20, swc2Val2);
            c.A2 = mem.ReadU32((uint)(c.V1 + 904));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 904, c.A2);
            mem.WriteU32(c.S7 + 0x24, c.A0);
            uint s7g = c.S7 + 0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, s7g, c.A0);
            mem.WriteU32(c.S7 + 0x28, c.A2);
            uint s7h = c.S7 + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, s7h, c.A2);
            uint swc2Val3 = Gte.Read(14);
            mem.WriteU32(c.S7 + 0x2C, swc2Val3);
            PgxpCpu.Swc2(14, c.S7 + 0x2C, swc2Val3);
            // Only the upper 16 bits of the third table word go into the last data word, while the
            // full word was stored at +0x24.
            uint a0b = c.A0;
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, a0b);
            mem.WriteU32(c.S7 + 0x30, c.A0);
            uint s7i = c.S7 + 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, s7i, c.A0);
            // The slot's current word gets 0x0C000000 ORed in, where 12 is the count of words
            // after this header, and becomes the packet's first word. The slot is then overwritten
            // with the packet's own address, so the newest packet sits at the head of the chain.
            c.T8 = mem.ReadU32((uint)(c.V0 + 0x0020));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 0x0020, c.T8);
            uint s7j = c.S7;
            // Shifting left and then right by 8 keeps the low 24 bits of the cursor. Example:
            // 0x800F1234 becomes 0x000F1234.
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, s7j);
            c.T9 = 0x0C000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            uint t8b = c.T8;
            uint t9 = c.T9;
            c.T8 = t8b | t9;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, t8b, t9);
            mem.WriteU32(c.S7, c.T8);
            uint s7k = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, s7k, c.T8);
            uint a1c = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a1c);
            mem.WriteU32(c.V0 + 0x0020, c.A1);
            uint v0s = c.V0 + 0x0020;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, v0s, c.A1);
            uint s7l = c.S7;
            // The cursor moves past the 13 words just written (0x34 = 52 bytes), ready for the
            // next primitive.
            c.S7 = c.S7 + 0x34;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x0034, c.S7, s7l);
            return;
        }
        // Reached when the low-byte test fails. If S0, S1, S2 and the word at V1+904 OR to zero,
        // nothing is written and both S7 and the slot keep their old values.
        c.A1 = mem.ReadU32((uint)(c.V1 + 904));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 904, c.A1);
        uint s0b = c.S0;
        uint s1 = c.S1;
        c.A2 = s0b | s1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 16, 17, c.A2, s0b, s1);
        uint a2f = c.A2;
        uint s2 = c.S2;
        c.A2 = a2f | s2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 18, c.A2, a2f, s2);
        uint a2g = c.A2;
        uint a1d = c.A1;
        c.A2 = a2g | a1d;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, a2g, a1d);
        if (c.A2 == 0) {
            c.A2 = 0x3E000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        } else {
            // Otherwise a 52-byte packet with the same layout as the single-packet path is
            // written, with 0x3E in S0's top byte and T9 altered.
            c.A2 = 0x3E000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint s0c = c.S0;
            uint a2h = c.A2;
            c.S0 = s0c | a2h;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 6, c.S0, s0c, a2h);
            c.A1 = 0x00400000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint t9a = c.T9;
            uint a1e = c.A1;
            // XOR with 0x00400000 flips only bit 22 of the second table word's copy in T9, and the
            // table in memory is not changed.
            c.T9 = t9a ^ a1e;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 5, c.T9, t9a, a1e);
            mem.WriteU32(c.S7 + 0x04, c.S0);
            uint s7m = c.S7 + 0x04;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, s7m, c.S0);
            mem.WriteU32(c.S7 + 0x08, c.A3);
            uint s7n = c.S7 + 0x08;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, s7n, c.A3);
            mem.WriteU32(c.S7 + 0x0C, c.T8);
            uint s7o = c.S7 + 0x0C;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, s7o, c.T8);
            mem.WriteU32(c.S7 + 0x10, c.S1);
            uint s7p = c.S7 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, s7p, c.S1);
            uint swc2Val4 = Gte.Read(12);
            mem.WriteU32(c.S7 + 0x14, swc2Val4);
            PgxpCpu.Swc2(12, c.S7 + 0x14, swc2Val4);
            mem.WriteU32(c.S7 + 0x18, c.T9);
            uint s7q = c.S7 + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, s7q, c.T9);
            mem.WriteU32(c.S7 + 0x1C, c.S2);
            uint s7r = c.S7 + 0x1C;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, s7r, c.S2);
            uint swc2Val5 = Gte.Read(13);
            mem.WriteU32(c.S7 + 0x20, swc2Val5);
            PgxpCpu.Swc2(13, c.S7 + 0x20, swc2Val5);
            c.A2 = mem.ReadU32((uint)(c.V1 + 904));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 904, c.A2);
            mem.WriteU32(c.S7 + 0x24, c.A0);
            uint s7s = c.S7 + 0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, s7s, c.A0);
            mem.WriteU32(c.S7 + 0x28, c.A2);
            uint s7t = c.S7 + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, s7t, c.A2);
            uint swc2Val6 = Gte.Read(14);
            mem.WriteU32(c.S7 + 0x2C, swc2Val6);
            PgxpCpu.Swc2(14, c.S7 + 0x2C, swc2Val6);
            uint a0c = c.A0;
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, a0c);
            mem.WriteU32(c.S7 + 0x30, c.A0);
            uint s7u = c.S7 + 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, s7u, c.A0);
            c.T8 = mem.ReadU32((uint)(c.V0 + 0x0020));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 0x0020, c.T8);
            uint s7v = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, s7v);
            c.T9 = 0x0C000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            uint t8c = c.T8;
            uint t9b = c.T9;
            c.T8 = t8c | t9b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, t8c, t9b);
            mem.WriteU32(c.S7, c.T8);
            uint s7w = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, s7w, c.T8);
            uint a1f = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a1f);
            mem.WriteU32(c.V0 + 0x0020, c.A1);
            uint v0t = c.V0 + 0x0020;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, v0t, c.A1);
            uint s7x = c.S7;
            // The second packet starts right after the first, 0x34 bytes on.
            c.S7 = c.S7 + 0x34;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x0034, c.S7, s7x);
            // S3 gains 0x3A in its top bits, and that change persists after return. Words 1-8 of
            // this 36-byte packet are S3, the word at V1+900, S4, GTE register 12, S5, GTE
            // register 13, the word at V1+908 and GTE register 14.
            c.A2 = 0x3A000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint s3b = c.S3;
            uint a2i = c.A2;
            c.S3 = s3b | a2i;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 6, c.S3, s3b, a2i);
            mem.WriteU32(c.S7 + 0x04, c.S3);
            uint s7y = c.S7 + 0x04;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, s7y, c.S3);
            mem.WriteU32(c.S7 + 0x08, c.A3);
            uint s7z = c.S7 + 0x08;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, s7z, c.A3);
            mem.WriteU32(c.S7 + 0x0C, c.S4);
            uint s7a = c.S7 + 0x0C;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, s7a, c.S4);
            uint swc2Val7 = Gte.Read(12);
            mem.WriteU32(c.S7 + 0x10, swc2Val7);
            PgxpCpu.Swc2(12, c.S7 + 0x10, swc2Val7);
            mem.WriteU32(c.S7 + 0x14, c.S5);
            uint s7b2 = c.S7 + 0x14;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, s7b2, c.S5);
            c.A2 = mem.ReadU32((uint)(c.V1 + 908));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 908, c.A2);
            uint swc2Val8 = Gte.Read(13);
            mem.WriteU32(c.S7 + 0x18, swc2Val8);
            PgxpCpu.Swc2(13, c.S7 + 0x18, swc2Val8);
            mem.WriteU32(c.S7 + 0x1C, c.A2);
            uint s7c2 = c.S7 + 0x1C;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, s7c2, c.A2);
            uint swc2Val9 = Gte.Read(14);
            mem.WriteU32(c.S7 + 0x20, swc2Val9);
            PgxpCpu.Swc2(14, c.S7 + 0x20, swc2Val9);
            // Linked the same way as the first packet, with 8 in the header's top byte matching
            // the eight words after the header. The slot now leads to this packet, and this packet
            // leads to the first one.
            c.T8 = mem.ReadU32((uint)(c.V0 + 0x0020));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 0x0020, c.T8);
            uint s7d2 = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, s7d2);
            c.T9 = 0x08000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            uint t8d = c.T8;
            uint t9c = c.T9;
            c.T8 = t8d | t9c;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, t8d, t9c);
            mem.WriteU32(c.S7, c.T8);
            uint s7e2 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, s7e2, c.T8);
            uint a1g = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a1g);
            mem.WriteU32(c.V0 + 0x0020, c.A1);
            uint v0u = c.V0 + 0x0020;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, v0u, c.A1);
            uint s7f2 = c.S7;
            // A1 takes this packet's 24-bit address before S7 moves 36 bytes on, so the next
            // header can point back to it.
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, s7f2);
            uint s7g2 = c.S7;
            c.S7 = c.S7 + 0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x0024, c.S7, s7g2);
            uint a1h = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a1h);
            // The final 12-byte packet holds the fixed word 0xE1000A40 followed by a zero word
            // after its header.
            c.T9 = 0xE1000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            uint t9d = c.T9;
            c.T9 = c.T9 | 0x0A40;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, 0x0A40, c.T9, t9d);
            mem.WriteU32(c.S7 + 0x04, c.T9);
            uint s7h2 = c.S7 + 0x04;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, s7h2, c.T9);
            mem.WriteU32(c.S7 + 0x08, 0);
            uint s7i2 = c.S7 + 0x08;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, s7i2, 0);
            c.T9 = 0x02000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            uint t9e = c.T9;
            uint a1i = c.A1;
            // This header takes the second packet's address directly, with 2 in the top byte.
            // After the slot update, the chain from the slot runs through the third packet, then
            // the second, then the first, then whatever the slot held before.
            c.T9 = t9e | a1i;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 5, c.T9, t9e, a1i);
            mem.WriteU32(c.S7, c.T9);
            uint s7j2 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, s7j2, c.T9);
            uint s7k2 = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, s7k2);
            uint a1j = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, a1j);
            mem.WriteU32(c.V0 + 0x0020, c.A1);
            uint v0v = c.V0 + 0x0020;
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, v0v, c.A1);
            uint s7l2 = c.S7;
            // On this path S7 ends 0x34 + 0x24 + 0x0C = 0x64 (100) bytes past where it started.
            c.S7 = c.S7 + 0x0C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x000C, c.S7, s7l2);
            return;
        }
    }
}
