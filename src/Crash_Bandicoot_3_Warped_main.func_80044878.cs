/*
 * Builds one packet at the write cursor S7 and pushes it onto a linked list whose head slot is
 * chosen from FP. A flag byte picks the packet's shape. The byte is read at T7 plus an index built
 * from S0+T0 and S1+T1; when T7 is zero, no byte is read and the four-corner shape is used. With
 * bit 7 set, BuildTriangle_80044878 writes a ten-word packet and leaves its head slot in V0; bytes
 * from 32 to 127 (and every T7 == 0 call) get a thirteen-word packet built here. When every corner
 * word the shape needs is zero, no packet is written and interrupts are polled instead. Every
 * register change is mirrored to PgxpCpu under Pgxp.CpuTracking, with MIPS register numbers (24 is
 * T8, 25 is T9, 23 is S7).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    // Function: func_80044878
    // VRAM: 0x80044878
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80044878(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // With T7 zero there is no table to index, so control goes straight to the four-corner
        // path, which still makes its own all-zero test.
        if (c.T7 == 0)
        {
            {
                // Each block copies its operands into _pa/_pb before the write, so PGXP sees the
                // old values even when the destination is also a source.
                var _pa = c.S0; var _pb = c.T0;
                c.T8 = c.S0 + c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 8, c.T8, _pa, _pb);
            }
        }
        else
        {
            {
                var _pa = c.S0; var _pb = c.T0;
                c.T8 = c.S0 + c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 16, 8, c.T8, _pa, _pb);
            }

            {
                var _pa = c.S1; var _pb = c.T1;
                c.T9 = c.S1 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 17, 9, c.T9, _pa, _pb);
            }

            {
                var _p = c.T8;
                // Keeps only the low byte of S0+T0; the next mask keeps only bits 8 to 15 of
                // S1+T1, so the two sums fill disjoint bytes of a 16-bit index.
                c.T8 = c.T8 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 255, c.T8, _p);
            }

            {
                var _p = c.T9;
                c.T9 = c.T9 & 65280;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 65280, c.T9, _p);
            }

            {
                var _p = 0u;
                // A2 is loaded with 0xFF00 only for the comparison below; the quad path overwrites
                // it before any other use.
                c.A2 = 65280;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65280, c.A2, _p);
            }

            // Example: sums 0x1234 and 0x5678 give 0x34 and 0x5600, so the index is 0x5634. If the
            // high part equals exactly 0xFF00, the OR is masked back to the low byte, so 0x34 |
            // 0xFF00 becomes 0x34.
            if (c.A2 != c.T9)
            {
                {
                    var _pa = c.T8; var _pb = c.T9;
                    c.T8 = c.T8 | c.T9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _pa, _pb);
                }
            }
            else
            {
                {
                    var _pa = c.T8; var _pb = c.T9;
                    c.T8 = c.T8 | c.T9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _pa, _pb);
                }

                {
                    var _p = c.T8;
                    c.T8 = c.T8 & 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 255, c.T8, _p);
                }
            }

            {
                var _pa = c.T8; var _pb = c.T7;
                c.T8 = c.T8 + c.T7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 15, c.T8, _pa, _pb);
            }

            // ReadU8 zero-extends, so the shift below moves the byte's bit 7 into the sign bit and
            // nothing else.
            c.T8 = mem.ReadU8(c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);

            {
                var _pt = c.T8;
                c.T9 = c.T8 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 24, 24, c.T9, _pt);
            }

            // Bit 7 set selects the three-corner packet. Example: 0xC5 takes this branch, while
            // 0x45 does not.
            if ((int)c.T9 < 0)
            {
                // BuildTriangle_80044878 tests bits 6 and 5 of this copy of the byte to choose
                // which three corners it uses.
                c.T9 = c.T8;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(25, 24, c.T9); }

                // False means the chosen corners were all zero and nothing was written at S7. That
                // exit polls interrupts, as every exit that emits no packet does.
                if (!BuildTriangle_80044878(c, mem))
                {
                    Interrupts.Poll(c, m);
                    return;
                }

                // V0 is the head slot computed inside BuildTriangle_80044878. The list head lives
                // at V0+32 and is read before the packet is linked.
                c.T8 = mem.ReadU32(c.V0 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32, c.T8);

                {
                    var _pt = c.S7;
                    c.A1 = c.S7 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, _pt);
                }

                // 0x09000000 is 9 << 24. The top byte of the header is the count of words that
                // follow it: offsets 4 through 36 in BuildTriangle_80044878.
                c.T9 = 150994944;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);

                {
                    var _pa = c.T8; var _pb = c.T9;
                    c.T8 = c.T8 | c.T9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _pa, _pb);
                }

                // The header takes the old head as its low 24 bits, so the new packet points at
                // whatever was first in the list.
                mem.WriteU32(c.S7, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);

                {
                    var _pt = c.A1;
                    // Shifting S7 left then right by 8 clears its top byte. The head slot then
                    // stores only the low 24 bits of the packet address.
                    c.A1 = c.A1 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _pt);
                }

                mem.WriteU32(c.V0 + 32, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32, c.A1);

                {
                    var _pt = c.S7;
                    // Moves the cursor past the 40-byte packet (header plus nine words), so the
                    // next call writes after it.
                    c.S7 = c.S7 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 40, c.S7, _pt);
                }
                return;
            }

            c.T9 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 24, c.T9);
            {
                var _pt = c.T8;
                // Bytes 0 to 31 shift to zero here and emit nothing. Example: 0x1F >> 5 is 0, but
                // 0x45 >> 5 is 2, which falls through to the four-corner path.
                c.T8 = c.T8 >> 5;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 5, c.T8, _pt);
            }

            if (c.T8 == 0)
            {
                // This load leaves A2 holding [V1+916], as the packet paths do. CpuContext
                // registers stay visible after return, so the read is part of this exit's state.
                c.A2 = mem.ReadU32(c.V1 + 916);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 916, c.A2); }
                Interrupts.Poll(c, m);
                return;
            }
        }

        // The four-corner packet needs S2, S3, S4 and [V1+916]. It is dropped only when all four
        // are zero.
        c.A2 = mem.ReadU32(c.V1 + 916);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
        {
            var _pa = c.S2; var _pb = c.S3;
            c.T8 = c.S2 | c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _pa, _pb);
        }

        {
            var _pa = c.T8; var _pb = c.S4;
            c.T8 = c.T8 | c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, _pa, _pb);
        }

        {
            var _pa = c.T8; var _pb = c.A2;
            c.T8 = c.T8 | c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _pa, _pb);
        }

        if (c.T8 == 0)
        {
            // T8 is left holding [V1+880] on this early exit, matching the register state the
            // packet path would begin with.
            c.T8 = mem.ReadU32(c.V1 + 880);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 880, c.T8); }
            Interrupts.Poll(c, m);
            return;
        }

        c.T8 = mem.ReadU32(c.V1 + 880);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
        c.T9 = mem.ReadU32(c.V1 + 884);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 884, c.T9);
        c.A0 = mem.ReadU32(c.V1 + 888);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 888, c.A0);
        // The GTE register 24 value, shifted right by 15 and subtracted from A1, picks the list
        // head; A1 is read here before it is reused for the link.
        c.V0 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
        c.A3 = mem.ReadU32(c.V1 + 912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);

        {
            var _pt = c.V0;
            c.V0 = c.V0 >> 15;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _pt);
        }

        {
            var _pa = c.A1; var _pb = c.V0;
            c.V0 = c.A1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _pa, _pb);
        }

        // A negative difference is clamped to 0. The shift in the else branch is overwritten right
        // after, so only the non-negative case keeps it.
        if ((int)c.V0 >= 0)
        {
            {
                var _pt = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
            }
        }
        else
        {
            {
                var _pt = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
            }

            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        {
            var _pt = c.V0;
            c.A2 = c.V0 - 8188;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _pt);
        }

        // The slot offset is capped at 8188, which is 4 × 2047. Example: A1 = 600 and register 24
        // = 0xA00000 give 600 − 320 = 280, so V0 = FP + 1120. A1 = 5000 gives 4680 × 4 = 18720,
        // capped to FP + 8188. A1 = 300 gives −20, so V0 = FP.
        if ((int)c.A2 <= 0)
        {
            {
                var _pa = c.V0; var _pb = c.FP;
                c.V0 = c.V0 + c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
            }
        }
        else
        {
            {
                var _pa = c.V0; var _pb = c.FP;
                c.V0 = c.V0 + c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
            }

            {
                var _pt = c.FP;
                c.V0 = c.FP + 8188;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _pt);
            }
        }

        // 0x3E000000 is ORed into S2 to set the top byte of the first packet word. S2 keeps this
        // change after return.
        c.A2 = 1040187392;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

        {
            var _pa = c.A2; var _pb = c.S2;
            c.S2 = c.A2 | c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _pa, _pb);
        }

        // Layout: +4 S2 with command byte, +8 [V1+912], +12 [V1+880], +16 S3, +20 GTE 12, +24
        // [V1+884], +28 S4, +32 GTE 13, +36 [V1+888], +40 [V1+916], +44 GTE 14, +48 upper half of
        // [V1+888].
        mem.WriteU32(c.S7 + 4, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
        mem.WriteU32(c.S7 + 8, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
        mem.WriteU32(c.S7 + 12, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
        mem.WriteU32(c.S7 + 16, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 16, c.S3);
        var _gte_12 = Gte.Read(12);
        mem.WriteU32(c.S7 + 20, _gte_12);
        // The Swc2 tracking calls run whether or not Pgxp.CpuTracking is set.
        PgxpCpu.Swc2(12, c.S7 + 20, _gte_12);
        mem.WriteU32(c.S7 + 24, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
        mem.WriteU32(c.S7 + 28, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 28, c.S4);
        var _gte_13 = Gte.Read(13);
        mem.WriteU32(c.S7 + 32, _gte_13);
        PgxpCpu.Swc2(13, c.S7 + 32, _gte_13);
        // A2 was reused for the clamp and the command word, so [V1+916] is read again before being
        // stored at +40.
        c.A2 = mem.ReadU32(c.V1 + 916);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
        mem.WriteU32(c.S7 + 36, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
        mem.WriteU32(c.S7 + 40, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 40, c.A2);
        var _gte_14 = Gte.Read(14);
        mem.WriteU32(c.S7 + 44, _gte_14);
        PgxpCpu.Swc2(14, c.S7 + 44, _gte_14);

        {
            var _pt = c.A0;
            // A logical shift, so +48 receives the upper 16 bits of [V1+888] with the upper half
            // zeroed.
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _pt);
        }

        mem.WriteU32(c.S7 + 48, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 48, c.A0);
        c.T8 = mem.ReadU32(c.V0 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 32, c.T8);

        {
            var _pt = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, 8, c.A1, _pt);
        }

        // 0x0C000000 is 12 << 24, matching the twelve words at offsets 4 through 48.
        c.T9 = 201326592;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);

        {
            var _pa = c.T8; var _pb = c.T9;
            c.T8 = c.T8 | c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _pa, _pb);
        }

        mem.WriteU32(c.S7, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7, c.T8);

        {
            var _pt = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _pt);
        }

        // Same list push as the three-corner exit: the packet takes the old head, and the slot at
        // V0+32 takes the low 24 bits of S7.
        mem.WriteU32(c.V0 + 32, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 32, c.A1);

        {
            var _pt = c.S7;
            // Advances past the 52-byte packet (header plus twelve words).
            c.S7 = c.S7 + 52;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 52, c.S7, _pt);
        }
    }

    // Fills the body of a three-corner packet at S7; false when the chosen corners are all empty.
    private static bool BuildTriangle_80044878(CpuContext c, PSMemory mem)
    {
        {
            var _pt = c.T9;
            // Expects the flag byte in T9. Shifting left by 25 puts bit 6 in the sign bit, and a
            // later shift by 1 exposes bit 5. The four combinations of these bits choose different
            // corner sets, and each path writes the same nine words at offsets 4 through 36.
            c.T9 = c.T9 << 25;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 25, c.T9, _pt);
        }

        if ((int)c.T9 >= 0)
        {
            {
                var _pt = c.T9;
                c.T9 = c.T9 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _pt);
            }

            // Bits 6 and 5 both clear: the corners are S3, S4 and [V1+916], and S2 is not read at
            // all.
            if ((int)c.T9 >= 0)
            {
                c.A2 = mem.ReadU32(c.V1 + 916);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);

                {
                    var _pa = c.S3; var _pb = c.S4;
                    c.T8 = c.S3 | c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 19, 20, c.T8, _pa, _pb);
                }

                {
                    var _pa = c.T8; var _pb = c.A2;
                    c.T8 = c.T8 | c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _pa, _pb);
                }

                if (c.T8 == 0)
                {
                    // The value is left in T8 as this exit's register state, even though no packet
                    // follows.
                    c.T8 = (uint)(short)mem.ReadU16(c.V1 + 882);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 882, c.T8);
                    return false;
                }

                // Packs two halves into one word: the half at V1+882 goes high and the half at
                // V1+884 goes low. Sign extension from the first read is shifted out, and the
                // second read is zero-extended, so the OR does not smear. Example: 0x1234 and
                // 0x5678 give 0x12345678.
                c.T8 = (uint)(short)mem.ReadU16(c.V1 + 882);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 882, c.T8);
                c.T9 = mem.ReadU16(c.V1 + 884);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 884, c.T9);

                {
                    var _pt = c.T8;
                    c.T8 = c.T8 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, _pt);
                }

                {
                    var _pa = c.T8; var _pb = c.T9;
                    c.T8 = c.T8 | c.T9;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, _pa, _pb);
                }

                // Builds the second word from the halves at V1+886 (high) and V1+888 (low), the
                // same way as above.
                c.T9 = (uint)(short)mem.ReadU16(c.V1 + 886);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 886, c.T9);
                c.A0 = mem.ReadU16(c.V1 + 888);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 888, c.A0);

                {
                    var _pt = c.T9;
                    c.T9 = c.T9 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _pt);
                }

                {
                    var _pa = c.T9; var _pb = c.A0;
                    c.T9 = c.T9 | c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _pa, _pb);
                }

                // Computes the same clamped head slot FP + [0..8188] as the caller's four-corner
                // path, and leaves it in V0 for the caller's link step.
                c.V0 = Gte.Read(24);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
                // Only the half at V1+890 is stored at +36. The other paths either store the whole
                // word at V1+888 or its upper half.
                c.A0 = mem.ReadU16(c.V1 + 890);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 890, c.A0);

                {
                    var _pt = c.V0;
                    c.V0 = c.V0 >> 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _pt);
                }

                {
                    var _pa = c.A1; var _pb = c.V0;
                    c.V0 = c.A1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _pa, _pb);
                }

                if ((int)c.V0 >= 0)
                {
                    {
                        var _pt = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
                    }
                }
                else
                {
                    {
                        var _pt = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
                    }

                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                {
                    var _pt = c.V0;
                    c.A2 = c.V0 - 8188;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _pt);
                }

                if ((int)c.A2 <= 0)
                {
                    {
                        var _pa = c.V0; var _pb = c.FP;
                        c.V0 = c.V0 + c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
                    }
                }
                else
                {
                    {
                        var _pa = c.V0; var _pb = c.FP;
                        c.V0 = c.V0 + c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
                    }

                    {
                        var _pt = c.FP;
                        c.V0 = c.FP + 8188;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _pt);
                    }
                }

                // 0x36000000 is the command byte for every three-corner path.
                c.A2 = 905969664;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

                {
                    var _pa = c.A2; var _pb = c.S3;
                    // This path ORs the command byte into S3, not S2, and writes the result to S2.
                    // The first corner stored is therefore S3, and S2's old value is replaced.
                    c.S2 = c.A2 | c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 19, c.S2, _pa, _pb);
                }

                // Layout: +4 S3 with command byte, +8 GTE 12, +12 packed 882/884, +16 S4, +20 GTE
                // 13, +24 packed 886/888, +28 [V1+916], +32 GTE 14, +36 half at V1+890.
                mem.WriteU32(c.S7 + 4, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
                var _gte_12a = Gte.Read(12);
                mem.WriteU32(c.S7 + 8, _gte_12a);
                PgxpCpu.Swc2(12, c.S7 + 8, _gte_12a);
                mem.WriteU32(c.S7 + 12, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
                mem.WriteU32(c.S7 + 16, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 16, c.S4);
                var _gte_13a = Gte.Read(13);
                mem.WriteU32(c.S7 + 20, _gte_13a);
                PgxpCpu.Swc2(13, c.S7 + 20, _gte_13a);
                c.A2 = mem.ReadU32(c.V1 + 916);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
                mem.WriteU32(c.S7 + 24, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
                mem.WriteU32(c.S7 + 28, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 28, c.A2);
                var _gte_14a = Gte.Read(14);
                mem.WriteU32(c.S7 + 32, _gte_14a);
                PgxpCpu.Swc2(14, c.S7 + 32, _gte_14a);
                mem.WriteU32(c.S7 + 36, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
                // True tells the caller to write the nine-word header at S7, link it at V0+32 and
                // advance S7 by 40.
                return true;
            }

            // Bit 6 clear and bit 5 set: the corners are S2, S3 and [V1+916], and S4 is ignored.
            c.A2 = mem.ReadU32(c.V1 + 916);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);

            {
                var _pa = c.S2; var _pb = c.S3;
                c.T8 = c.S2 | c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _pa, _pb);
            }

            {
                var _pa = c.T8; var _pb = c.A2;
                c.T8 = c.T8 | c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 6, c.T8, _pa, _pb);
            }

            // All three corner words zero means no packet. T8 still gets [V1+880], as on the other
            // exits.
            if (c.T8 == 0)
            {
                c.T8 = mem.ReadU32(c.V1 + 880);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
                return false;
            }

            c.T8 = mem.ReadU32(c.V1 + 880);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
            c.T9 = mem.ReadU32(c.V1 + 884);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 884, c.T9);
            c.A0 = mem.ReadU32(c.V1 + 888);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 888, c.A0);
            c.V0 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = mem.ReadU32(c.V1 + 912);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);

            {
                var _pt = c.V0;
                c.V0 = c.V0 >> 15;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _pt);
            }

            {
                var _pa = c.A1; var _pb = c.V0;
                c.V0 = c.A1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _pa, _pb);
            }

            if ((int)c.V0 >= 0)
            {
                {
                    var _pt = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
                }
            }
            else
            {
                {
                    var _pt = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
                }

                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            {
                var _pt = c.V0;
                c.A2 = c.V0 - 8188;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _pt);
            }

            if ((int)c.A2 <= 0)
            {
                {
                    var _pa = c.V0; var _pb = c.FP;
                    c.V0 = c.V0 + c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
                }
            }
            else
            {
                {
                    var _pa = c.V0; var _pb = c.FP;
                    c.V0 = c.V0 + c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
                }

                {
                    var _pt = c.FP;
                    c.V0 = c.FP + 8188;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _pt);
                }
            }

            c.A2 = 905969664;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

            {
                var _pa = c.A2; var _pb = c.S2;
                c.S2 = c.A2 | c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _pa, _pb);
            }

            // Layout: +4 S2 with command byte, +8 [V1+912], +12 [V1+880], +16 S3, +20 GTE 12, +24
            // [V1+884], +28 [V1+916], +32 GTE 14, +36 upper half of [V1+888]. GTE 13 is skipped
            // because the S4 corner is not used.
            mem.WriteU32(c.S7 + 4, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
            mem.WriteU32(c.S7 + 8, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            mem.WriteU32(c.S7 + 12, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            mem.WriteU32(c.S7 + 16, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 16, c.S3);
            var _gte_12b = Gte.Read(12);
            mem.WriteU32(c.S7 + 20, _gte_12b);
            PgxpCpu.Swc2(12, c.S7 + 20, _gte_12b);
            // A2 held the clamp result and the command word, so [V1+916] is read again before
            // being stored at +28.
            c.A2 = mem.ReadU32(c.V1 + 916);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
            mem.WriteU32(c.S7 + 24, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            mem.WriteU32(c.S7 + 28, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 28, c.A2);
            var _gte_14b = Gte.Read(14);
            mem.WriteU32(c.S7 + 32, _gte_14b);
            PgxpCpu.Swc2(14, c.S7 + 32, _gte_14b);

            {
                var _pt = c.A0;
                c.A0 = c.A0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, _pt);
            }

            mem.WriteU32(c.S7 + 36, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            // The caller relies on V0 from the clamp above and on S7 still pointing at this
            // packet.
            return true;
        }

        {
            var _pt = c.T9;
            // Reached only with bit 6 set. Shifting by 1 more puts bit 5 in the sign bit.
            c.T9 = c.T9 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _pt);
        }

        // Bit 6 set and bit 5 clear: the corners are S2, S3 and S4, and [V1+916] is neither tested
        // nor stored. Example: byte 0xC5 comes here.
        if ((int)c.T9 >= 0)
        {
            {
                var _pa = c.S2; var _pb = c.S3;
                c.T8 = c.S2 | c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _pa, _pb);
            }

            {
                var _pa = c.T8; var _pb = c.S4;
                c.T8 = c.T8 | c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 20, c.T8, _pa, _pb);
            }

            if (c.T8 == 0)
            {
                c.T8 = mem.ReadU32(c.V1 + 880);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
                return false;
            }

            // The same word loads as the four-corner path. Here the whole [V1+888] word is stored
            // at +36 unshifted.
            c.T8 = mem.ReadU32(c.V1 + 880);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);
            c.T9 = mem.ReadU32(c.V1 + 884);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 884, c.T9);
            c.A0 = mem.ReadU32(c.V1 + 888);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 888, c.A0);
            c.V0 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
            c.A3 = mem.ReadU32(c.V1 + 912);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);

            {
                var _pt = c.V0;
                c.V0 = c.V0 >> 15;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _pt);
            }

            {
                var _pa = c.A1; var _pb = c.V0;
                c.V0 = c.A1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _pa, _pb);
            }

            if ((int)c.V0 >= 0)
            {
                {
                    var _pt = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
                }
            }
            else
            {
                {
                    var _pt = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
                }

                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            {
                var _pt = c.V0;
                c.A2 = c.V0 - 8188;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _pt);
            }

            if ((int)c.A2 <= 0)
            {
                {
                    var _pa = c.V0; var _pb = c.FP;
                    c.V0 = c.V0 + c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
                }
            }
            else
            {
                {
                    var _pa = c.V0; var _pb = c.FP;
                    c.V0 = c.V0 + c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
                }

                {
                    var _pt = c.FP;
                    c.V0 = c.FP + 8188;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _pt);
                }
            }

            c.A2 = 905969664;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

            {
                var _pa = c.A2; var _pb = c.S2;
                c.S2 = c.A2 | c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _pa, _pb);
            }

            // Layout: +4 S2 with command byte, +8 [V1+912], +12 [V1+880], +16 S3, +20 GTE 12, +24
            // [V1+884], +28 S4, +32 GTE 13, +36 [V1+888].
            mem.WriteU32(c.S7 + 4, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
            mem.WriteU32(c.S7 + 8, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            mem.WriteU32(c.S7 + 12, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            mem.WriteU32(c.S7 + 16, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 16, c.S3);
            var _gte_12c = Gte.Read(12);
            mem.WriteU32(c.S7 + 20, _gte_12c);
            PgxpCpu.Swc2(12, c.S7 + 20, _gte_12c);
            mem.WriteU32(c.S7 + 24, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            mem.WriteU32(c.S7 + 28, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 28, c.S4);
            var _gte_13c = Gte.Read(13);
            mem.WriteU32(c.S7 + 32, _gte_13c);
            PgxpCpu.Swc2(13, c.S7 + 32, _gte_13c);
            mem.WriteU32(c.S7 + 36, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            return true;
        }

        {
            var _pa = c.S2; var _pb = c.S3;
            c.T8 = c.S2 | c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 18, 19, c.T8, _pa, _pb);
        }

        // With bits 6 and 5 both set, the triangle uses corners S2, S4 and [V1+916], with screen
        // words from GTE registers 13 and 14. The empty test ORs the S2 | S3 above with [V1+916];
        // it reads T8 before the load from V1+880 replaces it.
        c.A2 = mem.ReadU32(c.V1 + 916);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);

        {
            var _pa = c.T8; var _pb = c.A2;
            c.T9 = c.T8 | c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 24, 6, c.T9, _pa, _pb);
        }

        // The load sits between the test value and the branch. T8 therefore holds [V1+880] on both
        // the empty exit and the packet path.
        c.T8 = mem.ReadU32(c.V1 + 880);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 880, c.T8);

        if (c.T9 == 0)
        {
            // On the empty exit, T9 is left holding the sign-extended half at V1+886.
            c.T9 = (uint)(short)mem.ReadU16(c.V1 + 886);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 886, c.T9);
            return false;
        }

        // Builds the +24 word from the halves at V1+886 (high) and V1+888 (low). The unsigned
        // second read keeps the high half intact.
        c.T9 = (uint)(short)mem.ReadU16(c.V1 + 886);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 886, c.T9);
        c.A0 = mem.ReadU16(c.V1 + 888);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 888, c.A0);

        {
            var _pt = c.T9;
            c.T9 = c.T9 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _pt);
        }

        {
            var _pa = c.T9; var _pb = c.A0;
            c.T9 = c.T9 | c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _pa, _pb);
        }

        c.A0 = mem.ReadU16(c.V1 + 890);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 890, c.A0);
        c.V0 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 24, c.V0);
        c.A3 = mem.ReadU32(c.V1 + 912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 912, c.A3);

        {
            var _pt = c.V0;
            c.V0 = c.V0 >> 15;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 15, c.V0, _pt);
        }

        {
            var _pa = c.A1; var _pb = c.V0;
            c.V0 = c.A1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _pa, _pb);
        }

        if ((int)c.V0 >= 0)
        {
            {
                var _pt = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
            }
        }
        else
        {
            {
                var _pt = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pt);
            }

            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        {
            var _pt = c.V0;
            c.A2 = c.V0 - 8188;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8188, c.A2, _pt);
        }

        if ((int)c.A2 <= 0)
        {
            {
                var _pa = c.V0; var _pb = c.FP;
                c.V0 = c.V0 + c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
            }
        }
        else
        {
            {
                var _pa = c.V0; var _pb = c.FP;
                c.V0 = c.V0 + c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, _pa, _pb);
            }

            {
                var _pt = c.FP;
                c.V0 = c.FP + 8188;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 8188, c.V0, _pt);
            }
        }

        // S2 picks up the command byte here even though S3 was only part of the empty test, so S2
        // is the first corner stored.
        c.A2 = 905969664;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

        {
            var _pa = c.A2; var _pb = c.S2;
            c.S2 = c.A2 | c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 6, 18, c.S2, _pa, _pb);
        }

        // Layout: +4 S2 with command byte, +8 [V1+912], +12 [V1+880], +16 S4, +20 GTE 13, +24
        // packed 886/888, +28 [V1+916], +32 GTE 14, +36 half at V1+890. GTE 12 is not stored on
        // this path.
        mem.WriteU32(c.S7 + 4, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
        mem.WriteU32(c.S7 + 8, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S7 + 8, c.A3);
        mem.WriteU32(c.S7 + 12, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 12, c.T8);
        mem.WriteU32(c.S7 + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S7 + 16, c.S4);
        var _gte_13d = Gte.Read(13);
        mem.WriteU32(c.S7 + 20, _gte_13d);
        PgxpCpu.Swc2(13, c.S7 + 20, _gte_13d);
        c.A2 = mem.ReadU32(c.V1 + 916);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 916, c.A2);
        mem.WriteU32(c.S7 + 24, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.S7 + 24, c.T9);
        mem.WriteU32(c.S7 + 28, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S7 + 28, c.A2);
        var _gte_14d = Gte.Read(14);
        mem.WriteU32(c.S7 + 32, _gte_14d);
        PgxpCpu.Swc2(14, c.S7 + 32, _gte_14d);
        mem.WriteU32(c.S7 + 36, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 36, c.A0);
        // As on the other paths, the caller finishes the header and list link using V0 and S7.
        return true;
    }
}
