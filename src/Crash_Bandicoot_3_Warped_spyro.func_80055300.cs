/*
 * Builds GPU packets for 16 fixed records. For each record with a nonzero count, the GTE rotates
 * and projects the record's position. The code then lays out a fan of triangle packets around the
 * projected point and links them into a depth-sorted table of packet chains. Callee-saved
 * registers are parked in a fixed memory block, and the GTE rotation comes from a parameter block.
 * The packet cursor and table base are read from two global words. All of a record's triangles
 * share one table slot, and the advanced cursor is stored back before the registers are restored.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055300(CpuContext c, IMemory m) {
        // Every memory access goes through M. The PgxpCpu call after most steps repeats that step
        // with its MIPS register numbers (1 for At, 16 for S0, 31 for RA, and so on), so the
        // precision tracker sees the same data flow; those calls run only while Pgxp.CpuTracking
        // is set.
        PSMemory M = (PSMemory)m;
        // At becomes 0x80074040, a fixed twelve-word block that holds the caller's registers
        // instead of a stack frame; SP itself is saved there as well.
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint __pgxp_old = c.At; c.At = c.At + 0x4040;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)0x4040, c.At, __pgxp_old);
        }
        // S0 goes to offset 0, and each later register goes 4 bytes higher, up to RA at 44. The
        // restore at the end reads these same offsets, so the two lists must change together.
        M.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At), c.S0);
        M.WriteU32(c.At + 4, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.At + 4), c.S1);
        M.WriteU32(c.At + 8, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.At + 8), c.S2);
        M.WriteU32(c.At + 12, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.At + 12), c.S3);
        M.WriteU32(c.At + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.At + 16), c.S4);
        M.WriteU32(c.At + 20, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.At + 20), c.S5);
        M.WriteU32(c.At + 24, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.At + 24), c.S6);
        M.WriteU32(c.At + 28, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.At + 28), c.S7);
        M.WriteU32(c.At + 32, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, (uint)(c.At + 32), c.GP);
        M.WriteU32(c.At + 36, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, (uint)(c.At + 36), c.SP);
        M.WriteU32(c.At + 40, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (uint)(c.At + 40), c.FP);
        M.WriteU32(c.At + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.At + 44), c.RA);
        // A2 points at a parameter block at 0x80073038: five words for the GTE rotation matrix,
        // then three words at offsets 40, 44 and 48 that form a reference point.
        c.A2 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        {
            uint __pgxp_old = c.A2; c.A2 = c.A2 + 0x3038;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)0x3038, c.A2, __pgxp_old);
        }
        c.At = M.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)(c.A2), c.At);
        c.V0 = M.ReadU32(c.A2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 4), c.V0);
        c.V1 = M.ReadU32(c.A2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 8), c.V1);
        c.A0 = M.ReadU32(c.A2 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A2 + 12), c.A0);
        c.A1 = M.ReadU32(c.A2 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A2 + 16), c.A1);
        // GTE control registers 0 to 4 hold the packed 3×3 rotation matrix and 5 to 7 the
        // translation. Zeroing the translation makes RTPS below apply rotation only, on top of the
        // reference point that the CPU subtracts itself.
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.A1);
        Gte.WriteControl(5, 0x00000000);
        Gte.WriteControl(6, 0x00000000);
        Gte.WriteControl(7, 0x00000000);
        // At, V0 and V1 keep the reference point for the whole record loop. Nothing inside the
        // loop may write these three registers, or every later record would be placed against the
        // wrong point.
        c.At = M.ReadU32(c.A2 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)(c.A2 + 40), c.At);
        c.V0 = M.ReadU32(c.A2 + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 44), c.V0);
        c.V1 = M.ReadU32(c.A2 + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 48), c.V1);
        // A0 walks 16 records of 36 bytes each, starting at 0x80074A68. The words used are: +0
        // count, +4 pointer to a list of 8-byte pairs, +8 pointer to a position, +12 colour word,
        // +16 scale, +20/+24/+28 position offset, +32 depth bias.
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint __pgxp_old = c.A0; c.A0 = c.A0 + 0x4A68;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x4A68, c.A0, __pgxp_old);
        }
        // T0 counts the records down from 16. It is tested only after a record is handled, so all
        // 16 are visited.
        c.T0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 0, (ushort)16, c.T0, 0);
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        {
            uint __pgxp_old = c.S0; c.S0 = (uint)((int)c.S0 + (int)-1992);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-1992, c.S0, __pgxp_old);
        }
        // S0 becomes the base of the depth table, read from the word at 0x8006F838. Each table
        // slot is 8 bytes.
        c.S0 = M.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.S0), c.S0);
        c.S1 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        {
            uint __pgxp_old = c.S1; c.S1 = (uint)((int)c.S1 + (int)-2108);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)-2108, c.S1, __pgxp_old);
        }
        // S1 becomes the packet write cursor, read from the word at 0x8006F7C4. It only moves
        // forward past packets that were linked, and it is written back to the same word before
        // return.
        c.S1 = M.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.S1), c.S1);
        while (true)
        {
            // Polling at the top of each pass lets pending interrupts be serviced during this long
            // loop; the inner loop does the same.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // T6 is the record's count and T3 its position pointer. Both are read on every pass,
            // even for records that end up drawing nothing.
            c.T6 = M.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)(c.A0), c.T6);
            c.T3 = M.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)(c.A0 + 8), c.T3);
            // A zero count skips all drawing and linking for this record. Only the record counter
            // and the A0 step below still run.
            if (c.T6 == 0)
            {
                c.A1 = M.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.T3), c.A1);
            }
            else
            {
                // The position is the three words at T3 plus the record's own offset words at +20,
                // +24 and +28.
                c.A1 = M.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.T3), c.A1);
                c.A2 = M.ReadU32(c.T3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.T3 + 4), c.A2);
                c.A3 = M.ReadU32(c.T3 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.T3 + 8), c.A3);
                c.T3 = M.ReadU32(c.A0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)(c.A0 + 20), c.T3);
                c.T4 = M.ReadU32(c.A0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (uint)(c.A0 + 24), c.T4);
                c.T5 = M.ReadU32(c.A0 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)(c.A0 + 28), c.T5);
                {
                    uint __pgxp_rs = c.A1;
                    uint __pgxp_rt = c.T3;
                    c.A1 = c.A1 + c.T3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 11, c.A1, __pgxp_rs, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.A2;
                    uint __pgxp_rt = c.T4;
                    c.A2 = c.A2 + c.T4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 12, c.A2, __pgxp_rs, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.A3;
                    uint __pgxp_rt = c.T5;
                    c.A3 = c.A3 + c.T5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 13, c.A3, __pgxp_rs, __pgxp_rt);
                }
                {
                    // The first difference is x minus the reference, but the second and third are
                    // reference minus y and reference minus z. Those two axes come out with their
                    // sign flipped relative to the first.
                    uint __pgxp_rs = c.A1;
                    uint __pgxp_rt = c.At;
                    c.A1 = c.A1 - c.At;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 1, c.A1, __pgxp_rs, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.V0;
                    uint __pgxp_rt = c.A2;
                    c.A2 = c.V0 - c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 6, c.A2, __pgxp_rs, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.V1;
                    uint __pgxp_rt = c.A3;
                    c.A3 = c.V1 - c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 7, c.A3, __pgxp_rs, __pgxp_rt);
                }
                // T2 becomes |dx| + |dy| + |dz|, a cheap size measure that chooses how far to
                // shrink the vector so each part fits the GTE's 16-bit inputs.
                if ((int)c.A1 >= 0)
                {
                    c.T1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
                }
                else
                {
                    c.T1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
                    {
                        uint __pgxp_rs = 0;
                        uint __pgxp_rt = c.T1;
                        c.T1 = 0 - c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, __pgxp_rs, __pgxp_rt);
                    }
                }
                if ((int)c.A2 >= 0)
                {
                    c.T2 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(10, 6, c.T2);
                }
                else
                {
                    c.T2 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(10, 6, c.T2);
                    {
                        uint __pgxp_rs = 0;
                        uint __pgxp_rt = c.T2;
                        c.T2 = 0 - c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 0, 10, c.T2, __pgxp_rs, __pgxp_rt);
                    }
                }
                {
                    uint __pgxp_rs = c.T2;
                    uint __pgxp_rt = c.T1;
                    c.T2 = c.T2 + c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 9, c.T2, __pgxp_rs, __pgxp_rt);
                }
                if ((int)c.A3 >= 0)
                {
                    c.T1 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 7, c.T1);
                }
                else
                {
                    c.T1 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 7, c.T1);
                    {
                        uint __pgxp_rs = 0;
                        uint __pgxp_rt = c.T1;
                        c.T1 = 0 - c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, __pgxp_rs, __pgxp_rt);
                    }
                }
                {
                    uint __pgxp_rs = c.T2;
                    uint __pgxp_rt = c.T1;
                    c.T2 = c.T2 + c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 9, c.T2, __pgxp_rs, __pgxp_rt);
                }
                // The shift is the size measure divided by 8192, capped at 4. For example, a
                // measure of 20000 gives 20000>>13 = 2, and 70000 gives 8, which is capped to 4. A
                // zero measure leaves the shift at 0.
                if ((int)c.T2 <= 0)
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                else
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    {
                        uint __pgxp_rt = c.T2;
                        c.S2 = c.T2 >> 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(18, 10, 13, c.S2, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rs = c.S2;
                        c.T1 = c.S2 + unchecked((uint)(-4));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 18, (short)-4, c.T1, __pgxp_rs);
                    }
                    if ((int)c.T1 > 0)
                    {
                        c.S2 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, (ushort)4, c.S2, 0);
                    }
                    {
                        // Arithmetic shifts keep each difference's sign. For example, -70000
                        // shifted by 4 gives -4375, which fits in 16 bits, while the unshifted
                        // value would not.
                        uint __pgxp_rt = c.A1;
                        c.A1 = (uint)((int)__pgxp_rt >> (int)(c.S2 & 0x1f));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)(c.S2 & 0x1f), c.A1, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rt = c.A2;
                        c.A2 = (uint)((int)__pgxp_rt >> (int)(c.S2 & 0x1f));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, (int)(c.S2 & 0x1f), c.A2, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rt = c.A3;
                        c.A3 = (uint)((int)__pgxp_rt >> (int)(c.S2 & 0x1f));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, (int)(c.S2 & 0x1f), c.A3, __pgxp_rt);
                    }
                }
                {
                    // VXY0 packs the third difference in the high half and the second in the low
                    // half. The mask stops a negative second value from filling the high half with
                    // ones. The first difference goes alone into VZ0.
                    uint __pgxp_rt = c.A3;
                    c.A3 = c.A3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.A2;
                    c.A2 = c.A2 & 0xffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)0xffff, c.A2, __pgxp_rs);
                }
                {
                    uint __pgxp_rs = c.A2;
                    uint __pgxp_rt = c.A3;
                    c.A2 = c.A2 | c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 7, c.A2, __pgxp_rs, __pgxp_rt);
                }
                // VZ0 and VXY0 must both be loaded before RTPS. RTPS then writes the screen point
                // to SXY2, the depth to SZ3, and the rotated vector (shifted by 12) to MAC1 to
                // MAC3.
                Gte.Write(1, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 5, c.A1);
                Gte.Write(0, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 6, c.A2);
                Gte.Rtps(12, false);
                // This is a three-word packet: a header whose top byte says two words follow and
                // whose low 24 bits are a zero link, then the word 0xE1000000|0x220, then a zero
                // word. It is written before the depth test and is kept only if the cursor moves
                // past it at the S1 += 12 step.
                c.T1 = 0x02000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                M.WriteU32(c.S1, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.S1), c.T1);
                c.T1 = 0xE1000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                {
                    uint __pgxp_old = c.T1; c.T1 = c.T1 | 0x220;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)0x220, c.T1, __pgxp_old);
                }
                M.WriteU32(c.S1 + 4, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.S1 + 4), c.T1);
                M.WriteU32(c.S1 + 8, 0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 8), 0x00000000);
                // T3 is the projected screen point (SXY2), and A3 is the rotated depth from MAC3,
                // not the clamped SZ3.
                c.T3 = Gte.Read(14);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 14, c.T3);
                c.A3 = Gte.Read(27);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 27, c.A3);
                {
                    uint __pgxp_rt = c.T3;
                    // SY is the high half, taken with an arithmetic shift. SX is sign-extended
                    // from the low half by shifting left and then right. For example, 0xFFF00140
                    // gives SY = -16 and SX = 320.
                    c.A2 = (uint)((int)c.T3 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 11, 16, c.A2, __pgxp_rt);
                }
                {
                    uint __pgxp_rt = c.T3;
                    c.A1 = c.T3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 11, 16, c.A1, __pgxp_rt);
                }
                {
                    uint __pgxp_rt = c.A1;
                    c.A1 = (uint)((int)__pgxp_rt >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __pgxp_rt);
                }
                // Record word 16 is a scale factor. Shifting it left by 12 and dividing by the
                // depth term gives a 4.12 fixed-point value, which goes to GTE IR0 as the
                // per-point scale for GPF. The division follows the hardware's results for a zero
                // divisor (LO all ones, 1 for a negative dividend) and for 0x80000000 / -1.
                c.T1 = M.ReadU32(c.A0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.A0 + 16), c.T1);
                {
                    // Shifting MAC3 back by S2 restores the depth to the unshrunk scale. S2 must
                    // still hold the input shift here; it is next overwritten when the first outer
                    // vertex's outcode is built.
                    uint __pgxp_rs = c.S2;
                    uint __pgxp_rt = c.A3;
                    c.A3 = __pgxp_rt << (int)(__pgxp_rs & 0x1f);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, (int)(__pgxp_rs & 0x1f), c.A3, __pgxp_rt);
                }
                {
                    uint __pgxp_rt = c.T1;
                    c.T1 = c.T1 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 12, c.T1, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.T1;
                    uint __pgxp_rt = c.A3;
                    if (__pgxp_rt != 0)
                    {
                        if (__pgxp_rs == 0x80000000u && __pgxp_rt == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)__pgxp_rs / (int)__pgxp_rt);
                            c.HI = (uint)((int)__pgxp_rs % (int)__pgxp_rt);
                        }
                    }
                    else
                    {
                        c.LO = (int)__pgxp_rs < 0 ? 1u : 0xFFFFFFFFu;
                        c.HI = __pgxp_rs;
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(9, 7, c.HI, c.LO, __pgxp_rs, __pgxp_rt, true);
                }
                // T1 now holds the depth bias from record word 32. The divide's result stays in LO
                // until it is moved to IR0 further on.
                c.T1 = M.ReadU32(c.A0 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.A0 + 32), c.T1);
                {
                    // The depth index is the depth shifted right logically by 7, plus the bias.
                    // For example, a depth of 40960 with a bias of 20 gives 320 + 20 = 340.
                    uint __pgxp_rt = c.A3;
                    c.A3 = c.A3 >> 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 7, c.A3, __pgxp_rt);
                }
                {
                    uint __pgxp_rs = c.A3;
                    uint __pgxp_rt = c.T1;
                    c.A3 = c.A3 + c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 9, c.A3, __pgxp_rs, __pgxp_rt);
                }
                // An index of zero or less skips the rest of the record. The cursor is not
                // advanced, so the three header words already written are overwritten by the next
                // packet, and the record's pair list is never read.
                if ((int)c.A3 <= 0)
                {
                    {
                        uint __pgxp_rs = c.A3;
                        c.T2 = c.A3 + unchecked((uint)(-255));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 7, (short)-255, c.T2, __pgxp_rs);
                    }
                }
                else
                {
                    {
                        uint __pgxp_rs = c.A3;
                        c.T2 = c.A3 + unchecked((uint)(-255));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 7, (short)-255, c.T2, __pgxp_rs);
                    }
                    // Indexes above 255 move 64 further back. For example, 300 becomes 364, so no
                    // index from 256 to 319 is ever produced.
                    if ((int)c.T2 > 0)
                    {
                        {
                            uint __pgxp_rs = c.A3;
                            c.A3 = c.A3 + 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)64, c.A3, __pgxp_rs);
                        }
                    }
                    {
                        uint __pgxp_rs = c.A3;
                        c.T2 = c.A3 + unchecked((uint)(-2047));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 7, (short)-2047, c.T2, __pgxp_rs);
                    }
                    // Capping at 2047 keeps every slot inside a table of 2048 entries. For
                    // example, 2100 becomes 2164 after the step above and is then capped to 2047.
                    if ((int)c.T2 > 0)
                    {
                        c.A3 = 2047;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, (ushort)2047, c.A3, 0);
                    }
                    {
                        // A3 becomes the slot address, index × 8 plus the table base. For example,
                        // index 364 gives base + 2912.
                        uint __pgxp_rt = c.A3;
                        c.A3 = c.A3 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rs = c.A3;
                        c.A3 = c.A3 + c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, __pgxp_rs, c.S0);
                    }
                    {
                        // T7 collects outcode bits for the projected centre: 1 if SY ≤ 9, 2 if SY
                        // ≥ 232, 4 if SX ≥ 512, 8 if SX ≤ 0. The triangle test further on uses the
                        // same bit meanings.
                        uint __pgxp_rs = c.A2;
                        c.T1 = c.A2 + unchecked((uint)(-9));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 6, (short)-9, c.T1, __pgxp_rs);
                    }
                    if ((int)c.T1 > 0)
                    {
                        c.T7 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 0, c.T7);
                    }
                    else
                    {
                        c.T7 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 0, c.T7);
                        {
                            uint __pgxp_rs = c.T7;
                            c.T7 = c.T7 | 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 15, (ushort)1, c.T7, __pgxp_rs);
                        }
                    }
                    {
                        uint __pgxp_rs = c.A2;
                        c.T1 = c.A2 + unchecked((uint)(-232));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 6, (short)-232, c.T1, __pgxp_rs);
                    }
                    if ((int)c.T1 >= 0)
                    {
                        {
                            uint __pgxp_rs = c.T7;
                            c.T7 = c.T7 | 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 15, (ushort)2, c.T7, __pgxp_rs);
                        }
                    }
                    {
                        uint __pgxp_rs = c.A1;
                        c.T1 = c.A1 + unchecked((uint)(-512));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 5, (short)-512, c.T1, __pgxp_rs);
                    }
                    if ((int)c.T1 >= 0)
                    {
                        {
                            uint __pgxp_rs = c.T7;
                            c.T7 = c.T7 | 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 15, (ushort)4, c.T7, __pgxp_rs);
                        }
                    }
                    if ((int)c.A1 <= 0)
                    {
                        {
                            uint __pgxp_rs = c.T7;
                            c.T7 = c.T7 | 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 15, (ushort)8, c.T7, __pgxp_rs);
                        }
                    }
                    // LO, the 4.12 scale from the divide, goes to IR0, where every GPF in this
                    // record reads it. It has to be loaded before the first GPF.
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    Gte.Write(8, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 9, c.T1);
                    // Slot word 0 holds the last packet appended and word 1 the first. An empty
                    // slot (zero) gets S1 in both words. Otherwise the previous last packet is
                    // patched to point at S1, and word 0 moves to S1, so packets stay in the order
                    // they were appended.
                    c.T1 = M.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.A3), c.T1);
                    if (c.T1 == 0)
                    {
                        M.WriteU32(c.A3, c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.A3), c.S1);
                        M.WriteU32(c.A3 + 4, c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.A3 + 4), c.S1);
                    }
                    else
                    {
                        M.WriteU32(c.A3, c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.A3), c.S1);
                        // The 16-bit write and the 8-bit write at +2 replace only the low 24 bits
                        // (the link) of the previous packet's header. Its top byte, the word
                        // count, is left as it was.
                        M.WriteU16(c.T1, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.T1), c.S1);
                        {
                            uint __pgxp_rt = c.S1;
                            c.T2 = c.S1 >> 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 17, 16, c.T2, __pgxp_rt);
                        }
                        M.WriteU8(c.T1 + 2, (byte)c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + 2, c.T2);
                    }
                    {
                        // Moving the cursor 12 bytes commits the three-word header packet linked
                        // above.
                        uint __pgxp_old = c.S1; c.S1 = c.S1 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)12, c.S1, __pgxp_old);
                    }
                    // T1 walks the record's pair list. The first pair is loaded into IR1 and IR2
                    // and consumed here, and the count drops by one to match.
                    c.T1 = M.ReadU32(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.A0 + 4), c.T1);
                    c.T2 = M.ReadU32(c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.T1), c.T2);
                    c.T4 = M.ReadU32(c.T1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (uint)(c.T1 + 4), c.T4);
                    Gte.Write(9, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 10, c.T2);
                    Gte.Write(10, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 12, c.T4);
                    {
                        uint __pgxp_old = c.T1; c.T1 = c.T1 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)8, c.T1, __pgxp_old);
                    }
                    {
                        uint __pgxp_old = c.T6; c.T6 = c.T6 + unchecked((uint)(-1));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)-1, c.T6, __pgxp_old);
                    }
                    // GPF with the 12-bit shift multiplies IR1 and IR2 by IR0, giving MAC1 and
                    // MAC2, the scaled offset of the first outer vertex from the centre.
                    Gte.Gpf(12, false);
                    // The colour word keeps its low 24 bits and gets 0x32 as its top byte. For
                    // example, 0xAB123456 becomes 0x32123456. This word is reused for every
                    // triangle of the record.
                    c.S4 = M.ReadU32(c.A0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.A0 + 12), c.S4);
                    c.T5 = 0x32000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
                    {
                        uint __pgxp_rt = c.S4;
                        c.S4 = c.S4 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 8, c.S4, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rt = c.S4;
                        c.S4 = c.S4 >> 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 20, 8, c.S4, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rs = c.S4;
                        uint __pgxp_rt = c.T5;
                        c.S4 = c.S4 | c.T5;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(20, 20, 13, c.S4, __pgxp_rs, __pgxp_rt);
                    }
                    // Adding SX and SY to MAC1 and MAC2 turns the scaled offsets into the screen
                    // position of the first outer vertex.
                    c.T2 = Gte.Read(25);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 25, c.T2);
                    c.T4 = Gte.Read(26);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 26, c.T4);
                    {
                        uint __pgxp_rs = c.T2;
                        uint __pgxp_rt = c.A1;
                        c.T2 = c.T2 + c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 5, c.T2, __pgxp_rs, __pgxp_rt);
                    }
                    {
                        uint __pgxp_rs = c.T4;
                        uint __pgxp_rt = c.A2;
                        c.T4 = c.T4 + c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 6, c.T4, __pgxp_rs, __pgxp_rt);
                    }
                    {
                        // S2 now becomes this vertex's outcode, using the same bit meanings as T7
                        // above.
                        uint __pgxp_rs = c.T4;
                        c.T5 = c.T4 + unchecked((uint)(-9));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 12, (short)-9, c.T5, __pgxp_rs);
                    }
                    if ((int)c.T5 > 0)
                    {
                        c.S2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    }
                    else
                    {
                        c.S2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        {
                            uint __pgxp_rs = c.S2;
                            c.S2 = c.S2 | 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)1, c.S2, __pgxp_rs);
                        }
                    }
                    {
                        uint __pgxp_rs = c.T4;
                        c.T5 = c.T4 + unchecked((uint)(-232));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 12, (short)-232, c.T5, __pgxp_rs);
                    }
                    // Both branches shift Y into the high half. Only the second branch also sets
                    // bit 2, for Y ≥ 232.
                    if ((int)c.T5 < 0)
                    {
                        {
                            uint __pgxp_rt = c.T4;
                            c.T4 = c.T4 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, __pgxp_rt);
                        }
                    }
                    else
                    {
                        {
                            uint __pgxp_rt = c.T4;
                            c.T4 = c.T4 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, __pgxp_rt);
                        }
                        {
                            uint __pgxp_rs = c.S2;
                            c.S2 = c.S2 | 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)2, c.S2, __pgxp_rs);
                        }
                    }
                    {
                        uint __pgxp_rs = c.T2;
                        c.T5 = c.T2 + unchecked((uint)(-512));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 10, (short)-512, c.T5, __pgxp_rs);
                    }
                    if ((int)c.T5 < 0)
                    {
                        {
                            uint __pgxp_rs = c.T2;
                            c.S3 = c.T2 & 0xffff;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 10, (ushort)0xffff, c.S3, __pgxp_rs);
                        }
                    }
                    else
                    {
                        {
                            uint __pgxp_rs = c.T2;
                            c.S3 = c.T2 & 0xffff;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 10, (ushort)0xffff, c.S3, __pgxp_rs);
                        }
                        {
                            uint __pgxp_rs = c.S2;
                            c.S2 = c.S2 | 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)4, c.S2, __pgxp_rs);
                        }
                    }
                    // S3 becomes the packed screen word (X in the low half, Y in the high half) of
                    // the previous vertex, which the first triangle uses as its second point.
                    if ((int)c.T2 > 0)
                    {
                        {
                            uint __pgxp_rs = c.S3;
                            uint __pgxp_rt = c.T4;
                            c.S3 = c.S3 | c.T4;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 12, c.S3, __pgxp_rs, __pgxp_rt);
                        }
                    }
                    else
                    {
                        {
                            uint __pgxp_rs = c.S3;
                            uint __pgxp_rt = c.T4;
                            c.S3 = c.S3 | c.T4;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 12, c.S3, __pgxp_rs, __pgxp_rt);
                        }
                        {
                            uint __pgxp_rs = c.S2;
                            c.S2 = c.S2 | 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)8, c.S2, __pgxp_rs);
                        }
                    }
                    // Each pass builds one seven-word packet at S1: a header 0x06000000, the
                    // colour word, the centre SXY2, a zero word, the previous vertex, a zero word,
                    // and the new vertex. Consecutive triangles share an edge, forming a fan
                    // around the centre.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.T2 = M.ReadU32(c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.T1), c.T2);
                        c.T4 = M.ReadU32(c.T1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (uint)(c.T1 + 4), c.T4);
                        Gte.Write(9, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 10, c.T2);
                        Gte.Write(10, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 12, c.T4);
                        // The header is written before the GPF is issued. MAC1 and MAC2 are read
                        // only after the other packet words are stored.
                        c.T5 = 0x06000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
                        M.WriteU32(c.S1, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, (uint)(c.S1), c.T5);
                        // This GPF takes the new pair and the same IR0 as before, giving the next
                        // outer vertex's offset in MAC1 and MAC2.
                        Gte.Gpf(12, false);
                        M.WriteU32(c.S1 + 8, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (uint)(c.S1 + 8), c.T3);
                        M.WriteU32(c.S1 + 4, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S1 + 4), c.S4);
                        M.WriteU32(c.S1 + 16, c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.S1 + 16), c.S3);
                        M.WriteU32(c.S1 + 12, 0x00000000);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 12), 0x00000000);
                        M.WriteU32(c.S1 + 20, 0x00000000);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 20), 0x00000000);
                        c.T2 = Gte.Read(25);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 25, c.T2);
                        c.T4 = Gte.Read(26);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 26, c.T4);
                        {
                            uint __pgxp_rs = c.T2;
                            uint __pgxp_rt = c.A1;
                            c.T2 = c.T2 + c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 5, c.T2, __pgxp_rs, __pgxp_rt);
                        }
                        {
                            uint __pgxp_rs = c.T4;
                            uint __pgxp_rt = c.A2;
                            c.T4 = c.T4 + c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 6, c.T4, __pgxp_rs, __pgxp_rt);
                        }
                        {
                            uint __pgxp_rs = c.T4;
                            c.T5 = c.T4 + unchecked((uint)(-9));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 12, (short)-9, c.T5, __pgxp_rs);
                        }
                        // S5 is the new vertex's outcode, and S6 is its packed screen word. They
                        // are built exactly like S2 and S3 for the first outer vertex.
                        if ((int)c.T5 > 0)
                        {
                            c.S5 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                        }
                        else
                        {
                            c.S5 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                            {
                                uint __pgxp_rs = c.S5;
                                c.S5 = c.S5 | 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, (ushort)1, c.S5, __pgxp_rs);
                            }
                        }
                        {
                            uint __pgxp_rs = c.T4;
                            c.T5 = c.T4 + unchecked((uint)(-232));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 12, (short)-232, c.T5, __pgxp_rs);
                        }
                        if ((int)c.T5 < 0)
                        {
                            {
                                uint __pgxp_rt = c.T4;
                                c.T4 = c.T4 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, __pgxp_rt);
                            }
                        }
                        else
                        {
                            {
                                uint __pgxp_rt = c.T4;
                                c.T4 = c.T4 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 16, c.T4, __pgxp_rt);
                            }
                            {
                                uint __pgxp_rs = c.S5;
                                c.S5 = c.S5 | 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, (ushort)2, c.S5, __pgxp_rs);
                            }
                        }
                        {
                            uint __pgxp_rs = c.T2;
                            c.T5 = c.T2 + unchecked((uint)(-512));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 10, (short)-512, c.T5, __pgxp_rs);
                        }
                        if ((int)c.T5 < 0)
                        {
                            {
                                uint __pgxp_rs = c.T2;
                                c.S6 = c.T2 & 0xffff;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 10, (ushort)0xffff, c.S6, __pgxp_rs);
                            }
                        }
                        else
                        {
                            {
                                uint __pgxp_rs = c.T2;
                                c.S6 = c.T2 & 0xffff;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 10, (ushort)0xffff, c.S6, __pgxp_rs);
                            }
                            {
                                uint __pgxp_rs = c.S5;
                                c.S5 = c.S5 | 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, (ushort)4, c.S5, __pgxp_rs);
                            }
                        }
                        if ((int)c.T2 > 0)
                        {
                            {
                                uint __pgxp_rs = c.S6;
                                uint __pgxp_rt = c.T4;
                                c.S6 = c.S6 | c.T4;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 12, c.S6, __pgxp_rs, __pgxp_rt);
                            }
                        }
                        else
                        {
                            {
                                uint __pgxp_rs = c.S6;
                                uint __pgxp_rt = c.T4;
                                c.S6 = c.S6 | c.T4;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 12, c.S6, __pgxp_rs, __pgxp_rt);
                            }
                            {
                                uint __pgxp_rs = c.S5;
                                c.S5 = c.S5 | 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, (ushort)8, c.S5, __pgxp_rs);
                            }
                        }
                        {
                            // The AND of the three outcodes is nonzero only when the centre and
                            // both outer points lie beyond the same edge. For example, 8 & 9 & 8 =
                            // 8 means all three have X ≤ 0, so the triangle is not linked.
                            uint __pgxp_rs = c.T7;
                            uint __pgxp_rt = c.S2;
                            c.T5 = c.T7 & c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 15, 18, c.T5, __pgxp_rs, __pgxp_rt);
                        }
                        {
                            uint __pgxp_rs = c.T5;
                            uint __pgxp_rt = c.S5;
                            c.T5 = c.T5 & c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 21, c.T5, __pgxp_rs, __pgxp_rt);
                        }
                        // A culled triangle still writes its last word, but the cursor stays put,
                        // so the next packet overwrites all seven words.
                        if ((int)c.T5 > 0)
                        {
                            M.WriteU32(c.S1 + 24, c.S6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.S1 + 24), c.S6);
                        }
                        else
                        {
                            M.WriteU32(c.S1 + 24, c.S6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.S1 + 24), c.S6);
                            // A kept triangle is appended to the same slot A3 as the record's
                            // header packet, using the same tail-patching steps. Every triangle of
                            // the record therefore follows that header in the chain.
                            c.T5 = M.ReadU32(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)(c.A3), c.T5);
                            M.WriteU32(c.A3, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.A3), c.S1);
                            M.WriteU16(c.T5, (ushort)c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.T5), c.S1);
                            {
                                uint __pgxp_rt = c.S1;
                                c.T2 = c.S1 >> 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 17, 16, c.T2, __pgxp_rt);
                            }
                            M.WriteU8(c.T5 + 2, (byte)c.T2);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T5 + 2, c.T2);
                            {
                                // Moving the cursor 28 bytes commits the seven-word triangle.
                                uint __pgxp_old = c.S1; c.S1 = c.S1 + 28;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)28, c.S1, __pgxp_old);
                            }
                        }
                        {
                            // Each pass consumes one pair: the count drops by one and the list
                            // pointer moves 8 bytes.
                            uint __pgxp_old = c.T6; c.T6 = c.T6 + unchecked((uint)(-1));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, (short)-1, c.T6, __pgxp_old);
                        }
                        {
                            uint __pgxp_old = c.T1; c.T1 = c.T1 + 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)8, c.T1, __pgxp_old);
                        }
                        // The new vertex becomes the previous vertex for the next triangle, and
                        // its outcode becomes S2 if the loop continues.
                        c.S3 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 22, c.S3);
                        // The test runs after a pass, so at least one triangle is built. A count
                        // of 3 reads three pairs and builds two triangles. A count of 1 still
                        // makes one pass and reads a second pair.
                        if ((int)c.T6 <= 0) break;
                        c.S2 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
                    }
                    // After the last triangle S2 is not read again. The next record sets it afresh
                    // as its shift count.
                    c.S2 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
                }
            }
            {
                uint __pgxp_old = c.T0; c.T0 = c.T0 + unchecked((uint)(-1));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, __pgxp_old);
            }
            // The loop leaves once 16 records are done. A0 steps 36 bytes only when another record
            // follows.
            if ((int)c.T0 <= 0) break;
            {
                uint __pgxp_old = c.A0; c.A0 = c.A0 + 36;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)36, c.A0, __pgxp_old);
            }
        }
        {
            uint __pgxp_old = c.A0; c.A0 = c.A0 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)36, c.A0, __pgxp_old);
        }
        c.T5 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        {
            uint __pgxp_old = c.T5; c.T5 = (uint)((int)c.T5 + (int)-2108);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, (short)-2108, c.T5, __pgxp_old);
        }
        // Storing the cursor back at 0x8006F7C4 means later packet writers start after every
        // committed packet. The table base word is left unchanged.
        M.WriteU32(c.T5, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.T5), c.S1);
        // At is rebuilt because it held the reference x during the loop. 16448 is 0x4040, the same
        // block the registers were saved to.
        c.At = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint __pgxp_old = c.At; c.At = c.At + 16448;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)16448, c.At, __pgxp_old);
        }
        // The registers come back from the offsets they were saved at. V0, V1, A0 to A3, T0 to T7,
        // At, HI and LO keep the values left by the loop.
        c.RA = M.ReadU32(c.At + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.At + 44), c.RA);
        c.FP = M.ReadU32(c.At + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.At + 40), c.FP);
        c.SP = M.ReadU32(c.At + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, (uint)(c.At + 36), c.SP);
        c.GP = M.ReadU32(c.At + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, (uint)(c.At + 32), c.GP);
        c.S7 = M.ReadU32(c.At + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.At + 28), c.S7);
        c.S6 = M.ReadU32(c.At + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.At + 24), c.S6);
        c.S5 = M.ReadU32(c.At + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.At + 20), c.S5);
        c.S4 = M.ReadU32(c.At + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.At + 16), c.S4);
        c.S3 = M.ReadU32(c.At + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.At + 12), c.S3);
        c.S2 = M.ReadU32(c.At + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.At + 8), c.S2);
        c.S1 = M.ReadU32(c.At + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.At + 4), c.S1);
        c.S0 = M.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.At), c.S0);
        // Nothing is returned in V0. The output is the packets built in memory, the table links,
        // and the updated cursor word.
        return;
    }
}
