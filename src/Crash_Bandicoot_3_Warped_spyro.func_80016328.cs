/*
 * Builds a 3x3 fixed-point matrix from up to three 8-bit angle-like fields packed in one word and
 * stores it. A0 points at the packed word, A2 at a five-word source matrix or is zero, and A1 is
 * the destination. The matrix starts as the source, or as identity when A2 is zero, and is loaded
 * into GTE control registers 0–4. Each nonzero field then picks entries from two halfword tables,
 * runs two GTE matrix-vector products, and replaces two of the three matrix columns. The updated
 * matrix is written back to the GTE before the next field is applied, and is finally stored as
 * five words.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Reads and writes the CPU registers in c as MIPS registers. Outputs are the five words at
        /// the original A1. A0, A1, A2, A3, T0–T7, V0 and V1 are left holding scratch values. Every
        /// PgxpCpu call repeats the operation just performed, using MIPS register numbers, and only
        /// runs when Pgxp.CpuTracking is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016328(CpuContext c, IMemory m)
        {
            // Hold operand values from before an assignment so the PGXP call after it can be given
            // both the old and the new value.
            uint src, lhs, rhs;
            // At keeps the packed word for the whole method. Bits 16–23, 8–15 and 0–7 are each
            // read from it later, and nothing overwrites At.
            var mem = (PSMemory)m;            c.At = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(1, c.A0, c.At);

            // V0 and V1 are the bases of two halfword tables. Each field indexes both tables with
            // the same byte offset.
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);

            c.V0 = c.V0 + 0x6A88u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 0x6A88, c.V0, 0x80060000u);

            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);

            c.V1 = c.V1 + 0x6B08u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 0x6B08, c.V1, 0x80060000u);

            // A zero A2 means no source matrix, so no memory is read through it.
            if (c.A2 == 0)
            {
                // The destination pointer is copied to T7 because A1 is reused as scratch below.
                c.T7 = c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(15, 5, 0, c.T7, c.A1);

                // Identity matrix: 0x1000 on the diagonal (words 0, 2 and 4 low halves) and 0 off
                // it, as the GTE's fixed-point 1.0.
                c.T2 = 0x1000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(10, c.T2);

                c.T3 = 0x0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(11, c.T3);

                c.T4 = 0x1000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(12, c.T4);

                c.T5 = 0x0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(13, c.T5);

                c.T6 = 0x1000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(14, c.T6);
            }
            else
            {
                c.T7 = c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(15, 5, 0, c.T7, c.A1);

                // Five words in GTE rotation-matrix layout: word0 = M11|M12<<16, word1 =
                // M13|M21<<16, word2 = M22|M23<<16, word3 = M31|M32<<16, word4 = M33 in the low
                // half.
                c.T2 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(10, c.A2, c.T2);

                c.T3 = mem.ReadU32(c.A2 + 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(11, c.A2 + 4, c.T3);

                c.T4 = mem.ReadU32(c.A2 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(12, c.A2 + 8, c.T4);

                c.T5 = mem.ReadU32(c.A2 + 12);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(13, c.A2 + 12, c.T5);

                c.T6 = mem.ReadU32(c.A2 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(14, c.A2 + 16, c.T6);
            }

            // Loads the starting matrix into the GTE rotation registers and clears control
            // registers 5–7. All three field steps multiply against this register copy.
            RecompOne.Runtime.Gte.WriteControl(0, c.T2);
            RecompOne.Runtime.Gte.WriteControl(1, c.T3);
            RecompOne.Runtime.Gte.WriteControl(2, c.T4);
            RecompOne.Runtime.Gte.WriteControl(3, c.T5);
            RecompOne.Runtime.Gte.WriteControl(4, c.T6);
            RecompOne.Runtime.Gte.WriteControl(5, 0u);
            RecompOne.Runtime.Gte.WriteControl(6, 0u);
            RecompOne.Runtime.Gte.WriteControl(7, 0u);
            // Shifting right by 15 and masking with 0x1FE gives bits 16–23 already doubled, a
            // halfword byte offset. For At = 0x00123456 the field is 0x12 and the offset is 0x24.
            c.A0 = c.At >> 15;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(4, 1, 15, c.A0, c.At);

            src = c.A0;
            c.A0 = c.A0 & 0x1FE;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 4, 0x1FE, c.A0, src);

            // A zero field skips both multiplies, leaving the matrix in T2–T6 and in the GTE
            // unchanged.
            if (c.A0 == 0)
            {
                c.A1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 4, 3, c.A1, c.A0, c.V1);
            }
            else
            {
                // A1 addresses the entry in the V1 table (call it B) and A0 the entry in the V0
                // table (call it A). For offset 0x24 these are 0x80066B2C and 0x80066AAC.
                c.A1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 4, 3, c.A1, c.A0, c.V1);

                lhs = c.A0;
                c.A0 = c.A0 + c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 2, c.A0, lhs, c.V0);

                // ReadU16 zero-extends, so the upper halves are zero. Negated values are masked
                // back to 16 bits before use.
                c.A1 = mem.ReadU16(c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(5, c.A1, c.A1);

                c.A0 = mem.ReadU16(c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(4, c.A0, c.A0);

                src = c.A1;
                c.A1 = c.A1 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, 0xFFFF, c.A1, src);

                // Vector (B, 0, A): VX from the low half of data register 0, VY = 0 from its clear
                // upper half, VZ from data register 1.
                RecompOne.Runtime.Gte.Write(0, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(0, 5, c.A1);

                RecompOne.Runtime.Gte.Write(1, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(1, 4, c.A0);

                // Multiplies the current GTE matrix by the vector just written. The results come
                // back in data registers 9–11 (IR1–IR3), read below.
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                rhs = c.A0;
                // Two's-complement negation kept to 16 bits. For A = 0x0800, 0 − 0x800 =
                // 0xFFFFF800, masked to 0xF800.
                c.A0 = 0u - c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 0, 4, c.A0, 0u, rhs);

                src = c.A0;
                c.A0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, src);

                src = c.A1;
                c.A1 = c.A1 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, 0xFFFF, c.A1, src);

                // First product M·(B,0,A) becomes the new first column: A3 → M11, T0 → M21, T1 →
                // M31.
                c.A3 = RecompOne.Runtime.Gte.Read(9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(7, 9, c.A3);

                c.T0 = RecompOne.Runtime.Gte.Read(10);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(8, 10, c.T0);

                c.T1 = RecompOne.Runtime.Gte.Read(11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(9, 11, c.T1);

                // Second vector (−A, 0, B). Its product becomes the new third column.
                RecompOne.Runtime.Gte.Write(0, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(0, 4, c.A0);

                RecompOne.Runtime.Gte.Write(1, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(1, 5, c.A1);

                // Mask that keeps the upper halves of the packed words: M12 in T2 and M32 in T5,
                // the untouched second column.
                c.A2 = 0xFFFF0000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(6, c.A2);

                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                lhs = c.T2;
                // T2 becomes M12 (kept) with the new M11 in the low half.
                c.T2 = c.T2 & c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(10, 10, 6, c.T2, lhs, c.A2);

                src = c.A3;
                c.A3 = c.A3 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(7, 7, 0xFFFF, c.A3, src);

                lhs = c.T2;
                c.T2 = c.T2 + c.A3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(10, 10, 7, c.T2, lhs, c.A3);

                lhs = c.T5;
                // T5 becomes M32 (kept) with the new M31 in the low half.
                c.T5 = c.T5 & c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(13, 13, 6, c.T5, lhs, c.A2);

                src = c.T1;
                c.T1 = c.T1 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, src);

                lhs = c.T5;
                c.T5 = c.T5 + c.T1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(13, 13, 9, c.T5, lhs, c.T1);

                src = c.T0;
                c.T0 = c.T0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(8, 8, 16, c.T0, src);

                src = c.T4;
                // M22 stays in the low half of T4. Column 2 is not touched in this step.
                c.T4 = c.T4 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(12, 12, 0xFFFF, c.T4, src);

                c.A0 = RecompOne.Runtime.Gte.Read(9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(4, 9, c.A0);

                c.A1 = RecompOne.Runtime.Gte.Read(10);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(5, 10, c.A1);

                c.A2 = RecompOne.Runtime.Gte.Read(11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(6, 11, c.A2);

                src = c.A0;
                c.A0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, src);

                // Word 1 is rebuilt whole: low half the new M13 from the second product, upper
                // half the new M21 from the first.
                c.T3 = c.A0 + c.T0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(11, 4, 8, c.T3, c.A0, c.T0);

                src = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, 16, c.A1, src);

                lhs = c.T4;
                // Word 2 keeps M22 low and takes the new M23 high. Word 4 becomes the new M33.
                c.T4 = c.T4 + c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(12, 12, 5, c.T4, lhs, c.A1);

                c.T6 = c.A2 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(14, 6, 0xFFFF, c.T6, c.A2);

                // Writes the updated matrix back to the GTE so the next field multiplies against
                // it instead of the starting matrix.
                RecompOne.Runtime.Gte.WriteControl(0, c.T2);
                RecompOne.Runtime.Gte.WriteControl(1, c.T3);
                RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                RecompOne.Runtime.Gte.WriteControl(4, c.T6);
            }
            // Second field, bits 8–15, is turned into a doubled byte offset just like the first.
            // For At = 0x00123456 it is 0x34, giving offset 0x68.
            c.A0 = c.At & 0xFF00;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 1, 0xFF00, c.A0, c.At);

            if (c.A0 == 0)
            {
                src = c.A0;
                c.A0 = c.A0 >> 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(4, 4, 8, c.A0, src);
            }
            else
            {
                src = c.A0;
                c.A0 = c.A0 >> 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(4, 4, 8, c.A0, src);

                src = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 1, c.A0, src);

                c.A1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 4, 3, c.A1, c.A0, c.V1);

                lhs = c.A0;
                c.A0 = c.A0 + c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 2, c.A0, lhs, c.V0);

                c.A1 = mem.ReadU16(c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(5, c.A1, c.A1);

                c.A0 = mem.ReadU16(c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(4, c.A0, c.A0);

                // Vector (0, B, A): B goes in the upper half of data register 0 so VX = 0 and VY =
                // B.
                c.A2 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 5, 16, c.A2, c.A1);

                RecompOne.Runtime.Gte.Write(0, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(0, 6, c.A2);

                RecompOne.Runtime.Gte.Write(1, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(1, 4, c.A0);

                // Product M·(0,B,A) becomes the new second column: A3 → M12, T0 → M22, T1 → M32.
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // −(A<<16) places −A in VY with VX = 0. With VZ = B, the second vector is (0, −A,
                // B), whose product is the new third column.
                c.A2 = c.A0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 4, 16, c.A2, c.A0);

                rhs = c.A2;
                c.A2 = 0u - c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 0, 6, c.A2, 0u, rhs);

                c.A3 = RecompOne.Runtime.Gte.Read(9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(7, 9, c.A3);

                c.T0 = RecompOne.Runtime.Gte.Read(10);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(8, 10, c.T0);

                c.T1 = RecompOne.Runtime.Gte.Read(11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(9, 11, c.T1);

                RecompOne.Runtime.Gte.Write(0, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(0, 6, c.A2);

                RecompOne.Runtime.Gte.Write(1, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(1, 5, c.A1);

                c.A2 = 0xFFFF0000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(6, c.A2);

                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // M11 is kept in the low half of T2 and the new M12 is added above it.
                src = c.T2;
                c.T2 = c.T2 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(10, 10, 0xFFFF, c.T2, src);

                src = c.A3;
                c.A3 = c.A3 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(7, 7, 16, c.A3, src);

                lhs = c.T2;
                c.T2 = c.T2 + c.A3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(10, 10, 7, c.T2, lhs, c.A3);

                // M31 is kept in the low half of T5 and the new M32 is added above it.
                src = c.T5;
                c.T5 = c.T5 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(13, 13, 0xFFFF, c.T5, src);

                src = c.T1;
                c.T1 = c.T1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(9, 9, 16, c.T1, src);

                lhs = c.T5;
                c.T5 = c.T5 + c.T1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(13, 13, 9, c.T5, lhs, c.T1);

                src = c.T0;
                c.T0 = c.T0 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(8, 8, 0xFFFF, c.T0, src);

                // M21 is kept in the upper half of T3. The new M13 from the second product goes in
                // the low half.
                lhs = c.T3;
                c.T3 = c.T3 & c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(11, 11, 6, c.T3, lhs, c.A2);

                c.A0 = RecompOne.Runtime.Gte.Read(9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(4, 9, c.A0);

                c.A1 = RecompOne.Runtime.Gte.Read(10);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(5, 10, c.A1);

                c.A2 = RecompOne.Runtime.Gte.Read(11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(6, 11, c.A2);

                src = c.A0;
                c.A0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, src);

                lhs = c.T3;
                c.T3 = c.T3 + c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(11, 11, 4, c.T3, lhs, c.A0);

                src = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, 16, c.A1, src);

                // Word 2 is rebuilt from the new M22 (low) and the new M23 (high). Word 4 becomes
                // the new M33, so column 1 is the only one untouched here.
                c.T4 = c.A1 + c.T0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(12, 5, 8, c.T4, c.A1, c.T0);

                c.T6 = c.A2 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(14, 6, 0xFFFF, c.T6, c.A2);

                // Stores the result of this step so the third field multiplies against it.
                RecompOne.Runtime.Gte.WriteControl(0, c.T2);
                RecompOne.Runtime.Gte.WriteControl(1, c.T3);
                RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                RecompOne.Runtime.Gte.WriteControl(4, c.T6);
            }
            // Third field, bits 7–0, needs no right shift. Doubling gives the byte offset: 0x56 →
            // 0xAC for At = 0x00123456.
            c.A0 = c.At & 0xFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 1, 0xFF, c.A0, c.At);

            if (c.A0 == 0)
            {
                src = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 1, c.A0, src);
            }
            else
            {
                src = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 1, c.A0, src);

                c.A1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 4, 3, c.A1, c.A0, c.V1);

                lhs = c.A0;
                c.A0 = c.A0 + c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 2, c.A0, lhs, c.V0);

                c.A1 = mem.ReadU16(c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(5, c.A1, c.A1);

                c.A0 = mem.ReadU16(c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(4, c.A0, c.A0);

                // VZ = 0 for both vectors in this step, so only the X and Y inputs vary.
                RecompOne.Runtime.Gte.Write(1, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(1, 0, 0u);

                // Vector (B, A, 0): A in the upper half (VY), B in the lower half (VX). This holds
                // only because ReadU16 keeps B below 0x10000.
                c.A2 = c.A0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 4, 16, c.A2, c.A0);

                lhs = c.A2;
                c.A2 = c.A2 + c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 5, c.A2, lhs, c.A1);

                RecompOne.Runtime.Gte.Write(0, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(0, 6, c.A2);

                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // Second vector (−A, B, 0): −A masked into VX, B shifted into VY.
                rhs = c.A0;
                c.A0 = 0u - c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 0, 4, c.A0, 0u, rhs);

                src = c.A0;
                c.A0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, src);

                src = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, 16, c.A1, src);

                lhs = c.A0;
                c.A0 = c.A0 + c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 5, c.A0, lhs, c.A1);

                // First product M·(B,A,0) becomes the new first column: A3 → M11, T0 → M21, T1 →
                // M31.
                c.A3 = RecompOne.Runtime.Gte.Read(9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(7, 9, c.A3);

                c.T0 = RecompOne.Runtime.Gte.Read(10);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(8, 10, c.T0);

                c.T1 = RecompOne.Runtime.Gte.Read(11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(9, 11, c.T1);

                RecompOne.Runtime.Gte.Write(0, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(0, 4, c.A0);

                RecompOne.Runtime.Gte.Write(1, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mtc2(1, 0, 0u);

                c.A2 = 0xFFFF0000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(6, c.A2);

                // The second product M·(−A,B,0) becomes the new second column.
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                src = c.T0;
                c.T0 = c.T0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(8, 8, 16, c.T0, src);

                // M13 is kept in the low half of T3, and the new M21 goes above it.
                src = c.T3;
                c.T3 = c.T3 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(11, 11, 0xFFFF, c.T3, src);

                lhs = c.T3;
                c.T3 = c.T3 + c.T0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(11, 11, 8, c.T3, lhs, c.T0);

                src = c.A3;
                c.A3 = c.A3 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(7, 7, 0xFFFF, c.A3, src);

                src = c.T1;
                c.T1 = c.T1 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, src);

                lhs = c.T4;
                // M23 is kept in the upper half of T4, and the new M22 is added below it.
                c.T4 = c.T4 & c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(12, 12, 6, c.T4, lhs, c.A2);

                c.A0 = RecompOne.Runtime.Gte.Read(9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(4, 9, c.A0);

                c.A1 = RecompOne.Runtime.Gte.Read(10);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(5, 10, c.A1);

                c.A2 = RecompOne.Runtime.Gte.Read(11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfc2(6, 11, c.A2);

                src = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 16, c.A0, src);

                // Word 0 is rebuilt whole: new M12 (high) and new M11 (low).
                c.T2 = c.A0 + c.A3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(10, 4, 7, c.T2, c.A0, c.A3);

                src = c.A2;
                c.A2 = c.A2 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 6, 16, c.A2, src);

                // Word 3 is rebuilt whole: new M32 (high) and new M31 (low).
                c.T5 = c.A2 + c.T1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(13, 6, 9, c.T5, c.A2, c.T1);

                src = c.A1;
                c.A1 = c.A1 & 0xFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, 0xFFFF, c.A1, src);

                lhs = c.T4;
                c.T4 = c.T4 + c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(12, 12, 5, c.T4, lhs, c.A1);

                // T6 (M33) is written back unchanged because column 3 is not touched in this step.
                RecompOne.Runtime.Gte.WriteControl(0, c.T2);
                RecompOne.Runtime.Gte.WriteControl(1, c.T3);
                RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                RecompOne.Runtime.Gte.WriteControl(4, c.T6);
            }
            // Always stores five words to the original A1, even if all three fields are zero. In
            // that case the destination gets a copy of the source or the identity. The source is
            // fully read before any store, so the destination may be the same as the source.
            mem.WriteU32(c.T7, c.T2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(10, c.T7, c.T2);

            mem.WriteU32(c.T7 + 4, c.T3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(11, c.T7 + 4, c.T3);

            mem.WriteU32(c.T7 + 8, c.T4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(12, c.T7 + 8, c.T4);

            mem.WriteU32(c.T7 + 12, c.T5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(13, c.T7 + 12, c.T5);

            mem.WriteU32(c.T7 + 16, c.T6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(14, c.T7 + 16, c.T6);
        }
    }
}
