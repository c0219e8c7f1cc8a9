/*
 * Builds a closed fan of three-vertex GPU packets around one projected point and appends them to a
 * packet list in RAM. It loads a matrix and a vector difference from two records into the GTE and
 * makes the rotated difference the translation. It then loads a second matrix and projects the
 * origin to get a centre point. Two loops scale entries from two halfword tables, project each one
 * and leave two lists of screen positions in scratchpad memory. A third loop reads those lists
 * back, emits two packets per step, links each packet after the previous tail and writes the
 * advanced free pointer back; when PGXP tracking is on, every step is also mirrored into it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes no arguments and returns nothing. It reads records at 0x800724F0 and 0x80073038,
    /// halfword tables at 0x80066B08 and 0x80066A88, and pointer words at 0x8006F7C4 and
    /// 0x8006F834. It overwrites GTE control registers 0-7 and scratchpad bytes
    /// 0x1F800000-0x1F800043.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055A70(CpuContext c, IMemory m)
    {
        // Throws InvalidCastException unless the memory object really is a PSMemory.
        var ps = (PSMemory)m;
        // T5 ends up as 0x800724F0. Its words at +4 to +36 and its byte at +43 are read below, so
        // this base is used until the end.
        c.T5 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        { var __pv = c.T5; c.T5 += 0x24F0U; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)0x24F0), c.T5, __pv); }
        // A3 ends up as 0x80073038. Words +0 to +16 give the first matrix and words +40 to +48
        // give one side of the vector difference.
        c.A3 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { var __pv = c.A3; c.A3 += 0x3038U; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x3038), c.A3, __pv); }
        if (Pgxp.CpuTracking) { c.At = ps.ReadU32(c.A3); PgxpCpu.Lw(1, c.A3, c.At); } else c.At = ps.ReadU32(c.A3);
        if (Pgxp.CpuTracking) { c.V0 = ps.ReadU32(c.A3 + 4); PgxpCpu.Lw(2, c.A3 + 4U, c.V0); } else c.V0 = ps.ReadU32(c.A3 + 4);
        if (Pgxp.CpuTracking) { c.V1 = ps.ReadU32(c.A3 + 8); PgxpCpu.Lw(3, c.A3 + 8U, c.V1); } else c.V1 = ps.ReadU32(c.A3 + 8);
        if (Pgxp.CpuTracking) { c.A0 = ps.ReadU32(c.A3 + 12); PgxpCpu.Lw(4, c.A3 + 12U, c.A0); } else c.A0 = ps.ReadU32(c.A3 + 12);
        if (Pgxp.CpuTracking) { c.A1 = ps.ReadU32(c.A3 + 16); PgxpCpu.Lw(5, c.A3 + 16U, c.A1); } else c.A1 = ps.ReadU32(c.A3 + 16);
        // Control registers 0-4 hold the matrix that the MVMVA below multiplies by.
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.A1);
        if (Pgxp.CpuTracking) { c.At = ps.ReadU32(c.A3 + 40); PgxpCpu.Lw(1, c.A3 + 40U, c.At); } else c.At = ps.ReadU32(c.A3 + 40);
        if (Pgxp.CpuTracking) { c.V0 = ps.ReadU32(c.A3 + 44); PgxpCpu.Lw(2, c.A3 + 44U, c.V0); } else c.V0 = ps.ReadU32(c.A3 + 44);
        if (Pgxp.CpuTracking) { c.V1 = ps.ReadU32(c.A3 + 48); PgxpCpu.Lw(3, c.A3 + 48U, c.V1); } else c.V1 = ps.ReadU32(c.A3 + 48);
        if (Pgxp.CpuTracking) { c.A0 = ps.ReadU32(c.T5 + 4); PgxpCpu.Lw(4, c.T5 + 4U, c.A0); } else c.A0 = ps.ReadU32(c.T5 + 4);
        if (Pgxp.CpuTracking) { c.A1 = ps.ReadU32(c.T5 + 8); PgxpCpu.Lw(5, c.T5 + 8U, c.A1); } else c.A1 = ps.ReadU32(c.T5 + 8);
        if (Pgxp.CpuTracking) { c.A2 = ps.ReadU32(c.T5 + 12); PgxpCpu.Lw(6, c.T5 + 12U, c.A2); } else c.A2 = ps.ReadU32(c.T5 + 12);
        { var __pc = c.A0; var __pa = c.At; c.At = unchecked(__pc - __pa); if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 4, 1, c.At, __pc, __pa); }
        { var __pc = c.V0; var __pa = c.A1; c.V0 = unchecked(__pc - __pa); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __pc, __pa); }
        { var __pc = c.V1; var __pa = c.A2; c.V1 = unchecked(__pc - __pa); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, __pc, __pa); }
        // IR3 gets word +4 of the T5 record minus word +40 of the A3 record. IR1 and IR2 get A3
        // words +44 and +48 minus T5 words +8 and +12. The MVMVA runs only after all three are
        // written.
        Gte.Write(11, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 1, c.At);
        Gte.Write(9, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 2, c.V0);
        Gte.Write(10, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 3, c.V1);
        Gte.MvmvaOp(12, false, 0, 3, 3);
        // Registers 25-27 hold the three products of the matrix and the IR vector.
        c.At = Gte.Read(25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = Gte.Read(26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = Gte.Read(27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
        // The rotated difference becomes translation registers 5-7 before the second matrix
        // replaces the first, so the later projections use the first matrix's result with the
        // second matrix.
        Gte.WriteControl(5, c.At);
        Gte.WriteControl(6, c.V0);
        Gte.WriteControl(7, c.V1);
        if (Pgxp.CpuTracking) { c.At = ps.ReadU32(c.T5 + 16); PgxpCpu.Lw(1, c.T5 + 16U, c.At); } else c.At = ps.ReadU32(c.T5 + 16);
        if (Pgxp.CpuTracking) { c.V0 = ps.ReadU32(c.T5 + 20); PgxpCpu.Lw(2, c.T5 + 20U, c.V0); } else c.V0 = ps.ReadU32(c.T5 + 20);
        if (Pgxp.CpuTracking) { c.V1 = ps.ReadU32(c.T5 + 24); PgxpCpu.Lw(3, c.T5 + 24U, c.V1); } else c.V1 = ps.ReadU32(c.T5 + 24);
        if (Pgxp.CpuTracking) { c.A0 = ps.ReadU32(c.T5 + 28); PgxpCpu.Lw(4, c.T5 + 28U, c.A0); } else c.A0 = ps.ReadU32(c.T5 + 28);
        if (Pgxp.CpuTracking) { c.A1 = ps.ReadU32(c.T5 + 32); PgxpCpu.Lw(5, c.T5 + 32U, c.A1); } else c.A1 = ps.ReadU32(c.T5 + 32);
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.A1);
        // Zeroing vertex 0 makes the RTPS below project the translation point alone.
        Gte.Write(0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 0, 0);
        Gte.Write(1, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
        c.T8 = 0x80060000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var __pv = c.T8; c.T8 += 0x6B08U; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)0x6B08), c.T8, __pv); }
        c.T9 = 0x80060000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        { var __pv = c.T9; c.T9 += 0x6A88U; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, unchecked((short)0x6A88), c.T9, __pv); }
        // T3 keeps the projected screen position of that point, which is the third vertex of every
        // second packet in the last loop.
        Gte.Rtps(12, false);
        c.T3 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 14, c.T3);
        // At is a byte offset into both halfword tables. It takes the values 448, 384, down to 0,
        // which gives eight passes.
        c.At = 0x1C0U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        // V0 is the scratchpad cursor. It is incremented before each store, so the first store
        // lands at +4.
        c.V0 = 0x1F800000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A1 is the scale applied to every table entry in both loops.
        if (Pgxp.CpuTracking) { c.A1 = ps.ReadU32(c.T5 + 36); PgxpCpu.Lw(5, c.T5 + 36U, c.A1); } else c.A1 = ps.ReadU32(c.T5 + 36);

        while (true)
        {
            Interrupts.Poll(c, m);
            { var __pa = c.T8; var __pb = c.At; c.V1 = unchecked(__pa + __pb); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 24, 1, c.V1, __pa, __pb); }
            { var __pa = c.T9; var __pb = c.At; c.A0 = unchecked(__pa + __pb); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 25, 1, c.A0, __pa, __pb); }
            if (Pgxp.CpuTracking) { c.V1 = unchecked((uint)(short)ps.ReadU16(c.V1)); PgxpCpu.Lh(3, c.V1, c.V1); } else c.V1 = unchecked((uint)(short)ps.ReadU16(c.V1));
            if (Pgxp.CpuTracking) { c.A0 = unchecked((uint)(short)ps.ReadU16(c.A0)); PgxpCpu.Lh(4, c.A0, c.A0); } else c.A0 = unchecked((uint)(short)ps.ReadU16(c.A0));
            { var __va = c.V1; var __vb = c.A1; var __r = (long)(int)__va * (long)(int)__vb; c.LO = (uint)__r; c.HI = (uint)((ulong)__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, __va, __vb, true); }
            if (Pgxp.CpuTracking) { c.V1 = c.LO; PgxpCpu.Mflo(3, c.V1, c.LO); } else c.V1 = c.LO;
            { var __pv = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 12)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, __pv); }
            // The scaled T8 entry goes to register 1 and the scaled T9 entry goes to register 0 as
            // a whole word, then RTPS projects that vertex.
            Gte.Write(1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 3, c.V1);
            { var __va = c.A0; var __vb = c.A1; var __r = (long)(int)__va * (long)(int)__vb; c.LO = (uint)__r; c.HI = (uint)((ulong)__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, __va, __vb, true); }
            if (Pgxp.CpuTracking) { c.A0 = c.LO; PgxpCpu.Mflo(4, c.A0, c.LO); } else c.A0 = c.LO;
            { var __pv = c.A0; c.A0 = unchecked((uint)((int)c.A0 >> 12)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 12, c.A0, __pv); }
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            { var __pv = c.At; c.At = unchecked(__pv + 0xFFFFFFC0U); if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0xFFC0), c.At, __pv); }
            { var __pv = c.V0; c.V0 = unchecked(__pv + 4U); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __pv); }
            Gte.Rtps(12, false);
            c.V1 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 14, c.V1);
            // The exit test comes after RTPS, so the eighth projection (At = 0) is computed here
            // but stored after the loop.
            if ((int)c.At < 0) break;
            // Passes one to seven store at offsets +4 to +28.
            ps.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
        }

        // The last point goes to both +32 and +0, so the nine-word list starts and ends with the
        // same position. The last loop can then pair word i with word i+1 for i = 0 to 7 and close
        // the fan.
        ps.WriteU32(c.V0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
        ps.WriteU32(c.V0 - 32U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 32U, c.V1);
        { var __pv = c.V0; c.V0 = unchecked(__pv + 4U); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __pv); }
        // Here At runs 480, 416, down to 32. These offsets sit 32 bytes past the first loop's, and
        // there are again eight passes.
        c.At = 0x1E0U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);

        while (true)
        {
            Interrupts.Poll(c, m);
            { var __pa = c.T8; var __pb = c.At; c.V1 = unchecked(__pa + __pb); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 24, 1, c.V1, __pa, __pb); }
            { var __pa = c.T9; var __pb = c.At; c.A0 = unchecked(__pa + __pb); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 25, 1, c.A0, __pa, __pb); }
            if (Pgxp.CpuTracking) { c.V1 = unchecked((uint)(short)ps.ReadU16(c.V1)); PgxpCpu.Lh(3, c.V1, c.V1); } else c.V1 = unchecked((uint)(short)ps.ReadU16(c.V1));
            if (Pgxp.CpuTracking) { c.A0 = unchecked((uint)(short)ps.ReadU16(c.A0)); PgxpCpu.Lh(4, c.A0, c.A0); } else c.A0 = unchecked((uint)(short)ps.ReadU16(c.A0));
            { var __va = c.V1; var __vb = c.A1; var __r = (long)(int)__va * (long)(int)__vb; c.LO = (uint)__r; c.HI = (uint)((ulong)__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, __va, __vb, true); }
            if (Pgxp.CpuTracking) { c.V1 = c.LO; PgxpCpu.Mflo(3, c.V1, c.LO); } else c.V1 = c.LO;
            { var __pv = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 10)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 10, c.V1, __pv); }
            Gte.Write(1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 3, c.V1);
            { var __va = c.A0; var __vb = c.A1; var __r = (long)(int)__va * (long)(int)__vb; c.LO = (uint)__r; c.HI = (uint)((ulong)__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, __va, __vb, true); }
            if (Pgxp.CpuTracking) { c.A0 = c.LO; PgxpCpu.Mflo(4, c.A0, c.LO); } else c.A0 = c.LO;
            { var __pv = c.A0; c.A0 = unchecked((uint)((int)c.A0 >> 10)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 10, c.A0, __pv); }
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            { var __pv = c.At; c.At = unchecked(__pv + 0xFFFFFFC0U); if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0xFFC0), c.At, __pv); }
            { var __pv = c.V0; c.V0 = unchecked(__pv + 4U); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __pv); }
            Gte.Rtps(12, false);
            c.V1 = Gte.Read(14);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 14, c.V1);
            if ((int)c.At < 0) break;
            // V0 was already advanced, so the store uses V0 - 4, which gives offsets +36 to +60.
            ps.WriteU32(c.V0 - 4U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 4U, c.V1);
        }

        // The eighth point lands at +64. The second list holds eight words at +36 to +64 with no
        // duplicate.
        ps.WriteU32(c.V0 - 4U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 4U, c.V1);
        // T6 is loaded from 0x8006F7C4 and is where the new packets are written.
        c.T6 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
        { var __pv = c.T6; c.T6 -= 0x83CU; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)0xF7C4), c.T6, __pv); }
        if (Pgxp.CpuTracking) { c.T6 = ps.ReadU32(c.T6); PgxpCpu.Lw(14, c.T6, c.T6); } else c.T6 = ps.ReadU32(c.T6);
        // T7 is loaded from 0x8006F834 and points to a two-word record. Word 0 holds the last
        // linked packet, and word 1 receives the new packet only when word 0 was zero.
        c.T7 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
        { var __pv = c.T7; c.T7 -= 0x7CCU; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, unchecked((short)0xF834), c.T7, __pv); }
        if (Pgxp.CpuTracking) { c.T7 = ps.ReadU32(c.T7); PgxpCpu.Lw(15, c.T7, c.T7); } else c.T7 = ps.ReadU32(c.T7);
        // This three-word packet has header 0x02000000: its top byte is 2, the number of words
        // after it, and its low 24 bits stay zero until a later packet is linked.
        ps.WriteU32(c.T6 + 8, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T6 + 8U, 0U);
        c.At = 0xE1000000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { var __pv = c.At; c.At |= 0x620U; if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0x620), c.At, __pv); }
        ps.WriteU32(c.T6 + 4, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T6 + 4U, c.At);
        c.At = 0x2000000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.T6, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T6, c.At);
        // The previous tail is read before T7's word 0 is overwritten with the new packet address.
        if (Pgxp.CpuTracking) { c.At = ps.ReadU32(c.T7); PgxpCpu.Lw(1, c.T7, c.At); } else c.At = ps.ReadU32(c.T7);
        ps.WriteU32(c.T7, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T7, c.T6);
        // With no previous tail, the new packet is also recorded in T7 + 4.
        if (c.At == 0)
        {
            c.V0 = c.T6 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 14, 16, c.V0, c.T6); // recomp-asm: srl $v0, $t6, 16
            ps.WriteU32(c.T7 + 4, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T7 + 4U, c.T6);
        }
        else
        {
            c.V0 = c.T6 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 14, 16, c.V0, c.T6); // recomp-asm: srl $v0, $t6, 16
            // Otherwise the previous tail's first three bytes receive the low 24 bits of T6: a
            // halfword, then bits 16-23. The top count byte of that header is left as it was.
            ps.WriteU16(c.At, unchecked((ushort)c.T6));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.At, c.T6);
            ps.WriteU8(c.At + 2, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2U, c.V0);
        }
        { var __pv = c.T6; c.T6 = unchecked(__pv + 12U); if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)0xC), c.T6, __pv); }
        // At walks the first list, V0 walks the second, and V1 = 0x1F800044 is where V0 stops.
        c.At = 0x1F800000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { var __pv = c.At; c.V0 = unchecked(c.At + 36U); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 1, unchecked((short)36), c.V0, __pv); }
        { var __pv = c.At; c.V1 = unchecked(c.At + 68U); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 1, unchecked((short)68), c.V1, __pv); }
        // T4 is the byte at T5 + 43, which is copied into bytes 4-6 of each packet.
        c.T4 = ps.ReadU8(c.T5 + 43);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);

        while (true)
        {
            Interrupts.Poll(c, m);
            // A0 and A1 are consecutive first-list positions, and A2 is the matching second-list
            // position.
            if (Pgxp.CpuTracking) { c.A0 = ps.ReadU32(c.At); PgxpCpu.Lw(4, c.At, c.A0); } else c.A0 = ps.ReadU32(c.At);
            if (Pgxp.CpuTracking) { c.A1 = ps.ReadU32(c.At + 4); PgxpCpu.Lw(5, c.At + 4U, c.A1); } else c.A1 = ps.ReadU32(c.At + 4);
            if (Pgxp.CpuTracking) { c.A2 = ps.ReadU32(c.V0); PgxpCpu.Lw(6, c.V0, c.A2); } else c.A2 = ps.ReadU32(c.V0);
            // The first packet's vertices are A0, A1 and A2 at +8, +12 and +16. The second packet,
            // at +20, has A0, A1 and the centre T3 at +28, +32 and +36.
            ps.WriteU32(c.T6 + 8, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T6 + 8U, c.A0);
            ps.WriteU32(c.T6 + 12, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T6 + 12U, c.A1);
            ps.WriteU32(c.T6 + 16, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T6 + 16U, c.A2);
            ps.WriteU32(c.T6 + 28, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T6 + 28U, c.A0);
            ps.WriteU32(c.T6 + 32, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T6 + 32U, c.A1);
            ps.WriteU32(c.T6 + 36, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.T6 + 36U, c.T3);
            ps.WriteU8(c.T6 + 4, unchecked((byte)c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 4U, c.T4);
            ps.WriteU8(c.T6 + 5, unchecked((byte)c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 5U, c.T4);
            ps.WriteU8(c.T6 + 6, unchecked((byte)c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 6U, c.T4);
            ps.WriteU8(c.T6 + 24, unchecked((byte)c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 24U, c.T4);
            ps.WriteU8(c.T6 + 25, unchecked((byte)c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 25U, c.T4);
            ps.WriteU8(c.T6 + 26, unchecked((byte)c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 26U, c.T4);
            c.A0 = 0x22U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Byte 7 of each packet and byte 27 (byte 7 of the second packet) get 0x22 above the
            // three T4 bytes.
            ps.WriteU8(c.T6 + 7, unchecked((byte)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 7U, c.A0);
            ps.WriteU8(c.T6 + 27, unchecked((byte)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6 + 27U, c.A0);
            // Header 0x04000000 counts the four words after it and leaves the link field zero.
            c.A0 = 0x4000000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            ps.WriteU32(c.T6, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T6, c.A0);
            ps.WriteU32(c.T6 + 20, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T6 + 20U, c.A0);
            { var __pv = c.At; c.At = unchecked(__pv + 4U); if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)4), c.At, __pv); }
            { var __pv = c.V0; c.V0 = unchecked(__pv + 4U); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __pv); }
            // This links the first packet the same way as the three-word one: read the tail, make
            // T6 the tail, then patch the old tail's low 24 bits.
            if (Pgxp.CpuTracking) { c.A0 = ps.ReadU32(c.T7); PgxpCpu.Lw(4, c.T7, c.A0); } else c.A0 = ps.ReadU32(c.T7);
            ps.WriteU32(c.T7, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T7, c.T6);
            c.A1 = c.T6 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 14, 16, c.A1, c.T6); // recomp-asm: srl $a1, $t6, 16
            ps.WriteU16(c.A0, unchecked((ushort)c.T6));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.A0, c.T6);
            ps.WriteU8(c.A0 + 2, unchecked((byte)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, c.A1);
            { var __pv = c.T6; c.T6 = unchecked(__pv + 20U); if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)20), c.T6, __pv); }
            if (Pgxp.CpuTracking) { c.A0 = ps.ReadU32(c.T7); PgxpCpu.Lw(4, c.T7, c.A0); } else c.A0 = ps.ReadU32(c.T7);
            ps.WriteU32(c.T7, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T7, c.T6);
            c.A1 = c.T6 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 14, 16, c.A1, c.T6); // recomp-asm: srl $a1, $t6, 16
            ps.WriteU16(c.A0, unchecked((ushort)c.T6));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.A0, c.T6);
            ps.WriteU8(c.A0 + 2, unchecked((byte)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, c.A1);
            // The loop ends after eight passes, when V0 reaches 0x1F800044. At that point T6 still
            // addresses the last packet, which is why it is advanced once more after the loop.
            if (c.V0 == c.V1) break;
            { var __pv = c.T6; c.T6 = unchecked(__pv + 20U); if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)20), c.T6, __pv); }
        }

        { var __pv = c.T6; c.T6 = unchecked(__pv + 20U); if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, unchecked((short)20), c.T6, __pv); }
        // The free pointer is written back, advanced by 12 + 8 × 40 = 332 bytes from where it was
        // read.
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        { var __pv = c.At; c.At -= 0x83CU; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)0xF7C4), c.At, __pv); }
        ps.WriteU32(c.At, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.At, c.T6);
    }
}
