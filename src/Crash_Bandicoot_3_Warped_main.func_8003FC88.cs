/*
 * Walks a stream of 32-bit command words at S2 and draws triangles from it through the GTE. Each
 * triangle is projected twice: once as given, and once with each vertex's Y half replaced by a
 * word at V1+312 minus that Y. For every triangle that passes a facing test and a bounds test in
 * either projection, func_800403AC is called with a record address in A2. Vertex data comes from a
 * callback whose address is in S7; it is called through Dispatcher with the vertex word in T0 and
 * leaves XY in T9, Z in T8 and a further word in A0. V1 points to a work area shared with the
 * callback and func_800403AC. In that area, offsets 64-84 hold the screen results of whichever
 * projection is not in the GTE, and 112-184 hold three vertex slots 28 bytes apart. A word with
 * bit 31 set starts a new three-vertex strip (0xFFFFFFFF ends the stream), a word with a nonzero
 * upper half adds one vertex, and a word with a zero upper half reloads T5-T7 from tables.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main 
    {
        /// <summary>
        /// Expects S2 to point at the command stream, S7 to hold the vertex callback, V1 the work
        /// area, S0 the index-chain table, S1 the base of 12-byte records and S6 one of two word
        /// tables. T9 must hold the first command word plus one on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003FC88(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory; the checked
            // ReadU32/WriteU32/ReadU16 calls below need PSMemory.
            PSMemory mem = (PSMemory)m;
            // Scratch copies of operands so the PGXP calls can see the values from before each
            // register is overwritten.
            uint src, lhs, rhs, word;
            // 0x8003FC88
        L0:
            Interrupts.Poll(c, m);
            // T9 is the command word plus one, so zero here means the word was 0xFFFFFFFF; the
            // stream ends and control passes to func_8003CE60 as a tail call.
            if (c.T9 != 0u) goto L1;
            mem.WriteU32(c.V1 + 24u, c.S7);
            // Each guarded PgxpCpu call repeats the operation just done, using MIPS register
            // numbers (23 is S7, 25 is T9), so the PGXP tracker can follow values. The Lwc2/Swc2
            // calls further down run even when CpuTracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.V1 + 24u, c.S7);
            func_8003CE60(c, m);
            return;
        // Starts a new strip: three vertex words (the header in T0, then [S2] and [S2+4]) are each
        // passed to the callback in turn.
        L1:
            mem.WriteU32(c.V1 + 24u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.V1 + 24u, c.S7);
            // The header word is parked at V1+268 because T0 is overwritten with the next two
            // vertex words before the callbacks. It is restored after the third call, because the
            // header drives the record and facing fields at L2.
            mem.WriteU32(c.V1 + 268u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 268u, c.T0);
            // RA is set to the return point as a jalr would, in case the callee reads it.
            c.RA = 0x8003FC98u;
            Dispatcher.Call(c, m, c.S7);
            mem.WriteU32(c.V1 + 112u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 112u, c.T9);
            mem.WriteU32(c.V1 + 116u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 116u, c.T8);
            // Stores [V1+292] minus the signed upper half of the callback's T9 as a full word at
            // slot+16 (here 128). For example, [292]=200 and T9=0x00320010 (upper half 50) give
            // 150.
            c.T8 = mem.ReadU32(c.V1 + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 292u, c.T8);
            src = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 16, c.T9, src);
            lhs = c.T8;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
            mem.WriteU32(c.V1 + 128u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 128u, c.T9);
            // The second vertex word is read into T0 for the callback. The A0 the first callback
            // left is kept in T5, the second in T6 and the third in T7.
            c.T0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2, c.T0);
            c.T5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
            c.RA = 0x8003FCBCu;
            Dispatcher.Call(c, m, c.S7);
            mem.WriteU32(c.V1 + 140u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 140u, c.T9);
            mem.WriteU32(c.V1 + 144u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 144u, c.T8);
            c.T8 = mem.ReadU32(c.V1 + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 292u, c.T8);
            src = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 16, c.T9, src);
            lhs = c.T8;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
            mem.WriteU32(c.V1 + 156u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 156u, c.T9);
            c.T0 = mem.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 4u, c.T0);
            c.T6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 4, c.T6);
            c.RA = 0x8003FCE0u;
            Dispatcher.Call(c, m, c.S7);
            // Loads the first two vertex slots (XY and Z words) into GTE data registers 0-3 and
            // the third callback's T9/T8 into 4-5, so RTPT can project all three at once.
            word = mem.ReadU32(c.V1 + 112u);
            Gte.Write(0, word);
            PgxpCpu.Lwc2(0, c.V1 + 112u, word);
            word = mem.ReadU32(c.V1 + 116u);
            Gte.Write(1, word);
            PgxpCpu.Lwc2(1, c.V1 + 116u, word);
            word = mem.ReadU32(c.V1 + 140u);
            Gte.Write(2, word);
            PgxpCpu.Lwc2(2, c.V1 + 140u, word);
            word = mem.ReadU32(c.V1 + 144u);
            Gte.Write(3, word);
            PgxpCpu.Lwc2(3, c.V1 + 144u, word);
            Gte.Write(4, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 25, c.T9);
            Gte.Write(5, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 24, c.T8);
            c.T7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 4, c.T7);
            // The header word comes back into T0 before it is decoded at L2.
            c.T0 = mem.ReadU32(c.V1 + 268u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 268u, c.T0);
            // Projects the three vertices as given.
            Gte.Rtpt(12, false);
            mem.WriteU32(c.V1 + 168u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 168u, c.T9);
            mem.WriteU32(c.V1 + 172u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 172u, c.T8);
            c.T8 = mem.ReadU32(c.V1 + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 292u, c.T8);
            src = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 16, c.T9, src);
            lhs = c.T8;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
            mem.WriteU32(c.V1 + 184u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 184u, c.T9);
            // Moves S2 past the two vertex words already consumed, so the L20 read lands on the
            // next command.
            src = c.S2;
            c.S2 += 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, src);
            // Saves the first projection's screen XY (GTE 12-14) and Z (17-19) to V1+64..84,
            // interleaved XY then Z. The GTE will be reused for the mirrored projection.
            word = Gte.Read(12);
            mem.WriteU32(c.V1 + 64u, word);
            PgxpCpu.Swc2(12, c.V1 + 64u, word);
            word = Gte.Read(17);
            mem.WriteU32(c.V1 + 68u, word);
            PgxpCpu.Swc2(17, c.V1 + 68u, word);
            word = Gte.Read(13);
            mem.WriteU32(c.V1 + 72u, word);
            PgxpCpu.Swc2(13, c.V1 + 72u, word);
            word = Gte.Read(18);
            mem.WriteU32(c.V1 + 76u, word);
            PgxpCpu.Swc2(18, c.V1 + 76u, word);
            word = Gte.Read(14);
            mem.WriteU32(c.V1 + 80u, word);
            PgxpCpu.Swc2(14, c.V1 + 80u, word);
            word = Gte.Read(19);
            mem.WriteU32(c.V1 + 84u, word);
            PgxpCpu.Swc2(19, c.V1 + 84u, word);
            // Rewrites each vertex XY word in GTE 0, 2 and 4 so the low (X) half is kept and the
            // high half becomes [V1+312] minus Y. With [312]=0x01000000 and XY=0x00400010 (Y=0x40,
            // X=0x10): 0x01000000-0x00400000=0x00C00000, OR 0x10 gives 0x00C00010. Any nonzero low
            // half of [312] would be ORed into X as well.
            c.T8 = mem.ReadU32(c.V1 + 312u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 312u, c.T8);
            c.T9 = Gte.Read(0);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 0, c.T9);
            c.A0 = Gte.Read(2);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 2, c.A0);
            c.A1 = Gte.Read(4);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 4, c.A1);
            c.A3 = 0xFFFFu << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            src = c.T9;
            c.A2 = (c.T9 & 0xFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 25, 0xFFFF, c.A2, src);
            lhs = c.T9;
            rhs = c.A3;
            c.T9 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 7, c.T9, lhs, rhs);
            lhs = c.T8;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
            lhs = c.T9;
            rhs = c.A2;
            c.T9 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 6, c.T9, lhs, rhs);
            src = c.A0;
            c.A2 = (c.A0 & 0xFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, 0xFFFF, c.A2, src);
            lhs = c.A0;
            rhs = c.A3;
            c.A0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 7, c.A0, lhs, rhs);
            lhs = c.T8;
            rhs = c.A0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 4, c.A0, lhs, rhs);
            lhs = c.A0;
            rhs = c.A2;
            c.A0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, lhs, rhs);
            src = c.A1;
            c.A2 = (c.A1 & 0xFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 5, 0xFFFF, c.A2, src);
            lhs = c.A1;
            rhs = c.A3;
            c.A1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 7, c.A1, lhs, rhs);
            lhs = c.T8;
            rhs = c.A1;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 24, 5, c.A1, lhs, rhs);
            lhs = c.A1;
            rhs = c.A2;
            c.A1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, lhs, rhs);
            // Writes the mirrored XY words back and projects again. From here to L2 the GTE holds
            // the mirrored projection and V1+64..84 holds the unmirrored one.
            Gte.Write(0, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
            Gte.Write(2, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 4, c.A0);
            Gte.Write(4, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 5, c.A1);
            Gte.Rtpt(12, false);
        // Loop head for every triangle. The GTE and V1+64..84 each hold one projection; they are
        // swapped between the two draw passes and during each added vertex.
        L2:
            Interrupts.Poll(c, m);
            // Shifting left by 23 keeps only bits 0-8 of T0. If all are zero, the record index is
            // 0 and A2 stays 0, so the record address is S1 itself.
            src = c.T0;
            c.A0 = (c.T0 << 23);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 23, c.A0, src);
            if (c.A0 != 0u) goto L3;
            src = c.T0;
            c.A2 = (c.T0 & 0xFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 8, 0xFF, c.A2, src);
            goto L7;
        L3:
            src = c.T0;
            c.A2 = (c.T0 & 0xFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 8, 0xFF, c.A2, src);
            // A positive A0 means bit 8 is clear, so bits 0-7 are the record index directly. If
            // bit 8 is set, bits 0-7 instead start a chain through the word table at S0.
            if ((int)c.A0 <= 0) goto L4;
            src = c.A2;
            c.A0 = (c.A2 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, src);
            goto L6;
        // Each table entry packs a base index (bits 0-10), a continue flag (bit 11), a 7-bit mask
        // (bits 12-18), an offset (bits 19-25) and a shift (bits 26-30). The next index is (base +
        // (((word at V1+28) >> shift) + offset) & mask) & 0x7FF. For example, with base 5, mask
        // 0xF, offset 2, shift 3 and [V1+28]=80: (10+2)&15=12, giving index 17.
        L4:
            Interrupts.Poll(c, m);
            src = c.A2;
            c.A0 = (c.A2 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, src);
            lhs = c.A0;
            rhs = c.S0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, lhs, rhs);
            c.A2 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
            c.A0 = mem.ReadU32(c.V1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 28u, c.A0);
            src = c.A2;
            c.A1 = (c.A2 >> 26);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 26, c.A1, src);
            src = c.A1;
            c.A1 = (c.A1 & 0x1Fu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x1F, c.A1, src);
            src = c.A0;
            c.A0 = src >> (int)(c.A1 & 31u);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, (int)(c.A1 & 31u), c.A0, src);
            src = c.A2;
            c.A1 = (c.A2 >> 19);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 19, c.A1, src);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
            src = c.A2;
            c.A1 = (c.A2 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 12, c.A1, src);
            src = c.A1;
            c.A1 = (c.A1 & 0x7Fu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x7F, c.A1, src);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
            src = c.A2;
            c.A1 = (c.A2 << 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 20, c.A1, src);
            lhs = c.A2;
            rhs = c.A0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, lhs, rhs);
            // A1 holds the entry before the offset was added, so this tests the entry's own bit
            // 11. If it is set, the new index is looked up again at L4; if it is clear, the chain
            // stops.
            if ((int)c.A1 >= 0) goto L5;
            src = c.A2;
            c.A2 = (c.A2 & 0x7FFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0x7FF, c.A2, src);
            goto L4;
        L5:
            src = c.A2;
            c.A2 = (c.A2 & 0x7FFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0x7FF, c.A2, src);
        // Multiplies the index by 3 and then by 4, so each record is 12 bytes: index 17 becomes
        // byte offset 204.
        L6:
            src = c.A2;
            c.A0 = (c.A2 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 1, c.A0, src);
            lhs = c.A2;
            rhs = c.A0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, lhs, rhs);
            src = c.A2;
            c.A2 = (c.A2 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, src);
        // A2 becomes S1 plus the record offset and stays the record pointer for both draw passes.
        L7:
            c.T9 = (uint)(short)mem.ReadU16(c.V1 + 234u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 234u, c.T9);
            lhs = c.A2;
            rhs = c.S1;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, lhs, rhs);
            // XORs bit 15 of the halfword at V1+234. The second pass flips it back, and the words
            // at 244 and 248 are likewise swapped here and swapped back later. These values
            // therefore return to their earlier state after both passes, unless func_800403AC
            // changes them.
            src = c.T9;
            c.T9 = (c.T9 ^ 0x8000u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, 0x8000, c.T9, src);
            mem.WriteU16(c.V1 + 234u, (ushort)c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.V1 + 234u, c.T9);
            c.T9 = mem.ReadU32(c.V1 + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 248u, c.T9);
            c.T8 = mem.ReadU32(c.V1 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 244u, c.T8);
            mem.WriteU32(c.V1 + 244u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 244u, c.T9);
            mem.WriteU32(c.V1 + 248u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 248u, c.T8);
            // V1+108 is 0 for the pass over the mirrored projection and -1 for the unmirrored pass
            // at L13.
            mem.WriteU32(c.V1 + 108u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 108u, 0u);
            // T8=0x00D90200 is subtracted from each screen XY word in the bounds test: 0xD9 (217)
            // from the Y half and 0x200 (512) from the X half.
            c.T8 = 0xD9u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            src = c.T8;
            c.T8 = (c.T8 | 0x200u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 0x200, c.T8, src);
            src = c.T0;
            c.T9 = (c.T0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 3, c.T9, src);
            src = c.T0;
            c.A0 = (c.T0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 2, c.A0, src);
            // The facing test runs only when bit 28 of T0 is set; otherwise control goes straight
            // to the bounds test.
            if ((int)c.T9 < 0) goto L8;
            c.A3 = mem.ReadU32(c.V1 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
            goto L10;
        L8:
            c.A3 = mem.ReadU32(c.V1 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
            // NCLIP leaves the signed doubled area of the screen triangle in GTE 24; its sign
            // reflects the winding.
            Gte.Nclip();
            c.T9 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 24, c.T9);
            // The sign of A0 is bit 31 of [V1+232] XOR bit 29 of T0, and it decides which winding
            // is kept.
            lhs = c.A3;
            rhs = c.A0;
            c.A0 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 7, 4, c.A0, lhs, rhs);
            // A zero area means a degenerate triangle, which is never drawn.
            if (c.T9 != 0u) goto L9;
            lhs = c.T9;
            rhs = c.A0;
            c.T9 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, lhs, rhs);
            goto L13;
        L9:
            lhs = c.T9;
            rhs = c.A0;
            c.T9 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, lhs, rhs);
            // Only a strictly positive area, after the sign flip, goes on to the bounds test. A
            // negative result skips this pass.
            if ((int)c.T9 > 0) goto L10;
            c.T9 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
            goto L13;
        // A3 is the AND of the three screen XY words, so its bit 31 is set only if all three Y
        // halves are negative, and its bit 15 only if all three X halves are negative.
        L10:
            c.T9 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
            c.A0 = Gte.Read(13);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
            c.A1 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
            lhs = c.T9;
            rhs = c.A0;
            c.A3 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 25, 4, c.A3, lhs, rhs);
            lhs = c.A3;
            rhs = c.A1;
            c.A3 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 5, c.A3, lhs, rhs);
            // AVSZ3 averages the three screen Z values; its result is read from GTE 24 below.
            Gte.Avsz3();
            // After subtracting 0x00D90200, bit 31 of a word is clear when Y is at or past about
            // 217 (a borrow from the X half can shift it by one), and bit 15 is clear when X-512
            // is non-negative in 16 bits.
            lhs = c.T9;
            rhs = c.T8;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 24, c.T9, lhs, rhs);
            lhs = c.A0;
            rhs = c.T8;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 24, c.A0, lhs, rhs);
            lhs = c.A1;
            rhs = c.T8;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 24, c.A1, lhs, rhs);
            // ~(a|b|c) has a bit set only if that bit is clear in all three differences. ORing
            // with A3 sets bit 31 when all three vertices are past the same Y limit, and bit 15
            // when all are past the same X limit. For example, Y values 300, 250 and 400 all clear
            // bit 31, so the triangle is skipped.
            lhs = c.T9;
            rhs = c.A0;
            c.T8 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 25, 4, c.T8, lhs, rhs);
            lhs = c.T8;
            rhs = c.A1;
            c.T8 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, lhs, rhs);
            lhs = c.T8;
            rhs = c.A3;
            c.T8 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 7, c.T8, lhs, rhs);
            if ((int)c.T8 >= 0) goto L11;
            src = c.T8;
            c.T8 = (c.T8 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, src);
            goto L13;
        L11:
            src = c.T8;
            c.T8 = (c.T8 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, src);
            // After the 16-bit shift, the sign holds the X half of the test.
            if ((int)c.T8 >= 0) goto L12;
            word = Gte.Read(24);
            mem.WriteU32(c.V1 + 288u, word);
            PgxpCpu.Swc2(24, c.V1 + 288u, word);
            goto L13;
        L12:
            word = Gte.Read(24);
            mem.WriteU32(c.V1 + 288u, word);
            PgxpCpu.Swc2(24, c.V1 + 288u, word);
            // S7 still holds the vertex callback, so it is swapped for the word at V1+20 around
            // the call to func_800403AC. The value that call leaves in S7 is written back to
            // V1+20. V0 is loaded from V1+304 as a further input.
            c.S7 = mem.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 20u, c.S7);
            c.V0 = mem.ReadU32(c.V1 + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 304u, c.V0);
            c.RA = 0x8003FE90u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800403AC(c, m);
            mem.WriteU32(c.V1 + 20u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.V1 + 20u, c.S7);
        // Exchanges the GTE screen XY/Z registers with V1+64..84, so the second pass tests and
        // draws the other projection of the same triangle.
        L13:
            c.T8 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
            c.T9 = Gte.Read(17);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 17, c.T9);
            c.A0 = Gte.Read(13);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
            c.A1 = Gte.Read(18);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 18, c.A1);
            word = mem.ReadU32(c.V1 + 64u);
            Gte.Write(12, word);
            PgxpCpu.Lwc2(12, c.V1 + 64u, word);
            word = mem.ReadU32(c.V1 + 68u);
            Gte.Write(17, word);
            PgxpCpu.Lwc2(17, c.V1 + 68u, word);
            word = mem.ReadU32(c.V1 + 72u);
            Gte.Write(13, word);
            PgxpCpu.Lwc2(13, c.V1 + 72u, word);
            word = mem.ReadU32(c.V1 + 76u);
            Gte.Write(18, word);
            PgxpCpu.Lwc2(18, c.V1 + 76u, word);
            mem.WriteU32(c.V1 + 64u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 64u, c.T8);
            mem.WriteU32(c.V1 + 68u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 68u, c.T9);
            mem.WriteU32(c.V1 + 72u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 72u, c.A0);
            mem.WriteU32(c.V1 + 76u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 76u, c.A1);
            c.T8 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 14, c.T8);
            c.T9 = Gte.Read(19);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 19, c.T9);
            word = mem.ReadU32(c.V1 + 80u);
            Gte.Write(14, word);
            PgxpCpu.Lwc2(14, c.V1 + 80u, word);
            word = mem.ReadU32(c.V1 + 84u);
            Gte.Write(19, word);
            PgxpCpu.Lwc2(19, c.V1 + 84u, word);
            mem.WriteU32(c.V1 + 80u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 80u, c.T8);
            // Undoes the bit-15 flip from the first pass.
            c.T8 = (uint)(short)mem.ReadU16(c.V1 + 234u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.V1 + 234u, c.T8);
            mem.WriteU32(c.V1 + 84u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 84u, c.T9);
            src = c.T8;
            c.T8 = (c.T8 ^ 0x8000u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 0x8000, c.T8, src);
            mem.WriteU16(c.V1 + 234u, (ushort)c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(24, c.V1 + 234u, c.T8);
            // Swaps 244 and 248 back.
            c.T8 = mem.ReadU32(c.V1 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 244u, c.T8);
            c.T9 = mem.ReadU32(c.V1 + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 248u, c.T9);
            mem.WriteU32(c.V1 + 248u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 248u, c.T8);
            mem.WriteU32(c.V1 + 244u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 244u, c.T9);
            // Marks the second pass with -1 at V1+108.
            c.T9 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
            mem.WriteU32(c.V1 + 108u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 108u, c.T9);
            c.T8 = 0xD9u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            src = c.T8;
            c.T8 = (c.T8 | 0x200u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 0x200, c.T8, src);
            src = c.T0;
            c.T9 = (c.T0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 3, c.T9, src);
            src = c.T0;
            c.A0 = (c.T0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 2, c.A0, src);
            // The second pass repeats the facing and bounds tests and the draw call exactly as the
            // first pass did (L8-L12), now on the projection just loaded.
            if ((int)c.T9 < 0) goto L14;
            c.A3 = mem.ReadU32(c.V1 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
            goto L16;
        L14:
            c.A3 = mem.ReadU32(c.V1 + 232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 232u, c.A3);
            Gte.Nclip();
            c.T9 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 24, c.T9);
            lhs = c.A3;
            rhs = c.A0;
            c.A0 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 7, 4, c.A0, lhs, rhs);
            if (c.T9 != 0u) goto L15;
            lhs = c.T9;
            rhs = c.A0;
            c.T9 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, lhs, rhs);
            goto L19;
        L15:
            lhs = c.T9;
            rhs = c.A0;
            c.T9 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, lhs, rhs);
            if ((int)c.T9 > 0) goto L16;
            c.T9 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
            goto L19;
        L16:
            c.T9 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 12, c.T9);
            c.A0 = Gte.Read(13);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
            c.A1 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 14, c.A1);
            lhs = c.T9;
            rhs = c.A0;
            c.A3 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 25, 4, c.A3, lhs, rhs);
            lhs = c.A3;
            rhs = c.A1;
            c.A3 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 5, c.A3, lhs, rhs);
            Gte.Avsz3();
            lhs = c.T9;
            rhs = c.T8;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 24, c.T9, lhs, rhs);
            lhs = c.A0;
            rhs = c.T8;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 24, c.A0, lhs, rhs);
            lhs = c.A1;
            rhs = c.T8;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 24, c.A1, lhs, rhs);
            lhs = c.T9;
            rhs = c.A0;
            c.T8 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 25, 4, c.T8, lhs, rhs);
            lhs = c.T8;
            rhs = c.A1;
            c.T8 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 5, c.T8, lhs, rhs);
            lhs = c.T8;
            rhs = c.A3;
            c.T8 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 7, c.T8, lhs, rhs);
            if ((int)c.T8 >= 0) goto L17;
            src = c.T8;
            c.T8 = (c.T8 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, src);
            goto L19;
        L17:
            src = c.T8;
            c.T8 = (c.T8 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 16, c.T8, src);
            if ((int)c.T8 >= 0) goto L18;
            word = Gte.Read(24);
            mem.WriteU32(c.V1 + 288u, word);
            PgxpCpu.Swc2(24, c.V1 + 288u, word);
            goto L19;
        L18:
            word = Gte.Read(24);
            mem.WriteU32(c.V1 + 288u, word);
            PgxpCpu.Swc2(24, c.V1 + 288u, word);
            c.S7 = mem.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 20u, c.S7);
            c.V0 = mem.ReadU32(c.V1 + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 304u, c.V0);
            c.RA = 0x8003FF7Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800403AC(c, m);
            mem.WriteU32(c.V1 + 20u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.V1 + 20u, c.S7);
        // Brings back the vertex callback address saved at V1+24, because S7 was reused for the
        // draw calls.
        L19:
            c.S7 = mem.ReadU32(c.V1 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1 + 24u, c.S7);
        // Reads the next command word and advances S2 by 4.
        L20:
            Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2, c.T0);
            src = c.S2;
            c.S2 += 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, src);
            // Bit 31 set: T9 becomes the word plus one and L0 either ends the stream (word
            // 0xFFFFFFFF) or starts a new strip with this word as header.
            if ((int)c.T0 >= 0) goto L21;
            src = c.T0;
            c.T9 = c.T0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 8, 1, c.T9, src);
            goto L0;
        L21:
            src = c.T0;
            c.T9 = c.T0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 8, 1, c.T9, src);
            src = c.T0;
            c.T9 = (c.T0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 8, 16, c.T9, src);
            // A nonzero upper half means one more vertex for the current triangle chain (L29). A
            // zero upper half loads T5-T7 from tables (L22).
            if (c.T9 == 0u) goto L22;
            src = c.T0;
            c.A0 = (c.T0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 1, c.A0, src);
            goto L29;
        // T6 (and so T5) is loaded from bits 9-15 times 4, and T7 from bits 2-8 times 4. Bit 0 and
        // bit 1 pick the table at V1+320 (bit set) or at S6 (bit clear). For example, 0x00000A05:
        // bit 0 set gives T6 = [V1+320+20] (entry 5); bit 1 clear gives T7 = [S6+4] (entry 1).
        L22:
            src = c.T0;
            c.A0 = (c.T0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 1, c.A0, src);
            src = c.T0;
            c.T9 = (c.T0 << 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 31, c.T9, src);
            src = c.T0;
            c.T8 = (c.T0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 8, 7, c.T8, src);
            if ((int)c.T9 >= 0) goto L23;
            src = c.T8;
            c.T8 = (c.T8 & 0x1FCu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0x1FC, c.T8, src);
            goto L24;
        L23:
            src = c.T8;
            c.T8 = (c.T8 & 0x1FCu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 0x1FC, c.T8, src);
            lhs = c.T8;
            rhs = c.S6;
            c.T8 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 22, c.T8, lhs, rhs);
            c.T6 = mem.ReadU32(c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T8, c.T6);
            goto L25;
        L24:
            lhs = c.T8;
            rhs = c.V1;
            c.T8 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 3, c.T8, lhs, rhs);
            c.T6 = mem.ReadU32(c.T8 + 320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T8 + 320u, c.T6);
        L25:
            src = c.T0;
            c.T9 = (c.T0 << 30);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 8, 30, c.T9, src);
            if ((int)c.T9 >= 0) goto L26;
            src = c.T0;
            c.T8 = (c.T0 & 0x1FCu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 8, 0x1FC, c.T8, src);
            goto L27;
        L26:
            src = c.T0;
            c.T8 = (c.T0 & 0x1FCu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 8, 0x1FC, c.T8, src);
            lhs = c.T8;
            rhs = c.S6;
            c.T8 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 22, c.T8, lhs, rhs);
            c.T7 = mem.ReadU32(c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T8, c.T7);
            goto L28;
        L27:
            lhs = c.T8;
            rhs = c.V1;
            c.T8 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 3, c.T8, lhs, rhs);
            c.T7 = mem.ReadU32(c.T8 + 320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T8 + 320u, c.T7);
        // T5 takes the same value as T6, and the loop reads the next word without drawing.
        L28:
            c.T5 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 14, c.T5);
            goto L20;
        // Bit 30 (sign of T0<<1) chooses a fan, which keeps the first vertex, over a strip, which
        // drops the oldest vertex.
        L29:
            if ((int)c.A0 >= 0) goto L30;
            // For a fan, screen slot 0 is copied into slot 1 in both the GTE and the saved
            // projection. When RTPS then shifts the screen FIFO, slot 0 still holds the pivot.
            // T6=T5 does the same for the per-vertex words.
            c.A0 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 12, c.A0);
            c.A1 = Gte.Read(17);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 17, c.A1);
            Gte.Write(13, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 4, c.A0);
            Gte.Write(18, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(18, 5, c.A1);
            c.A0 = mem.ReadU32(c.V1 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 64u, c.A0);
            c.A1 = mem.ReadU32(c.V1 + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 68u, c.A1);
            mem.WriteU32(c.V1 + 72u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 72u, c.A0);
            mem.WriteU32(c.V1 + 76u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 76u, c.A1);
            c.T6 = c.T5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 13, c.T6);
            goto L31;
        // For a strip, vertex slot 1 (140-156) moves into slot 0 (112-128).
        L30:
            c.A0 = mem.ReadU32(c.V1 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 140u, c.A0);
            c.A1 = mem.ReadU32(c.V1 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 144u, c.A1);
            mem.WriteU32(c.V1 + 112u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 112u, c.A0);
            c.A0 = mem.ReadU32(c.V1 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 156u, c.A0);
            mem.WriteU32(c.V1 + 116u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 116u, c.A1);
            mem.WriteU32(c.V1 + 128u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 128u, c.A0);
        // Slot 2 (168-184) moves into slot 1 in both cases. T5/T6/T7 rotate likewise, so the new
        // callback's A0 lands in T7.
        L31:
            c.A0 = mem.ReadU32(c.V1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 168u, c.A0);
            c.A1 = mem.ReadU32(c.V1 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 172u, c.A1);
            mem.WriteU32(c.V1 + 140u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 140u, c.A0);
            c.A0 = mem.ReadU32(c.V1 + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 184u, c.A0);
            mem.WriteU32(c.V1 + 144u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 144u, c.A1);
            mem.WriteU32(c.V1 + 156u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 156u, c.A0);
            c.T5 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 14, c.T5);
            // The callback is given the continuation word in T0 and produces the new vertex.
            c.RA = 0x80040054u;
            Dispatcher.Call(c, m, c.S7);
            Gte.Write(0, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
            Gte.Write(1, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 24, c.T8);
            c.T6 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 15, c.T6);
            c.T7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 4, c.T7);
            Gte.Rtps(12, false);
            mem.WriteU32(c.V1 + 168u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 168u, c.T9);
            mem.WriteU32(c.V1 + 172u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 172u, c.T8);
            c.T8 = mem.ReadU32(c.V1 + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 292u, c.T8);
            src = c.T9;
            c.T9 = (uint)((int)c.T9 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 16, c.T9, src);
            lhs = c.T8;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
            mem.WriteU32(c.V1 + 184u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 184u, c.T9);
            // Swaps the GTE screen registers with V1+64..84, so the mirrored projection is back in
            // the GTE.
            c.T8 = Gte.Read(12);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
            c.T9 = Gte.Read(17);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 17, c.T9);
            c.A0 = Gte.Read(13);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 13, c.A0);
            c.A1 = Gte.Read(18);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 18, c.A1);
            word = mem.ReadU32(c.V1 + 64u);
            Gte.Write(12, word);
            PgxpCpu.Lwc2(12, c.V1 + 64u, word);
            word = mem.ReadU32(c.V1 + 68u);
            Gte.Write(17, word);
            PgxpCpu.Lwc2(17, c.V1 + 68u, word);
            word = mem.ReadU32(c.V1 + 72u);
            Gte.Write(13, word);
            PgxpCpu.Lwc2(13, c.V1 + 72u, word);
            word = mem.ReadU32(c.V1 + 76u);
            Gte.Write(18, word);
            PgxpCpu.Lwc2(18, c.V1 + 76u, word);
            mem.WriteU32(c.V1 + 64u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 64u, c.T8);
            mem.WriteU32(c.V1 + 68u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 68u, c.T9);
            mem.WriteU32(c.V1 + 72u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 72u, c.A0);
            mem.WriteU32(c.V1 + 76u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 76u, c.A1);
            c.T8 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 14, c.T8);
            c.T9 = Gte.Read(19);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 19, c.T9);
            word = mem.ReadU32(c.V1 + 80u);
            Gte.Write(14, word);
            PgxpCpu.Lwc2(14, c.V1 + 80u, word);
            word = mem.ReadU32(c.V1 + 84u);
            Gte.Write(19, word);
            PgxpCpu.Lwc2(19, c.V1 + 84u, word);
            mem.WriteU32(c.V1 + 80u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 80u, c.T8);
            mem.WriteU32(c.V1 + 84u, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 84u, c.T9);
            c.T8 = mem.ReadU32(c.V1 + 312u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 312u, c.T8);
            c.T9 = Gte.Read(0);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 0, c.T9);
            c.A3 = 0xFFFFu << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            src = c.T9;
            c.A2 = (c.T9 & 0xFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 25, 0xFFFF, c.A2, src);
            lhs = c.T9;
            rhs = c.A3;
            c.T9 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 7, c.T9, lhs, rhs);
            lhs = c.T8;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 24, 25, c.T9, lhs, rhs);
            lhs = c.T9;
            rhs = c.A2;
            c.T9 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 6, c.T9, lhs, rhs);
            Gte.Write(0, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
            // Projects the mirrored vertex and loops to L2, where the GTE again holds the mirrored
            // projection and memory the unmirrored one.
            Gte.Rtps(12, false);
            goto L2;
        } // func_8003FC88
    }
}
