/*
 * Projects a flat four-cornered shape through the GTE and links a 40-byte drawing packet for it
 * into a depth-sorted table. The x values come from halfwords at offsets 0 and 12 of the record in
 * A3, the y values from the words at 4 and 16, and every z is zero. RTPT projects three corners
 * and RTPS projects the fourth. If the GTE flag register's top bit is set after RTPT, it returns
 * with nothing allocated. Otherwise it takes 40 bytes from a shared free pointer, fills the packet
 * from the screen registers and from four words of the record in A0, and picks a table slot from
 * A1, a global value and the summed depth of the first three corners.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs: A0 is the record whose words are copied into the packet, A1 is added into the
        /// slot index, A3 is the geometry record, and the word at SP+16 is the base of the slot
        /// table. The only output is written to memory. T0–T4, V0, V1 and A0–A2 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019180(CpuContext c, IMemory m)
        {
            // The cast throws if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;

            // A0 is reused as scratch below, so the source record pointer is kept in T2. Each Pgxp
            // call repeats the step with MIPS register numbers (10 is T2, 4 is A0) so precision
            // tracking follows the value.
            c.T2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 4, c.T2);
            // The y value is only the low 16 bits of this word, because the shift at 27 drops the
            // upper half.
            c.V1 = mem.ReadU32((uint)c.A3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.A3 + 16u, c.V1);
            c.A0 = mem.ReadU16((uint)c.A3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)c.A3 + 0u, c.A0);
            c.T3 = mem.ReadU32((uint)c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)c.SP + 16u, c.T3);
            {
                uint t = c.V1;
                c.V1 = (uint)((c.V1 << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, t);
            }
            {
                uint t = c.A0;
                uint t1 = c.V1;
                c.A2 = (uint)((c.A0 | c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 4, 3, c.A2, t, t1);
            }
            // Vertex 0 is (x0, y0, 0). Vertex 1, written at 50, is (x1, y0, 0), and vertex 2,
            // written at 67, is (x0, y1, 0).
            Gte.Write(0, (uint)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
            c.T4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
            Gte.Write(1, (uint)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 12, c.T4);
            c.V0 = mem.ReadU16((uint)c.A3 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)c.A3 + 12u, c.V0);
            {
                uint t = c.V0;
                uint t1 = c.V1;
                c.A2 = (uint)((c.V0 | c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 2, 3, c.A2, t, t1);
            }
            Gte.Write(2, (uint)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 6, c.A2);
            Gte.Write(3, (uint)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 12, c.T4);
            c.V0 = mem.ReadU32((uint)c.A3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A3 + 4u, c.V0);
            {
                uint t = c.V0;
                c.V0 = (uint)((c.V0 << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
            }
            {
                uint t = c.A0;
                uint t1 = c.V0;
                c.A2 = (uint)((c.A0 | c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 4, 2, c.A2, t, t1);
            }
            Gte.Write(4, (uint)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 6, c.A2);
            Gte.Write(5, (uint)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 12, c.T4);
            // RTPT leaves the three screen positions in data registers 12–14 and their depths in
            // 17–19.
            Gte.Rtpt(12, false);
            c.A2 = Gte.ReadControl(31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // A negative value means bit 31 of FLAG, the error summary, is set. In that case no
            // memory is touched.
            if (unchecked((int)(c.A2)) < 0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                return;
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at offset 8 of this structure is a free pointer. Its old value becomes the
            // packet address (T1), and it advances by 40, the packet size.
            c.V1 = mem.ReadU32((uint)c.V0 + 6788u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.V0 + 6788u, c.V1);
            c.A0 = mem.ReadU32((uint)c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)c.V1 + 8u, c.A0);
            {
                uint t = c.A0;
                c.V0 = (uint)((c.A0 + 40u));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)40, c.V0, t);
            }
            mem.WriteU32((uint)c.V1 + 8u, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1 + 8u, c.V0);
            c.V0 = mem.ReadU32((uint)c.T2 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.T2 + 0u, c.V0);
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            mem.WriteU32((uint)c.T1 + 4u, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.T1 + 4u, c.V0);
            // These are the depths of the first and second projected vertices, summed at 109.
            c.T0 = Gte.Read(17);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 17, c.T0);
            c.A2 = Gte.Read(18);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 18, c.A2);
            // Register 14 holds the third corner (x0, y1), which goes to packet offset 24.
            uint t_SXY1 = Gte.Read(14);
            mem.WriteU32((uint)c.T1 + 24u, t_SXY1);
            PgxpCpu.Swc2(14, (uint)c.T1 + 24, t_SXY1);
            {
                uint t = c.T0;
                uint t1 = c.A2;
                c.T0 = (uint)((c.T0 + c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 6, c.T0, t, t1);
            }
            c.A2 = Gte.Read(19);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 19, c.A2);
            // Register 13 holds the second corner (x1, y0), which goes to offset 16.
            uint t_SXY0 = Gte.Read(13);
            mem.WriteU32((uint)c.T1 + 16u, t_SXY0);
            PgxpCpu.Swc2(13, (uint)c.T1 + 16, t_SXY0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((uint)c.V0 + 23892u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V0 + 23892u, c.V0);
            {
                uint t = c.A1;
                c.A0 = (uint)((c.A1 + 2048u));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)2048, c.A0, t);
            }
            {
                uint t = c.V0;
                c.V1 = (uint)(c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t);
            }
            {
                uint t = c.V0;
                uint t1 = c.V1;
                c.V0 = (uint)((c.V0 + c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, t1);
            }
            {
                uint t = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t);
            }
            {
                uint t = c.A0;
                uint t1 = c.V0;
                c.A0 = (uint)((c.A0 - c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t, t1);
            }
            {
                uint t = c.T0;
                uint t1 = c.A2;
                // V0 is the sum of the three depths. The logical shift divides it by 32.
                c.V0 = (uint)((c.T0 + c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 6, c.V0, t, t1);
            }
            {
                uint t = c.V0;
                c.V0 = (uint)((c.V0 >> 5));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, t);
            }
            {
                uint t = c.A0;
                uint t1 = c.V0;
                // index = A1 + 2048 − G/2 − depthSum/32. Example: A1 = 0, G = 0, depths 1000,
                // 1000, 1200 give sum 3200, then 100, so the index is 1948 and the slot is T3 +
                // 7792.
                c.T0 = (uint)((c.A0 - c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 4, 2, c.T0, t, t1);
            }
            {
                uint t = c.T0;
                c.V0 = (unchecked((int)c.T0) < 2047) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, (short)2047, c.V0, t);
            }
            // The index is clamped to 0..2047. A negative index uses slot 0, and 2047 or more uses
            // T3 + 8188, which is 2047 × 4.
            if (c.V0 != 0u)
            {
                if (unchecked((int)(c.T0)) >= 0)
                {
                    c.A1 = c.T3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 11, c.A1);
                    {
                        uint t = c.T0;
                        c.V0 = (uint)((c.T0 << 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, t);
                    }
                    {
                        uint t = c.A1;
                        uint t1 = c.V0;
                        c.A1 = (uint)((c.A1 + c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t, t1);
                    }
                }
                else
                {
                    c.A1 = c.T3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 11, c.A1);
                }
            }
            else
            {
                {
                    uint t = c.T3;
                    c.A1 = (uint)((c.T3 + 8188u));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 11, (short)8188, c.A1, t);
                }
            }
            // A0 becomes 0x00FFFFFF and V1 becomes 0x09000000. The packet's first word takes the
            // slot's old contents with 9 in the top byte, which is the number of words after it in
            // a 40-byte packet. The slot takes the packet's low 24 bits, putting the packet at the
            // head of that slot's list. The count comes out as 9 only if the slot's top byte was
            // zero.
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                uint t = c.A0;
                c.A0 = (uint)((c.A0 | 65535u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, t);
            }
            c.V1 = 150994944u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32((uint)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
            {
                uint t = c.T1;
                uint t1 = c.A0;
                c.A0 = (uint)((c.T1 & c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 9, 4, c.A0, t, t1);
            }
            {
                uint t = c.V0;
                uint t1 = c.V1;
                c.V0 = (uint)((c.V0 | c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t, t1);
            }
            mem.WriteU32((uint)c.T1 + 0u, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.T1 + 0u, c.V0);
            mem.WriteU32((uint)c.A1 + 0u, (uint)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)c.A1 + 0u, c.A0);
            // These lines rebuild the fourth corner (x1, y1) from offsets 12 and 4.
            c.V0 = mem.ReadU32((uint)c.A3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A3 + 4u, c.V0);
            c.V1 = mem.ReadU16((uint)c.A3 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)c.A3 + 12u, c.V1);
            {
                uint t = c.V0;
                c.V0 = (uint)((c.V0 << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
            }
            {
                uint t = c.V1;
                uint t1 = c.V0;
                c.A2 = (uint)((c.V1 | c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 3, 2, c.A2, t, t1);
            }
            // This read must come before RTPS at 253. Register 12 still holds the first corner
            // (x0, y0), which goes to offset 8.
            uint t_SXZ2 = Gte.Read(12);
            mem.WriteU32((uint)c.T1 + 8u, t_SXZ2);
            PgxpCpu.Swc2(12, (uint)c.T1 + 8, t_SXZ2);
            Gte.Write(0, (uint)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
            c.T4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
            Gte.Write(1, (uint)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 12, c.T4);
            // The fourth corner's screen position lands in register 14, read at 273. Its depth
            // plays no part in the slot chosen above.
            Gte.Rtps(12, false);
            // Source words 4 and 8 fill packet offsets 12 and 20, between the screen positions.
            c.V0 = mem.ReadU32((uint)c.T2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.T2 + 4u, c.V0);
            mem.WriteU32((uint)c.T1 + 12u, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.T1 + 12u, c.V0);
            c.V0 = mem.ReadU32((uint)c.T2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.T2 + 8u, c.V0);
            mem.WriteU32((uint)c.T1 + 20u, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.T1 + 20u, c.V0);
            // Source word 12 is split: the low half goes to offset 28 and the high half to offset
            // 36.
            c.V0 = mem.ReadU32((uint)c.T2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.T2 + 12u, c.V0);
            mem.WriteU16((uint)c.T1 + 28u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)c.T1 + 28u, c.V0);
            {
                uint t = c.V0;
                c.V0 = (uint)((c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, t);
            }
            mem.WriteU16((uint)c.T1 + 36u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)c.T1 + 36u, c.V0);
            // Register 14 now holds the fourth corner, written at offset 32. The packet is then
            // the link word, source word 0, and four screen positions, each followed by a copied
            // field.
            uint t_color = Gte.Read(14);
            mem.WriteU32((uint)c.T1 + 32u, t_color);
            PgxpCpu.Swc2(14, (uint)c.T1 + 32, t_color);
        }
    }
}
