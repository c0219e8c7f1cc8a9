/*
 * Walks a stream of 32-bit command words at S2 and turns it into triangles on the PlayStation GTE,
 * sharing state through the CpuContext registers and scratch memory addressed from V1. For each
 * new run it calls the routine whose address is in S7 three times to fetch vertices, keeps them in
 * three 12-byte slots at V1+112, V1+140 and V1+168, and transforms them with RTPT. After that,
 * each further vertex is fetched and transformed with RTPS, and the slots shift either as a strip
 * or, when bit 30 of the word is set, as a fan that keeps the first corner. Each triangle goes
 * through an optional NCLIP facing test and a screen-word test; triangles that pass are averaged
 * with AVSZ3 and handed to func_800403AC along with a 12-byte record address built from S1.
 * Nonnegative words with a zero upper half only reload corner values, a negative word ends the
 * run, and the word -1 ends the stream with a call to func_8003CE60.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {

        // func_8003DC88
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003DC88(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // Outer loop, one pass per run of triangles. T9 is the previous command word plus one
            // when control comes back here, so a word of -1 gives T9 == 0 and ends the stream.
            while (true) {
                Interrupts.Poll(c, m);
                // The dispatch target in S7 is saved to V1+24 before func_8003CE60 runs, the same
                // slot the run path below uses.
                if (c.T9 == 0) {
                    mem.WriteU32(c.V1 + 24, c.S7);
                    if (Pgxp.CpuTracking) Sw(23, c.V1 + 24, c.S7);
                    func_8003CE60(c, m);
                    return;
                }
                // V1+24 keeps the dispatch target so that S7 can be restored after func_800403AC
                // borrows it. V1+268 keeps the run's first command word, which is reloaded into T0
                // just before RTPT.
                mem.WriteU32(c.V1 + 24, c.S7);
                if (Pgxp.CpuTracking) Sw(23, c.V1 + 24, c.S7);
                mem.WriteU32(c.V1 + 268, c.T0);
                if (Pgxp.CpuTracking) Sw(8, c.V1 + 268, c.T0);
                // Dispatcher.Call runs the routine whose address is in S7, with RA set as its
                // return point and T0 holding the current command word; its results are read
                // afterwards from T9, T8 and A0.
                c.RA = 0x8003DC98u;
                Dispatcher.Call(c, m, c.S7);
                // Vertex 1 goes into slot 1; V1+112 and V1+116 are loaded later as GTE data
                // registers 0 and 1 for RTPT.
                mem.WriteU32(c.V1 + 112, c.T9);
                if (Pgxp.CpuTracking) Sw(25, c.V1 + 112, c.T9);
                mem.WriteU32(c.V1 + 116, c.T8);
                if (Pgxp.CpuTracking) Sw(24, c.V1 + 116, c.T8);
                // Each slot's third word is [V1+292] minus the signed upper half of the slot's
                // first word. Example: [V1+292] = 100 and T9 = 0xFFF00010 give an upper half of
                // -16, so 116 is stored.
                c.T8 = mem.ReadU32(c.V1 + 292);
                if (Pgxp.CpuTracking) Lw(24, c.V1 + 292, c.T8);
                {
                    uint temp_t9 = c.T9;
                    // The arithmetic shift keeps the sign of the upper half; a logical shift would
                    // turn -16 into 65520 and spoil the difference.
                    c.T9 = (uint)((int)c.T9 >> 16);
                    if (Pgxp.CpuTracking) Sra(25, 25, 16, c.T9, temp_t9);
                }
                {
                    uint temp_t8 = c.T8;
                    uint temp_t9_2 = c.T9;
                    c.T9 = temp_t8 - temp_t9_2;
                    if (Pgxp.CpuTracking) Sub(25, 24, 25, c.T9, temp_t8, temp_t9_2);
                }
                mem.WriteU32(c.V1 + 128, c.T9);
                if (Pgxp.CpuTracking) Sw(25, c.V1 + 128, c.T9);
                // T0 becomes the word after the run's first word for the second fetch, and the
                // first fetch's A0 result is kept in T5.
                c.T0 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) Lw(8, c.S2, c.T0);
                c.T5 = c.A0;
                if (Pgxp.CpuTracking) Move(13, 4, c.T5);
                c.RA = 0x8003DCBCu;
                Dispatcher.Call(c, m, c.S7);
                // Vertex 2 fills slot 2 at V1+140, V1+144 and V1+156 in the same way as slot 1.
                mem.WriteU32(c.V1 + 140, c.T9);
                if (Pgxp.CpuTracking) Sw(25, c.V1 + 140, c.T9);
                mem.WriteU32(c.V1 + 144, c.T8);
                if (Pgxp.CpuTracking) Sw(24, c.V1 + 144, c.T8);
                c.T8 = mem.ReadU32(c.V1 + 292);
                if (Pgxp.CpuTracking) Lw(24, c.V1 + 292, c.T8);
                {
                    uint temp_t9 = c.T9;
                    c.T9 = (uint)((int)c.T9 >> 16);
                    if (Pgxp.CpuTracking) Sra(25, 25, 16, c.T9, temp_t9);
                }
                {
                    uint temp_t8 = c.T8;
                    uint temp_t9_2 = c.T9;
                    c.T9 = temp_t8 - temp_t9_2;
                    if (Pgxp.CpuTracking) Sub(25, 24, 25, c.T9, temp_t8, temp_t9_2);
                }
                mem.WriteU32(c.V1 + 156, c.T9);
                if (Pgxp.CpuTracking) Sw(25, c.V1 + 156, c.T9);
                // T0 becomes the next word for the third fetch, and the second fetch's A0 result
                // is kept in T6.
                c.T0 = mem.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) Lw(8, c.S2 + 4, c.T0);
                c.T6 = c.A0;
                if (Pgxp.CpuTracking) Move(14, 4, c.T6);
                c.RA = 0x8003DCE0u;
                Dispatcher.Call(c, m, c.S7);
                {
                    // GTE registers 0 to 3 come back from the slots because T9 and T8 were
                    // overwritten by the later fetches; only vertex 3 is still in T9/T8 and goes
                    // into registers 4 and 5 directly.
                    uint val = mem.ReadU32(c.V1 + 112); Gte.Write(0, val);
                    Lwc2(0, c.V1 + 112, val);
                }
                {
                    uint val = mem.ReadU32(c.V1 + 116); Gte.Write(1, val);
                    Lwc2(1, c.V1 + 116, val);
                }
                {
                    uint val = mem.ReadU32(c.V1 + 140); Gte.Write(2, val);
                    Lwc2(2, c.V1 + 140, val);
                }
                {
                    uint val = mem.ReadU32(c.V1 + 144); Gte.Write(3, val);
                    Lwc2(3, c.V1 + 144, val);
                }
                Gte.Write(4, c.T9);
                if (Pgxp.CpuTracking) Mtc2(4, 25, c.T9);
                Gte.Write(5, c.T8);
                if (Pgxp.CpuTracking) Mtc2(5, 24, c.T8);
                // T5, T6 and T7 now hold one A0 result per corner; later steps rotate them
                // together with the slots.
                c.T7 = c.A0;
                if (Pgxp.CpuTracking) Move(15, 4, c.T7);
                // T0 returns to the run's first word from V1+268, so the triangle loop reads the
                // flags and record index for the first triangle from it.
                c.T0 = mem.ReadU32(c.V1 + 268);
                if (Pgxp.CpuTracking) Lw(8, c.V1 + 268, c.T0);
                // RTPT transforms all three vertices; their screen points land in GTE registers 12
                // to 14, which the tests below read.
                Gte.Rtpt(12, false);
                mem.WriteU32(c.V1 + 168, c.T9);
                if (Pgxp.CpuTracking) Sw(25, c.V1 + 168, c.T9);
                mem.WriteU32(c.V1 + 172, c.T8);
                if (Pgxp.CpuTracking) Sw(24, c.V1 + 172, c.T8);
                c.T8 = mem.ReadU32(c.V1 + 292);
                if (Pgxp.CpuTracking) Lw(24, c.V1 + 292, c.T8);
                {
                    uint temp_t9 = c.T9;
                    c.T9 = (uint)((int)c.T9 >> 16);
                    if (Pgxp.CpuTracking) Sra(25, 25, 16, c.T9, temp_t9);
                }
                {
                    uint temp_t8 = c.T8;
                    uint temp_t9_2 = c.T9;
                    c.T9 = temp_t8 - temp_t9_2;
                    if (Pgxp.CpuTracking) Sub(25, 24, 25, c.T9, temp_t8, temp_t9_2);
                }
                mem.WriteU32(c.V1 + 184, c.T9);
                if (Pgxp.CpuTracking) Sw(25, c.V1 + 184, c.T9);
                {
                    // S2 skips the two words consumed by the second and third fetches, so the word
                    // loop next reads the word after them.
                    uint temp_s2 = c.S2;
                    c.S2 = c.S2 + 8u;
                    if (Pgxp.CpuTracking) Addi(18, 18, (short)8, c.S2, temp_s2);
                }
                // Triangle loop, one pass per triangle of the run, with T0 holding the command
                // word that applies to the current triangle.
                while (true) {
                    Interrupts.Poll(c, m);
                    {
                        uint temp_t0 = c.T0;
                        // Shifting left by 23 keeps only bits 0 to 8 of T0. Zero means index 0;
                        // bit 8 lands in the sign bit and chooses a direct index (clear) or a
                        // table lookup (set).
                        c.A0 = c.T0 << 23;
                        if (Pgxp.CpuTracking) Sll(4, 8, 23, c.A0, temp_t0);
                    }
                    // With bits 0 to 8 all zero, A2 is 0, so the record address further down is S1
                    // itself.
                    if (c.A0 == 0) {
                        {
                            uint temp_t0 = c.T0;
                            c.A2 = c.T0 & 0xFFu;
                            if (Pgxp.CpuTracking) Andi(6, 8, (ushort)255, c.A2, temp_t0);
                        }
                    } else {
                        {
                            uint temp_t0 = c.T0;
                            c.A2 = c.T0 & 0xFFu;
                            if (Pgxp.CpuTracking) Andi(6, 8, (ushort)255, c.A2, temp_t0);
                        }
                        // Bit 8 clear: bits 0 to 7 of T0 are used directly as the record index.
                        if ((int)c.A0 > 0) {
                            {
                                uint temp_a2 = c.A2;
                                c.A0 = c.A2 << 2;
                                if (Pgxp.CpuTracking) Sll(4, 6, 2, c.A0, temp_a2);
                            }
                        } else {
                            // Bit 8 set: the index walks a chain of 32-bit entries at S0. Each
                            // entry holds a base in bits 0 to 10, a link flag in bit 11, a mask in
                            // bits 12 to 18, an offset from bit 19 up and a shift count in bits 26
                            // to 30. The next index is (entry + ((([V1+28] >> shift) + (entry >>
                            // 19)) & mask)) & 0x7FF.
                            while (true) {
                                Interrupts.Poll(c, m);
                                {
                                    uint temp_a2 = c.A2;
                                    c.A0 = c.A2 << 2;
                                    if (Pgxp.CpuTracking) Sll(4, 6, 2, c.A0, temp_a2);
                                }
                                {
                                    uint temp_a0 = c.A0;
                                    uint temp_s0 = c.S0;
                                    c.A0 = temp_a0 + temp_s0;
                                    if (Pgxp.CpuTracking) Add(4, 4, 16, c.A0, temp_a0, temp_s0);
                                }
                                // Example: entry 0x08083010 with [V1+28] = 0x35. The shift of 2
                                // gives 0x0D, entry >> 19 is 0x101, and their sum 0x10E masked
                                // with 3 is 2. The index becomes (entry + 2) & 0x7FF = 18, and bit
                                // 11 is clear, so the chain stops there.
                                c.A2 = mem.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) Lw(6, c.A0, c.A2);
                                c.A0 = mem.ReadU32(c.V1 + 28);
                                if (Pgxp.CpuTracking) Lw(4, c.V1 + 28, c.A0);
                                {
                                    uint temp_a2 = c.A2;
                                    c.A1 = c.A2 >> 26;
                                    if (Pgxp.CpuTracking) Srl(5, 6, 26, c.A1, temp_a2);
                                }
                                {
                                    uint temp_a1 = c.A1;
                                    c.A1 = c.A1 & 0x1Fu;
                                    if (Pgxp.CpuTracking) Andi(5, 5, (ushort)31, c.A1, temp_a1);
                                }
                                {
                                    uint temp_a1 = c.A1;
                                    uint temp_a0 = c.A0;
                                    // Only the low five bits of A1 count as the shift amount, as
                                    // with the MIPS variable shift.
                                    c.A0 = temp_a0 >> ((int)temp_a1 & 0x1F);
                                    if (Pgxp.CpuTracking) Srl(4, 4, (int)temp_a1 & 0x1F, c.A0, temp_a0);
                                }
                                {
                                    uint temp_a2 = c.A2;
                                    c.A1 = c.A2 >> 19;
                                    if (Pgxp.CpuTracking) Srl(5, 6, 19, c.A1, temp_a2);
                                }
                                {
                                    uint temp_a0 = c.A0;
                                    uint temp_a1 = c.A1;
                                    c.A0 = temp_a0 + temp_a1;
                                    if (Pgxp.CpuTracking) Add(4, 4, 5, c.A0, temp_a0, temp_a1);
                                }
                                {
                                    uint temp_a2 = c.A2;
                                    c.A1 = c.A2 >> 12;
                                    if (Pgxp.CpuTracking) Srl(5, 6, 12, c.A1, temp_a2);
                                }
                                {
                                    uint temp_a1 = c.A1;
                                    c.A1 = c.A1 & 0x7Fu;
                                    if (Pgxp.CpuTracking) Andi(5, 5, (ushort)127, c.A1, temp_a1);
                                }
                                {
                                    uint temp_a0 = c.A0;
                                    uint temp_a1 = c.A1;
                                    c.A0 = temp_a0 & temp_a1;
                                    if (Pgxp.CpuTracking) Bitwise(4, 4, 5, c.A0, temp_a0, temp_a1);
                                }
                                {
                                    uint temp_a2 = c.A2;
                                    // Bit 11 moves to the sign bit before the add, so the link
                                    // flag comes from the entry itself even if the add carries
                                    // into bit 11. Clear ends the chain; set makes the masked sum
                                    // the next index into S0.
                                    c.A1 = c.A2 << 20;
                                    if (Pgxp.CpuTracking) Sll(5, 6, 20, c.A1, temp_a2);
                                }
                                {
                                    uint temp_a2 = c.A2;
                                    uint temp_a0 = c.A0;
                                    c.A2 = temp_a2 + temp_a0;
                                    if (Pgxp.CpuTracking) Add(6, 6, 4, c.A2, temp_a2, temp_a0);
                                }
                                if ((int)c.A1 >= 0) {
                                    break;
                                }
                                {
                                    uint temp_a2 = c.A2;
                                    c.A2 = c.A2 & 0x7FFu;
                                    if (Pgxp.CpuTracking) Andi(6, 6, (ushort)2047, c.A2, temp_a2);
                                }
                            }
                            {
                                // The final index keeps 11 bits, so it is at most 2047.
                                uint temp_a2 = c.A2;
                                c.A2 = c.A2 & 0x7FFu;
                                if (Pgxp.CpuTracking) Andi(6, 6, (ushort)2047, c.A2, temp_a2);
                            }
                        }
                        {
                            // The index is scaled by 12, as (i + 2i) * 4, to get the byte offset
                            // of a 12-byte record; index 18 gives 216.
                            uint temp_a2 = c.A2;
                            c.A0 = c.A2 << 1;
                            if (Pgxp.CpuTracking) Sll(4, 6, 1, c.A0, temp_a2);
                        }
                        {
                            uint temp_a2 = c.A2;
                            uint temp_a0 = c.A0;
                            c.A2 = temp_a2 + temp_a0;
                            if (Pgxp.CpuTracking) Add(6, 6, 4, c.A2, temp_a2, temp_a0);
                        }
                        {
                            uint temp_a2 = c.A2;
                            c.A2 = c.A2 << 2;
                            if (Pgxp.CpuTracking) Sll(6, 6, 2, c.A2, temp_a2);
                        }
                    }
                    {
                        // A2 = S1 + offset is the record address that stays in A2 through the
                        // tests up to the call to func_800403AC.
                        uint temp_a2 = c.A2;
                        uint temp_s1 = c.S1;
                        c.A2 = temp_a2 + temp_s1;
                        if (Pgxp.CpuTracking) Add(6, 6, 17, c.A2, temp_a2, temp_s1);
                    }
                    // T8 is rebuilt on every pass from an upper-half load plus an OR of 512; the
                    // bounds test subtracts it from each screen word.
                    c.T8 = 14221312;
                    if (Pgxp.CpuTracking) Lui(24, c.T8);
                    {
                        uint temp_t8 = c.T8;
                        c.T8 = c.T8 | 512;
                        if (Pgxp.CpuTracking) Ori(24, 24, (ushort)512, c.T8, temp_t8);
                    }
                    {
                        // T9 puts bit 28 of T0 into its sign bit to decide whether the facing test
                        // runs. A0 puts bit 29 into its sign bit to flip that test.
                        uint temp_t0 = c.T0;
                        c.T9 = c.T0 << 3;
                        if (Pgxp.CpuTracking) Sll(25, 8, 3, c.T9, temp_t0);
                    }
                    {
                        uint temp_t0 = c.T0;
                        c.A0 = c.T0 << 2;
                        if (Pgxp.CpuTracking) Sll(4, 8, 2, c.A0, temp_t0);
                    }
                    bool culled = false;
                    if ((int)c.T9 >= 0) {
                        // Without bit 28 the triangle skips NCLIP; A3 is loaded from V1+232 on
                        // both paths.
                        c.A3 = mem.ReadU32(c.V1 + 232);
                        if (Pgxp.CpuTracking) Lw(7, c.V1 + 232, c.A3);
                    } else {
                        c.A3 = mem.ReadU32(c.V1 + 232);
                        if (Pgxp.CpuTracking) Lw(7, c.V1 + 232, c.A3);
                        // NCLIP leaves its signed result in GTE register 24. XORing it with bit 31
                        // of [V1+232] combined with bit 29 of T0 lets either flag flip which
                        // winding is kept; only a result above zero after the flip survives.
                        Gte.Nclip();
                        c.T9 = Gte.Read(24);
                        if (Pgxp.CpuTracking) Mfc2(25, 24, c.T9);
                        {
                            uint temp_a3 = c.A3;
                            uint temp_a0 = c.A0;
                            c.A0 = temp_a3 ^ temp_a0;
                            if (Pgxp.CpuTracking) Bitwise(4, 7, 4, c.A0, temp_a3, temp_a0);
                        }
                        // A zero NCLIP result is culled whatever the flags say.
                        if (c.T9 == 0) {
                            {
                                uint temp_t9 = c.T9;
                                uint temp_a0 = c.A0;
                                c.T9 = temp_t9 ^ temp_a0;
                                if (Pgxp.CpuTracking) Bitwise(25, 25, 4, c.T9, temp_t9, temp_a0);
                            }
                            culled = true;
                        } else {
                            {
                                uint temp_t9 = c.T9;
                                uint temp_a0 = c.A0;
                                c.T9 = temp_t9 ^ temp_a0;
                                if (Pgxp.CpuTracking) Bitwise(25, 25, 4, c.T9, temp_t9, temp_a0);
                            }
                            if ((int)c.T9 <= 0) {
                                c.T9 = Gte.Read(12);
                                if (Pgxp.CpuTracking) Mfc2(25, 12, c.T9);
                                culled = true;
                            }
                        }
                    }
                    if (!culled) {
                        // Triangles that were not culled read their three screen points from GTE
                        // registers 12 to 14.
                        c.T9 = Gte.Read(12);
                        if (Pgxp.CpuTracking) Mfc2(25, 12, c.T9);
                        c.A0 = Gte.Read(13);
                        if (Pgxp.CpuTracking) Mfc2(4, 13, c.A0);
                        c.A1 = Gte.Read(14);
                        if (Pgxp.CpuTracking) Mfc2(5, 14, c.A1);
                        {
                            uint temp_t9 = c.T9;
                            uint temp_a0 = c.A0;
                            // A3 keeps only the bits that are set in all three screen words.
                            c.A3 = temp_t9 & temp_a0;
                            if (Pgxp.CpuTracking) Bitwise(7, 25, 4, c.A3, temp_t9, temp_a0);
                        }
                        {
                            uint temp_a3 = c.A3;
                            uint temp_a1 = c.A1;
                            c.A3 = temp_a3 & temp_a1;
                            if (Pgxp.CpuTracking) Bitwise(7, 7, 5, c.A3, temp_a3, temp_a1);
                        }
                        // AVSZ3 averages the three depths; its GTE register 24 result is what gets
                        // copied to V1+288 below.
                        Gte.Avsz3();
                        {
                            // Each screen word has the constant subtracted as a whole 32-bit
                            // value, so a borrow from the low half can reach the high half.
                            uint temp_t9 = c.T9;
                            uint temp_t8 = c.T8;
                            c.T9 = temp_t9 - temp_t8;
                            if (Pgxp.CpuTracking) Sub(25, 25, 24, c.T9, temp_t9, temp_t8);
                        }
                        {
                            uint temp_a0 = c.A0;
                            uint temp_t8 = c.T8;
                            c.A0 = temp_a0 - temp_t8;
                            if (Pgxp.CpuTracking) Sub(4, 4, 24, c.A0, temp_a0, temp_t8);
                        }
                        {
                            uint temp_a1 = c.A1;
                            uint temp_t8 = c.T8;
                            c.A1 = temp_a1 - temp_t8;
                            if (Pgxp.CpuTracking) Sub(5, 5, 24, c.A1, temp_a1, temp_t8);
                        }
                        {
                            // T8 = ~(d0 | d1 | d2) | A3, where d0 to d2 are the three differences.
                            // A bit of T8 is set when none of the differences has it, or when all
                            // three screen words have it.
                            uint temp_t9 = c.T9;
                            uint temp_a0 = c.A0;
                            c.T8 = temp_t9 | temp_a0;
                            if (Pgxp.CpuTracking) Bitwise(24, 25, 4, c.T8, temp_t9, temp_a0);
                        }
                        {
                            uint temp_t8 = c.T8;
                            uint temp_a1 = c.A1;
                            c.T8 = ~(temp_t8 | temp_a1);
                            if (Pgxp.CpuTracking) Bitwise(24, 24, 5, c.T8, temp_t8, temp_a1);
                        }
                        {
                            uint temp_t8 = c.T8;
                            uint temp_a3 = c.A3;
                            c.T8 = temp_t8 | temp_a3;
                            if (Pgxp.CpuTracking) Bitwise(24, 24, 7, c.T8, temp_t8, temp_a3);
                        }
                        // Bit 31 (upper half) set: the triangle is dropped without writing V1+288.
                        if ((int)c.T8 < 0) {
                            {
                                uint temp_t8 = c.T8;
                                c.T8 = c.T8 << 16;
                                if (Pgxp.CpuTracking) Sll(24, 24, 16, c.T8, temp_t8);
                            }
                        } else {
                            {
                                uint temp_t8 = c.T8;
                                c.T8 = c.T8 << 16;
                                // Shifting by 16 moves bit 15 (lower half) into the sign bit for
                                // the second check.
                                if (Pgxp.CpuTracking) Sll(24, 24, 16, c.T8, temp_t8);
                            }
                            // Bit 15 set: only the AVSZ3 result is stored to V1+288, and
                            // func_800403AC is not called.
                            if ((int)c.T8 < 0) {
                                {
                                    uint val24 = Gte.Read(24);
                                    mem.WriteU32(c.V1 + 288, val24);
                                    PgxpCpu.Swc2(24, c.V1 + 288, val24);
                                }
                            } else {
                                {
                                    uint val24 = Gte.Read(24);
                                    mem.WriteU32(c.V1 + 288, val24);
                                    PgxpCpu.Swc2(24, c.V1 + 288, val24);
                                }
                                // S7 is borrowed: it is loaded from V1+20 for func_800403AC and
                                // written back there afterwards, and the dispatch target is then
                                // restored from V1+24 for the next Dispatcher.Call. V0 comes from
                                // V1+304.
                                c.S7 = mem.ReadU32(c.V1 + 20);
                                if (Pgxp.CpuTracking) Lw(23, c.V1 + 20, c.S7);
                                c.V0 = mem.ReadU32(c.V1 + 304);
                                if (Pgxp.CpuTracking) Lw(2, c.V1 + 304, c.V0);
                                c.RA = 0x8003DDFCu;
                                if (Pgxp.CpuTracking) Const(31, c.RA);
                                func_800403AC(c, m);
                                mem.WriteU32(c.V1 + 20, c.S7);
                                if (Pgxp.CpuTracking) Sw(23, c.V1 + 20, c.S7);
                                c.S7 = mem.ReadU32(c.V1 + 24);
                                if (Pgxp.CpuTracking) Lw(23, c.V1 + 24, c.S7);
                            }
                        }
                    }
                    bool restart = false;
                    // Word loop, which reads words at S2 until one ends the run or carries a
                    // vertex. S2 always points just past the last word read.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.T0 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) Lw(8, c.S2, c.T0);
                        {
                            uint temp_s2 = c.S2;
                            c.S2 = c.S2 + 4u;
                            if (Pgxp.CpuTracking) Addi(18, 18, (short)4, c.S2, temp_s2);
                        }
                        // A negative word ends the run. T9 = word + 1 is what the outer loop
                        // tests, so 0xFFFFFFFF ends the stream, and any other negative word starts
                        // a new run with itself as the first word.
                        if ((int)c.T0 < 0) {
                            {
                                uint temp_t0 = c.T0;
                                c.T9 = c.T0 + 1u;
                                if (Pgxp.CpuTracking) Addi(25, 8, (short)1, c.T9, temp_t0);
                            }
                            restart = true;
                            break;
                        }
                        {
                            uint temp_t0 = c.T0;
                            c.T9 = c.T0 + 1u;
                            if (Pgxp.CpuTracking) Addi(25, 8, (short)1, c.T9, temp_t0);
                        }
                        {
                            uint temp_t0 = c.T0;
                            c.T9 = c.T0 >> 16;
                            if (Pgxp.CpuTracking) Srl(25, 8, 16, c.T9, temp_t0);
                        }
                        // A word with a nonzero upper half carries a vertex. It leaves the loop
                        // with bit 30 moved into A0's sign bit to choose fan or strip.
                        if (c.T9 != 0) {
                            {
                                uint temp_t0 = c.T0;
                                c.A0 = c.T0 << 1;
                                if (Pgxp.CpuTracking) Sll(4, 8, 1, c.A0, temp_t0);
                            }
                            break;
                        }
                        {
                            uint temp_t0 = c.T0;
                            c.A0 = c.T0 << 1;
                            if (Pgxp.CpuTracking) Sll(4, 8, 1, c.A0, temp_t0);
                        }
                        {
                            uint temp_t0 = c.T0;
                            // A word with a zero upper half reloads corner values. Bit 0 picks the
                            // table at V1+320 or at S6 for T6, at byte offset bits 9 to 15 times
                            // four; bit 1 does the same for T7 at bits 2 to 8. Example: 0x00000A07
                            // sets both bits, giving T6 = [V1+320+0x14] and T7 = [V1+320+0x04].
                            c.T9 = c.T0 << 31;
                            if (Pgxp.CpuTracking) Sll(25, 8, 31, c.T9, temp_t0);
                        }
                        {
                            uint temp_t0 = c.T0;
                            c.T8 = c.T0 >> 7;
                            if (Pgxp.CpuTracking) Srl(24, 8, 7, c.T8, temp_t0);
                        }
                        if ((int)c.T9 < 0) {
                            {
                                uint temp_t8 = c.T8;
                                c.T8 = c.T8 & 0x1FCu;
                                if (Pgxp.CpuTracking) Andi(24, 24, (ushort)508, c.T8, temp_t8);
                            }
                            {
                                uint temp_t8 = c.T8;
                                uint temp_v1 = c.V1;
                                c.T8 = temp_t8 + temp_v1;
                                if (Pgxp.CpuTracking) Add(24, 24, 3, c.T8, temp_t8, temp_v1);
                            }
                            c.T6 = mem.ReadU32(c.T8 + 320);
                            if (Pgxp.CpuTracking) Lw(14, c.T8 + 320, c.T6);
                        } else {
                            {
                                uint temp_t8 = c.T8;
                                c.T8 = c.T8 & 0x1FCu;
                                if (Pgxp.CpuTracking) Andi(24, 24, (ushort)508, c.T8, temp_t8);
                            }
                            {
                                uint temp_t8 = c.T8;
                                uint temp_s6 = c.S6;
                                c.T8 = temp_t8 + temp_s6;
                                if (Pgxp.CpuTracking) Add(24, 24, 22, c.T8, temp_t8, temp_s6);
                            }
                            c.T6 = mem.ReadU32(c.T8);
                            if (Pgxp.CpuTracking) Lw(14, c.T8, c.T6);
                        }
                        {
                            uint temp_t0 = c.T0;
                            c.T9 = c.T0 << 30;
                            if (Pgxp.CpuTracking) Sll(25, 8, 30, c.T9, temp_t0);
                        }
                        if ((int)c.T9 < 0) {
                            {
                                uint temp_t0 = c.T0;
                                c.T8 = c.T0 & 0x1FCu;
                                if (Pgxp.CpuTracking) Andi(24, 8, (ushort)508, c.T8, temp_t0);
                            }
                            {
                                uint temp_t8 = c.T8;
                                uint temp_v1 = c.V1;
                                c.T8 = temp_t8 + temp_v1;
                                if (Pgxp.CpuTracking) Add(24, 24, 3, c.T8, temp_t8, temp_v1);
                            }
                            c.T7 = mem.ReadU32(c.T8 + 320);
                            if (Pgxp.CpuTracking) Lw(15, c.T8 + 320, c.T7);
                        } else {
                            {
                                uint temp_t0 = c.T0;
                                c.T8 = c.T0 & 0x1FCu;
                                if (Pgxp.CpuTracking) Andi(24, 8, (ushort)508, c.T8, temp_t0);
                            }
                            {
                                uint temp_t8 = c.T8;
                                uint temp_s6 = c.S6;
                                c.T8 = temp_t8 + temp_s6;
                                if (Pgxp.CpuTracking) Add(24, 24, 22, c.T8, temp_t8, temp_s6);
                            }
                            c.T7 = mem.ReadU32(c.T8);
                            if (Pgxp.CpuTracking) Lw(15, c.T8, c.T7);
                        }
                        // T5 is set equal to the newly loaded T6, so after such a word the first
                        // two corner values match.
                        c.T5 = c.T6;
                        if (Pgxp.CpuTracking) Move(13, 14, c.T5);
                    }
                    if (restart) {
                        break;
                    }
                    // Bit 30 set (fan): the first screen point (GTE register 12) and its depth
                    // (register 17) are copied into FIFO places 13 and 18. After RTPS shifts the
                    // FIFO, the first point is still in register 12, while slot 1 in memory and T5
                    // stay unchanged.
                    if ((int)c.A0 < 0) {
                        c.A0 = Gte.Read(12);
                        if (Pgxp.CpuTracking) Mfc2(4, 12, c.A0);
                        c.A1 = Gte.Read(17);
                        if (Pgxp.CpuTracking) Mfc2(5, 17, c.A1);
                        Gte.Write(13, c.A0);
                        if (Pgxp.CpuTracking) Mtc2(13, 4, c.A0);
                        Gte.Write(18, c.A1);
                        if (Pgxp.CpuTracking) Mtc2(18, 5, c.A1);
                        c.T6 = c.T5;
                        if (Pgxp.CpuTracking) Move(14, 13, c.T6);
                    } else {
                        c.A0 = mem.ReadU32(c.V1 + 140);
                        if (Pgxp.CpuTracking) Lw(4, c.V1 + 140, c.A0);
                        c.A1 = mem.ReadU32(c.V1 + 144);
                        if (Pgxp.CpuTracking) Lw(5, c.V1 + 144, c.A1);
                        mem.WriteU32(c.V1 + 112, c.A0);
                        if (Pgxp.CpuTracking) Sw(4, c.V1 + 112, c.A0);
                        c.A0 = mem.ReadU32(c.V1 + 156);
                        if (Pgxp.CpuTracking) Lw(4, c.V1 + 156, c.A0);
                        mem.WriteU32(c.V1 + 116, c.A1);
                        if (Pgxp.CpuTracking) Sw(5, c.V1 + 116, c.A1);
                        mem.WriteU32(c.V1 + 128, c.A0);
                        if (Pgxp.CpuTracking) Sw(4, c.V1 + 128, c.A0);
                    }
                    // In both cases slot 3 moves into slot 2, so the new vertex can fill slot 3.
                    c.A0 = mem.ReadU32(c.V1 + 168);
                    if (Pgxp.CpuTracking) Lw(4, c.V1 + 168, c.A0);
                    c.A1 = mem.ReadU32(c.V1 + 172);
                    if (Pgxp.CpuTracking) Lw(5, c.V1 + 172, c.A1);
                    mem.WriteU32(c.V1 + 140, c.A0);
                    if (Pgxp.CpuTracking) Sw(4, c.V1 + 140, c.A0);
                    c.A0 = mem.ReadU32(c.V1 + 184);
                    if (Pgxp.CpuTracking) Lw(4, c.V1 + 184, c.A0);
                    mem.WriteU32(c.V1 + 144, c.A1);
                    if (Pgxp.CpuTracking) Sw(5, c.V1 + 144, c.A1);
                    mem.WriteU32(c.V1 + 156, c.A0);
                    if (Pgxp.CpuTracking) Sw(4, c.V1 + 156, c.A0);
                    // Corner values rotate with the vertices: T5 takes T6, T6 takes T7, and T7
                    // takes the A0 result of the fetch below. In the fan case T6 was first set to
                    // T5, so T5 keeps its value.
                    c.T5 = c.T6;
                    if (Pgxp.CpuTracking) Move(13, 14, c.T5);
                    c.RA = 0x8003DEC4u;
                    // Fetches the next vertex, with T0 still holding the word that carried it.
                    Dispatcher.Call(c, m, c.S7);
                    Gte.Write(0, c.T9);
                    if (Pgxp.CpuTracking) Mtc2(0, 25, c.T9);
                    Gte.Write(1, c.T8);
                    if (Pgxp.CpuTracking) Mtc2(1, 24, c.T8);
                    c.T6 = c.T7;
                    if (Pgxp.CpuTracking) Move(14, 15, c.T6);
                    c.T7 = c.A0;
                    if (Pgxp.CpuTracking) Move(15, 4, c.T7);
                    // RTPS transforms only the new vertex and pushes its screen point into GTE
                    // register 14, so registers 12 to 14 again describe one triangle for the next
                    // pass.
                    Gte.Rtps(12, false);
                    mem.WriteU32(c.V1 + 168, c.T9);
                    if (Pgxp.CpuTracking) Sw(25, c.V1 + 168, c.T9);
                    mem.WriteU32(c.V1 + 172, c.T8);
                    if (Pgxp.CpuTracking) Sw(24, c.V1 + 172, c.T8);
                    c.T8 = mem.ReadU32(c.V1 + 292);
                    if (Pgxp.CpuTracking) Lw(24, c.V1 + 292, c.T8);
                    {
                        uint temp_t9 = c.T9;
                        c.T9 = (uint)((int)c.T9 >> 16);
                        if (Pgxp.CpuTracking) Sra(25, 25, 16, c.T9, temp_t9);
                    }
                    {
                        uint temp_t8 = c.T8;
                        uint temp_t9_2 = c.T9;
                        c.T9 = temp_t8 - temp_t9_2;
                        if (Pgxp.CpuTracking) Sub(25, 24, 25, c.T9, temp_t8, temp_t9_2);
                    }
                    // The triangle loop repeats with T0 still set to the vertex word, so that
                    // word's bits 0 to 8, 28 and 29 choose the record and facing test for the new
                    // triangle.
                    mem.WriteU32(c.V1 + 184, c.T9);
                    if (Pgxp.CpuTracking) Sw(25, c.V1 + 184, c.T9);
                }
            }
        }
    }
}
